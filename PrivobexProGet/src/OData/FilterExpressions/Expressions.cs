/*
 * Turns an OData-style filter string into a tree of FilterExpression nodes, and that tree into a
 * System.Linq.Expressions body. Token.Tokenize splits the text into literals, punctuation and bare
 * words. BuildExpression runs a two-stack operator-precedence loop over those tokens and hands any
 * word followed by "(" to ParseMethod, which splits the arguments at top-level commas and parses
 * each one recursively. Operators and function names are resolved by reflection to public nested
 * classes of BinaryFilterExpression, UnaryFilterExpression and MethodFilterExpression whose names
 * match ignoring case. Each node later converts itself against a context expression: property
 * nodes read members of the context, and string functions coerce their arguments so that null
 * becomes "".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Privobex.ProGet.OData.FilterExpressions
{
    /// <summary>
    /// Holds only static parsing helpers and the fixed operator set. Parse is the single public
    /// entry point, and every call builds its own token queue and stacks, so no parse state
    /// outlives a call.
    /// </summary>
    internal sealed class ExpressionBuilder
    {
        /// <summary>
        /// Words that take two operands when applied; "not" is handled on its own as the only unary
        /// operator. The same set decides in BuildExpression whether a word is an operator, and in
        /// operate whether one or two operands are popped.
        /// </summary>
        private static readonly HashSet<string> BinaryOperators =
            new HashSet<string>() { "eq", "ne", "gt", "ge", "lt", "le", "and", "or", "add", "sub", "mul", "div", "mod" };

        public static FilterExpression Parse(string filter)
        {
            // The lazy tokenizer is materialised into a queue here, so a character it cannot read
            // raises InvalidDataException during Parse, before any tree is built.
            var tokens = new Queue<Token>(Token.Tokenize(filter));
            return ExpressionBuilder.BuildExpression(tokens);
        }

        /// <summary>
        /// Shunting-yard style parser: expr holds finished subtrees and opr holds pending operators
        /// and open parentheses. Trace of "a eq 1 and b eq 2": a and 1 go to expr and eq goes to
        /// opr. When and arrives, eq's 10 is &lt;= 11, so eq(a, 1) is built first. When the second
        /// eq arrives, and's 11 is not &lt;= 10, so that eq stacks above and. At the end eq(b, 2)
        /// is built, then and of the two.
        /// </summary>
        private static FilterExpression BuildExpression(Queue<Token> tokens)
        {
            var expr = new Stack<FilterExpression>();
            var opr = new Stack<string>();
            // Applies the topmost pending operator to finished subtrees. For binary operators the
            // right operand is popped first because it was pushed last. Any other operator takes a
            // single operand. Too few operands, as in "eq 1", make Stack.Pop throw
            // InvalidOperationException.
            var operate = new System.Action(() =>
            {
                var op = opr.Pop();
                if (BinaryOperators.Contains(op))
                {
                    var right = expr.Pop();
                    var left = expr.Pop();
                    expr.Push(ExpressionBuilder.CreateBinaryOperatorExpression(op, left, right));
                }
                else
                {
                    var operand = expr.Pop();
                    expr.Push(ExpressionBuilder.CreateUnaryOperatorExpression(op, operand));
                }
            });

            while (tokens.Count > 0)
            {
                var token = tokens.Dequeue();
                // Quoted strings, numbers, true/false and the word null arrive flagged as literals
                // and become typed leaf nodes.
                if (token.IsLiteral)
                    expr.Push(ParseLiteral(token.Value));
                else if (token.Value == ")")
                {
                    // Closes a group by applying every operator back to the matching "(", which is
                    // then discarded. A ")" with no earlier "(" empties opr, and Peek then throws
                    // InvalidOperationException.
                    while (opr.Peek() != "(")
                        operate();
                    opr.Pop();
                }
                else if (token.Value == "(")
                    opr.Push(token.Value);
                else if (BinaryOperators.Contains(token.Value) || token.Value == "not")
                {
                    // Applies pending operators whose precedence number is lower or equal, meaning
                    // they bind at least as tightly, and stops at an open parenthesis. Equal
                    // numbers pop, so operators of one level group left to right: "a sub b sub c"
                    // becomes (a sub b) sub c. This branch is tested before the function-call
                    // branch, so "not (" is read as the operator and not as a call.
                    while (opr.Count > 0 && opr.Peek() != "(" && ExpressionBuilder.GetPrecedence(opr.Peek()) <= ExpressionBuilder.GetPrecedence(token.Value))
                        operate();
                    opr.Push(token.Value);
                }
                else if (tokens.Count > 0 && tokens.Peek().Value == "(")
                {
                    // A bare word directly followed by "(" is a function call, and ParseMethod
                    // consumes its argument list up to the matching ")". Any other bare word falls
                    // through to become a property name of the filtered element.
                    expr.Push(ParseMethod(token.Value, tokens));
                }
                else
                    expr.Push(new PropertyFilterExpression(token.Value));
            }
            // Applies whatever is still pending once input runs out. An unclosed "(" reaches
            // operate, is treated as a unary operator and is rejected with ArgumentException, or
            // with InvalidOperationException if no operand is left.
            while (opr.Count > 0)
                operate();
            // Exactly one tree must remain. Adjacent operands such as "a b" leave two, an empty
            // token queue leaves none, and both cases throw InvalidOperationException.
            if (expr.Count != 1)
                throw new InvalidOperationException();
            return expr.Pop();
        }

        /// <summary>
        /// Only not is recognised; any other word that reaches here as a unary operator is
        /// rejected.
        /// </summary>
        private static FilterExpression CreateUnaryOperatorExpression(string op, FilterExpression operand)
        {
            if (op == "not")
                return new UnaryFilterExpression.Not(operand);
            throw new ArgumentException("Unknown unary operator.");
        }

        /// <summary>
        /// Picks the public nested class of BinaryFilterExpression whose name equals the operator
        /// ignoring case, so the token and the class name may differ only in letter case. The class
        /// is then constructed by reflection with (left, right). The nested-type scan runs again
        /// for every binary operator parsed.
        /// </summary>
        private static FilterExpression CreateBinaryOperatorExpression(string op, FilterExpression left, FilterExpression right)
        {
            var type = typeof(BinaryFilterExpression).GetNestedTypes().Where(t =>
                t.Name.Equals(op, StringComparison.OrdinalIgnoreCase)
            ).FirstOrDefault();
            if (type == null)
                throw new ArgumentException("Unknown binary operator.");

            return (FilterExpression)Activator.CreateInstance(type, left, right);
        }

        /// <summary>
        /// Called with the queue positioned at the "(" after a function name. Tokens are collected
        /// until the ")" that closes it; nested parentheses are tracked so inner calls and groups
        /// stay within one argument, and commas split arguments only at depth 1. Each argument is
        /// parsed by a recursive BuildExpression. For substringof('x', tolower(Name)) the argument
        /// runs are 'x' and tolower ( Name ). Running out of tokens before the closing ")" makes
        /// Dequeue throw InvalidOperationException.
        /// </summary>
        private static FilterExpression ParseMethod(string methodName, Queue<Token> tokens)
        {
            tokens.Dequeue(); // pop open paren
            var parameters = new List<FilterExpression>();
            var parameterTokens = new Queue<Token>();
            var token = tokens.Dequeue();
            // Depth 1 means inside the call's own parentheses, because the opening "(" has already
            // been consumed.
            int parenDepth = 1;

            while (true)
            {
                if (token.Value == "(")
                {
                    parenDepth++;
                    parameterTokens.Enqueue(token);
                }
                else if (parenDepth == 1 && token.Value == ",")
                {
                    // BuildExpression dequeues every token it is given, so the queue is already
                    // drained at this point; Clear keeps it empty for the next argument.
                    parameters.Add(ExpressionBuilder.BuildExpression(parameterTokens));
                    parameterTokens.Clear();
                }
                else if (parenDepth == 1 && token.Value == ")")
                {
                    // The last argument ends at the closing ")". An empty list such as f() passes
                    // an empty queue, and BuildExpression then throws InvalidOperationException,
                    // so every call needs at least one argument.
                    parameters.Add(ExpressionBuilder.BuildExpression(parameterTokens));
                    break;
                }
                else if (token.Value == ")")
                {
                    parenDepth--;
                    parameterTokens.Enqueue(token);
                }
                else
                {
                    parameterTokens.Enqueue(token);
                }

                token = tokens.Dequeue();
            }

            // Resolves the function the same way as binary operators: a public nested class of
            // MethodFilterExpression whose name matches ignoring case, built through its
            // IEnumerable<FilterExpression> constructor. Argument counts are not checked here;
            // they are checked when the node is converted.
            var type = typeof(MethodFilterExpression).GetNestedTypes().Where(t =>
                t.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase)
            ).FirstOrDefault();
            if (type == null)
                throw new ArgumentException("Unknown method.");

            return (FilterExpression)Activator.CreateInstance(type, parameters);
        }

        /// <summary>
        /// Maps a literal token to a typed node. A quoted token loses its outer quotes and each
        /// doubled quote becomes one, so 'it''s' becomes it's. Numbers take the first type that
        /// parses: 5 becomes int, 3000000000 overflows int and becomes long, and 1.5 becomes
        /// decimal. true and false fail every numeric attempt and end as bool. A token that matches
        /// none of these yields null.
        /// </summary>
        private static FilterExpression ParseLiteral(string value)
        {
            if (value.StartsWith("'"))
                return new LiteralFilterExpression<string>(value.Substring(1, value.Length - 2).Replace("''", "'"));
            if (string.Equals(value, "null", StringComparison.OrdinalIgnoreCase))
                return new NullFilterExpression();

            // parse the types that OData requires
            int i32;
            if (int.TryParse(value, out i32))
                return new LiteralFilterExpression<int>(i32);

            long i64;
            if (long.TryParse(value, out i64))
                return new LiteralFilterExpression<long>(i64);

            decimal dec;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out dec))
                return new LiteralFilterExpression<decimal>(dec);

            bool b;
            if (bool.TryParse(value, out b))
                return new LiteralFilterExpression<bool>(b);

            return null;
        }

        /// <summary>
        /// Lower numbers bind tighter: mod, then mul/div, add/sub, not, the comparisons, and, and
        /// finally or. Trace of "a add b mul c": when mul arrives, add's 7 is not &lt;= 6, so mul
        /// stacks above add, and mul(b, c) is built before add. An unknown word throws
        /// ArgumentException.
        /// </summary>
        private static int GetPrecedence(string op)
        {
            switch (op)
            {
                case "eq":
                case "ne":
                case "gt":
                case "ge":
                case "lt":
                case "le":
                    return 10;

                case "and":
                    return 11;

                case "or":
                    return 12;

                case "not":
                    return 8;

                case "add":
                case "sub":
                    return 7;

                case "mul":
                case "div":
                    return 6;

                case "mod":
                    return 5;

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// One lexical unit of the filter text. IsLiteral marks values; all other tokens are
        /// punctuation or words such as operators, function names and property names.
        /// </summary>
        private sealed class Token
        {
            /// <summary>
            /// Digits with at most one decimal point, e.g. 12, 1.5 or .5. A leading sign is not
            /// part of the match.
            /// </summary>
            private static readonly Regex NumericRegex = new Regex(@"^\d*\.?\d+", RegexOptions.Compiled);
            /// <summary>
            /// A single-quoted string in which a doubled quote stands for a literal quote, so
            /// 'a''b' is one token.
            /// </summary>
            private static readonly Regex StringRegex = new Regex(@"^'(''|[^'])*'", RegexOptions.Compiled);
            /// <summary>
            /// The \b keeps a word that only starts with true or false, such as trueValue, from
            /// being split; such a word falls through to SymbolRegex instead.
            /// </summary>
            private static readonly Regex BooleanRegex = new Regex(@"^(true|false)\b", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            /// <summary>
            /// A run of letters, digits or underscores. Operators, function names, property names
            /// and null all come from here.
            /// </summary>
            private static readonly Regex SymbolRegex = new Regex(@"^\w+\b", RegexOptions.Compiled);

            private Token()
            {
            }

            public string Value { get; private set; }
            public bool IsLiteral { get; private set; }

            /// <summary>
            /// Lazily yields tokens from the front of the remaining text and trims whitespace after
            /// each one. Literals are tried first, in the order number, string, boolean; then the
            /// single characters "(", ")" and ","; then words. For example, "Name eq 'a b'" yields
            /// Name, eq and 'a b', with the space kept inside the quoted token.
            /// </summary>
            public static IEnumerable<Token> Tokenize(string expression)
            {
                string remaining = expression.Trim();
                Match m;

                while (remaining != "")
                {
                    m = ExpressionBuilder.Token.NumericRegex.Match(remaining);
                    if (!m.Success)
                        m = ExpressionBuilder.Token.StringRegex.Match(remaining);
                    if (!m.Success)
                        m = ExpressionBuilder.Token.BooleanRegex.Match(remaining);
                    if (m.Success)
                    {
                        var s = m.Value;
                        // Trimming after each token lets any amount of whitespace separate tokens
                        // without ever producing an empty token.
                        remaining = remaining.Substring(s.Length).Trim();
                        yield return new Token() { IsLiteral = true, Value = s };
                        continue;
                    }

                    // IndexOfAny returning 0 means the first character is one of the three
                    // punctuation marks, and each of them becomes its own non-literal token.
                    if (remaining.IndexOfAny(new[] { '(', ')', ',' }) == 0)
                    {
                        var s = remaining[0].ToString();
                        remaining = remaining.Substring(1).Trim();
                        yield return new Token() { Value = s };
                        continue;
                    }

                    m = ExpressionBuilder.Token.SymbolRegex.Match(remaining);
                    if (m.Success)
                    {
                        var s = m.Value;
                        remaining = remaining.Substring(s.Length).Trim();
                        // null is a plain word to the regex, but it is flagged as a literal so
                        // BuildExpression sends it to ParseLiteral, which returns a
                        // NullFilterExpression.
                        yield return new Token() { Value = s, IsLiteral = s.Equals("null", StringComparison.OrdinalIgnoreCase) };
                        continue;
                    }

                    // Anything else at the front, such as = or an unclosed quote, stops
                    // tokenizing, and the remaining text is put in the message.
                    throw new InvalidDataException("Could not parse " + remaining);
                }
            }

            public override string ToString()
            {
                return this.Value;
            }
        }
    }

    /// <summary>
    /// A constant leaf of a fixed CLR type. ParseLiteral creates it with TValue set to int, long,
    /// decimal, bool or string.
    /// </summary>
    internal sealed class LiteralFilterExpression<TValue> : FilterExpression
    {
        public LiteralFilterExpression(TValue value)
        {
            this.Value = value;
        }

        public TValue Value { get; private set; }

        public override Type GetResultType(Type contextType)
        {
            return typeof(TValue);
        }

        public override Expression ConvertToExpression(Expression context)
        {
            // The constant is typed explicitly, so the surrounding expression sees the literal's
            // own CLR type, e.g. int for 5.
            return Expression.Constant(this.Value, typeof(TValue));
        }

        public override string ToString()
        {
            // Strings are written back in filter syntax, quoted and with inner quotes doubled, so
            // the output tokenizes to the same literal.
            if (typeof(TValue) == typeof(string))
                return string.Format("'{0}'", this.Value.ToString().Replace("'", "''"));
            return this.Value.ToString();
        }
    }

    /// <summary>
    /// Base class for filter functions. The lower-cased nested class name is the function name,
    /// used both by ParseMethod's lookup and by ToString. Parameters are converted against the same
    /// context before the subclass builds its call. Each subclass checks its own argument count at
    /// that point and throws ArgumentException on a mismatch.
    /// </summary>
    internal abstract class MethodFilterExpression : FilterExpression
    {
        protected MethodFilterExpression(IEnumerable<FilterExpression> parameters)
        {
            // The arguments are copied into a read-only list, so the node's argument list cannot
            // be changed through Parameters.
            this.Parameters = new List<FilterExpression>(parameters).AsReadOnly();
        }

        public string MethodName => this.GetType().Name.ToLower();
        public IList<FilterExpression> Parameters { get; private set; }

        /// <summary>
        /// Sealed so that every function converts all of its arguments first; subclasses receive
        /// ready Expression objects in the original argument order.
        /// </summary>
        public sealed override Expression ConvertToExpression(Expression context)
        {
            return this.ConvertToMethodExpression(
                this.Parameters.Select(
                    p => p.ConvertToExpression(context)
                ).ToList()
            );
        }

        /// <summary>
        /// Renders the call, e.g. startswith(Name, 'a'), using each parameter's own ToString.
        /// </summary>
        public sealed override string ToString()
        {
            return string.Format(
                "{0}({1})",
                this.MethodName,
                string.Join(", ", this.Parameters)
            );
        }

        protected abstract Expression ConvertToMethodExpression(IList<Expression> parameters);

        /// <summary>
        /// Turns any argument into a string expression that never yields null, for the string
        /// functions. A string is coalesced with "", so a null Name reads as "". Other reference
        /// types and Nullable&lt;T&gt; are boxed to object, coalesced with "", and then
        /// object.ToString is called, which runs the value's own override: a null int? gives "" and
        /// 42 gives "42". Plain value types call ToString directly.
        /// </summary>
        protected static Expression CoerceToString(Expression expression)
        {
            if (expression.Type == typeof(string))
                return Expression.Coalesce(
                    expression,
                    Expression.Constant(string.Empty)
                );

            if (expression.Type.IsClass || Nullable.GetUnderlyingType(expression.Type) != null)
                return Expression.Call(
                    Expression.Coalesce(
                        Expression.TypeAs(expression, typeof(object)),
                        Expression.Constant(string.Empty)
                    ),
                    typeof(object).GetMethod("ToString")
                );

            return Expression.Call(
                expression,
                typeof(object).GetMethod("ToString")
            );
        }

        /// <summary>
        /// Both arguments go through CoerceToString, so a null property compares as "", and
        /// substringof('', Name) holds for every element, because any string contains "".
        /// </summary>
        public sealed class SubstringOf : MethodFilterExpression
        {
            public SubstringOf(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(bool);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2)
                    throw new ArgumentException("Function 'substringof' requires two parameters.");

                // substringof(a, b) is true when a is found within b
                var left = CoerceToString(parameters[1]);
                var methodInfo = typeof(string).GetMethod("Contains", new Type[] { typeof(string) });
                return Expression.Call(
                    left,
                    methodInfo,
                    CoerceToString(parameters[0])
                );
            }
        }

        /// <summary>
        /// endswith(Name, 'x') becomes Name.EndsWith("x") on coerced strings, so a null Name is
        /// tested as "".
        /// </summary>
        public sealed class EndsWith : MethodFilterExpression
        {
            public EndsWith(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(bool);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2)
                    throw new ArgumentException("Function 'endswith' requires two parameters.");

                var left = CoerceToString(parameters[0]);
                var methodInfo = typeof(string).GetMethod("EndsWith", new Type[] { typeof(string) });
                return Expression.Call(
                    left,
                    methodInfo,
                    CoerceToString(parameters[1])
                );
            }
        }

        /// <summary>
        /// startswith(a, b) mirrors endswith: the first argument is the receiver and the second is
        /// the prefix looked for.
        /// </summary>
        public sealed class StartsWith : MethodFilterExpression
        {
            public StartsWith(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(bool);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2)
                    throw new ArgumentException("Function 'startswith' requires two parameters.");

                var left = CoerceToString(parameters[0]);
                var methodInfo = typeof(string).GetMethod("StartsWith", new Type[] { typeof(string) });
                return Expression.Call(
                    left,
                    methodInfo,
                    CoerceToString(parameters[1])
                );
            }
        }

        /// <summary>
        /// The length of the coerced string, so a null property gives 0 instead of failing, and a
        /// number gives its digit count, e.g. 123 gives 3.
        /// </summary>
        public sealed class Length : MethodFilterExpression
        {
            public Length(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'length' requires one parameter.");

                var method = typeof(string).GetProperty("Length");
                return Expression.Property(
                    CoerceToString(parameters[0]),
                    method
                );
            }
        }

        /// <summary>
        /// Builds first.IndexOf(second) on coerced strings; string.IndexOf yields the int position
        /// of the match, or -1 when the text is absent.
        /// </summary>
        public sealed class IndexOf : MethodFilterExpression
        {
            public IndexOf(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(bool);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2)
                    throw new ArgumentException("Function 'indexof' requires two parameters.");

                var left = CoerceToString(parameters[0]);
                var methodInfo = typeof(string).GetMethod("IndexOf", new Type[] { typeof(string) });
                return Expression.Call(
                    left,
                    methodInfo,
                    CoerceToString(parameters[1])
                );
            }
        }

        /// <summary>
        /// replace(s, find, with) replaces every occurrence of find in s. All three arguments are
        /// coerced, so a null find becomes "", which string.Replace rejects with ArgumentException
        /// when the filter runs.
        /// </summary>
        public sealed class Replace : MethodFilterExpression
        {
            public Replace(IEnumerable<FilterExpression> parameters)
                : base(parameters)
            {
            }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 3)
                    throw new ArgumentException("Function 'replace' requires three parameters.");

                var methodInfo = typeof(string).GetMethod("Replace", new Type[] { typeof(string), typeof(string) });
                return Expression.Call(
                    CoerceToString(parameters[0]),
                    methodInfo,
                    CoerceToString(parameters[1]),
                    CoerceToString(parameters[2])
                );
            }
        }

        /// <summary>
        /// Only the string argument is coerced. Start and length are passed as they are, so they
        /// must already be int-typed, such as int literals or int properties, or Expression.Call
        /// throws ArgumentException during conversion. Examples: substring('abcdef', 2) gives cdef,
        /// and substring('abcdef', 1, 2) gives bc.
        /// </summary>
        public sealed class Substring : MethodFilterExpression
        {
            public Substring(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2 && parameters.Count != 3)
                    throw new ArgumentException("Function 'substring' requires two or three parameters.");

                if (parameters.Count == 2)
                {
                    var method = typeof(string).GetMethod("Substring", new Type[] { typeof(int) });
                    return Expression.Call(
                        CoerceToString(parameters[0]),
                        method,
                        parameters[1]
                    );
                }

                return Expression.Call(
                    CoerceToString(parameters[0]),
                    typeof(string).GetMethod("Substring", new Type[] { typeof(int), typeof(int) }),
                    parameters[1],
                    parameters[2]
                );
            }
        }

        /// <summary>
        /// Uses the parameterless ToLower, which applies the current culture's casing rules to the
        /// coerced value.
        /// </summary>
        public sealed class ToLower : MethodFilterExpression
        {
            public ToLower(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'tolower' requires one parameter.");

                return Expression.Call(
                    CoerceToString(parameters[0]),
                    typeof(string).GetMethod("ToLower", Type.EmptyTypes)
                );
            }
        }

        /// <summary>
        /// Like tolower: the current culture's casing rules applied to the coerced value, so null
        /// becomes "".
        /// </summary>
        public sealed class ToUpper : MethodFilterExpression
        {
            public ToUpper(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'toupper' requires one parameter.");

                return Expression.Call(
                    CoerceToString(parameters[0]),
                    typeof(string).GetMethod("ToUpper", Type.EmptyTypes)
                );
            }
        }

        /// <summary>
        /// Removes leading and trailing whitespace from the coerced value, so null becomes "".
        /// </summary>
        public sealed class Trim : MethodFilterExpression
        {
            public Trim(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'trim' requires one parameter.");

                return Expression.Call(
                    CoerceToString(parameters[0]),
                    typeof(string).GetMethod("Trim", Type.EmptyTypes)
                );
            }
        }

        /// <summary>
        /// string.Concat is static, so no instance is passed. Because of coercion, concat applied
        /// to a null value and 'x' gives x.
        /// </summary>
        public sealed class Concat : MethodFilterExpression
        {
            public Concat(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(string);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 2)
                    throw new ArgumentException("Function 'concat' requires two parameters.");

                return Expression.Call(
                    null,
                    typeof(string).GetMethod("Concat", new Type[] { typeof(string), typeof(string) }),
                    CoerceToString(parameters[0]),
                    CoerceToString(parameters[1])
                );
            }
        }

        /// <summary>
        /// The date-part functions take their argument uncoerced: it must be DateTime-typed, or
        /// Expression.Property throws ArgumentException during conversion. Hour, Minute, Month,
        /// Second and Year follow the same pattern.
        /// </summary>
        public sealed class Day : MethodFilterExpression
        {
            public Day(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'day' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Day");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }

        public sealed class Hour : MethodFilterExpression
        {
            public Hour(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'hour' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Hour");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }

        public sealed class Minute : MethodFilterExpression
        {
            public Minute(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'minute' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Minute");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }

        public sealed class Month : MethodFilterExpression
        {
            public Month(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'month' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Month");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }

        public sealed class Second : MethodFilterExpression
        {
            public Second(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'second' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Second");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }

        public sealed class Year : MethodFilterExpression
        {
            public Year(IEnumerable<FilterExpression> parameters) : base(parameters) { }

            public override Type GetResultType(Type contextType) => typeof(int);

            protected override Expression ConvertToMethodExpression(IList<Expression> parameters)
            {
                if (parameters.Count != 1)
                    throw new ArgumentException("Function 'year' requires one parameter.");

                var method = typeof(DateTime).GetProperty("Year");
                return Expression.Property(
                    parameters[0],
                    method
                );
            }
        }
    }

    /// <summary>
    /// The null literal, represented as a constant of type object.
    /// </summary>
    internal sealed class NullFilterExpression : FilterExpression
    {
        public NullFilterExpression()
        {
        }

        public override Type GetResultType(Type contextType)
        {
            return typeof(object);
        }

        public override Expression ConvertToExpression(Expression context)
        {
            return Expression.Constant(null, typeof(object));
        }

        public override string ToString()
        {
            return "null";
        }
    }

    /// <summary>
    /// A bare word resolved against the element type. GetResultType reads the property's type by
    /// reflection, and ConvertToExpression reads the member from the context expression, so a name
    /// that the element type lacks fails when the filter is converted.
    /// </summary>
    internal sealed class PropertyFilterExpression : FilterExpression
    {
        public PropertyFilterExpression(string property)
        {
            this.PropertyName = property;
        }

        public string PropertyName { get; private set; }

        public override string ToString()
        {
            return this.PropertyName;
        }

        public override Type GetResultType(Type contextType)
        {
            return contextType.GetProperty(this.PropertyName).PropertyType;
        }

        public override Expression ConvertToExpression(Expression context)
        {
            return Expression.Property(context, this.PropertyName);
        }
    }

    /// <summary>
    /// Operator is the lower-cased class name. ToString wraps the result in parentheses, e.g. (not
    /// IsLatest).
    /// </summary>
    internal abstract class UnaryFilterExpression : FilterExpression
    {
        protected UnaryFilterExpression(FilterExpression expression)
        {
            this.Expression = expression;
        }

        public string Operator => this.GetType().Name.ToLower();
        public FilterExpression Expression { get; private set; }

        public override Type GetResultType(Type contextType)
        {
            return typeof(bool);
        }

        public sealed override string ToString()
        {
            return string.Format(
                "({0} {1})",
                this.Operator,
                this.Expression
            );
        }

        public sealed class Not : UnaryFilterExpression
        {
            public Not(FilterExpression expression)
                : base(expression)
            {
            }

            /// <summary>
            /// A bool operand is negated directly. Any other operand is first converted to bool, so
            /// that Expression.Not means logical negation rather than bitwise complement.
            /// </summary>
            public override System.Linq.Expressions.Expression ConvertToExpression(System.Linq.Expressions.Expression context)
            {
                return System.Linq.Expressions.Expression.Not(
                    this.Expression.GetResultType(context.Type) == typeof(bool)
                    ? this.Expression.ConvertToExpression(context)
                    : System.Linq.Expressions.Expression.Convert(this.Expression.ConvertToExpression(context), typeof(bool))
                );
            }
        }
    }
}
