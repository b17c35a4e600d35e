// Stands in for Windows WMI (System.Management): the WQL the program sends,
// "SELECT props FROM Class [WITHIN n] [WHERE conditions]", evaluated over the instances
// the machine description holds (Machine.cs). Conditions as the program sends them: =, <>, LIKE,
// AND, OR, parentheses, and ISA in event queries. Text that is no such query fails as "Invalid
// query".
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
    internal static class WmiNames
    {
        internal const string DefaultNamespace = "root\\cimv2";

        internal static string StripServer(string path)
        {
            string text = path.Replace('/', '\\');
            if (text.StartsWith("\\\\", StringComparison.Ordinal))
            {
                int next = text.IndexOf('\\', 2);
                text = next < 0 ? string.Empty : text.Substring(next);
            }
            return text.Trim('\\');
        }

        internal static string Normalise(string namespacePath)
        {
            string text = StripServer(namespacePath ?? string.Empty);
            return text.Length == 0 ? DefaultNamespace : text.ToLowerInvariant();
        }

        internal static string NamespaceOf(ManagementScope scope)
        {
            if (scope == null || scope.Path == null)
            {
                return DefaultNamespace;
            }
            string ns = scope.Path.NamespacePath;
            return Normalise(ns.Length > 0 ? ns : scope.Path.Path);
        }
    }

    internal static class WmiTypes
    {
        internal static CimType CimTypeOf(object value)
        {
            object element = value is Array array && array.Length > 0 ? array.GetValue(0) : value;
            switch (element)
            {
                case bool _: return CimType.Boolean;
                case byte _: return CimType.UInt8;
                case sbyte _: return CimType.SInt8;
                case short _: return CimType.SInt16;
                case ushort _: return CimType.UInt16;
                case int _: return CimType.SInt32;
                case uint _: return CimType.UInt32;
                case long _: return CimType.SInt64;
                case ulong _: return CimType.UInt64;
                case float _: return CimType.Real32;
                case double _: return CimType.Real64;
                case ManagementBaseObject _: return CimType.Object;
                default: return CimType.String;
            }
        }

        // Values are held in the .NET types WMI hands out: UInt16 as ushort, DateTime as DMTF text...
        internal static object Coerce(object value, CimType type, bool isArray)
        {
            if (value == null)
            {
                return null;
            }
            if (isArray)
            {
                IList source = value as IList ?? new[] { value };
                Array result = Array.CreateInstance(ClrType(type), source.Count);
                for (int i = 0; i < source.Count; i++)
                {
                    result.SetValue(Coerce(source[i], type, false), i);
                }
                return result;
            }
            switch (type)
            {
                case CimType.Boolean: return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case CimType.UInt8: return Convert.ToByte(value, CultureInfo.InvariantCulture);
                case CimType.SInt8: return Convert.ToSByte(value, CultureInfo.InvariantCulture);
                case CimType.SInt16: return Convert.ToInt16(value, CultureInfo.InvariantCulture);
                case CimType.UInt16: return Convert.ToUInt16(value, CultureInfo.InvariantCulture);
                case CimType.SInt32: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case CimType.UInt32: return Convert.ToUInt32(value, CultureInfo.InvariantCulture);
                case CimType.SInt64: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case CimType.UInt64: return Convert.ToUInt64(value, CultureInfo.InvariantCulture);
                case CimType.Real32: return Convert.ToSingle(value, CultureInfo.InvariantCulture);
                case CimType.Real64: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case CimType.Object: return value;
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static Type ClrType(CimType type)
        {
            switch (type)
            {
                case CimType.Boolean: return typeof(bool);
                case CimType.UInt8: return typeof(byte);
                case CimType.SInt8: return typeof(sbyte);
                case CimType.SInt16: return typeof(short);
                case CimType.UInt16: return typeof(ushort);
                case CimType.SInt32: return typeof(int);
                case CimType.UInt32: return typeof(uint);
                case CimType.SInt64: return typeof(long);
                case CimType.UInt64: return typeof(ulong);
                case CimType.Real32: return typeof(float);
                case CimType.Real64: return typeof(double);
                case CimType.Object: return typeof(object);
                default: return typeof(string);
            }
        }
    }

    internal static class Wql
    {
        internal static List<ManagementBaseObject> Run(string namespacePath, string queryText)
        {
            Parsed query = Parse(queryText);
            List<ManagementBaseObject> result = new List<ManagementBaseObject>();
            foreach (ManagementObject instance in Machine.Instances(namespacePath, query.ClassName))
            {
                if (query.Where != null && !query.Where(instance))
                {
                    continue;
                }
                result.Add(query.Select == null ? instance : Project(instance, query.Select));
            }
            return result;
        }

        internal static void CheckEventQuery(string namespacePath, string queryText)
        {
            Parse(queryText);
        }

        private static ManagementObject Project(ManagementObject instance, List<string> names)
        {
            ManagementObject projected = new ManagementObject(instance.NamespacePath, instance.ClassName);
            foreach (string name in names)
            {
                PropertyData data = instance.Properties.Find(name);
                if (data == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                projected.Properties.Add(new PropertyData(data.Name, data.Type, data.IsArray, data.Value));
            }
            return projected;
        }

        private sealed class Parsed
        {
            internal List<string> Select;
            internal string ClassName;
            internal Func<ManagementBaseObject, bool> Where;
        }

        private static Parsed Parse(string text)
        {
            Parser parser = new Parser(Tokenise(text ?? string.Empty));
            Parsed parsed = new Parsed();
            parser.Expect("SELECT");
            if (parser.Accept("*") == null)
            {
                parsed.Select = new List<string> { parser.Identifier() };
                while (parser.Accept(",") != null)
                {
                    parsed.Select.Add(parser.Identifier());
                }
            }
            parser.Expect("FROM");
            parsed.ClassName = parser.Identifier();
            if (parser.Accept("WITHIN") != null)
            {
                parser.Number();
            }
            if (parser.Accept("WHERE") != null)
            {
                parsed.Where = parser.Or();
            }
            if (!parser.AtEnd)
            {
                throw new ManagementException(ManagementStatus.InvalidQuery);
            }
            return parsed;
        }

        private sealed class Token
        {
            internal string Text;
            internal bool IsString;
            internal bool IsNumber;
        }

        private static List<Token> Tokenise(string text)
        {
            List<Token> tokens = new List<Token>();
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'' || c == '"')
                {
                    StringBuilder value = new StringBuilder();
                    i++;
                    while (i < text.Length && text[i] != c)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                        {
                            i++;
                        }
                        value.Append(text[i++]);
                    }
                    if (i >= text.Length)
                    {
                        throw new ManagementException(ManagementStatus.InvalidQuery);
                    }
                    i++;
                    tokens.Add(new Token { Text = value.ToString(), IsString = true });
                }
                else if (char.IsDigit(c) || ((c == '-' || c == '.') && i + 1 < text.Length && char.IsDigit(text[i + 1])))
                {
                    int start = i++;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '.'))
                    {
                        i++;
                    }
                    tokens.Add(new Token { Text = text.Substring(start, i - start), IsNumber = true });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    int start = i++;
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
                    {
                        i++;
                    }
                    tokens.Add(new Token { Text = text.Substring(start, i - start) });
                }
                else if (c == '<' && i + 1 < text.Length && text[i + 1] == '>')
                {
                    tokens.Add(new Token { Text = text.Substring(i, 2) });
                    i += 2;
                }
                else if ("=(),*".IndexOf(c) >= 0)
                {
                    tokens.Add(new Token { Text = c.ToString() });
                    i++;
                }
                else
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
            }
            return tokens;
        }

        private sealed class Parser
        {
            private readonly List<Token> tokens;
            private int position;

            internal Parser(List<Token> tokens)
            {
                this.tokens = tokens;
            }

            internal bool AtEnd => position >= tokens.Count;

            private Token Peek => AtEnd ? null : tokens[position];

            internal Token Accept(string word)
            {
                Token token = Peek;
                if (token != null && !token.IsString && string.Equals(token.Text, word, StringComparison.OrdinalIgnoreCase))
                {
                    position++;
                    return token;
                }
                return null;
            }

            internal void Expect(string word)
            {
                if (Accept(word) == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
            }

            internal string Identifier()
            {
                Token token = Peek;
                if (token == null || token.IsString || token.IsNumber || !(char.IsLetter(token.Text[0]) || token.Text[0] == '_'))
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                position++;
                return token.Text;
            }

            internal void Number()
            {
                Token token = Peek;
                if (token == null || !token.IsNumber)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                position++;
            }

            internal Func<ManagementBaseObject, bool> Or()
            {
                Func<ManagementBaseObject, bool> left = And();
                while (Accept("OR") != null)
                {
                    Func<ManagementBaseObject, bool> first = left;
                    Func<ManagementBaseObject, bool> second = And();
                    left = o => first(o) || second(o);
                }
                return left;
            }

            private Func<ManagementBaseObject, bool> And()
            {
                Func<ManagementBaseObject, bool> left = Term();
                while (Accept("AND") != null)
                {
                    Func<ManagementBaseObject, bool> first = left;
                    Func<ManagementBaseObject, bool> second = Term();
                    left = o => first(o) && second(o);
                }
                return left;
            }

            private Func<ManagementBaseObject, bool> Term()
            {
                if (Accept("(") != null)
                {
                    Func<ManagementBaseObject, bool> inner = Or();
                    Expect(")");
                    return inner;
                }
                return Comparison();
            }

            private Func<ManagementBaseObject, bool> Comparison()
            {
                string property = Identifier();
                if (Accept("ISA") != null)
                {
                    Literal();
                    return o => false;
                }
                string op = null;
                foreach (string candidate in new[] { "=", "<>", "LIKE" })
                {
                    if (Accept(candidate) != null)
                    {
                        op = candidate.ToUpperInvariant();
                        break;
                    }
                }
                if (op == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                object literal = Literal();
                if (op == "LIKE")
                {
                    Regex pattern = LikePattern(Convert.ToString(literal, CultureInfo.InvariantCulture));
                    return o => Value(o, property) is string s && pattern.IsMatch(s);
                }
                return o =>
                {
                    int? order = Compare(Value(o, property), literal);
                    return order != null && (op == "=" ? order == 0 : order != 0);
                };
            }

            private object Literal()
            {
                Token token = Peek;
                if (token == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                position++;
                if (token.IsString)
                {
                    return token.Text;
                }
                if (token.IsNumber)
                {
                    double number;
                    if (double.TryParse(token.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        return number;
                    }
                }
                switch (token.Text.ToUpperInvariant())
                {
                    case "TRUE": return true;
                    case "FALSE": return false;
                }
                throw new ManagementException(ManagementStatus.InvalidQuery);
            }

            private static object Value(ManagementBaseObject instance, string property)
            {
                PropertyData data = instance.Properties.Find(property);
                if (data == null)
                {
                    throw new ManagementException(ManagementStatus.InvalidQuery);
                }
                return data.Value;
            }

            private static int? Compare(object value, object literal)
            {
                if (value == null || literal == null || value is Array)
                {
                    return null;
                }
                if (value is bool flag)
                {
                    if (literal is bool other)
                    {
                        return flag == other ? 0 : 1;
                    }
                    if (literal is double number)
                    {
                        return (flag ? 1 : 0).CompareTo((int)number);
                    }
                    return string.Compare(flag.ToString(), Convert.ToString(literal, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
                }
                if (value is string text)
                {
                    return string.Compare(text, Convert.ToString(literal, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
                }
                double left = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                double right;
                if (literal is bool b)
                {
                    right = b ? 1 : 0;
                }
                else if (!double.TryParse(Convert.ToString(literal, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out right))
                {
                    return null;
                }
                return left.CompareTo(right);
            }

            private static Regex LikePattern(string like)
            {
                StringBuilder pattern = new StringBuilder("^");
                for (int i = 0; i < like.Length; i++)
                {
                    char c = like[i];
                    if (c == '%')
                    {
                        pattern.Append(".*");
                    }
                    else if (c == '_')
                    {
                        pattern.Append('.');
                    }
                    else
                    {
                        pattern.Append(Regex.Escape(c.ToString()));
                    }
                }
                return new Regex(pattern.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
        }
    }
}
