/*
 * TDS 7.4 wire pieces of the SQL Server stand-in: TYPE_INFO descriptors with the reading and
 * writing of their values, and a writer for the tokens of a server reply.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn {
    /// <summary>One TYPE_INFO: the type byte, its maximum length, precision and scale.</summary>
    class TdsType {
        public const byte IntN = 0x26, BitN = 0x68, FloatN = 0x6D, MoneyN = 0x6E, DateTimeN = 0x6F, DecimalN = 0x6A,
            NumericN = 0x6C, Guid = 0x24, Date = 0x28, Time = 0x29, DateTime2 = 0x2A, VarBinary = 0xA5, VarChar = 0xA7,
            Binary = 0xAD, Char = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Image = 0x22, Text = 0x23, NText = 0x63;
        public const int Max = 0xFFFF;
        /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Base1900 = new DateTime(1900, 1, 1), Base1 = new DateTime(1, 1, 1);
        static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        public readonly byte Type;
        public readonly int MaxLen;
        public readonly byte Precision, Scale;

        public TdsType(byte type, int maxLen = 0, byte precision = 0, byte scale = 0) {
            Type = type; MaxLen = maxLen; Precision = precision; Scale = scale;
        }

        bool IsPlp { get { return MaxLen == Max && (Type == VarBinary || Type == VarChar || Type == NVarChar); } }
        bool IsShortLength { get { return Type == VarBinary || Type == VarChar || Type == Binary || Type == Char || Type == NVarChar || Type == NChar; } }
        bool IsLong { get { return Type == Image || Type == Text || Type == NText; } }
        bool HasCollation { get { return Type == VarChar || Type == Char || Type == NVarChar || Type == NChar || Type == Text || Type == NText; } }
        bool IsUnicode { get { return Type == NVarChar || Type == NChar || Type == NText; } }
        bool IsAnsi { get { return Type == VarChar || Type == Char || Type == Text; } }

        /// <summary>Length of the fixed-length types (which carry no length), -1 for the others.</summary>
        static int FixedLength(byte type) {
            switch (type) {
                case 0x1F: return 0;
                case 0x30: case 0x32: return 1;
                case 0x34: return 2;
                case 0x38: case 0x3A: case 0x3B: case 0x7A: return 4;
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: return 8;
                default: return -1;
            }
        }

        static int TimeBytes(byte scale) { return scale <= 2 ? 3 : scale <= 4 ? 4 : 5; }
        static long Pow10(int n) { long p = 1; while (n-- > 0) p *= 10; return p; }

        public static TdsType Read(BinaryReader r) {
            byte type = r.ReadByte();
            int fixedLength = FixedLength(type);
            if (fixedLength >= 0) return new TdsType(type, fixedLength);
            switch (type) {
                case DecimalN: case NumericN: return new TdsType(type, r.ReadByte(), r.ReadByte(), r.ReadByte());
                case Date: return new TdsType(type);
                case Time: case DateTime2: case 0x2B: return new TdsType(type, 0, 0, r.ReadByte());
                case VarBinary: case Binary: return new TdsType(type, r.ReadUInt16());
                case VarChar: case Char: case NVarChar: case NChar: {
                    // The five collation bytes are read and thrown away, so values of these types
                    // are decoded as code page 1252 or UTF-16 whatever collation the client sent.
                    var t = new TdsType(type, r.ReadUInt16()); r.ReadBytes(5); return t; }
                case Image: return new TdsType(type, r.ReadInt32());
                case Text: case NText: { var t = new TdsType(type, r.ReadInt32()); r.ReadBytes(5); return t; }
                default: return new TdsType(type, r.ReadByte());
            }
        }

        public void Write(BinaryWriter w) {
            w.Write(Type);
            if (FixedLength(Type) >= 0 || Type == Date) return;
            if (Type == Time || Type == DateTime2) { w.Write(Scale); return; }
            if (IsShortLength) w.Write((ushort)MaxLen); else w.Write((byte)MaxLen);
            if (Type == DecimalN || Type == NumericN) { w.Write(Precision); w.Write(Scale); }
            // This is always the one fixed collation, whatever the column's own collation is,
            // unlike a real server, which sends each column's collation.
            if (HasCollation) w.Write(Collation);
        }

        public object ReadValue(BinaryReader r) {
            byte[] data;
            int fixedLength = FixedLength(Type);
            if (IsPlp) {
                if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                var ms = new MemoryStream();
                for (int n; (n = r.ReadInt32()) != 0; ) ms.Write(r.ReadBytes(n), 0, n);
                data = ms.ToArray();
            } else if (fixedLength >= 0) {
                data = r.ReadBytes(fixedLength);
            } else if (IsLong) {
                int n = r.ReadInt32(); if (n < 0) return DBNull.Value; data = r.ReadBytes(n);
            } else if (IsShortLength) {
                int n = r.ReadUInt16(); if (n == 0xFFFF) return DBNull.Value; data = r.ReadBytes(n);
            } else {
                int n = r.ReadByte(); if (n == 0) return DBNull.Value; data = r.ReadBytes(n);
            }
            return Decode(data);
        }

        object Decode(byte[] data) {
            var r = new BinaryReader(new MemoryStream(data));
            if (IsUnicode) return Encoding.Unicode.GetString(data);
            if (IsAnsi) return Ansi.GetString(data);
            switch (Type) {
                case 0x30: case 0x34: case 0x38: case 0x7F: case IntN:
                    return data.Length == 1 ? data[0] : data.Length == 2 ? r.ReadInt16() : data.Length == 4 ? r.ReadInt32() : (object)r.ReadInt64();
                case 0x32: case BitN: return data[0] != 0;
                case 0x3B: case 0x3E: case FloatN: return data.Length == 4 ? r.ReadSingle() : (object)r.ReadDouble();
                case 0x3C: case 0x7A: case MoneyN:
                    if (data.Length == 4) return r.ReadInt32() / 10000m;
                    return (((long)r.ReadInt32() << 32) | r.ReadUInt32()) / 10000m;
                case 0x3A: case 0x3D: case DateTimeN:
                    if (data.Length == 4) return Base1900.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                    return Base1900.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0));
                case Guid: return new System.Guid(data);
                case DecimalN: case NumericN: {
                    var bits = new int[3];
                    for (int i = 0; i < 3 && 1 + i * 4 < data.Length; i++) bits[i] = BitConverter.ToInt32(data, 1 + i * 4);
                    return new decimal(bits[0], bits[1], bits[2], data[0] == 0, Scale);
                }
                case Date: return Base1.AddDays(UInt(data, 0, 3));
                case Time: return TimeSpan.FromTicks(UInt(data, 0, data.Length) * Pow10(7 - Scale));
                case DateTime2: {
                    int t = data.Length - 3;
                    return Base1.AddDays(UInt(data, t, 3)).AddTicks(UInt(data, 0, t) * Pow10(7 - Scale));
                }
                default: return data;
            }
        }

        static long UInt(byte[] data, int offset, int count) {
            long v = 0;
            for (int i = 0; i < count; i++) v |= (long)data[offset + i] << (8 * i);
            return v;
        }

        public void WriteValue(BinaryWriter w, object value) {
            bool isNull = value == null || value is DBNull;
            if (IsPlp) {
                if (isNull) { w.Write(ulong.MaxValue); return; }
                byte[] b = Encode(value);
                w.Write((ulong)b.Length);
                if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
                w.Write(0);
            } else if (IsShortLength) {
                if (isNull) { w.Write((ushort)0xFFFF); return; }
                byte[] b = Encode(value);
                w.Write((ushort)b.Length); w.Write(b);
            } else {
                if (isNull) { w.Write((byte)0); return; }
                byte[] b = Encode(value);
                w.Write((byte)b.Length); w.Write(b);
            }
        }

        byte[] Encode(object v) {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            var inv = CultureInfo.InvariantCulture;
            switch (Type) {
                case IntN: {
                    long l = Convert.ToInt64(v, inv);
                    for (int i = 0; i < MaxLen; i++) w.Write((byte)(l >> (8 * i)));
                    break;
                }
                case BitN: w.Write((byte)(Convert.ToBoolean(v, inv) ? 1 : 0)); break;
                case FloatN: if (MaxLen == 4) w.Write(Convert.ToSingle(v, inv)); else w.Write(Convert.ToDouble(v, inv)); break;
                case MoneyN: {
                    long m = (long)Math.Round(Convert.ToDecimal(v, inv) * 10000m);
                    if (MaxLen == 4) w.Write((int)m); else { w.Write((int)(m >> 32)); w.Write((uint)m); }
                    break;
                }
                case DateTimeN: {
                    DateTime d = Convert.ToDateTime(v, inv);
                    if (MaxLen == 4) { w.Write((ushort)(d.Date - Base1900).Days); w.Write((ushort)d.TimeOfDay.TotalMinutes); }
                    else { w.Write((d.Date - Base1900).Days); w.Write((uint)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)); }
                    break;
                }
                case Guid: w.Write((v is System.Guid ? (System.Guid)v : new System.Guid(v.ToString())).ToByteArray()); break;
                case DecimalN: case NumericN: {
                    decimal d = Convert.ToDecimal(v, inv);
                    decimal mantissa = decimal.Truncate(Math.Abs(decimal.Round(d, Scale)) * Pow10(Scale));
                    int[] bits = decimal.GetBits(mantissa);
                    w.Write((byte)(d < 0 ? 0 : 1));
                    for (int i = 0; i < (MaxLen - 1) / 4; i++) w.Write(i < 3 ? bits[i] : 0);
                    break;
                }
                case Date: WriteUInt(w, (Convert.ToDateTime(v, inv) - Base1).Days, 3); break;
                case Time: WriteUInt(w, ((TimeSpan)v).Ticks / Pow10(7 - Scale), TimeBytes(Scale)); break;
                case DateTime2: {
                    DateTime d = Convert.ToDateTime(v, inv);
                    WriteUInt(w, d.TimeOfDay.Ticks / Pow10(7 - Scale), TimeBytes(Scale));
                    WriteUInt(w, (d.Date - Base1).Days, 3);
                    break;
                }
                default: {
                    byte[] b = v as byte[];
                    if (b == null) {
                        string s = v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", inv) : Convert.ToString(v, inv);
                        if (Type == NChar || Type == Char) s = s.PadRight(IsUnicode ? MaxLen / 2 : MaxLen);
                        b = IsUnicode ? Encoding.Unicode.GetBytes(s) : Ansi.GetBytes(s);
                    } else if (Type == Binary && b.Length < MaxLen) {
                        Array.Resize(ref b, MaxLen);
                    }
                    return b;
                }
            }
            return ms.ToArray();
        }

        static void WriteUInt(BinaryWriter w, long v, int count) {
            for (int i = 0; i < count; i++) w.Write((byte)(v >> (8 * i)));
        }
    }

    /// <summary>A result column: its name and type.</summary>
    class Column {
        public readonly string Name;
        public readonly TdsType Type;
        public Column(string name, TdsType type) { Name = name; Type = type; }
    }

    /// <summary>Builds the token stream of one server reply.</summary>
    class TokenWriter {
        public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public const ushort More = 0x01, Error = 0x02, Count = 0x10;
        public const ushort SelectCommand = 0xC1, InsertCommand = 0xC3, DeleteCommand = 0xC4, UpdateCommand = 0xC5;

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        long lastDone = -1;

        public TokenWriter() { w = new BinaryWriter(ms); }

        public byte[] ToArray() { return ms.ToArray(); }

        void BVarChar(BinaryWriter to, string s) { to.Write((byte)s.Length); to.Write(Encoding.Unicode.GetBytes(s)); }

        void Sized(byte token, Action<BinaryWriter> body) {
            var part = new MemoryStream();
            body(new BinaryWriter(part));
            w.Write(token); w.Write((ushort)part.Length); part.WriteTo(ms);
        }

        public void EnvChange(byte type, string newValue, string oldValue) {
            Sized(0xE3, b => { b.Write(type); BVarChar(b, newValue); BVarChar(b, oldValue); });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue) {
            Sized(0xE3, b => { b.Write(type); b.Write((byte)newValue.Length); b.Write(newValue); b.Write((byte)oldValue.Length); b.Write(oldValue); });
        }

        public void LoginAck() {
            Sized(0xAD, b => {
                // The same version bytes are acknowledged whatever the client's login asked for,
                // unlike a real server, which reports its own TDS and build versions.
                b.Write((byte)1); b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(b, "Microsoft SQL Server"); b.Write(new byte[] { 16, 0, 0x07, 0xD0 });
            });
        }

        /// <summary>An ERROR token (error true) or an INFO token.</summary>
        public void Message(bool error, int number, string text) {
            Sized(error ? (byte)0xAA : (byte)0xAB, b => {
                // State is always 1 and severity is 16 for errors or 0 for info. The server name
                // is fixed, the procedure name is empty and the line number is 1, whereas a real
                // server sends each message's own severity, state, procedure and line.
                b.Write(number); b.Write((byte)1); b.Write((byte)(error ? 16 : 0));
                b.Write((ushort)text.Length); b.Write(Encoding.Unicode.GetBytes(text));
                BVarChar(b, "SqlServerStandIn"); BVarChar(b, ""); b.Write(1);
            });
        }

        /// <summary>Writes a DONE-kind token with the "more" bit set; Finish clears it on the last one.</summary>
        public void WriteDone(byte token, ushort status, ushort command, long rows) {
            lastDone = ms.Position;
            w.Write(token); w.Write((ushort)(status | More)); w.Write(command); w.Write(rows);
        }

        public bool EndsWithDone { get { return lastDone >= 0 && lastDone + 13 == ms.Position; } }

        /// <summary>Ends the reply: adds a DONE when the last token is none, and marks the last DONE final.</summary>
        public void Finish(ushort status) {
            if (!EndsWithDone) WriteDone(Done, status, 0, 0);
            ms.Position = lastDone + 1;
            ushort old = (ushort)(ms.ReadByte() | (ms.ReadByte() << 8));
            ms.Position = lastDone + 1;
            w.Write((ushort)((old | status) & ~More));
            ms.Position = ms.Length;
        }

        public void ResultSet(IList<Column> columns, IEnumerable<object[]> rows, byte doneToken) {
            w.Write((byte)0x81); w.Write((ushort)columns.Count);
            foreach (Column c in columns) {
                // UserType is always 0 and the flags mark every column nullable, whatever the
                // column's real nullability; a real server sets these per column.
                w.Write(0); w.Write((ushort)0x0001); c.Type.Write(w); BVarChar(w, c.Name);
            }
            long n = 0;
            foreach (object[] row in rows) {
                w.Write((byte)0xD1);
                for (int i = 0; i < columns.Count; i++) columns[i].Type.WriteValue(w, row[i]);
                n++;
            }
            WriteDone(doneToken, Count, SelectCommand, n);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ReturnValue(ushort ordinal, string name, TdsType type, object value) {
            w.Write((byte)0xAC); w.Write(ordinal); BVarChar(w, name); w.Write((byte)0x01);
            w.Write(0); w.Write((ushort)0x0001); type.Write(w); type.WriteValue(w, value);
        }
    }
}
