/*
 * Applies a filter string to an in-memory sequence: the string is parsed with ExpressionBuilder,
 * compiled into a Func<T, bool> and passed to Where. Compiled delegates are kept in a static
 * cache, so a repeated filter for the same element type is parsed and compiled only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Privobex.ProGet.OData.FilterExpressions;

namespace Privobex.ProGet.OData
{
    internal static class FilterParser
    {
        private static readonly SimpleCache<string, Delegate> cachedExpressions = new SimpleCache<string, Delegate>();

        public static IEnumerable<T> ApplyODataFilter<T>(this IEnumerable<T> source, string filter)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            if (string.IsNullOrWhiteSpace(filter))
                return source;

            // cached per element type too: the same filter compiles to another delegate for each type
            var filterFunction = (Func<T, bool>)cachedExpressions.GetOrAdd(
                typeof(T).AssemblyQualifiedName + "|" + filter,
                f => BuildFilterDelegate<T>(filter)
            );

            // Where is lazy, so the delegate runs per element only when the result is enumerated;
            // parse and conversion errors surface here on a cache miss.
            return source.Where(filterFunction);
        }

        private static Delegate BuildFilterDelegate<T>(string filter)
        {
            var filterExpression = ExpressionBuilder.Parse(filter);
            var parameter = Expression.Parameter(typeof(T));
            var @operator = filterExpression.ConvertToExpression(parameter);
            // Forces a bool body so the lambda compiles to Func<T, bool>, which matches the cast
            // in ApplyODataFilter.
            if (@operator.Type != typeof(bool))
                @operator = Expression.Convert(@operator, typeof(bool));

            return Expression.Lambda(@operator, parameter).Compile();
        }
    }
}
