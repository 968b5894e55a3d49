// Stand-in for Microsoft SQL Server: one TDS 7.4 client connection (packets, PRELOGIN, LOGIN7,
// SQL batch, RPC, transaction manager requests, attention) on top of an engine Session.
using System.Net.Sockets;

namespace SqlServerStandIn.Tds
{
    sealed class TdsConnection
    {
        const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const byte TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        static int lastSpid = 50;

        readonly TcpClient client;
        readonly NetworkStream net;
        readonly SqlEngine engine;
        readonly string login, password;
        readonly int spid = Interlocked.Increment(ref lastSpid);
        readonly byte[] header = new byte[8];
        int packetSize = 4096;
        byte packetId;
        Session session;
        string database;
        bool tranOpen;          // what the client was last told about the transaction
        long tranId;            // current transaction descriptor

        public TdsConnection(TcpClient client, SqlEngine engine, string login, string password)
        {
            this.client = client; net = client.GetStream(); this.engine = engine; this.login = login; this.password = password;
            client.NoDelay = true;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var (type, status, data) = ReadMessage();
                    if (data == null) return;
                    if ((status & 0x02) != 0) continue;     // the client asked to ignore this message
                    if (type == 18) { SendPrelogin(); continue; }
                    if (type == 16) { if (!Login(data)) return; continue; }
                    if (session == null) return;
                    if (type == 6) { var a = new TdsWriter(); Done(a, TokDone, DoneAttn, 0, 0); Send(a); continue; }
                    if ((status & 0x08) != 0) { session.Reset(); tranOpen = session.InTransaction; SyncDatabase(null); }
                    var w = new TdsWriter();
                    try
                    {
                        var r = new TdsReader(data);
                        if (type == 1) Batch(w, r);
                        else if (type == 3) Rpc(w, r);
                        else if (type == 14) TransactionRequest(w, r);
                        else throw new SqlError(0, $"TDS packet type {type} is not supported.");
                    }
                    catch (Exception e) when (e is not IOException)
                    {
                        w = new TdsWriter();
                        Error(w, e);
                        SyncState(w, true);
                        Done(w, TokDone, DoneError, 0, 0);
                    }
                    Send(w);
                }
            }
            catch (Exception e) when (e is not (IOException or SocketException or ObjectDisposedException))
            {
                Console.Error.WriteLine($"connection {spid}: {e}");
            }
            catch (Exception) { }
            finally { session?.Dispose(); client.Dispose(); }
        }

        // ---- packets ----

        bool Fill(byte[] b, int n)
        {
            for (int got = 0, k; got < n; got += k)
                if ((k = net.Read(b, got, n - got)) <= 0) return false;
            return true;
        }

        (byte type, byte status, byte[] data) ReadMessage()
        {
            var ms = new MemoryStream();
            byte type = 0, status = 0;
            for (bool first = true; ; first = false)
            {
                if (!Fill(header, 8)) return (0, 0, null);
                var body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!Fill(body, body.Length)) return (0, 0, null);
                if (first) { type = header[0]; status = header[1]; }
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return (type, (byte)(status | header[1] & 0x02), ms.ToArray());
            }
        }

        /// <summary>Sends a tabular result message split at the negotiated packet size.</summary>
        void Send(TdsWriter w)
        {
            var data = w.ToArray();
            int chunk = packetSize - 8, off = 0;
            var pkt = new byte[packetSize];
            do
            {
                int n = Math.Min(chunk, data.Length - off);
                bool last = off + n == data.Length;
                pkt[0] = 4; pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid;
                pkt[6] = ++packetId; pkt[7] = 0;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                net.Write(pkt, 0, n + 8);
                off += n;
            } while (off < data.Length);
        }

        // ---- PRELOGIN and LOGIN7 ----

        void SendPrelogin()
        {
            // options: VERSION (6), ENCRYPTION (1) = not supported, INSTOPT (1), THREADID (0), MARS (1) = off
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            // The reply always reports encryption as not supported and MARS as off, whatever the
            // client asked for, unlike SQL Server, which can offer TLS encryption and MARS.
            var w = new TdsWriter();
            int off = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(0); w.U8(values[i].Length);
                off += values[i].Length;
            }
            w.U8(0xFF);
            foreach (var v in values) w.Raw(v);
            Send(w);
        }

        bool Login(byte[] d)
        {
            var r = new TdsReader(d);
            string Field(int pos) { r.P = pos; int off = r.U16(), len = r.U16(); r.P = off; return r.Chars(len); }
            r.P = 8;
            int askedSize = r.I32();
            string user = Field(40), db = Field(68);
            r.P = 44; int poff = r.U16(), plen = r.U16();
            for (int i = 0; i < plen * 2; i++)
            {
                int b = d[poff + i] ^ 0xA5;
                d[poff + i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            r.P = poff; string pwd = r.Chars(plen);
            if (db.Length == 0) db = "master";

            var w = new TdsWriter();
            try
            {
                if (!string.Equals(user, login, StringComparison.OrdinalIgnoreCase) || pwd != password)
                    throw new SqlError(18456, $"Login failed for user '{user}'.") { Class = 14 };
                if (!engine.DatabaseExists(db))
                    throw new SqlError(4060, $"Cannot open database \"{db}\" requested by the login. The login failed.") { Class = 11 };
                session = engine.OpenSession(db);
            }
            catch (Exception e)
            {
                Error(w, e);
                Done(w, TokDone, DoneError, 0, 0);
                Send(w);
                return false;
            }
            database = session.Database ?? db;
            tranOpen = session.InTransaction;
            EnvChange(w, 1, database, "master");
            Info(w, 5701, 0, $"Changed database context to '{database}'.");
            w.U8(0xE3); w.U16(8); w.U8(7); w.U8(5); w.Raw(TdsCodec.Collation); w.U8(0);
            EnvChange(w, 2, "us_english", "");
            Info(w, 5703, 0, "Changed language setting to us_english.");
            // LOGINACK: interface SQL, TDS 7.4, program name, version 15.0.2000
            const string prog = "Microsoft SQL Server";
            w.U8(0xAD); w.U16(1 + 4 + 1 + prog.Length * 2 + 4);
            // LOGINACK always reports TDS 7.4 and the requested TDS version is never read, whereas
            // SQL Server answers with the version it agrees on with the client.
            w.U8(1); w.Raw(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar(prog); w.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
            int size = askedSize <= 0 ? 4096 : Math.Clamp(askedSize, 512, 32767);
            EnvChange(w, 4, size.ToString(), packetSize.ToString());
            Done(w, TokDone, 0, 0, 0);
            Send(w);
            packetSize = size;
            return true;
        }

        // ---- requests ----

        void Batch(TdsWriter w, TdsReader r)
        {
            r.SkipAllHeaders();
            string sql = r.Chars((r.B.Length - r.P) / 2);
            var results = Execute(() => session.ExecuteBatch(sql, new List<SqlParam>()));
            int status = WriteResults(w, results, false);
            SyncState(w, status != 0);
            Done(w, TokDone, status, 0, 0);
        }

        void Rpc(TdsWriter w, TdsReader r)
        {
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nameLen = r.U16();
                string name = nameLen == 0xFFFF ? ProcName(r.U16()) : r.Chars(nameLen);
                r.U16();   // option flags
                var ps = new List<SqlParam>();
                while (!r.End && r.B[r.P] is not (0xFF or 0xFE or 0x80)) ps.Add(TdsCodec.ReadParam(r));
                bool more = !r.End && ++r.P < r.B.Length;
                List<BatchResult> results;
                if (name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    if (ps.Count == 0 || ps[0].Value is not string stmt) throw new SqlError(8144, "Procedure sp_executesql expects parameter '@statement'.");
                    results = Execute(() => session.ExecuteBatch(stmt, ps.Skip(Math.Min(2, ps.Count)).ToList()));
                }
                else results = Execute(() => session.ExecuteProcedure(name, ps));
                int status = WriteResults(w, results, true);
                if (!results.Any(x => x is ReturnStatus)) { w.U8(0x79); w.I32(0); }
                SyncState(w, status != 0);
                Done(w, TokDoneProc, status | (more ? DoneMore : 0), 0, 0);
            }
        }

        /// <summary>
        /// Only procedure id 10 is known here, and any other id fails with error 2812; SQL Server
        /// also accepts the other well-known ids, such as sp_prepare and sp_execute, by number.
        /// </summary>
        static string ProcName(int id) => id switch
        {
            10 => "sp_executesql",
            _ => throw new SqlError(2812, $"Could not find stored procedure with id {id} (only sp_executesql is supported).")
        };

        void TransactionRequest(TdsWriter w, TdsReader r)
        {
            r.SkipAllHeaders();
            // A save-transaction request (9) is accepted and does nothing, and a rollback reads
            // its name and then rolls back the whole transaction; SQL Server creates the named
            // savepoint or rolls back to it.
            int req = r.U16();
            if (req == 5) { r.U8(); r.BVarChar(); session.BeginTransaction(); }
            else if (req == 7 || req == 8)
            {
                r.BVarChar();
                bool beginNew = !r.End && (r.U8() & 1) != 0;
                if (req == 7) session.Commit(); else session.Rollback();
                if (tranOpen) { TranEnv(w, req == 7 ? 9 : 10); tranOpen = false; }
                if (beginNew) session.BeginTransaction();
            }
            else if (req != 9) throw new SqlError(0, $"Transaction manager request {req} is not supported.");
            SyncState(w, false);
            Done(w, TokDone, 0, 0, 0);
        }

        /// <summary>Runs an engine call; a SqlError it throws becomes a Message result.</summary>
        static List<BatchResult> Execute(Func<List<BatchResult>> f)
        {
            try { return f() ?? new List<BatchResult>(); }
            catch (SqlError e) { return new List<BatchResult> { new Message { Number = e.Number, Class = e.Class, Text = e.Message } }; }
        }

        /// <summary>Writes the results with DONE (batch) or DONEINPROC (RPC) tokens; returns the
        /// status bits for the final DONE/DONEPROC (DONE_ERROR when an error was sent).</summary>
        int WriteResults(TdsWriter w, List<BatchResult> results, bool rpc)
        {
            int status = 0;
            byte done = rpc ? TokDoneInProc : TokDone;
            foreach (var res in results)
            {
                switch (res)
                {
                    case ResultSet rs:
                        TdsCodec.WriteResultSet(w, rs);
                        Done(w, done, DoneMore | DoneCount, 0xC1, rs.Rows.Count);
                        break;
                    case RowCount rc: Done(w, done, DoneMore | DoneCount, 0xC3, rc.Count); break;
                    case ReturnStatus st:
                        w.U8(0x79); w.I32(st.Value);
                        if (!rpc) Done(w, TokDoneProc, DoneMore, 0, 0);
                        break;
                    case Message m:
                        if (m.Class > 10) { status = DoneError; Token(w, 0xAA, m.Number, m.State, m.Class, m.Text, m.Procedure, m.Line); }
                        else Token(w, 0xAB, m.Number, m.State, m.Class, m.Text, m.Procedure, m.Line);
                        break;
                }
            }
            return status;
        }

        /// <summary>Tells the client about a database or transaction change made by the request.</summary>
        void SyncState(TdsWriter w, bool failed)
        {
            SyncDatabase(w);
            bool inTran = session.InTransaction;
            if (inTran == tranOpen) return;
            TranEnv(w, inTran ? 8 : failed ? 10 : 9);
            tranOpen = inTran;
        }

        void SyncDatabase(TdsWriter w)
        {
            string db = session.Database;
            if (db == null || string.Equals(db, database, StringComparison.OrdinalIgnoreCase)) return;
            if (w != null) { EnvChange(w, 1, db, database); Info(w, 5701, 0, $"Changed database context to '{db}'."); }
            database = db;
        }

        // ---- tokens ----

        void TranEnv(TdsWriter w, int type)
        {
            if (type == 8) { tranId++; w.U8(0xE3); w.U16(11); w.U8(8); w.U8(8); w.I64(tranId); w.U8(0); }
            else { w.U8(0xE3); w.U16(11); w.U8(type); w.U8(0); w.U8(8); w.I64(tranId); }
        }

        static void EnvChange(TdsWriter w, int type, string newValue, string oldValue)
        {
            w.U8(0xE3); w.U16(3 + 2 * (newValue.Length + oldValue.Length));
            w.U8(type); w.BVarChar(newValue); w.BVarChar(oldValue);
        }

        static void Done(TdsWriter w, byte token, int status, int curCmd, long count)
        {
            w.U8(token); w.U16(status); w.U16(curCmd); w.I64(count);
        }

        static void Info(TdsWriter w, int number, byte cls, string text) => Token(w, 0xAB, number, 1, cls, text, "", 1);

        static void Error(TdsWriter w, Exception e)
        {
            if (e is SqlError se) Token(w, 0xAA, se.Number, 1, se.Class, se.Message, "", 1);
            else Token(w, 0xAA, 50000, 1, 16, e.Message, "", 1);
        }

        static void Token(TdsWriter w, byte token, int number, byte state, byte cls, string text, string proc, int line)
        {
            text ??= ""; proc ??= "";
            // Every info and error token gives the server name as localhost, where SQL Server
            // sends its own name.
            const string server = "localhost";
            w.U8(token);
            w.U16(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + proc.Length * 2 + 4);
            w.I32(number); w.U8(state); w.U8(cls); w.UsVarChar(text); w.BVarChar(server); w.BVarChar(proc); w.I32(line);
        }
    }
}
