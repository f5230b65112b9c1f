using System;
using System.Linq.Expressions;
using Privobex.ProGet.OData.FilterParsing;

namespace Privobex.ProGet.OData.FilterExpressions
{
    internal abstract class FilterExpression
    {
        public abstract Type GetResultType(Type contextType);
        public abstract Expression ConvertToExpression(Expression context);
    }
}
