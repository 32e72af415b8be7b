/*
 * A small SQL Server stand-in for the tests and the example site: it is not SQL Server. It speaks
 * enough TDS 7.4 for Mono's System.Data.SqlClient and answers only the T-SQL this project's code
 * sends, keeping each database in a SQLite file <dataFolder>/<name>.db.
 *
 * Usage: mono SqlServerStandIn.exe <port> <dataFolder> [script.sql ...]
 * The scripts run first, in one session as sqlcmd would run them (GO splits batches, USE switches
 * the database).
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn {
    static class Program {
        static int Main(string[] args) {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port)) {
                Console.Error.WriteLine("usage: mono SqlServerStandIn.exe <port> <dataFolder> [script.sql ...]");
                return 2;
            }
            string folder = Path.GetFullPath(args[1]);
            Directory.CreateDirectory(folder);
            SqliteFunction.RegisterFunction(typeof(NewId));
            using (var session = new Session(folder, "master")) {
                for (int i = 2; i < args.Length; i++) RunScript(session, args[i]);
            }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on " + port);
            while (true) {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Connection(client, folder).Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs a script in the one session all scripts share, going on after a failed batch.</summary>
        static void RunScript(Session session, string path) {
            foreach (string batch in Lexer.Batches(File.ReadAllText(path))) {
                session.Output = new TokenWriter();
                try {
                    session.RunBatch(batch, new Scope());
                } catch (Exception e) {
                    var error = e as SqlError;
                    Console.Error.WriteLine("{0}: Msg {1}: {2}", path, error == null ? 50000 : error.Number, e.Message);
                }
            }
        }
    }

    /// <summary>T-SQL's NEWID() for SQLite, as upper-case text.</summary>
    [SqliteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
    class NewId : SqliteFunction {
        public override object Invoke(object[] args) { return Guid.NewGuid().ToString().ToUpperInvariant(); }
    }
}
