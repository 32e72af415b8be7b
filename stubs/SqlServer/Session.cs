/*
 * One client's session: its SQLite connection to the current database, its identity value and
 * options, and the running of T-SQL. Queries and data changes are translated token by token into
 * SQLite SQL, with variables and rewritten literals bound as SQLite parameters; what SQLite has
 * no counterpart for (variables, IF, EXEC, procedures, IDENTITY_INSERT, TRUNCATE, USE) is carried
 * out here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn {
    class Variable {
        public ServerType Type;
        public object Value = DBNull.Value;
    }

    /// <summary>The variables of a batch or procedure call, and whether RETURN has ended it.</summary>
    class Scope {
        public readonly Dictionary<string, Variable> Variables = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public bool Returned;
        public int ReturnStatus;

        public void Declare(string name, ServerType type, object value) {
            Variables[name] = new Variable { Type = type, Value = type == null ? value ?? DBNull.Value : type.Coerce(value) };
        }

        public Variable Get(string name) {
            Variable v;
            if (!Variables.TryGetValue(name, out v)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            return v;
        }
    }

    /// <summary>A parameter of an RPC request or an EXEC statement.</summary>
    class Param {
        public string Name = "";
        public bool Output;
        public TdsType Type;
        public object Value = DBNull.Value;
        public string Variable;
    }

    partial class Session : IDisposable {
        /// <summary>Date literals that SQL Server would read as a datetime (a date alone only with slashes).</summary>
        static readonly Regex DateLiteral = new Regex(@"^\s*(\d{4}-\d{1,2}-\d{1,2}[ T]" + Time + @"|\d{4}/\d{1,2}/\d{1,2}( " + Time + @")?|\d{1,2}/\d{1,2}/\d{4}( " + Time + @")?)\s*$");
        const string Time = @"\d{1,2}:\d{2}(:\d{2}(\.\d{1,7})?)?( ?[AaPp][Mm])?";
        static readonly Regex Identifier = new Regex(@"^[A-Za-z_#][\w#$@]*$");
        const string LocalNow = "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')", UtcNow = "strftime('%Y-%m-%d %H:%M:%f', 'now')";

        public readonly string Folder;
        SqliteConnection db;
        int depth, parameterCount;
        object identity = DBNull.Value;
        long rowCount;
        bool noCount, inTransaction;
        readonly HashSet<string> identityInsert = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public string Database { get; private set; }
        public TokenWriter Output;
        byte DoneToken { get { return depth > 0 ? TokenWriter.DoneInProc : TokenWriter.Done; } }

        public Session(string folder, string database) {
            Folder = folder;
            Use(database);
        }

        public void Dispose() { if (db != null) db.Dispose(); }

        public void Use(string name) {
            name = Catalog.BareName(name);
            if (name == "" || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(911, "Database '" + name + "' does not exist.");
            SqliteConnection opened = Catalog.Open(Folder, name);
            if (db != null) db.Dispose();
            db = opened;
            inTransaction = false;
            Database = name;
        }

        /// <summary>Forgets what the previous user of a pooled connection set.</summary>
        public void Reset() {
            identityInsert.Clear();
            noCount = false;
            identity = DBNull.Value;
        }

        public void Begin() { if (!inTransaction) Catalog.Execute(db, "BEGIN"); inTransaction = true; }
        public void Commit() { if (inTransaction) Catalog.Execute(db, "COMMIT"); inTransaction = false; }
        public void Rollback() {
            try { if (inTransaction) Catalog.Execute(db, "ROLLBACK"); } catch (SqliteException) { }
            inTransaction = false;
        }

        /// <summary>Runs a batch (sqlcmd's GO lines split it further); a bare procedure name may open it.</summary>
        public void RunBatch(string text, Scope scope) {
            foreach (string batch in Lexer.Batches(text)) {
                foreach (Statement s in Parser.Split(Lexer.Read(batch))) {
                    Run(s, batch, scope);
                    if (scope.Returned) return;
                }
            }
        }

        void Run(Statement s, string source, Scope scope) {
            List<Token> t = s.Tokens;
            switch (s.Kind) {
                case "BLOCK":
                    foreach (Statement inner in s.Body) { Run(inner, source, scope); if (scope.Returned) return; }
                    return;
                case "IF":
                    if (Condition(t, scope)) Run(s.Body[0], source, scope);
                    else if (s.Body.Count > 1) Run(s.Body[1], source, scope);
                    return;
                case "SELECT": Query(t, scope); return;
                case "INSERT": case "UPDATE": case "DELETE": Modify(t, scope); return;
                case "SET": Set(t, scope); return;
                case "DECLARE": Declare(t, scope); return;
                case "EXEC": case "CALL": Exec(t, scope); return;
                case "PROCEDURE": Catalog.SaveProcedure(db, s.Text(source), t[0].Is("ALTER")); return;
                case "CREATE": Create(t, s.Text(source)); return;
                case "DROP": Drop(t); return;
                case "TRUNCATE": Truncate(t); return;
                case "USE": UseStatement(t); return;
                case "PRINT": Output.Message(false, 0, Convert.ToString(Evaluate(t.GetRange(1, t.Count - 1), scope), CultureInfo.InvariantCulture)); return;
                case "RETURN":
                    if (t.Count > 1) scope.ReturnStatus = Convert.ToInt32(Evaluate(t.GetRange(1, t.Count - 1), scope), CultureInfo.InvariantCulture);
                    scope.Returned = true;
                    return;
                case "BEGIN": Begin(); return;
                case "COMMIT": Commit(); return;
                case "ROLLBACK": Rollback(); return;
            }
            throw new SqlError(102, "Incorrect syntax near '" + t[0].Text + "'.");
        }

        void UseStatement(List<Token> t) {
            string old = Database;
            Use(t[1].Text);
            Output.EnvChange(1, Database, old);
            Output.Message(false, 5701, "Changed database context to '" + Database + "'.");
        }

        // ---------------------------------------------------------------- queries and data changes

        void Query(List<Token> t, Scope scope) {
            using (SqliteCommand cmd = db.CreateCommand()) {
                cmd.CommandText = Translate(MoveTop(t), scope, cmd);
                Run(cmd, "SELECT", null);
            }
        }

        /// <summary>SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n.</summary>
        static List<Token> MoveTop(List<Token> t) {
            int i = t.Count > 1 && (t[1].Is("DISTINCT") || t[1].Is("ALL")) ? 2 : 1;
            if (i >= t.Count - 1 || !t[i].Is("TOP")) return t;
            int end = t[i + 1].IsSymbol("(") ? Catalog.Match(t, i + 1) : i + 1;
            List<Token> limit = t.GetRange(i + 1, end - i);
            // WITH TIES is dropped here, so only n rows come back, while SQL Server also returns
            // the rows tied with the last one.
            if (end + 2 < t.Count && t[end + 1].Is("WITH") && t[end + 2].Is("TIES")) end += 2;
            List<Token> list = t.GetRange(0, i);
            list.AddRange(t.GetRange(end + 1, t.Count - end - 1));
            list.Add(new Token(TokenKind.Word, "LIMIT", 0, 0));
            list.AddRange(limit);
            return list;
        }

        void Modify(List<Token> tokens, Scope scope) {
            var t = new List<Token>(tokens);
            string kind = t[0].Text.ToUpperInvariant(), table = null;
            TableDef def = null;
            if (kind == "INSERT" && !t[1].Is("INTO")) t.Insert(1, new Token(TokenKind.Word, "INTO", 0, 0));
            if (kind == "DELETE" && !t[1].Is("FROM")) t.Insert(1, new Token(TokenKind.Word, "FROM", 0, 0));
            if (kind != "UPDATE") {
                int i = 2;
                table = Catalog.ReadObjectName(t, ref i);
                def = kind == "INSERT" ? Catalog.Table(db, table) : null;
                if (def != null && def.Identity != null) InsertIdentity(t, i, def);
            }
            using (SqliteCommand cmd = db.CreateCommand()) {
                cmd.CommandText = Translate(t, scope, cmd);
                Run(cmd, kind, table);
            }
            if (def != null && def.Identity != null && rowCount > 0)
                identity = Catalog.Scalar(db, "SELECT last_identity FROM __tables WHERE name = @name", "@name", def.Name) ?? DBNull.Value;
        }

        /// <summary>Checks IDENTITY_INSERT, and gives an INSERT without a column list the non-identity columns.</summary>
        void InsertIdentity(List<Token> t, int i, TableDef def) {
            string id = def.Identity.Name;
            if (i < t.Count && t[i].IsSymbol("(")) {
                int j = i;
                bool explicitId = Catalog.Group(t, ref j).Any(c => c.Count > 0 && c[0].Text.Equals(id, StringComparison.OrdinalIgnoreCase));
                if (explicitId && !identityInsert.Contains(def.Name))
                    throw new SqlError(544, "Cannot insert explicit value for identity column in table '" + def.Name + "' when IDENTITY_INSERT is set to OFF.");
                return;
            }
            if (i >= t.Count || !(t[i].Is("VALUES") || t[i].Is("SELECT"))) return;
            var list = new List<Token> { new Token(TokenKind.Symbol, "(", 0, 0) };
            foreach (ColumnDef c in def.Columns.Where(c => !c.Identity)) {
                if (list.Count > 1) list.Add(new Token(TokenKind.Symbol, ",", 0, 0));
                list.Add(new Token(TokenKind.Name, c.Name, 0, 0));
            }
            list.Add(new Token(TokenKind.Symbol, ")", 0, 0));
            t.InsertRange(i, list);
        }

        void Truncate(List<Token> t) {
            int i = 2;
            string table = Catalog.ReadObjectName(t, ref i);
            if (Catalog.Table(db, table) == null) throw new SqlError(4701, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
            using (SqliteCommand cmd = db.CreateCommand()) {
                // TRUNCATE runs as a plain DELETE here, with none of SQL Server's own checks for
                // it, such as its refusal of a table that a foreign key references.
                cmd.CommandText = "DELETE FROM " + Catalog.Quote(table);
                Run(cmd, "DELETE", table);
            }
            Catalog.Execute(db, "UPDATE __tables SET last_identity = NULL WHERE name = @name", "@name", table);
        }

        /// <summary>Runs a translated command, writing its rows or its count, and turns SQLite errors into SQL Server's.</summary>
        void Run(SqliteCommand cmd, string kind, string table) {
            try {
                using (SqliteDataReader r = cmd.ExecuteReader()) {
                    if (r.FieldCount > 0) { WriteRows(r); return; }
                    rowCount = Math.Max(0, r.RecordsAffected);
                }
            } catch (SqliteException e) {
                throw Error(e, kind, table);
            }
            ushort command = kind == "INSERT" ? TokenWriter.InsertCommand : kind == "DELETE" ? TokenWriter.DeleteCommand : TokenWriter.UpdateCommand;
            if (!noCount) Output.WriteDone(DoneToken, TokenWriter.Count, command, rowCount);
        }

        void WriteRows(SqliteDataReader r) {
            int n = r.FieldCount;
            var types = new ServerType[n];
            for (int i = 0; i < n; i++) {
                try { types[i] = string.IsNullOrEmpty(r.GetDataTypeName(i)) ? null : ServerType.Parse(r.GetDataTypeName(i)); }
                catch (SqlError) { types[i] = null; }
            }
            var rows = new List<object[]>();
            while (r.Read()) {
                var row = new object[n];
                for (int i = 0; i < n; i++) {
                    row[i] = r.IsDBNull(i) ? DBNull.Value : types[i] != null && types[i].Family == TypeFamily.Float ? r.GetDouble(i) : r.GetValue(i);
                }
                rows.Add(row);
            }
            var columns = new Column[n];
            for (int i = 0; i < n; i++) {
                int k = i;
                ServerType type = types[i] ?? ServerType.Infer(rows.Select(row => row[k]));
                string name = r.GetName(i);
                columns[i] = new Column(types[i] == null && !Identifier.IsMatch(name) ? "" : name, type.Tds);
            }
            rowCount = rows.Count;
            Output.ResultSet(columns, rows, DoneToken);
        }

        SqlError Error(SqliteException e, string kind, string table) {
            string m = e.Message.Substring(e.Message.LastIndexOf('\n') + 1).Trim();
            const string unique = "UNIQUE constraint failed: ", notNull = "NOT NULL constraint failed: ";
            if (m.StartsWith(unique)) {
                string[] columns = m.Substring(unique.Length).Split(',').Select(c => c.Trim()).ToArray();
                string name = columns[0].Split('.')[0];
                TableDef def = Catalog.Table(db, name);
                var names = columns.Select(c => c.Substring(c.IndexOf('.') + 1)).ToList();
                KeyDef key = def == null ? null : def.Keys.FirstOrDefault(k => k.Kind != "FOREIGN KEY" && k.Columns.Count == names.Count
                    && k.Columns.All(c => names.Contains(c, StringComparer.OrdinalIgnoreCase)));
                if (key != null) return new SqlError(2627, "Violation of " + (key.Kind == "UNIQUE" ? "UNIQUE KEY" : "PRIMARY KEY") + " constraint '"
                    + key.Name + "'. Cannot insert duplicate key in object 'dbo." + name + "'.");
                return new SqlError(2601, "Cannot insert duplicate key row in object 'dbo." + name + "' with unique index on (" + string.Join(", ", names) + ").");
            }
            if (m.StartsWith("FOREIGN KEY constraint failed"))
                return new SqlError(547, "The " + kind + " statement conflicted with the " + (kind == "DELETE" ? "REFERENCE" : "FOREIGN KEY")
                    + " constraint. The conflict occurred in database '" + Database + "'" + (table == null ? "" : ", table 'dbo." + table + "'") + ".");
            if (m.StartsWith(notNull)) {
                string[] parts = m.Substring(notNull.Length).Split('.');
                return new SqlError(515, "Cannot insert the value NULL into column '" + parts[parts.Length - 1] + "', table '" + Database + ".dbo." + parts[0]
                    + "'; column does not allow nulls. " + kind + " fails.");
            }
            if (m.StartsWith("no such table: ")) return new SqlError(208, "Invalid object name '" + m.Substring(15) + "'.");
            if (m.StartsWith("no such column: ")) return new SqlError(207, "Invalid column name '" + m.Substring(16) + "'.");
            if (m.EndsWith("already exists")) return new SqlError(2714, "There is already an object named '" + m.Split(' ')[1] + "' in the database.");
            if (m.Contains("syntax error") || m.Contains("incomplete input")) return new SqlError(102, "Incorrect syntax: " + m);
            if (m.Contains("locked") || m.Contains("busy")) return new SqlError(1222, "Lock request time out period exceeded.");
            return new SqlError(50000, m);
        }

        // ---------------------------------------------------------------- variables and control of flow

        void Declare(List<Token> t, Scope scope) {
            foreach (List<Token> item in Catalog.SplitCommas(t.GetRange(1, t.Count - 1))) {
                if (item.Count == 0 || item[0].Kind != TokenKind.Variable) throw new SqlError(102, "Incorrect syntax near 'DECLARE'.");
                int i = item.Count > 1 && item[1].Is("AS") ? 2 : 1;
                ServerType type = Catalog.ReadType(item, ref i);
                object value = i < item.Count && item[i].IsSymbol("=") ? Evaluate(item.GetRange(i + 1, item.Count - i - 1), scope) : DBNull.Value;
                scope.Declare(item[0].Text, type, value);
            }
        }

        /// <summary>
        /// Only variable assignment, IDENTITY_INSERT and NOCOUNT are handled, so any other SET
        /// option, such as ANSI_NULLS or an isolation level, is accepted and ignored here, where
        /// SQL Server applies it.
        /// </summary>
        void Set(List<Token> t, Scope scope) {
            if (t.Count > 2 && t[1].Kind == TokenKind.Variable && t[2].IsSymbol("=")) {
                Variable v = scope.Get(t[1].Text);
                object value = Evaluate(t.GetRange(3, t.Count - 3), scope);
                v.Value = v.Type == null ? value : v.Type.Coerce(value);
            } else if (t.Count > 3 && t[1].Is("IDENTITY_INSERT")) {
                int i = 2;
                string table = Catalog.ReadObjectName(t, ref i);
                TableDef def = Catalog.Table(db, table);
                if (def == null) throw new SqlError(208, "Invalid object name '" + table + "'.");
                if (def.Identity == null) throw new SqlError(8106, "Table '" + table + "' does not have the identity property. Cannot perform SET operation.");
                if (t[i].Is("ON")) identityInsert.Add(def.Name); else identityInsert.Remove(def.Name);
            } else if (t.Count > 2 && t[1].Is("NOCOUNT")) {
                noCount = t[2].Is("ON");
            }
        }

        object Evaluate(List<Token> expression, Scope scope) {
            if (expression.Count == 0) throw new SqlError(102, "Incorrect syntax: an expression is expected.");
            using (SqliteCommand cmd = db.CreateCommand()) {
                cmd.CommandText = "SELECT " + Translate(expression, scope, cmd);
                try { return cmd.ExecuteScalar(); } catch (SqliteException e) { throw Error(e, "SELECT", null); }
            }
        }

        bool Condition(List<Token> condition, Scope scope) {
            using (SqliteCommand cmd = db.CreateCommand()) {
                cmd.CommandText = "SELECT CASE WHEN " + Translate(condition, scope, cmd) + " THEN 1 ELSE 0 END";
                try { return Convert.ToInt64(cmd.ExecuteScalar()) == 1; } catch (SqliteException e) { throw Error(e, "SELECT", null); }
            }
        }

        /// <summary>EXEC ( expression ) runs text; EXEC [@status =] procedure [arguments] calls a procedure.</summary>
        void Exec(List<Token> t, Scope scope) {
            int i = t[0].Is("EXEC") || t[0].Is("EXECUTE") ? 1 : 0;
            if (i < t.Count && t[i].IsSymbol("(")) {
                object text = Evaluate(t.GetRange(i, Catalog.Match(t, i) - i + 1), scope);
                depth++;
                try { if (!(text is DBNull)) RunBatch(Convert.ToString(text, CultureInfo.InvariantCulture), new Scope()); }
                finally { depth--; }
                return;
            }
            string status = null;
            if (i + 1 < t.Count && t[i].Kind == TokenKind.Variable && t[i + 1].IsSymbol("=")) { status = t[i].Text; i += 2; }
            if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near 'EXEC'.");
            string name = t[i++].Text;
            while (i + 1 < t.Count && t[i].IsSymbol(".")) { name += "." + t[i + 1].Text; i += 2; }
            var args = new List<Param>();
            if (i < t.Count) {
                foreach (List<Token> item in Catalog.SplitCommas(t.GetRange(i, t.Count - i))) {
                    var p = new Param();
                    int j = 0;
                    if (item.Count > 2 && item[0].Kind == TokenKind.Variable && item[1].IsSymbol("=")) { p.Name = item[0].Text; j = 2; }
                    if (item[j].Kind == TokenKind.Variable) { p.Variable = item[j].Text; p.Value = scope.Get(item[j].Text).Value; j++; }
                    else if (item[j].Is("DEFAULT")) { j++; continue; }
                    else p.Value = Catalog.Literal(item, ref j);
                    p.Output = j < item.Count && (item[j].Is("OUT") || item[j].Is("OUTPUT"));
                    args.Add(p);
                }
            }
            Scope called;
            int result = CallProcedure(name, args, out called);
            foreach (Param p in args.Where(a => a.Output && a.Variable != null && called.Variables.ContainsKey(a.Name)))
                scope.Get(p.Variable).Value = called.Variables[p.Name].Value;
            if (status != null) scope.Get(status).Value = (long)result;
            Output.ReturnStatus(result);
            Output.WriteDone(TokenWriter.DoneProc, 0, 0, 0);
        }

        /// <summary>Calls a system or stored procedure; its scope gives the output parameters' values.</summary>
        public int CallProcedure(string name, List<Param> args, out Scope scope) {
            scope = new Scope();
            depth++;
            try {
                if (SystemProcedure(Catalog.BareName(name).ToLowerInvariant(), args, scope)) return 0;
                ProcedureDef def = Catalog.Procedure(db, name);
                if (def == null) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
                foreach (Param a in args.Where(a => a.Name != "" && !def.Params.Any(p => p.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase))))
                    throw new SqlError(8145, a.Name + " is not a parameter for procedure " + def.Name + ".");
                for (int k = 0; k < def.Params.Count; k++) {
                    ParamDef p = def.Params[k];
                    Param a = args.FirstOrDefault(x => x.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase))
                        ?? (k < args.Count && args[k].Name == "" ? args[k] : null);
                    if (a == null && !p.HasDefault)
                        throw new SqlError(201, "Procedure or function '" + def.Name + "' expects parameter '" + p.Name + "', which was not supplied.");
                    scope.Declare(p.Name, p.Type, a == null ? p.Default : a.Value);
                    if (a != null && a.Name == "") a.Name = p.Name;
                }
                foreach (Statement s in def.Body) {
                    Run(s, def.Source, scope);
                    if (scope.Returned) break;
                }
                return scope.ReturnStatus;
            } finally {
                depth--;
            }
        }

        // ---------------------------------------------------------------- definitions

        void Create(List<Token> t, string text) {
            if (t.Count > 2 && t[1].Is("TABLE")) {
                Catalog.CreateTable(db, text, d => Translate(d, null, null));
            } else if (t.Count > 2 && t[1].Is("DATABASE")) {
                string name = Catalog.BareName(t[2].Text);
                if (System.IO.File.Exists(Catalog.FilePath(Folder, name))) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
                Catalog.Open(Folder, name).Dispose();
            } else {
                int i = 1;
                // CLUSTERED, NONCLUSTERED and any other words before INDEX are passed over, and
                // every index is an ordinary SQLite index here.
                bool unique = t[i].Is("UNIQUE");
                while (i < t.Count && !t[i].Is("INDEX")) i++;
                if (i + 3 >= t.Count || !t[i + 2].Is("ON")) throw new SqlError(102, "Incorrect syntax near '" + t[1].Text + "'.");
                string index = t[i + 1].Text;
                i += 3;
                string table = Catalog.ReadObjectName(t, ref i);
                if (Catalog.Table(db, table) == null) throw new SqlError(1088, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
                IEnumerable<string> columns = Catalog.Group(t, ref i).Select(c => Catalog.Quote(c[0].Text) + (c.Count > 1 && c[1].Is("DESC") ? " DESC" : ""));
                Catalog.Execute(db, "CREATE " + (unique ? "UNIQUE " : "") + "INDEX " + Catalog.Quote(index) + " ON " + Catalog.Quote(table)
                    + " (" + string.Join(", ", columns) + ")");
            }
        }

        void Drop(List<Token> t) {
            int i = 2;
            if (i < t.Count && t[i].Is("IF") && t[i + 1].Is("EXISTS")) i += 2;
            bool ifExists = i > 2;
            string name = Catalog.ReadObjectName(t, ref i);
            if (t[1].Is("TABLE")) {
                if (!ifExists || Catalog.Table(db, name) != null) Catalog.DropTable(db, name);
            } else if (t[1].Is("PROC") || t[1].Is("PROCEDURE")) {
                if (!ifExists || Catalog.Procedure(db, name) != null) Catalog.DropProcedure(db, name);
            } else if (t[1].Is("INDEX")) {
                Catalog.Execute(db, "DROP INDEX " + (ifExists ? "IF EXISTS " : "") + Catalog.Quote(name));
            } else {
                throw new SqlError(102, "Incorrect syntax near '" + t[1].Text + "'.");
            }
        }

        // ---------------------------------------------------------------- translation to SQLite

        /// <summary>
        /// Turns T-SQL tokens into SQLite text. With a command, variables, @@ values and date
        /// literals become parameters of it; without one (a DEFAULT in CREATE TABLE) literals stay inline.
        /// </summary>
        string Translate(List<Token> t, Scope scope, SqliteCommand cmd) {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++) {
                Token k = t[i], next = i + 1 < t.Count ? t[i + 1] : null;
                bool call = next != null && next.IsSymbol("(");
                if (k.IsName && next != null && next.IsSymbol(".") && (k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)
                    || (i + 3 < t.Count && t[i + 2].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && t[i + 3].IsSymbol(".")))) {
                    i++;
                    continue;
                }
                switch (k.Kind) {
                    case TokenKind.Word: {
                        // Several functions differ here from SQL Server. SYSDATETIME has three
                        // fractional digits rather than seven. SCOPE_IDENTITY gives the same value
                        // as @@IDENTITY even where a trigger inserts. A COLLATE clause is dropped,
                        // so comparisons keep the column's own rules. LEN becomes SQLite's length,
                        // which counts the trailing blanks that SQL Server's LEN leaves out.
                        string u = k.Text.ToUpperInvariant();
                        // Any sys.<view> reads sysobjects here, whatever view is named, while SQL
                        // Server's catalog views each have their own columns.
                        if (u == "SYS" && next != null && next.IsSymbol(".") && i + 2 < t.Count) { sb.Append(" sysobjects"); i += 2; }
                        else if ((u == "GETDATE" || u == "SYSDATETIME" || u == "GETUTCDATE") && call) { sb.Append(' ').Append(u == "GETUTCDATE" ? UtcNow : LocalNow); i += 2; }
                        else if (u == "CURRENT_TIMESTAMP") sb.Append(' ').Append(LocalNow);
                        else if (u == "SCOPE_IDENTITY" && call) { sb.Append(' ').Append(Bind(cmd, identity)); i += 2; }
                        else if (u == "DB_NAME" && call) { sb.Append(' ').Append(Bind(cmd, Database)); i += 2; }
                        else if (u == "OBJECT_ID" && call) {
                            object name = Catalog.BareName(Convert.ToString(Evaluate(Catalog.SplitCommas(t.GetRange(i + 2, Catalog.Match(t, i + 1) - i - 2))[0], scope)));
                            sb.Append(" (SELECT id FROM sysobjects WHERE lower(name) = lower(").Append(Bind(cmd, name)).Append("))");
                            i = Catalog.Match(t, i + 1);
                        } else if (u == "OBJECTPROPERTY" && call) {
                            int end = Catalog.Match(t, i + 1);
                            string property = t[end - 1].Text;
                            string type = property.Equals("IsProcedure", StringComparison.OrdinalIgnoreCase) ? "P"
                                : property.Equals("IsUserTable", StringComparison.OrdinalIgnoreCase) || property.Equals("IsTable", StringComparison.OrdinalIgnoreCase) ? "U" : "";
                            sb.Append(" (xtype = ").Append(Bind(cmd, type)).Append(')');
                            i = end;
                        } else if (u == "COLLATE") i++;
                        else if (u == "ISNULL" && call) sb.Append(" ifnull");
                        else if (u == "LEN" && call) sb.Append(" length");
                        else if (u == "SUBSTRING" && call) sb.Append(" substr");
                        else sb.Append(' ').Append(k.Text);
                        break;
                    }
                    case TokenKind.Name: sb.Append(' ').Append(Catalog.Quote(k.Text)); break;
                    case TokenKind.Variable: sb.Append(' ').Append(Bind(cmd, VariableValue(k.Text, scope))); break;
                    case TokenKind.String:
                        DateTime date;
                        if (DateLiteral.IsMatch(k.Text) && DateTime.TryParse(k.Text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) {
                            string text = date.ToString(ServerType.DateFormat, CultureInfo.InvariantCulture);
                            sb.Append(' ').Append(cmd == null ? "'" + text + "'" : Bind(cmd, text));
                        } else {
                            sb.Append(" '").Append(k.Text.Replace("'", "''")).Append('\'');
                        }
                        break;
                    case TokenKind.Binary: sb.Append(" X'").Append(k.Text.Length % 2 == 1 ? "0" + k.Text : k.Text).Append('\''); break;
                    case TokenKind.Symbol:
                        // + becomes || only beside a string literal or a text variable, so two
                        // text columns added together are added as numbers here, where SQL Server
                        // joins them.
                        bool concat = k.Text == "+" && (IsText(i > 0 ? t[i - 1] : null, scope) || IsText(next, scope));
                        sb.Append(' ').Append(concat ? "||" : k.Text == "!<" ? ">=" : k.Text == "!>" ? "<=" : k.Text);
                        break;
                    default: sb.Append(' ').Append(k.Text); break;
                }
            }
            return sb.ToString();
        }

        object VariableValue(string name, Scope scope) {
            switch (name.ToUpperInvariant()) {
                case "@@IDENTITY": return identity;
                case "@@ROWCOUNT": return rowCount;
                // This is always 0 here, while SQL Server gives the error number of the last
                // statement.
                case "@@ERROR": return 0L;
                // This is at most 1 here, since transactions do not nest in this session.
                case "@@TRANCOUNT": return inTransaction ? 1L : 0L;
                // Every session reports the same fixed id here, while SQL Server gives each
                // session its own.
                case "@@SPID": return 51L;
            }
            if (scope == null) throw new SqlError(128, "Variables are not allowed in this context.");
            return scope.Get(name).Value;
        }

        bool IsText(Token t, Scope scope) {
            if (t == null) return false;
            if (t.Kind == TokenKind.String) return true;
            if (t.Kind != TokenKind.Variable || scope == null || !scope.Variables.ContainsKey(t.Text)) return false;
            Variable v = scope.Variables[t.Text];
            return v.Value is string || (v.Type != null && (v.Type.Family == TypeFamily.Unicode || v.Type.Family == TypeFamily.Ansi));
        }

        string Bind(SqliteCommand cmd, object value) {
            if (cmd == null) throw new SqlError(128, "Variables and runtime values are not allowed in this context.");
            string name = "@__p" + (++parameterCount);
            cmd.Parameters.Add(new SqliteParameter(name, ServerType.ToStorage(value)));
            return name;
        }
    }
}
