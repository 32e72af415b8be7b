/*
 * One client connection: TDS packets in and out, PRELOGIN and LOGIN7, and the requests after
 * login (SQL batch, RPC, transaction manager, attention), each answered by one reply message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn {
    class Connection {
        static long lastTransaction;

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly string folder;
        int packetSize = 4096;
        byte packetId;
        Session session;
        string loginDatabase;
        long transaction;

        public Connection(TcpClient client, string folder) {
            this.client = client;
            this.folder = folder;
            stream = client.GetStream();
        }

        public void Run() {
            try {
                byte type, status;
                byte[] payload;
                while (Receive(out type, out status, out payload)) {
                    if (type == 0x12) { Send(PreLoginReply()); continue; }
                    if (type == 0x10) { Send(Login(payload)); continue; }
                    var w = new TokenWriter();
                    if ((status & 0x08) != 0) ResetSession(w);
                    session.Output = w;
                    var r = new BinaryReader(new MemoryStream(payload));
                    if (type != 0x06) r.BaseStream.Position = r.ReadUInt32();
                    switch (type) {
                        case 0x01: Batch(Encoding.Unicode.GetString(payload, (int)r.BaseStream.Position, payload.Length - (int)r.BaseStream.Position), w); break;
                        case 0x03: Rpc(r, w); break;
                        case 0x0E: TransactionRequest(r, w); break;
                        case 0x06: w.WriteDone(TokenWriter.Done, 0x20, 0, 0); w.Finish(0); break;
                        default: w.Message(true, 50000, "Unsupported request type " + type + "."); w.Finish(TokenWriter.Error); break;
                    }
                    Send(w.ToArray());
                }
            } catch (IOException) {
            } catch (Exception e) {
                Console.Error.WriteLine("connection failed: " + e);
            } finally {
                if (session != null) session.Dispose();
                client.Close();
            }
        }

        // ---------------------------------------------------------------- packets

        void ReadExactly(byte[] buffer, int count) {
            for (int off = 0; off < count; ) {
                int n = stream.Read(buffer, off, count - off);
                if (n <= 0) throw new IOException("closed");
                off += n;
            }
        }

        bool Receive(out byte type, out byte status, out byte[] payload) {
            var ms = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            payload = null;
            for (bool first = true; ; first = false) {
                try { ReadExactly(header, 8); } catch (IOException) { return false; }
                if (first) { type = header[0]; status = header[1]; }
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                ReadExactly(body, body.Length);
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = ms.ToArray();
            return true;
        }

        void Send(byte[] message) {
            int max = packetSize - 8, off = 0;
            do {
                int n = Math.Min(max, message.Length - off);
                var packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(off + n >= message.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
                // Every reply packet carries the fixed session id 51, whereas SQL Server gives
                // each session its own SPID.
                packet[5] = 51;
                packet[6] = ++packetId;
                Buffer.BlockCopy(message, off, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                off += n;
            } while (off < message.Length);
        }

        // ---------------------------------------------------------------- login

        /// <summary>Version 16.0.2000, encryption not supported, MARS off.</summary>
        static byte[] PreLoginReply() {
            return new byte[] { 0x00, 0x00, 0x1A, 0x00, 0x06, 0x01, 0x00, 0x20, 0x00, 0x01, 0x02, 0x00, 0x21, 0x00, 0x01,
                0x03, 0x00, 0x22, 0x00, 0x00, 0x04, 0x00, 0x22, 0x00, 0x01, 0xFF, 0x10, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 };
        }

        /// <summary>
        /// Only the packet size and the database are read from LOGIN7. User name and password are
        /// ignored and every login is accepted, unlike SQL Server, which authenticates them.
        /// </summary>
        byte[] Login(byte[] p) {
            packetSize = BitConverter.ToInt32(p, 8);
            // Offsets and lengths of the variable parts start at 36: host, user, password, app, server, extension, library, language, database.
            int off = BitConverter.ToUInt16(p, 36 + 8 * 4), len = BitConverter.ToUInt16(p, 36 + 8 * 4 + 2);
            string database = Encoding.Unicode.GetString(p, off, len * 2);
            loginDatabase = database == "" ? "master" : database;
            var w = new TokenWriter();
            try {
                session = new Session(folder, loginDatabase);
            } catch (Exception e) {
                w.Message(true, 4060, "Cannot open database \"" + loginDatabase + "\" requested by the login. " + e.Message);
                w.Finish(TokenWriter.Error);
                return w.ToArray();
            }
            w.LoginAck();
            w.EnvChange(1, session.Database, "master");
            w.Message(false, 5701, "Changed database context to '" + session.Database + "'.");
            w.EnvChange(7, TdsType.Collation, new byte[0]);
            w.EnvChange(2, "us_english", "");
            w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
            w.Finish(0);
            return w.ToArray();
        }

        void ResetSession(TokenWriter w) {
            session.Reset();
            if (!session.Database.Equals(loginDatabase, StringComparison.OrdinalIgnoreCase)) {
                string old = session.Database;
                session.Use(loginDatabase);
                w.EnvChange(1, session.Database, old);
            }
            w.EnvChange(18, new byte[0], new byte[0]);
        }

        // ---------------------------------------------------------------- requests

        void Batch(string text, TokenWriter w) {
            try {
                session.RunBatch(text, new Scope());
                w.Finish(0);
            } catch (Exception e) {
                Fail(e, w);
                w.Finish(TokenWriter.Error);
            }
        }

        static void Fail(Exception e, TokenWriter w) {
            var error = e as SqlError;
            if (error == null) Console.Error.WriteLine(e);
            w.Message(true, error == null ? 50000 : error.Number, e.Message);
        }

        /// <summary>Reads each procedure call (by name, or id 10 for sp_executesql) with its parameters, and runs it.</summary>
        void Rpc(BinaryReader r, TokenWriter w) {
            while (r.BaseStream.Position < r.BaseStream.Length) {
                int nameLength = r.ReadUInt16();
                string name;
                if (nameLength == 0xFFFF) {
                    int id = r.ReadUInt16();
                    // Only sp_executesql is known by id. Other well-known ids, such as
                    // sp_prepexec, become a name that cannot be found.
                    name = id == 10 ? "sp_executesql" : "procedure id " + id;
                } else {
                    name = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
                }
                r.ReadUInt16();
                var args = new List<Param>();
                while (r.BaseStream.Position < r.BaseStream.Length) {
                    byte next = r.ReadByte();
                    if (next == 0x80 || next == 0xFF || next == 0xFE) break;
                    r.BaseStream.Position--;
                    var p = new Param { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
                    p.Output = (r.ReadByte() & 0x01) != 0;
                    p.Type = TdsType.Read(r);
                    p.Value = p.Type.ReadValue(r);
                    args.Add(p);
                }
                Call(name, args, w);
            }
            w.Finish(0);
        }

        void Call(string name, List<Param> args, TokenWriter w) {
            try {
                Scope scope;
                int status = session.CallProcedure(name, args, out scope);
                w.ReturnStatus(status);
                for (int i = 0; i < args.Count; i++) {
                    Variable v;
                    if (args[i].Output && scope.Variables.TryGetValue(args[i].Name, out v)) w.ReturnValue((ushort)i, args[i].Name, args[i].Type, v.Value);
                }
                w.WriteDone(TokenWriter.DoneProc, 0, 0, 0);
            } catch (Exception e) {
                Fail(e, w);
                w.WriteDone(TokenWriter.DoneProc, TokenWriter.Error, 0, 0);
            }
        }

        /// <summary>Begin (5), commit (7) and rollback (8) of a transaction, kept as a SQLite transaction.</summary>
        void TransactionRequest(BinaryReader r, TokenWriter w) {
            int request = r.ReadUInt16();
            try {
                if (request == 5) {
                    // The isolation level and transaction name in the request are skipped.
                    session.Begin();
                    transaction = Interlocked.Increment(ref lastTransaction);
                    w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                } else if (request == 7 || request == 8) {
                    if (request == 7) session.Commit(); else session.Rollback();
                    w.EnvChange((byte)(request == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(transaction));
                    transaction = 0;
                    int nameLength = r.BaseStream.Position < r.BaseStream.Length ? r.ReadByte() : 0;
                    // A savepoint name given with a rollback is skipped and the whole transaction
                    // is rolled back. SQL Server rolls back only to that savepoint.
                    r.ReadBytes(nameLength * 2);
                    if (r.BaseStream.Position < r.BaseStream.Length && (r.ReadByte() & 0x01) != 0) {
                        session.Begin();
                        transaction = Interlocked.Increment(ref lastTransaction);
                        w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                    }
                } else {
                    // Save-transaction requests (9) also end here, although SQL Server creates a
                    // savepoint for them.
                    throw new SqlError(8509, "Distributed transactions are not supported by this stand-in.");
                }
                w.Finish(0);
            } catch (Exception e) {
                Fail(e, w);
                w.Finish(TokenWriter.Error);
            }
        }
    }
}
