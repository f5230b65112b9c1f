/*
 * Turns an OData-style orderby string such as "Name desc, Version" into a compiled LINQ-to-objects
 * sorting delegate and applies it to a sequence. Each extension method looks up a delegate in a
 * static cache keyed by the string and element type, and builds one when none is found. To build
 * one, SplitOrderBy cuts the string into clauses, the leading token of each clause is parsed into
 * an expression over the element, and the clauses are chained into OrderBy or ThenBy calls before
 * compiling. Later calls with the same string and type go through the cache instead of rebuilding.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using Privobex.ProGet.OData.FilterExpressions;

namespace Privobex.ProGet.OData
{
    internal static class OrderByParser
    {
        /// <summary>
        /// Two caches are needed because the same string compiles to two delegate shapes: one
        /// starts with OrderBy over IEnumerable&lt;T&gt;, the other continues an
        /// IOrderedEnumerable&lt;T&gt; with ThenBy.
        /// </summary>
        private static readonly SimpleCache<OrderByParser.ExpressionKey, Delegate> cachedOrderByDelegates = new SimpleCache<OrderByParser.ExpressionKey, Delegate>();
        private static readonly SimpleCache<OrderByParser.ExpressionKey, Delegate> cachedThenByDelegates = new SimpleCache<OrderByParser.ExpressionKey, Delegate>();
        /// <summary>
        /// The string instantiation is used only to reach the open generic definition, which
        /// GenerateOrderingDelegate closes over the element type and each clause's key type.
        /// </summary>
        private static readonly MethodInfo OrderByMethod = ((Func<IEnumerable<string>, Func<string, string>, IOrderedEnumerable<string>>)Enumerable.OrderBy<string, string>).Method.GetGenericMethodDefinition();
        private static readonly MethodInfo ThenByMethod = ((Func<IOrderedEnumerable<string>, Func<string, string>, IOrderedEnumerable<string>>)Enumerable.ThenBy<string, string>).Method.GetGenericMethodDefinition();
        private static readonly MethodInfo OrderByDescendingMethod = ((Func<IEnumerable<string>, Func<string, string>, IOrderedEnumerable<string>>)Enumerable.OrderByDescending<string, string>).Method.GetGenericMethodDefinition();
        private static readonly MethodInfo ThenByDescendingMethod = ((Func<IOrderedEnumerable<string>, Func<string, string>, IOrderedEnumerable<string>>)Enumerable.ThenByDescending<string, string>).Method.GetGenericMethodDefinition();
        /// <summary>
        /// Matches one single-quoted literal starting exactly at the given index (\G), with a
        /// doubled quote counting as an escaped quote, so SplitOrderBy can skip commas and
        /// parentheses inside literals.
        /// </summary>
        private static readonly Regex QuotedStringRegex = new Regex("\\G'(''|[^'])*'", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        public static IEnumerable<T> ApplyODataOrderBy<T>(this IEnumerable<T> source, string orderBy)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            // A blank string leaves the sequence in its original order and never touches the
            // cache.
            if (string.IsNullOrWhiteSpace(orderBy))
                return source;
            // The compiled lambda is typed Func<IEnumerable<T>, IOrderedEnumerable<T>>, and the
            // cast to a delegate returning IEnumerable<T> succeeds because Func's result type is
            // covariant.
            var orderDelegate = (Func<IEnumerable<T>, IEnumerable<T>>)OrderByParser.cachedOrderByDelegates.GetOrAdd(new OrderByParser.ExpressionKey(orderBy, typeof(T)), (OrderByParser.ExpressionKey k) => OrderByParser.GenerateOrderingDelegate<T>(k.Expression, false));
            return orderDelegate(source);
        }

        public static IOrderedEnumerable<T> ThenApplyODataOrderBy<T>(this IOrderedEnumerable<T> source, string thenBy)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (string.IsNullOrWhiteSpace(thenBy))
                return source;
            // Delegates in this cache take and return IOrderedEnumerable<T>, so every clause,
            // including the first, becomes a ThenBy on the caller's existing ordering.
            var thenDelegate = (Func<IOrderedEnumerable<T>, IOrderedEnumerable<T>>)OrderByParser.cachedThenByDelegates.GetOrAdd(new OrderByParser.ExpressionKey(thenBy, typeof(T)), (OrderByParser.ExpressionKey k) => OrderByParser.GenerateOrderingDelegate<T>(k.Expression, true));
            return thenDelegate(source);
        }

        private static Delegate GenerateOrderingDelegate<T>(
          string orderBy,
          bool startWithThenBy)
        {
            // A null starting result makes the first clause use OrderBy; in ThenBy mode the
            // parameter itself is the ordered source, so every clause chains ThenBy.
            ParameterExpression sourceParameter = Expression.Parameter(startWithThenBy ? typeof(IOrderedEnumerable<T>) : typeof(IEnumerable<T>));
            Expression result = startWithThenBy ? sourceParameter : null;
            foreach (string orderClause in OrderByParser.SplitOrderBy(orderBy))
            {
                bool descending = false;
                // Only the first space-separated token is parsed as the key; a second token equal
                // to desc in any case sorts descending, and anything else, including asc or
                // nothing, sorts ascending.
                string[] parts = orderClause.Split(new char[1] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase))
                    descending = true;
                FilterExpression filter = ExpressionBuilder.Parse(parts[0]);
                // A fresh item parameter per clause keeps each key lambda self-contained;
                // body.Type becomes the TKey argument, so a string-valued key produces OrderBy<T,
                // string>.
                ParameterExpression itemParameter = Expression.Parameter(typeof(T));
                Expression body = filter.ConvertToExpression(itemParameter);
                if (result == null)
                    result = Expression.Call(descending ? OrderByParser.OrderByDescendingMethod.MakeGenericMethod(typeof(T), body.Type) : OrderByParser.OrderByMethod.MakeGenericMethod(typeof(T), body.Type), sourceParameter, Expression.Lambda(body, new ParameterExpression[1] { itemParameter }));
                else
                    result = Expression.Call(descending ? OrderByParser.ThenByDescendingMethod.MakeGenericMethod(typeof(T), body.Type) : OrderByParser.ThenByMethod.MakeGenericMethod(typeof(T), body.Type), result, Expression.Lambda(body, new ParameterExpression[1] { itemParameter }));
            }
            return Expression.Lambda(result, new ParameterExpression[1]
            {
        sourceParameter
            }).Compile();
        }

        /// <summary>
        /// Splits on commas that sit at parenthesis depth zero and outside quoted literals,
        /// trimming each clause; for example, "'a,b' asc,Id" yields "'a,b' asc" and "Id".
        /// </summary>
        private static IEnumerable<string> SplitOrderBy(string orderBy)
        {
            if (!string.IsNullOrWhiteSpace(orderBy))
            {
                string text = orderBy.Trim();
                int startOffset = 0;
                int nestingLevel = 0;
                int startIndex;
                for (startIndex = 0; startIndex < text.Length; ++startIndex)
                {
                    if (nestingLevel == 0 && text[startIndex] == ',')
                    {
                        yield return text.Substring(startOffset, startIndex - startOffset).Trim();
                        startOffset = startIndex + 1;
                    }
                    else if (text[startIndex] == '\'')
                    {
                        // The regex is anchored at the quote; for 'a''b' the match length is 6, so
                        // the index jumps to the closing quote and the loop increment steps past
                        // it.
                        Match match = OrderByParser.QuotedStringRegex.Match(text, startIndex);
                        if (!match.Success)
                        {
                            // An unterminated quote ends the split: the text from that quote to
                            // the end is yielded as the last clause.
                            yield return text.Substring(startIndex).Trim();
                            yield break;
                        }
                        else
                            startIndex += match.Length - 1;
                    }
                    else if (text[startIndex] == '(')
                        ++nestingLevel;
                    else if (text[startIndex] == ')')
                        --nestingLevel;
                }
                // The text after the last top-level comma is always yielded, so a string with no
                // commas comes back as a single clause.
                yield return text.Substring(startOffset, text.Length - startOffset).Trim();
            }
        }

        /// <summary>
        /// Cache key pairing the orderby text with the element type, because the same text compiles
        /// to a different delegate for each T.
        /// </summary>
        private struct ExpressionKey : IEquatable<OrderByParser.ExpressionKey>
        {
            public string Expression;
            public Type Type;

            public ExpressionKey(string expression, Type type)
            {
                // Null text is stored as empty so that Equals and GetHashCode can use the string
                // without a null check.
                this.Expression = expression ?? string.Empty;
                this.Type = type;
            }

            public bool Equals(OrderByParser.ExpressionKey other)
            {
                return this.Expression == other.Expression && this.Type == other.Type;
            }

            public override bool Equals(object obj)
            {
                if (obj is OrderByParser.ExpressionKey)
                    return this.Equals((OrderByParser.ExpressionKey)obj);
                return false;
            }

            public override int GetHashCode()
            {
                // Only the text feeds the hash, so keys with equal text but different types share
                // a bucket and are told apart by Equals.
                return this.Expression.GetHashCode();
            }
        }
    }
}
