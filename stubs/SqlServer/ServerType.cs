/*
 * A SQL Server data type as a column, parameter or variable declares it ("nvarchar(50)", "int",
 * "decimal(18,2)"): what the stand-in tells the client about it (TDS type, sp_help figures,
 * SqlDbType number) and how its values are held in SQLite (datetime as 'yyyy-MM-dd HH:mm:ss.fff'
 * text, uniqueidentifier as upper-case text, bit as 0/1, decimal as a double).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace SqlServerStandIn {
    enum TypeFamily { Integer, Bit, Decimal, Float, DateTime, Guid, Unicode, Ansi, Binary }

    class ServerType {
        /// <summary>
        /// Dates are stored with milliseconds only, so a datetime2 value loses any fraction past
        /// three digits here, while SQL Server keeps up to seven digits.
        /// </summary>
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
        static readonly Regex Shape = new Regex(@"^\s*\[?(\w+)\]?\s*(?:\(\s*(max|-?\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*$", RegexOptions.IgnoreCase);
        static readonly Dictionary<string, TypeFamily> Families = new Dictionary<string, TypeFamily> {
            { "tinyint", TypeFamily.Integer }, { "smallint", TypeFamily.Integer }, { "int", TypeFamily.Integer }, { "bigint", TypeFamily.Integer },
            { "bit", TypeFamily.Bit }, { "decimal", TypeFamily.Decimal }, { "numeric", TypeFamily.Decimal }, { "money", TypeFamily.Decimal },
            { "smallmoney", TypeFamily.Decimal }, { "float", TypeFamily.Float }, { "real", TypeFamily.Float },
            { "datetime", TypeFamily.DateTime }, { "smalldatetime", TypeFamily.DateTime }, { "date", TypeFamily.DateTime },
            { "datetime2", TypeFamily.DateTime }, { "uniqueidentifier", TypeFamily.Guid },
            { "nvarchar", TypeFamily.Unicode }, { "nchar", TypeFamily.Unicode }, { "ntext", TypeFamily.Unicode }, { "sysname", TypeFamily.Unicode },
            { "varchar", TypeFamily.Ansi }, { "char", TypeFamily.Ansi }, { "text", TypeFamily.Ansi },
            { "varbinary", TypeFamily.Binary }, { "binary", TypeFamily.Binary }, { "image", TypeFamily.Binary }, { "timestamp", TypeFamily.Binary },
        };
        /// <summary>SqlDbType numbers, as DeriveParameters expects them in MANAGED_DATA_TYPE.</summary>
        static readonly Dictionary<string, short> Managed = new Dictionary<string, short> {
            { "bigint", 0 }, { "binary", 1 }, { "bit", 2 }, { "char", 3 }, { "datetime", 4 }, { "decimal", 5 }, { "numeric", 5 },
            { "float", 6 }, { "image", 21 }, { "int", 8 }, { "money", 9 }, { "nchar", 10 }, { "ntext", 12 }, { "nvarchar", 12 },
            { "sysname", 12 }, { "real", 13 }, { "uniqueidentifier", 14 }, { "smalldatetime", 15 }, { "smallint", 16 },
            { "smallmoney", 17 }, { "text", 22 }, { "timestamp", 19 }, { "tinyint", 20 }, { "varbinary", 21 }, { "varchar", 22 },
            { "date", 31 }, { "datetime2", 33 },
        };

        public readonly string Name;
        /// <summary>Declared length in characters or bytes; -1 for max and the text types, 0 when none applies.</summary>
        public readonly int Length;
        public readonly byte Precision, Scale;
        public readonly TypeFamily Family;

        ServerType(string name, int length, byte precision, byte scale) {
            Name = name; Length = length; Precision = precision; Scale = scale; Family = Families[name];
        }

        public static ServerType Parse(string text) {
            Match m = Shape.Match(text ?? "");
            string name = m.Success ? m.Groups[1].Value.ToLowerInvariant() : "";
            if (!Families.ContainsKey(name)) throw new SqlError(2715, "Cannot find data type " + text + ".");
            bool max = m.Groups[2].Value.Equals("max", StringComparison.OrdinalIgnoreCase);
            int a = m.Groups[2].Success && !max ? int.Parse(m.Groups[2].Value) : -2;
            int b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
            switch (name) {
                // sysname turns into plain nvarchar(128) here, so declarations and sp_help show
                // nvarchar, whereas SQL Server reports sysname as its own type.
                case "sysname": return new ServerType("nvarchar", 128, 0, 0);
                case "ntext": case "text": case "image": return new ServerType(name, -1, 0, 0);
                // timestamp becomes an ordinary binary(8) here with no value of its own, while SQL
                // Server fills a rowversion and changes it on every insert and update.
                case "timestamp": return new ServerType("binary", 8, 0, 0);
                case "decimal": case "numeric": return new ServerType(name, 0, (byte)(a > 0 ? a : 18), (byte)(a > 0 ? b : 0));
                case "money": return new ServerType(name, 0, 19, 4);
                case "smallmoney": return new ServerType(name, 0, 10, 4);
                case "float": return a > 0 && a <= 24 ? new ServerType("real", 0, 24, 0) : new ServerType(name, 0, 53, 0);
                case "real": return new ServerType(name, 0, 24, 0);
                case "datetime2": return new ServerType(name, 0, 27, (byte)(a >= 0 ? a : 7));
            }
            if (Families[name] >= TypeFamily.Unicode) return new ServerType(name, max ? -1 : a > 0 ? a : 1, 0, 0);
            return new ServerType(name, 0, 0, 0);
        }

        public bool IsMax { get { return Length == -1; } }
        bool IsFixedText { get { return Name == "nchar" || Name == "char" || Name == "binary"; } }
        bool IsTextish { get { return Family >= TypeFamily.Unicode; } }

        /// <summary>The type as a declaration reads it: "nvarchar(max)", "decimal(18,2)".</summary>
        public string Declaration {
            get {
                if (Name == "decimal" || Name == "numeric") return Name + "(" + Precision + "," + Scale + ")";
                if (Name == "datetime2") return Name + "(" + Scale + ")";
                if (Name == "ntext" || Name == "text" || Name == "image" || !IsTextish) return Name;
                return Name + "(" + (IsMax ? "max" : Length.ToString(Inv)) + ")";
            }
        }

        /// <summary>Whether SQLite should compare its values without regard to case.</summary>
        public bool IgnoresCase { get { return Family == TypeFamily.Unicode || Family == TypeFamily.Ansi || Family == TypeFamily.Guid; } }

        static int DecimalBytes(int precision) { return precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17; }

        public TdsType Tds {
            get {
                switch (Name) {
                    case "tinyint": return new TdsType(TdsType.IntN, 1);
                    case "smallint": return new TdsType(TdsType.IntN, 2);
                    case "int": return new TdsType(TdsType.IntN, 4);
                    case "bigint": return new TdsType(TdsType.IntN, 8);
                    case "bit": return new TdsType(TdsType.BitN, 1);
                    case "decimal": case "numeric": return new TdsType(TdsType.NumericN, DecimalBytes(Precision), Precision, Scale);
                    case "money": return new TdsType(TdsType.MoneyN, 8);
                    case "smallmoney": return new TdsType(TdsType.MoneyN, 4);
                    case "float": return new TdsType(TdsType.FloatN, 8);
                    case "real": return new TdsType(TdsType.FloatN, 4);
                    case "datetime": return new TdsType(TdsType.DateTimeN, 8);
                    case "smalldatetime": return new TdsType(TdsType.DateTimeN, 4);
                    case "date": return new TdsType(TdsType.Date);
                    case "datetime2": return new TdsType(TdsType.DateTime2, 0, 0, Scale);
                    case "uniqueidentifier": return new TdsType(TdsType.Guid, 16);
                    case "nchar": return new TdsType(TdsType.NChar, Length * 2);
                    case "char": return new TdsType(TdsType.Char, Length);
                    case "binary": return new TdsType(TdsType.Binary, Length);
                }
                byte type = Family == TypeFamily.Unicode ? TdsType.NVarChar : Family == TypeFamily.Ansi ? TdsType.VarChar : TdsType.VarBinary;
                return new TdsType(type, IsMax ? TdsType.Max : Family == TypeFamily.Unicode ? Length * 2 : Length);
            }
        }

        /// <summary>sp_help's Length: the storage size in bytes, -1 for max, 16 for the text pointers.</summary>
        public int HelpLength {
            get {
                switch (Name) {
                    case "ntext": case "text": case "image": case "uniqueidentifier": return 16;
                    case "tinyint": case "bit": return 1;
                    case "smallint": return 2;
                    case "int": case "real": case "smallmoney": case "smalldatetime": return 4;
                    case "bigint": case "float": case "money": case "datetime": return 8;
                    case "date": return 3;
                    case "datetime2": return Scale <= 2 ? 6 : Scale <= 4 ? 7 : 8;
                    case "decimal": case "numeric": return DecimalBytes(Precision);
                }
                return IsMax ? -1 : Family == TypeFamily.Unicode ? Length * 2 : Length;
            }
        }

        /// <summary>sp_help's Prec and Scale: five characters, blank where they do not apply.</summary>
        public string HelpPrecision {
            get { return (IsNumeric || Name == "date" || Name == "datetime2" ? NumericPrecision.ToString(Inv) : "").PadRight(5); }
        }

        public bool IsNumeric { get { return Family == TypeFamily.Integer || Family == TypeFamily.Decimal || Family == TypeFamily.Float; } }

        public int NumericPrecision {
            get { return Name == "tinyint" ? 3 : Name == "smallint" ? 5 : Name == "int" ? 10 : Name == "bigint" ? 19 : Name == "date" ? 10 : Precision; }
        }

        public string HelpScale {
            get {
                string s = Family == TypeFamily.Integer || Name == "date" ? "0" : Family == TypeFamily.Float ? "NULL"
                    : Family == TypeFamily.Decimal || Name == "datetime2" ? Scale.ToString(Inv) : "";
                return s.PadRight(5);
            }
        }

        public string HelpTrimTrailingBlanks { get { return IsTextish ? "no" : "(n/a)"; } }
        public string HelpFixedLenNullInSource(bool nullable) { return IsTextish ? (nullable ? "yes" : "no") : "(n/a)"; }
        /// <summary>
        /// Every text column reports this one collation here, while SQL Server gives the column's
        /// own collation, which defaults to the database's.
        /// </summary>
        public string Collation { get { return Family == TypeFamily.Unicode || Family == TypeFamily.Ansi ? "SQL_Latin1_General_CP1_CI_AS" : null; } }

        /// <summary>The SqlDbType number; the text types are given as their max forms.</summary>
        public short ManagedType { get { return Managed[Name]; } }

        /// <summary>DeriveParameters' CHARACTER_MAXIMUM_LENGTH: characters or bytes, 0 for max.</summary>
        public object MaximumLength { get { return IsTextish ? (object)(IsMax ? 0 : Length) : DBNull.Value; } }

        /// <summary>Converts a value to this type's .NET form, as an assignment to a variable would.</summary>
        public object Coerce(object v) {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (Family) {
                // There is no range check for tinyint, smallint or int: an out-of-range value is
                // kept as a long here, where SQL Server raises an arithmetic overflow error.
                case TypeFamily.Integer: return v is bool ? ((bool)v ? 1L : 0L) : Convert.ToInt64(v, Inv);
                case TypeFamily.Bit:
                    if (v is string) return ((string)v).Trim() == "1" || ((string)v).Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
                    return Convert.ToBoolean(v, Inv);
                // The value is rounded to the scale but the precision is never checked, so a value
                // too large is accepted here, where SQL Server raises an arithmetic overflow
                // error.
                case TypeFamily.Decimal: return decimal.Round(Convert.ToDecimal(v, Inv), Scale);
                case TypeFamily.Float: return Convert.ToDouble(v, Inv);
                case TypeFamily.DateTime: return v is DateTime ? v : DateTime.Parse(v.ToString(), Inv);
                case TypeFamily.Guid: return v is Guid ? v : v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
                case TypeFamily.Binary: return v is byte[] ? v : System.Text.Encoding.Unicode.GetBytes(v.ToString());
            }
            string s = v is DateTime ? ((DateTime)v).ToString(DateFormat, Inv) : v is Guid ? v.ToString().ToUpperInvariant() : Convert.ToString(v, Inv);
            // char and nchar values are cut to their length but not padded with blanks here,
            // unlike SQL Server, which pads fixed-length text.
            return Length > 0 && s.Length > Length ? s.Substring(0, Length) : s;
        }

        /// <summary>The form in which a .NET value is bound to a SQLite parameter.</summary>
        public static object ToStorage(object v) {
            if (v == null || v is DBNull) return null;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, Inv);
            if (v is Guid) return v.ToString().ToUpperInvariant();
            if (v is bool) return (bool)v ? 1L : 0L;
            // decimal and money are bound as doubles, so digits beyond a double's precision are
            // lost here, unlike SQL Server's exact decimal arithmetic.
            if (v is decimal || v is float) return Convert.ToDouble(v, Inv);
            if (v is byte || v is short || v is int) return Convert.ToInt64(v, Inv);
            if (v is TimeSpan || v is DateTimeOffset) return Convert.ToString(v, Inv);
            return v;
        }

        /// <summary>The type for a result column that SQLite gives without a declared type (an expression).</summary>
        public static ServerType Infer(IEnumerable<object> values) {
            string type = "int";
            bool dates = true;
            foreach (object v in values) {
                if (v is long && type == "int" && ((long)v > int.MaxValue || (long)v < int.MinValue)) type = "bigint";
                else if (v is double) type = "float";
                else if (v is byte[]) type = "varbinary(max)";
                else if (v is string) {
                    type = ((string)v).Length > 4000 ? "nvarchar(max)" : "nvarchar(4000)";
                    dates = dates && StoredDate.IsMatch((string)v);
                }
            }
            return Parse(type.StartsWith("nvarchar") && dates ? "datetime" : type);
        }

        /// <summary>The type a client-sent parameter has on the server side.</summary>
        public static ServerType FromTds(TdsType t) {
            switch (t.Type) {
                case TdsType.IntN: case 0x38: return Parse(t.MaxLen == 8 ? "bigint" : t.MaxLen == 2 ? "smallint" : t.MaxLen == 1 ? "tinyint" : "int");
                case 0x7F: return Parse("bigint");
                case TdsType.BitN: case 0x32: return Parse("bit");
                case TdsType.FloatN: case 0x3E: return Parse(t.MaxLen == 4 ? "real" : "float");
                case TdsType.MoneyN: return Parse("money");
                case TdsType.DecimalN: case TdsType.NumericN: return Parse("decimal(" + t.Precision + "," + t.Scale + ")");
                case TdsType.DateTimeN: case TdsType.DateTime2: case TdsType.Date: case 0x3D: return Parse("datetime");
                case TdsType.Guid: return Parse("uniqueidentifier");
                case TdsType.VarChar: case TdsType.Char: case TdsType.Text: return Parse("varchar(max)");
                case TdsType.VarBinary: case TdsType.Binary: case TdsType.Image: return Parse("varbinary(max)");
            }
            return Parse("nvarchar(max)");
        }
    }

    /// <summary>A failure reported to the client as an ERROR token with a SQL Server error number.</summary>
    class SqlError : Exception {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
