// TdsServer: a small stand-in for Microsoft SQL Server, written for this project because no SQL Server can be had
// here. It serves System.Data.SqlClient (TDS 7.4, no encryption) on 127.0.0.1 and hands every statement, translated
// from T-SQL (Sql.cs), to SQLite in one database file; a new file first runs the T-SQL script given.
//   dotnet stubs/TdsServer/bin/Debug/net10.0/TdsServer.dll --port PORT --db FILE --login LOGIN --password PASSWORD [--script FILE.sql]
// --port 0 picks a free port. When ready it prints "listening on 127.0.0.1:PORT" and serves until it is killed.
// This file holds the TDS side: packets, PRELOGIN, LOGIN7, the tokens it writes and the RPC parameters it reads.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace TdsServer
{
    static class Program
    {
        static string login, password, dbPath;

        static int Main(string[] args)
        {
            var o = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) o[args[i]] = args[i + 1];
            if (!o.TryGetValue("--port", out var port) || !o.TryGetValue("--db", out dbPath) ||
                !o.TryGetValue("--login", out login) || !o.TryGetValue("--password", out password))
            {
                Console.Error.WriteLine("usage: TdsServer --port PORT --db FILE --login LOGIN --password PASSWORD [--script FILE.sql]");
                return 2;
            }
            SQLitePCL.Batteries_V2.Init();
            bool isNew = !File.Exists(dbPath) || new FileInfo(dbPath).Length == 0;
            using (var ses = new Session(new SqliteDatabase(dbPath)))
            {
                if (isNew && o.TryGetValue("--script", out var script))
                {
                    try
                    {
                        foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                            if (batch.Trim().Length > 0) ses.Batch(new TokenWriter(), batch, true);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(script + ": " + e.Message);
                        ses.Dispose();
                        File.Delete(dbPath);
                        return 1;
                    }
                }
            }
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                var c = listener.AcceptTcpClient();
                new Thread(() => Serve(c)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient c)
        {
            Session ses = null;
            try
            {
                using var _ = c;
                var t = new TdsPacketStream(c.GetStream());
                if (t.Read().Type != 0x12) return;
                t.Send(Prelogin());
                var (lt, _, d) = t.Read();
                if (lt != 0x10) return;
                string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), 2 * BitConverter.ToUInt16(d, at + 2));
                string user = Str(40), db = Str(68);
                var pw = new byte[2 * BitConverter.ToUInt16(d, 46)];
                for (int i = 0, at = BitConverter.ToUInt16(d, 44); i < pw.Length; i++)
                {
                    int b = d[at + i] ^ 0xA5;
                    pw[i] = (byte)(b << 4 | b >> 4);
                }
                var o = new TokenWriter();
                // One login is accepted, its name matched without regard to case and its password
                // exactly, where SQL Server checks against any of its logins.
                if (!user.Equals(login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != password)
                {
                    o.Error(new SqlError(18456, $"Login failed for user '{user}'.", 14));
                    o.Done(0xFD, 2, 0, 0);
                    t.Send(o.Finish());
                    return;
                }
                ses = new Session(new SqliteDatabase(dbPath));
                int size = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
                // The database named at login is reported back unchecked, and every name maps to
                // the same file, where SQL Server refuses a database it does not have with error
                // 4060.
                o.EnvChange(1, TokenWriter.BVarChar(db.Length > 0 ? db : "master"), TokenWriter.BVarChar("master"));
                o.EnvChange(7, TokenWriter.BVarByte(TokenWriter.Collation), new byte[] { 0 });
                o.LoginAck();
                o.EnvChange(4, TokenWriter.BVarChar(size.ToString()), TokenWriter.BVarChar("4096"));
                o.Done(0xFD, 0, 0, 0);
                t.Send(o.Finish());
                t.PacketSize = size;
                while (true)
                {
                    var (type, status, m) = t.Read();
                    int hdr = m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0; // ALL_HEADERS, skipped
                    // RESETCONNECTION only rolls back an open transaction here, where SQL Server
                    // resets the whole session, such as temporary tables and SET options.
                    if ((status & 0x08) != 0) ses.Reset();
                    o = new TokenWriter();
                    switch (type)
                    {
                        case 1: ses.Batch(o, Encoding.Unicode.GetString(m, hdr, m.Length - hdr)); break;
                        case 3: ses.Rpc(o, new RequestReader(m, hdr)); break;
                        case 0x0E: ses.TranRequest(o, new RequestReader(m, hdr)); break;
                        // Any other packet type ends the connection, an attention included, where
                        // SQL Server answers an attention by cancelling and sending DONE with its
                        // attention bit.
                        default: return;
                    }
                    t.Send(o.Finish());
                }
            }
            catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException)
            {
            }
            finally
            {
                ses?.Dispose();
            }
        }

        // PRELOGIN answer: version 15.0.2000, ENCRYPT_NOT_SUP, no instance, no MARS.
        static byte[] Prelogin()
        {
            byte[] tok = { 0, 1, 2, 4 };
            // The ENCRYPT option answers 2, not supported, so SqlClient sends LOGIN7 and every
            // later packet unencrypted, where SQL Server offers TLS.
            byte[][] val = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            var h = new List<byte>();
            var data = new List<byte>();
            int off = tok.Length * 5 + 1;
            for (int i = 0; i < tok.Length; i++)
            {
                h.AddRange(new byte[] { tok[i], (byte)(off >> 8), (byte)off, 0, (byte)val[i].Length });
                data.AddRange(val[i]);
                off += val[i].Length;
            }
            h.Add(0xFF);
            h.AddRange(data);
            return h.ToArray();
        }
    }

    // TDS packets: a message is one or more packets; the last has status bit 1 (EOM).
    sealed class TdsPacketStream
    {
        readonly Stream stream;
        public int PacketSize = 4096;
        byte packetId;

        public TdsPacketStream(Stream stream)
        {
            this.stream = stream;
        }

        public (int Type, int Status, byte[] Data) Read()
        {
            var ms = new MemoryStream();
            int type, status, first = -1;
            do
            {
                var h = new byte[8];
                stream.ReadExactly(h);
                type = h[0];
                status = h[1];
                if (first < 0) first = status;
                var b = new byte[(h[2] << 8 | h[3]) - 8];
                stream.ReadExactly(b);
                ms.Write(b);
            } while ((status & 1) == 0);
            return (type, first, ms.ToArray());
        }

        public void Send(byte[] p)
        {
            int off = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, p.Length - off);
                bool last = off + n == p.Length;
                // The header's SPID bytes stay 0, where SQL Server puts the session id there.
                stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++packetId, 0 });
                stream.Write(p, off, n);
                off += n;
            } while (off < p.Length);
            stream.Flush();
        }
    }

    // The token stream of one answer. Every DONE is written with DONE_MORE; Finish clears it on the last one.
    sealed class TokenWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        readonly MemoryStream buffer = new();
        long doneStatusPosition = -1;

        public void U8(int v) => buffer.WriteByte((byte)v);

        public void U16(int v)
        {
            U8(v);
            U8(v >> 8);
        }

        public void I32(int v)
        {
            U16(v);
            U16(v >> 16);
        }

        public void I64(long v)
        {
            I32((int)v);
            I32((int)(v >> 32));
        }

        public void Raw(byte[] b) => buffer.Write(b);
        public static byte[] BVarChar(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
        public static byte[] BVarByte(byte[] b) => [(byte)b.Length, .. b];

        public void EnvChange(int type, byte[] newValue, byte[] oldValue)
        {
            U8(0xE3);
            U16(1 + newValue.Length + oldValue.Length);
            U8(type);
            Raw(newValue);
            Raw(oldValue);
        }

        public void LoginAck()
        {
            const string prog = "TdsServer";
            U8(0xAD);
            U16(1 + 4 + 1 + 2 * prog.Length + 4);
            U8(1);
            Raw(new byte[] { 0x74, 0, 0, 4 });
            Raw(BVarChar(prog));
            Raw(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        public void Error(SqlError e)
        {
            const string srv = "TdsServer";
            string msg = e.Message;
            U8(0xAA);
            U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * srv.Length + 1 + 4);
            I32(e.Number);
            U8(1);
            U8(e.Class);
            U16(msg.Length);
            Raw(Encoding.Unicode.GetBytes(msg));
            // The line number is always 1 and the procedure name empty, where SQL Server gives the
            // statement's line and procedure.
            Raw(BVarChar(srv));
            Raw(BVarChar(""));
            I32(1);
        }

        // token: 0xFD DONE, 0xFE DONEPROC, 0xFF DONEINPROC; status 0x2 error, 0x10 count valid
        public void Done(int token, int status, int cmd, long count)
        {
            U8(token);
            doneStatusPosition = buffer.Position;
            U16(status | 1);
            U16(cmd);
            I64(count);
        }

        public byte[] Finish()
        {
            if (doneStatusPosition < 0 || doneStatusPosition + 12 != buffer.Length) Done(0xFD, 0, 0, 0);
            var b = buffer.ToArray();
            b[doneStatusPosition] &= 0xFE;
            return b;
        }

        enum ColumnType { SmallInt, Int, NVarChar }

        // A result set: COLMETADATA with the column types taken from the declared types (or the values), then the rows.
        public void Result(SqliteDatabase.ResultSet r)
        {
            var o = new TokenWriter();
            int n = r.Names.Count;
            var types = new ColumnType[n];
            o.U8(0x81);
            o.U16(n);
            for (int c = 0; c < n; c++)
            {
                types[c] = PickType(r.DeclaredTypes[c], r.Rows, c);
                o.I32(0);
                o.U16(1); // user type, flags: nullable
                // Columns come out only as nvarchar(4000), smallint or int, where SQL Server sends
                // each column's own type, such as bigint, datetime or decimal.
                if (types[c] == ColumnType.NVarChar)
                {
                    o.U8(0xE7);
                    o.U16(8000);
                    o.Raw(Collation);
                }
                else
                {
                    o.U8(0x26);
                    o.U8(types[c] == ColumnType.SmallInt ? 2 : 4);
                }
                o.Raw(BVarChar(r.Names[c] ?? ""));
            }
            foreach (var row in r.Rows)
            {
                o.U8(0xD1);
                for (int c = 0; c < n; c++) o.Value(types[c], row[c]);
            }
            Raw(o.buffer.ToArray());
        }

        // nvarchar for text columns and text values (IsNull(Phone, ''), a + b), smallint as declared, else int.
        static ColumnType PickType(string decl, List<object[]> rows, int c)
        {
            string d = (decl ?? "").ToUpperInvariant();
            if (d.Contains("CHAR") || d.Length == 0 && rows.Any(r => r[c] is string)) return ColumnType.NVarChar;
            return d.StartsWith("SMALLINT") ? ColumnType.SmallInt : ColumnType.Int;
        }

        void Value(ColumnType t, object v)
        {
            if (t == ColumnType.NVarChar)
            {
                if (v == null)
                {
                    U16(0xFFFF);
                    return;
                }
                var b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                U16(b.Length);
                Raw(b);
            }
            else if (v == null)
            {
                U8(0);
            }
            else
            {
                long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                U8(t == ColumnType.SmallInt ? 2 : 4);
                if (t == ColumnType.SmallInt) U16((int)l); else I32((int)l);
            }
        }
    }

    // Reads a request: the RPC parameters in the types SqlClient sends for 006's parameters (int, nvarchar).
    sealed class RequestReader
    {
        readonly byte[] data;
        public int Position;

        public RequestReader(byte[] data, int at)
        {
            this.data = data;
            Position = at;
        }

        public bool End => Position >= data.Length;
        public int U8() => data[Position++];
        public int U16() => BitConverter.ToUInt16(data, (Position += 2) - 2);
        public int I32() => BitConverter.ToInt32(data, (Position += 4) - 4);
        public byte[] Bytes(int n) => data[((Position += n) - n)..Position];
        public string BVarChar() => Encoding.Unicode.GetString(Bytes(2 * U8()));

        public object Value()
        {
            int t = U8();
            switch (t)
            {
                case 0x26:
                    U8();
                    return U8() == 0 ? null : (long)I32();
                case 0xE7:
                    U16();
                    Bytes(5);
                    int n = U16();
                    return n == 0xFFFF ? null : Encoding.Unicode.GetString(Bytes(n));
            }
            // A parameter of any other type gives error 8016, where SQL Server accepts every
            // parameter type.
            throw new SqlError(8016, $"Parameter type 0x{t:X2} is not supported by this server.");
        }
    }
}
