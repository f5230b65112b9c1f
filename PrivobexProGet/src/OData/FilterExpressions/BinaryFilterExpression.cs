/*
 * Models OData $filter binary operators as FilterExpression nodes and turns each into a
 * System.Linq.Expressions node. ConvertToExpression converts the left and right operands against
 * the same context expression, then passes the pair to the concrete operator's
 * ConvertToBinaryExpression. The six comparison operators go through Coerce, which reconciles
 * mismatched operand types and returns a bool-typed node. And and Or combine their operands
 * directly. Arithmetic operators report a string result type when either side is a string, and
 * otherwise the left operand's type.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using Privobex.NuGet;
using Privobex.ProGet.OData;

namespace Privobex.ProGet.OData.FilterExpressions
{
    /// <summary>
    /// The constructor is private, so only types nested here can derive from this class; that is
    /// why every operator lives inside it.
    /// </summary>
    internal abstract class BinaryFilterExpression : FilterExpression
    {
        /// <summary>
        /// Receives operands that ConvertToExpression has already converted; an implementation only
        /// builds the one LINQ node for its operator.
        /// </summary>
        protected abstract Expression ConvertToBinaryExpression(Expression left, Expression right);

        private BinaryFilterExpression(FilterExpression left, FilterExpression right)
        {
            this.Left = left;
            this.Right = right;
        }

        /// <summary>
        /// This is the lowercased class name, so Eq prints as "eq" and Mod as "mod", matching the
        /// OData keywords; renaming a nested class changes ToString output.
        /// </summary>
        public string Operator => GetType().Name.ToLower();
        public FilterExpression Left { get; private set; }
        public FilterExpression Right { get; private set; }

        /// <summary>
        /// Sealed so every operator converts the left operand and then the right against the same
        /// context before the subclass sees them.
        /// </summary>
        public sealed override Expression ConvertToExpression(Expression context)
        {
            var left = this.Left.ConvertToExpression(context);
            var right = this.Right.ConvertToExpression(context);

            return this.ConvertToBinaryExpression(left, right);
        }
        /// <summary>
        /// Gives a fully parenthesized infix form, such as "(L gt R)", where L and R are the
        /// operands' own ToString output, so nested nodes nest their parentheses.
        /// </summary>
        public sealed override string ToString()
        {
            return string.Format("({0} {1} {2})", this.Left, this.Operator, this.Right);
        }

        public abstract class LogicalBinaryFilterExpression : BinaryFilterExpression
        {
            protected LogicalBinaryFilterExpression(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            /// <summary>
            /// Comparisons and the logical connectives produce bool whatever their operand types
            /// are.
            /// </summary>
            public sealed override Type GetResultType(Type contextType)
            {
                return typeof(bool);
            }

            /// <summary>
            /// Chooses the conversion from the operand types. Equal types go straight to
            /// ApplyFactory. A SemanticVersion on one side turns the other side into text and
            /// parses it with PackageUtil.TryParse. Any other mismatch turns both sides into
            /// strings. A null operand becomes the empty string before ToString is called, so the
            /// built expression does not call ToString on null.
            /// </summary>
            protected static Expression Coerce(Func<Expression, Expression, Expression> factory, Expression left, Expression right)
            {
                Expression e;

                if (left.Type == right.Type)
                {
                    e = ApplyFactory(factory, left, right);
                }
                else if (left.Type == typeof(SemanticVersion))
                {
                    // For example, Version gt '1.0.0' builds GreaterThan(Version,
                    // PackageUtil.TryParse("1.0.0")). A null right side becomes "", which TryParse
                    // turns into null.
                    e = factory(left, Expression.Call(((Func<string, SemanticVersion>)PackageUtil.TryParse).Method, Expression.Call(Expression.Coalesce(Expression.TypeAs(right, typeof(object)), Expression.Constant(string.Empty)), typeof(object).GetMethod("ToString"))));
                }
                else if (right.Type == typeof(SemanticVersion))
                {
                    e = factory(Expression.Call(((Func<string, SemanticVersion>)PackageUtil.TryParse).Method, Expression.Call(Expression.Coalesce(Expression.TypeAs(left, typeof(object)), Expression.Constant(string.Empty)), typeof(object).GetMethod("ToString"))), right);
                }
                else
                {
                    // Handles every other mismatch, such as an int compared with a string. Both
                    // sides are boxed, null is replaced by "", and ToString is called, so
                    // ApplyFactory compares them as ordinal text. For example, 10 against '9'
                    // compares "10" with "9", and "10" sorts first.
                    e = ApplyFactory(factory, Expression.Call(Expression.Coalesce(Expression.TypeAs(left, typeof(object)), Expression.Constant(string.Empty)), typeof(object).GetMethod("ToString")), Expression.Call(Expression.Coalesce(Expression.TypeAs(right, typeof(object)), Expression.Constant(string.Empty)), typeof(object).GetMethod("ToString")));
                }

                // Forces a bool-typed result so the node can serve as an operand of And or Or,
                // which use AndAlso and OrElse on bool operands.
                if (e.Type != typeof(bool))
                    e = Expression.Convert(e, typeof(bool));

                return e;
            }

            /// <summary>
            /// String has no relational operators in expression trees, so two strings become
            /// CompareOrdinal(left, right) compared with 0. For example, Gt on "b" and "a" becomes
            /// CompareOrdinal("b", "a") &gt; 0, which is true. Eq and Ne take the same path, so
            /// string equality here is ordinal and case-sensitive.
            /// </summary>
            private static Expression ApplyFactory(Func<Expression, Expression, Expression> factory, Expression left, Expression right)
            {
                if (left.Type == typeof(string) && right.Type == typeof(string))
                    return factory(Expression.Call(typeof(string).GetMethod("CompareOrdinal", new[] { typeof(string), typeof(string) }), left, right), Expression.Constant(0));

                return factory(left, right);
            }
        }

        public abstract class ArithmeticBinaryFilterExpression : BinaryFilterExpression
        {
            protected ArithmeticBinaryFilterExpression(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            /// <summary>
            /// The result is string if either side is a string, and otherwise the left side's type.
            /// For example, int with string gives string, and long with int gives long.
            /// </summary>
            public sealed override Type GetResultType(Type contextType)
            {
                var leftResultType = this.Left.GetResultType(contextType);
                var rightResultType = this.Right.GetResultType(contextType);

                if (leftResultType == typeof(string) || rightResultType == typeof(string))
                    return typeof(string);

                return leftResultType;
            }
        }

        /// <summary>
        /// Ne derives from Eq, so a type test for Eq also matches Ne nodes.
        /// </summary>
        public class Eq : LogicalBinaryFilterExpression
        {
            public Eq(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.Equal, left, right);
            }
        }
        public sealed class Ne : Eq
        {
            public Ne(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.NotEqual, left, right);
            }
        }
        public sealed class Gt : LogicalBinaryFilterExpression
        {
            public Gt(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.GreaterThan, left, right);
            }
        }
        public sealed class Ge : LogicalBinaryFilterExpression
        {
            public Ge(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.GreaterThanOrEqual, left, right);
            }
        }
        public sealed class Lt : LogicalBinaryFilterExpression
        {
            public Lt(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.LessThan, left, right);
            }
        }
        public sealed class Le : LogicalBinaryFilterExpression
        {
            public Le(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Coerce(Expression.LessThanOrEqual, left, right);
            }
        }

        public sealed class And : LogicalBinaryFilterExpression
        {
            public And(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                // Operands are used as converted, without Coerce, so both must already be
                // bool-typed; comparison children always are, because Coerce forces bool.
                return Expression.AndAlso(left, right);
            }
        }
        public sealed class Or : LogicalBinaryFilterExpression
        {
            public Or(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                // Short-circuits like ||, and has the same bool-operand requirement as And.
                return Expression.OrElse(left, right);
            }
        }

        public sealed class Add : ArithmeticBinaryFilterExpression
        {
            public Add(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                // Unlike the comparisons, no coercion is applied here; the operand types come
                // straight from the child conversions.
                return Expression.Add(left, right);
            }
        }
        public sealed class Sub : ArithmeticBinaryFilterExpression
        {
            public Sub(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Expression.Subtract(left, right);
            }
        }
        public sealed class Mul : ArithmeticBinaryFilterExpression
        {
            public Mul(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Expression.Multiply(left, right);
            }
        }
        public sealed class Div : ArithmeticBinaryFilterExpression
        {
            public Div(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Expression.Divide(left, right);
            }
        }
        public sealed class Mod : ArithmeticBinaryFilterExpression
        {
            public Mod(FilterExpression left, FilterExpression right)
                : base(left, right)
            { }

            protected override Expression ConvertToBinaryExpression(Expression left, Expression right)
            {
                return Expression.Modulo(left, right);
            }
        }
    }
}
