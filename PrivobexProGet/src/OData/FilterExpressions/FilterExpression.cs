/*
 * The contract for every filter node: predict a node's result type, and build its LINQ expression
 * against a context.
 */
using System;
using System.Linq.Expressions;

namespace Privobex.ProGet.OData.FilterExpressions
{
    internal abstract class FilterExpression
    {
        public abstract Type GetResultType(Type contextType);
        public abstract Expression ConvertToExpression(Expression context);
    }
}
