/*
 * The system procedures the client code calls: sp_executesql, sp_help <table>, sp_helpdb
 * [@dbname], and sp_procedure_params_100_managed (which SqlCommandBuilder.DeriveParameters calls).
 * Their result sets follow SQL Server's in column names and types; the figures come from the
 * stored definitions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn {
    partial class Session {
        static Column Col(string name, string type) { return new Column(name, ServerType.Parse(type).Tds); }

        /// <summary>Columns from "name type, name type"; a name may hold spaces, a type no comma.</summary>
        static Column[] Cols(string nameTypes) {
            return nameTypes.Split(',').Select(x => x.Trim()).Select(x => Col(x.Substring(0, x.LastIndexOf(' ')), x.Substring(x.LastIndexOf(' ') + 1))).ToArray();
        }

        static string Arg(List<Param> args, string name, int position) {
            Param p = args.FirstOrDefault(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                ?? (position < args.Count && args[position].Name == "" ? args[position] : null);
            return p == null || p.Value is DBNull ? null : Convert.ToString(p.Value, CultureInfo.InvariantCulture);
        }

        bool SystemProcedure(string name, List<Param> args, Scope scope) {
            switch (name) {
                case "sp_executesql":
                    // The second argument, the @params definition, is skipped. Each further
                    // argument is declared under its own name with no type, whereas SQL Server
                    // checks those arguments against that definition.
                    foreach (Param p in args.Skip(2)) scope.Declare(p.Name, null, p.Value);
                    string text = Arg(args, "@stmt", 0);
                    if (text != null) RunBatch(text, scope);
                    return true;
                case "sp_help": Help(Arg(args, "@objname", 0)); return true;
                case "sp_helpdb": HelpDb(Arg(args, "@dbname", 0)); return true;
                case "sp_procedure_params_100_managed": case "sp_procedure_params_managed":
                    ProcedureParams(Arg(args, "@procedure_name", 0)); return true;
            }
            return false;
        }

        void Help(string table) {
            TableDef def = table == null ? null : Catalog.Table(db, table);
            // With no object name this stub raises 15009, whereas SQL Server's sp_help without
            // arguments lists the objects of the current database.
            if (def == null) throw new SqlError(15009, "The object '" + table + "' does not exist in database '" + Database + "' or is invalid for this operation.");
            byte done = DoneToken;
            var created = (string)Catalog.Scalar(db, "SELECT created FROM __tables WHERE name = @name", "@name", def.Name);
            Output.ResultSet(Cols("Name nvarchar(128), Owner nvarchar(128), Type nvarchar(31), Created_datetime datetime"),
                new[] { new object[] { def.Name, "dbo", "user table", DateTime.Parse(created, CultureInfo.InvariantCulture) } }, done);

            Output.ResultSet(Cols("Column_name nvarchar(128), Type nvarchar(128), Computed varchar(35), Length int, Prec char(5), Scale char(5), "
                + "Nullable varchar(35), TrimTrailingBlanks varchar(35), FixedLenNullInSource varchar(35), Collation nvarchar(128)"),
                def.Columns.Select(c => new object[] { c.Name, c.Type.Name, "no", c.Type.HelpLength, c.Type.HelpPrecision, c.Type.HelpScale,
                    c.Nullable ? "yes" : "no", c.Type.HelpTrimTrailingBlanks, c.Type.HelpFixedLenNullInSource(c.Nullable), (object)c.Type.Collation ?? DBNull.Value }), done);

            ColumnDef id = def.Identity;
            Output.ResultSet(Cols("Identity nvarchar(128), Seed numeric(38), Increment numeric(38), Not For Replication int"),
                new[] { id == null ? new object[] { "No identity column defined.", DBNull.Value, DBNull.Value, DBNull.Value }
                    : new object[] { id.Name, (decimal)id.Seed, (decimal)id.Increment, 0 } }, done);
            // The RowGuidCol set always reports none and the filegroup set always names PRIMARY,
            // whereas SQL Server reports the table's actual ROWGUIDCOL column and filegroup.
            Output.ResultSet(Cols("RowGuidCol nvarchar(128)"), new[] { new object[] { "No rowguidcol column defined." } }, done);
            Output.ResultSet(Cols("Data_located_on_filegroup nvarchar(128)"), new[] { new object[] { "PRIMARY" } }, done);

            var indexes = def.Keys.Where(k => k.Kind != "FOREIGN KEY").Select(k => new object[] { k.Name,
                (k.Clustered ? "clustered" : "nonclustered") + ", unique, " + (k.Kind == "UNIQUE" ? "unique key" : "primary key") + " located on PRIMARY",
                string.Join(", ", k.Columns) }).ToList();
            using (SqliteCommand cmd = db.CreateCommand()) {
                cmd.CommandText = "SELECT l.name, l.\"unique\", group_concat(i.name, ', ') FROM pragma_index_list(@table) l, pragma_index_info(l.name) i "
                    + "WHERE l.origin = 'c' GROUP BY l.name, l.\"unique\" ORDER BY l.name";
                cmd.Parameters.Add(new SqliteParameter("@table", def.Name));
                using (SqliteDataReader r = cmd.ExecuteReader()) {
                    while (r.Read()) indexes.Add(new object[] { r.GetString(0), "nonclustered" + (r.GetInt64(1) == 1 ? ", unique" : "") + " located on PRIMARY", r.GetString(2) });
                }
            }
            if (indexes.Count == 0) Output.Message(false, 15472, "The object '" + def.Name + "' does not have any indexes, or you do not have permissions.");
            else Output.ResultSet(Cols("index_name nvarchar(128), index_description varchar(210), index_keys nvarchar(2126)"), indexes, done);

            var constraints = new List<object[]>();
            foreach (KeyDef k in def.Keys.OrderBy(k => k.Kind)) {
                string keys = string.Join(", ", k.Columns);
                if (k.Kind == "FOREIGN KEY") {
                    constraints.Add(new object[] { "FOREIGN KEY", k.Name, k.OnDelete, k.OnUpdate, "Enabled", "Is_For_Replication", keys });
                    constraints.Add(new object[] { " ", " ", " ", " ", " ", " ", "REFERENCES " + Database + ".dbo." + k.RefTable
                        + (k.RefColumns.Count == 0 ? "" : " (" + string.Join(", ", k.RefColumns) + ")") });
                } else {
                    string type = k.Kind == "UNIQUE" ? "UNIQUE" : "PRIMARY KEY";
                    constraints.Add(new object[] { type + " (" + (k.Clustered ? "clustered" : "non-clustered") + ")", k.Name, "(n/a)", "(n/a)", "(n/a)", "(n/a)", keys });
                }
            }
            foreach (ColumnDef c in def.Columns.Where(c => c.Default != null))
                constraints.Add(new object[] { "DEFAULT on column " + c.Name, c.DefaultName ?? "DF__" + def.Name + "__" + c.Name, "(n/a)", "(n/a)", "(n/a)", "(n/a)", c.DefaultText });
            if (constraints.Count == 0) Output.Message(false, 15469, "No constraints are defined on object '" + def.Name + "', or you do not have permissions.");
            else Output.ResultSet(Cols("constraint_type nvarchar(146), constraint_name nvarchar(128), delete_action nvarchar(9), update_action nvarchar(9), "
                + "status_enabled varchar(8), status_for_replication varchar(19), constraint_keys nvarchar(2126)"), constraints, done);
        }

        void HelpDb(string name) {
            string[] names = Directory.GetFiles(Folder, "*.db").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            if (name != null && !names.Contains(name, StringComparer.OrdinalIgnoreCase))
                throw new SqlError(15010, "The database '" + name + "' does not exist. Supply a valid database name.");
            var rows = new List<object[]>();
            for (int i = 0; i < names.Length; i++) {
                if (name != null && !names[i].Equals(name, StringComparison.OrdinalIgnoreCase)) continue;
                var file = new FileInfo(Catalog.FilePath(Folder, names[i]));
                // The owner is always sa, dbid is the file's place in the ordinally sorted list,
                // and the status text and compatibility level 160 are fixed. SQL Server takes all
                // of these from the database's own metadata.
                rows.Add(new object[] { names[i], string.Format(CultureInfo.InvariantCulture, "{0,10:0.00} MB", file.Length / 1048576.0), "sa", (short)(i + 1),
                    file.CreationTime.ToString("MM dd yyyy", CultureInfo.InvariantCulture),
                    "Status=ONLINE, Updateability=READ_WRITE, UserAccess=MULTI_USER, Recovery=SIMPLE, Collation=SQL_Latin1_General_CP1_CI_AS", (byte)160 });
            }
            Output.ResultSet(Cols("name nvarchar(128), db_size nvarchar(13), owner nvarchar(128), dbid smallint, created nvarchar(11), "
                + "status nvarchar(600), compatibility_level tinyint"), rows, DoneToken);
            if (name == null) return;
            var path = new FileInfo(Catalog.FilePath(Folder, (string)rows[0][0]));
            // Only one data-file row is produced, with fixed maxsize and growth strings, whereas
            // SQL Server lists every file of the database, the log file included, with their real
            // settings.
            Output.ResultSet(Cols("name nchar(128), fileid smallint, filename nvarchar(260), filegroup nvarchar(128), size nvarchar(18), "
                + "maxsize nvarchar(18), growth nvarchar(18), usage varchar(9)"),
                new[] { new object[] { rows[0][0], (short)1, path.FullName, "PRIMARY", (path.Length / 1024) + " KB", "Unlimited", "65536 KB", "data only" } }, DoneToken);
        }

        /// <summary>One row per parameter, led by @RETURN_VALUE, as SqlCommandBuilder.DeriveParameters reads them.</summary>
        void ProcedureParams(string name) {
            ProcedureDef def = name == null ? null : Catalog.Procedure(db, name);
            var rows = new List<object[]>();
            if (def != null) {
                var all = new List<ParamDef> { new ParamDef { Name = "@RETURN_VALUE", Type = ServerType.Parse("int") } };
                all.AddRange(def.Params);
                for (int i = 0; i < all.Count; i++) {
                    ParamDef p = all[i];
                    ServerType t = p.Type;
                    object length = t.MaximumLength;
                    rows.Add(new object[] { Database, "dbo", def.Name + ";1", p.Name, i, (short)(i == 0 ? 4 : p.Output ? 2 : 1), p.HasDefault,
                        DBNull.Value, true, t.ManagedType, length, length is int ? (object)((int)length * (t.Family == TypeFamily.Unicode ? 2 : 1)) : DBNull.Value,
                        t.IsNumeric ? (object)(short)t.NumericPrecision : DBNull.Value, t.IsNumeric ? (object)(short)t.Scale : DBNull.Value, DBNull.Value, Database, "sys", t.Name,
                        DBNull.Value, DBNull.Value, DBNull.Value, t.Family == TypeFamily.DateTime ? (object)(t.Name == "datetime2" ? (int)t.Scale : 3) : DBNull.Value });
                }
            }
            Output.ResultSet(Cols("PROCEDURE_CATALOG nvarchar(128), PROCEDURE_SCHEMA nvarchar(128), PROCEDURE_NAME nvarchar(134), PARAMETER_NAME nvarchar(128), "
                + "ORDINAL_POSITION int, PARAMETER_TYPE smallint, PARAMETER_HASDEFAULT bit, PARAMETER_DEFAULT nvarchar(255), IS_NULLABLE bit, "
                + "MANAGED_DATA_TYPE smallint, CHARACTER_MAXIMUM_LENGTH int, CHARACTER_OCTET_LENGTH int, NUMERIC_PRECISION smallint, "
                + "NUMERIC_SCALE smallint, DESCRIPTION nvarchar(1), TYPE_CATALOG_NAME nvarchar(128), TYPE_SCHEMA_NAME nvarchar(128), "
                + "TYPE_NAME nvarchar(128), XML_CATALOGNAME nvarchar(128), XML_SCHEMANAME nvarchar(128), XML_SCHEMACOLLECTIONNAME nvarchar(128), "
                + "SS_DATETIME_PRECISION int"), rows, DoneToken);
        }
    }
}
