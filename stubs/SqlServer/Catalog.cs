/*
 * What the stand-in keeps about each database beside its data. A database is one SQLite file
 * holding the user tables plus __tables (each table's CREATE TABLE text as the client sent it, and
 * its identity counter) and __procedures (each procedure's CREATE PROCEDURE text). Table and
 * procedure definitions are read back from that text; sysobjects is a view over the two.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn {
    class ColumnDef {
        public string Name;
        public ServerType Type;
        public bool Nullable = true, Identity;
        public long Seed = 1, Increment = 1;
        public List<Token> Default;
        public string DefaultName, DefaultText;
    }

    /// <summary>A PRIMARY KEY, UNIQUE or FOREIGN KEY constraint.</summary>
    class KeyDef {
        public string Kind, Name, RefTable, OnDelete = "No Action", OnUpdate = "No Action";
        public bool Clustered;
        public List<string> Columns = new List<string>(), RefColumns = new List<string>();
    }

    class TableDef {
        public string Name;
        public readonly List<ColumnDef> Columns = new List<ColumnDef>();
        public readonly List<KeyDef> Keys = new List<KeyDef>();

        public ColumnDef Identity { get { return Columns.FirstOrDefault(c => c.Identity); } }

        public ColumnDef Column(string name) {
            return Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Reads CREATE TABLE name ( column and constraint definitions ) [ON filegroup].</summary>
        public static TableDef Parse(string source) {
            List<Token> t = Lexer.Read(source);
            int i = 2;
            var def = new TableDef { Name = Catalog.ReadObjectName(t, ref i) };
            if (i >= t.Count || !t[i].IsSymbol("(")) throw new SqlError(102, "Incorrect syntax near '" + def.Name + "'.");
            foreach (List<Token> item in Catalog.Group(t, ref i)) {
                if (item.Count == 0) continue;
                Token first = item[0];
                int j = 0;
                if (first.Is("CONSTRAINT") || first.Is("PRIMARY") || first.Is("UNIQUE") || first.Is("FOREIGN") || first.Is("CHECK")) def.ReadKey(item, ref j, null);
                else def.ReadColumn(source, item);
            }
            foreach (KeyDef key in def.Keys.Where(k => k.Kind == "PRIMARY KEY"))
                foreach (string c in key.Columns) if (def.Column(c) != null) def.Column(c).Nullable = false;
            return def;
        }

        void ReadColumn(string source, List<Token> item) {
            var c = new ColumnDef { Name = item[0].Text };
            int j = 1;
            c.Type = Catalog.ReadType(item, ref j);
            while (j < item.Count) {
                Token k = item[j];
                Token next = j + 1 < item.Count ? item[j + 1] : null;
                if (k.Is("IDENTITY")) {
                    j++;
                    c.Identity = true; c.Nullable = false;
                    if (j < item.Count && item[j].IsSymbol("(")) {
                        List<List<Token>> args = Catalog.Group(item, ref j);
                        c.Seed = long.Parse(string.Concat(args[0]), CultureInfo.InvariantCulture);
                        c.Increment = long.Parse(string.Concat(args[1]), CultureInfo.InvariantCulture);
                    }
                } else if (k.Is("NOT") && next != null && next.Is("NULL")) {
                    c.Nullable = false; j += 2;
                } else if (k.Is("DEFAULT") || (k.Is("CONSTRAINT") && j + 2 < item.Count && item[j + 2].Is("DEFAULT"))) {
                    if (k.Is("CONSTRAINT")) { c.DefaultName = next.Text; j += 2; }
                    int start = ++j;
                    if (item[j].IsSymbol("(")) Catalog.Group(item, ref j);
                    else if (j + 1 < item.Count && item[j + 1].IsSymbol("(")) { j++; Catalog.Group(item, ref j); }
                    else j += item[j].IsSymbol("-") || item[j].IsSymbol("+") ? 2 : 1;
                    c.Default = item.GetRange(start, j - start);
                    c.DefaultText = source.Substring(item[start].Start, item[j - 1].End - item[start].Start);
                } else if (k.Is("CONSTRAINT") || k.Is("PRIMARY") || k.Is("UNIQUE") || k.Is("FOREIGN") || k.Is("REFERENCES") || k.Is("CHECK")) {
                    ReadKey(item, ref j, c);
                } else if (k.IsSymbol("(")) {
                    Catalog.Group(item, ref j);
                } else {
                    j += k.Is("COLLATE") ? 2 : 1;
                }
            }
            Columns.Add(c);
        }

        /// <summary>Reads one constraint at item[j], of a column (column given) or of the table.</summary>
        void ReadKey(List<Token> item, ref int j, ColumnDef column) {
            var key = new KeyDef();
            if (item[j].Is("CONSTRAINT")) { key.Name = item[j + 1].Text; j += 2; }
            Token k = item[j++];
            // CHECK constraints are read and then dropped, so they are never enforced here, unlike
            // SQL Server, which rejects rows that fail them.
            if (k.Is("CHECK")) { if (j < item.Count && item[j].IsSymbol("(")) Catalog.Group(item, ref j); return; }
            if (k.Is("PRIMARY")) { j++; key.Kind = "PRIMARY KEY"; key.Clustered = true; }
            else if (k.Is("UNIQUE")) key.Kind = "UNIQUE";
            else if (k.Is("FOREIGN")) { j++; key.Kind = "FOREIGN KEY"; }
            else if (k.Is("REFERENCES")) { j--; key.Kind = "FOREIGN KEY"; }
            else throw new SqlError(102, "Incorrect syntax near '" + k.Text + "'.");
            if (j < item.Count && (item[j].Is("CLUSTERED") || item[j].Is("NONCLUSTERED"))) key.Clustered = item[j++].Is("CLUSTERED");
            if (j < item.Count && item[j].IsSymbol("(")) key.Columns = Catalog.Group(item, ref j).Select(x => x[0].Text).ToList();
            else key.Columns.Add(column.Name);
            if (key.Kind == "FOREIGN KEY") {
                j++;
                key.RefTable = Catalog.ReadObjectName(item, ref j);
                if (j < item.Count && item[j].IsSymbol("(")) key.RefColumns = Catalog.Group(item, ref j).Select(x => x[0].Text).ToList();
                while (j + 2 < item.Count && item[j].Is("ON") && (item[j + 1].Is("DELETE") || item[j + 1].Is("UPDATE"))) {
                    bool delete = item[j + 1].Is("DELETE");
                    Token a = item[j + 2];
                    string action = a.Is("CASCADE") ? "Cascade" : a.Is("NO") ? "No Action" : item[j + 3].Is("NULL") ? "Set Null" : "Set Default";
                    j += a.Is("CASCADE") ? 3 : 4;
                    if (delete) key.OnDelete = action; else key.OnUpdate = action;
                }
            }
            while (j < item.Count) {
                if (item[j].Is("WITH") && j + 1 < item.Count && item[j + 1].IsSymbol("(")) { j++; Catalog.Group(item, ref j); }
                else if (item[j].Is("ON") || item[j].Is("ASC") || item[j].Is("DESC")) j += item[j].Is("ON") ? 2 : 1;
                else if (item[j].Is("NOT") && j + 1 < item.Count && item[j + 1].Is("FOR")) j += 3;
                else break;
            }
            string prefix = key.Kind == "PRIMARY KEY" ? "PK" : key.Kind == "UNIQUE" ? "UQ" : "FK";
            // An unnamed key gets a fixed name built from the table, plus the columns for UQ and
            // FK. SQL Server instead appends a generated hexadecimal suffix, so a client that
            // looks up these names will see different ones.
            key.Name = key.Name ?? prefix + "__" + Name + (prefix == "PK" ? "" : "__" + string.Join("_", key.Columns));
            Keys.Add(key);
        }

        /// <summary>The SQLite CREATE TABLE; expression turns a DEFAULT's T-SQL into SQLite text.</summary>
        public string ToSqlite(Func<List<Token>, string> expression) {
            var parts = new List<string>();
            foreach (ColumnDef c in Columns) {
                parts.Add(Catalog.Quote(c.Name) + " " + Catalog.Quote(c.Type.Declaration) + (c.Type.IgnoresCase ? " COLLATE NOCASE" : "")
                    + (c.Nullable || c.Identity ? "" : " NOT NULL") + (c.Default == null ? "" : " DEFAULT (" + expression(c.Default) + ")"));
            }
            foreach (KeyDef k in Keys) {
                string s = "CONSTRAINT " + Catalog.Quote(k.Name) + " " + k.Kind + " (" + string.Join(", ", k.Columns.Select(Catalog.Quote)) + ")";
                if (k.Kind == "FOREIGN KEY") {
                    s += " REFERENCES " + Catalog.Quote(k.RefTable) + (k.RefColumns.Count == 0 ? "" : " (" + string.Join(", ", k.RefColumns.Select(Catalog.Quote)) + ")")
                        + " ON DELETE " + k.OnDelete.ToUpperInvariant() + " ON UPDATE " + k.OnUpdate.ToUpperInvariant();
                }
                parts.Add(s);
            }
            return "CREATE TABLE " + Catalog.Quote(Name) + " (" + string.Join(", ", parts) + ")";
        }
    }

    class ParamDef {
        public string Name;
        public ServerType Type;
        public bool Output, HasDefault;
        public object Default = DBNull.Value;
    }

    class ProcedureDef {
        public string Name, Source;
        public readonly List<ParamDef> Params = new List<ParamDef>();
        public List<Statement> Body;

        /// <summary>Reads CREATE|ALTER PROC[EDURE] name [(] @p type [= default] [OUTPUT], ... [)] AS body.</summary>
        public static ProcedureDef Parse(string source) {
            List<Token> t = Lexer.Read(source);
            int i = 2;
            var def = new ProcedureDef { Name = Catalog.ReadObjectName(t, ref i), Source = source };
            if (i + 1 < t.Count && t[i].IsSymbol(";")) i += 2;
            bool parenthesized = i < t.Count && t[i].IsSymbol("(");
            if (parenthesized) i++;
            while (i < t.Count && t[i].Kind == TokenKind.Variable) {
                var p = new ParamDef { Name = t[i++].Text };
                if (t[i].Is("AS")) i++;
                p.Type = Catalog.ReadType(t, ref i);
                if (t[i].Is("VARYING")) i++;
                if (t[i].IsSymbol("=")) { i++; p.HasDefault = true; p.Default = Catalog.Literal(t, ref i); }
                if (t[i].Is("OUT") || t[i].Is("OUTPUT")) { p.Output = true; i++; }
                if (t[i].Is("READONLY")) i++;
                def.Params.Add(p);
                if (t[i].IsSymbol(",")) i++;
            }
            if (parenthesized && t[i].IsSymbol(")")) i++;
            while (i < t.Count && !t[i].Is("AS")) i++;
            if (i >= t.Count) throw new SqlError(156, "Incorrect syntax near the keyword 'PROCEDURE': AS expected.");
            def.Body = Parser.Split(t.GetRange(i + 1, t.Count - i - 1));
            return def;
        }
    }

    static class Catalog {
        static readonly ConcurrentDictionary<string, TableDef> Tables = new ConcurrentDictionary<string, TableDef>();
        static readonly ConcurrentDictionary<string, ProcedureDef> Procedures = new ConcurrentDictionary<string, ProcedureDef>();

        public static string Quote(string name) { return "[" + name + "]"; }

        public static string FilePath(string folder, string database) { return Path.Combine(folder, database + ".db"); }

        /// <summary>Opens (creating when new) the SQLite file of a database and prepares the connection.</summary>
        public static SqliteConnection Open(string folder, string database) {
            // Mono.Data.Sqlite sets the journal mode on every open; WAL lets readers and a writer work side by side.
            var db = new SqliteConnection("Data Source=" + FilePath(folder, database) + ";Journal Mode=WAL");
            db.Open();
            Execute(db, "PRAGMA busy_timeout=30000");
            Execute(db, "PRAGMA foreign_keys=ON");
            Execute(db, "CREATE TABLE IF NOT EXISTS __tables (name TEXT PRIMARY KEY COLLATE NOCASE, created TEXT, definition TEXT, "
                + "seed INTEGER, increment INTEGER, last_identity INTEGER)");
            Execute(db, "CREATE TABLE IF NOT EXISTS __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, created TEXT, definition TEXT)");
            // In this view id and object_id hold the object's name, whereas SQL Server's
            // sysobjects gives an integer id. The view lists only user tables ('U') and procedures
            // ('P').
            Execute(db, "CREATE TEMP VIEW sysobjects AS SELECT name, name AS id, name AS object_id, 'U' AS xtype, 'U' AS type, created AS crdate "
                + "FROM main.__tables UNION ALL SELECT name, name, name, 'P', 'P', created FROM main.__procedures");
            return db;
        }

        public static int Execute(SqliteConnection db, string sql, params object[] nameValues) {
            using (SqliteCommand cmd = Command(db, sql, nameValues)) return cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection db, string sql, params object[] nameValues) {
            using (SqliteCommand cmd = Command(db, sql, nameValues)) {
                object v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        static SqliteCommand Command(SqliteConnection db, string sql, object[] nameValues) {
            SqliteCommand cmd = db.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < nameValues.Length; i += 2) cmd.Parameters.Add(new SqliteParameter((string)nameValues[i], nameValues[i + 1]));
            return cmd;
        }

        public static string Now() { return DateTime.Now.ToString(ServerType.DateFormat, CultureInfo.InvariantCulture); }

        public static TableDef Table(SqliteConnection db, string name) {
            var text = (string)Scalar(db, "SELECT definition FROM __tables WHERE name = @name", "@name", BareName(name));
            return text == null ? null : Tables.GetOrAdd(text, TableDef.Parse);
        }

        public static ProcedureDef Procedure(SqliteConnection db, string name) {
            var text = (string)Scalar(db, "SELECT definition FROM __procedures WHERE name = @name", "@name", BareName(name));
            return text == null ? null : Procedures.GetOrAdd(text, ProcedureDef.Parse);
        }

        public static void CreateTable(SqliteConnection db, string source, Func<List<Token>, string> expression) {
            TableDef def = TableDef.Parse(source);
            // Only tables are checked here, so a table may take the name of an existing procedure.
            // SQL Server raises error 2714 for that, because object names share one namespace.
            if (Table(db, def.Name) != null) throw new SqlError(2714, "There is already an object named '" + def.Name + "' in the database.");
            Execute(db, def.ToSqlite(expression));
            ColumnDef id = def.Identity;
            Execute(db, "INSERT INTO __tables (name, created, definition, seed, increment) VALUES (@name, @created, @definition, @seed, @increment)",
                "@name", def.Name, "@created", Now(), "@definition", source, "@seed", id == null ? null : (object)id.Seed,
                "@increment", id == null ? null : (object)id.Increment);
            if (id == null) return;
            // Rows inserted without a value get the next one from the table's counter in __tables.
            string table = Quote(def.Name), column = "NEW." + Quote(id.Name), row = "name = '" + def.Name.Replace("'", "''") + "'";
            // The identity counter is kept by this trigger. An explicit value is accepted and
            // moves the counter up when it is larger. SQL Server rejects an explicit identity
            // value unless IDENTITY_INSERT is ON.
            Execute(db, "CREATE TRIGGER " + Quote("__identity_" + def.Name) + " AFTER INSERT ON " + table + " BEGIN "
                + "UPDATE __tables SET last_identity = CASE WHEN " + column + " IS NULL THEN coalesce(last_identity + increment, seed) "
                + "WHEN last_identity IS NULL OR " + column + " > last_identity THEN " + column + " ELSE last_identity END WHERE " + row + "; "
                + "UPDATE " + table + " SET " + Quote(id.Name) + " = (SELECT last_identity FROM __tables WHERE " + row + ") "
                + "WHERE rowid = NEW.rowid AND " + column + " IS NULL; END");
        }

        public static void DropTable(SqliteConnection db, string name) {
            if (Table(db, name) == null) throw new SqlError(3701, "Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
            Execute(db, "DROP TABLE " + Quote(BareName(name)));
            Execute(db, "DELETE FROM __tables WHERE name = @name", "@name", BareName(name));
        }

        public static void SaveProcedure(SqliteConnection db, string source, bool replace) {
            ProcedureDef def = ProcedureDef.Parse(source);
            // Unlike CreateTable, this checks both tables and procedures through sysobjects. With
            // replace set, the old text is overwritten and created is reset to now.
            if (!replace && Scalar(db, "SELECT name FROM sysobjects WHERE name = @name COLLATE NOCASE", "@name", def.Name) != null)
                throw new SqlError(2714, "There is already an object named '" + def.Name + "' in the database.");
            Execute(db, "INSERT OR REPLACE INTO __procedures (name, created, definition) VALUES (@name, @created, @definition)",
                "@name", def.Name, "@created", Now(), "@definition", source);
        }

        public static void DropProcedure(SqliteConnection db, string name) {
            if (Execute(db, "DELETE FROM __procedures WHERE name = @name", "@name", BareName(name)) == 0)
                throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
        }

        /// <summary>The object's own name: "[dbo].[T]" and "db.dbo.T" give "T".</summary>
        public static string BareName(string name) {
            try {
                var t = Lexer.Read(name ?? "");
                int i = 0;
                return t.Count == 0 ? "" : ReadObjectName(t, ref i);
            } catch (SqlError) {
                return name.Trim();
            }
        }

        /// <summary>Reads a possibly qualified name at t[i] and returns its last part.</summary>
        public static string ReadObjectName(List<Token> t, ref int i) {
            if (i >= t.Count || !t[i].IsName) throw new SqlError(102, "Incorrect syntax near '" + (i < t.Count ? t[i].Text : "end of text") + "'.");
            string name = t[i++].Text;
            while (i + 1 < t.Count && t[i].IsSymbol(".") && t[i + 1].IsName) { name = t[i + 1].Text; i += 2; }
            return name;
        }

        /// <summary>Reads a type at t[i]: a name and an optional (length | max | precision, scale).</summary>
        public static ServerType ReadType(List<Token> t, ref int i) {
            if (i >= t.Count || !t[i].IsName) throw new SqlError(102, "Incorrect syntax: a data type is expected.");
            var sb = new StringBuilder(t[i++].Text);
            if (i < t.Count && t[i].IsSymbol("(")) {
                int end = Match(t, i);
                for (; i <= end; i++) sb.Append(t[i].Text);
            }
            return ServerType.Parse(sb.ToString());
        }

        /// <summary>Index of the parenthesis closing the one at t[open].</summary>
        public static int Match(List<Token> t, int open) {
            int depth = 0;
            for (int i = open; i < t.Count; i++) {
                if (t[i].IsSymbol("(")) depth++;
                else if (t[i].IsSymbol(")") && --depth == 0) return i;
            }
            throw new SqlError(102, "Incorrect syntax: ')' expected.");
        }

        /// <summary>The comma-separated items inside the parentheses at t[i]; i moves past them.</summary>
        public static List<List<Token>> Group(List<Token> t, ref int i) {
            int end = Match(t, i);
            List<List<Token>> items = SplitCommas(t.GetRange(i + 1, end - i - 1));
            i = end + 1;
            return items;
        }

        public static List<List<Token>> SplitCommas(List<Token> t) {
            var items = new List<List<Token>> { new List<Token>() };
            int depth = 0;
            foreach (Token k in t) {
                if (k.IsSymbol("(")) depth++;
                else if (k.IsSymbol(")")) depth--;
                else if (depth == 0 && k.IsSymbol(",")) { items.Add(new List<Token>()); continue; }
                items[items.Count - 1].Add(k);
            }
            return items;
        }

        /// <summary>Reads a constant at t[i]: a string, a signed number or NULL.</summary>
        public static object Literal(List<Token> t, ref int i) {
            bool negative = t[i].IsSymbol("-");
            if (negative || t[i].IsSymbol("+")) i++;
            Token k = t[i++];
            if (k.Kind == TokenKind.String) return k.Text;
            if (k.Is("NULL")) return DBNull.Value;
            if (k.Kind == TokenKind.Number) {
                long l;
                if (long.TryParse(k.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return negative ? -l : l;
                decimal d = decimal.Parse(k.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                return negative ? -d : d;
            }
            if (k.Kind == TokenKind.Binary) return Enumerable.Range(0, k.Text.Length / 2).Select(x => Convert.ToByte(k.Text.Substring(x * 2, 2), 16)).ToArray();
            return k.Text;
        }
    }
}
