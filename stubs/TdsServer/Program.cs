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

namespace TdsServer;

static class Program {
  static string login, password, dbPath;

  static int Main(string[] args) {
    var o = new Dictionary<string, string>();
    for (int i = 0; i + 1 < args.Length; i += 2) o[args[i]] = args[i + 1];
    if (!o.TryGetValue("--port", out var port) || !o.TryGetValue("--db", out dbPath) ||
        !o.TryGetValue("--login", out login) || !o.TryGetValue("--password", out password)) {
      Console.Error.WriteLine("usage: TdsServer --port PORT --db FILE --login LOGIN --password PASSWORD [--script FILE.sql]");
      return 2;
    }
    SQLitePCL.Batteries_V2.Init();
    bool isNew = !File.Exists(dbPath) || new FileInfo(dbPath).Length == 0;
    using (var ses = new Session(new Sqlite(dbPath))) {
      if (isNew && o.TryGetValue("--script", out var script)) {
        try {
          foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            if (batch.Trim().Length > 0) ses.Batch(new Out(), batch, true);
        } catch (Exception e) {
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
    while (true) {
      var c = listener.AcceptTcpClient();
      new Thread(() => Serve(c)) { IsBackground = true }.Start();
    }
  }

  static void Serve(TcpClient c) {
    Session ses = null;
    try {
      using var _ = c;
      var t = new Tds(c.GetStream());
      if (t.Read().Type != 0x12) return;
      t.Send(Prelogin());
      var (lt, _, d) = t.Read();
      if (lt != 0x10) return;
      string Str(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), 2 * BitConverter.ToUInt16(d, at + 2));
      string user = Str(40), db = Str(68);
      var pw = new byte[2 * BitConverter.ToUInt16(d, 46)];
      for (int i = 0, at = BitConverter.ToUInt16(d, 44); i < pw.Length; i++) {
        int b = d[at + i] ^ 0xA5;
        pw[i] = (byte)(b << 4 | b >> 4);
      }
      var o = new Out();
      if (!user.Equals(login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != password) {
        o.Error(new SqlError(18456, $"Login failed for user '{user}'.", 14));
        o.Done(0xFD, 2, 0, 0);
        t.Send(o.Finish());
        return;
      }
      ses = new Session(new Sqlite(dbPath));
      int size = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
      o.Env(1, Out.BV(db.Length > 0 ? db : "master"), Out.BV("master"));
      o.Env(7, Out.BB(Out.Coll), new byte[] { 0 });
      o.LoginAck();
      o.Env(4, Out.BV(size.ToString()), Out.BV("4096"));
      o.Done(0xFD, 0, 0, 0);
      t.Send(o.Finish());
      t.Size = size;
      while (true) {
        var (type, status, m) = t.Read();
        int hdr = m.Length >= 4 ? BitConverter.ToInt32(m, 0) : 0; // ALL_HEADERS, skipped
        if ((status & 0x08) != 0) ses.Reset();
        o = new Out();
        switch (type) {
          case 1: ses.Batch(o, Encoding.Unicode.GetString(m, hdr, m.Length - hdr)); break;
          case 3: ses.Rpc(o, new Rd(m, hdr)); break;
          case 0x0E: ses.TranRequest(o, new Rd(m, hdr)); break;
          default: return;
        }
        t.Send(o.Finish());
      }
    } catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) {
    } finally {
      ses?.Dispose();
    }
  }

  // PRELOGIN answer: version 15.0.2000, ENCRYPT_NOT_SUP, no instance, no MARS.
  static byte[] Prelogin() {
    byte[] tok = { 0, 1, 2, 4 };
    byte[][] val = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
    var h = new List<byte>();
    var data = new List<byte>();
    int off = tok.Length * 5 + 1;
    for (int i = 0; i < tok.Length; i++) {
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
sealed class Tds {
  readonly Stream s;
  public int Size = 4096;
  byte id;
  public Tds(Stream stream) { s = stream; }

  public (int Type, int Status, byte[] Data) Read() {
    var ms = new MemoryStream();
    int type, status, first = -1;
    do {
      var h = new byte[8];
      s.ReadExactly(h);
      type = h[0];
      status = h[1];
      if (first < 0) first = status;
      var b = new byte[(h[2] << 8 | h[3]) - 8];
      s.ReadExactly(b);
      ms.Write(b);
    } while ((status & 1) == 0);
    return (type, first, ms.ToArray());
  }

  public void Send(byte[] p) {
    int off = 0;
    do {
      int n = Math.Min(Size - 8, p.Length - off);
      bool last = off + n == p.Length;
      s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, ++id, 0 });
      s.Write(p, off, n);
      off += n;
    } while (off < p.Length);
    s.Flush();
  }
}

// The token stream of one answer. Every DONE is written with DONE_MORE; Finish clears it on the last one.
sealed class Out {
  public static readonly byte[] Coll = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
  readonly MemoryStream m = new();
  long done = -1;

  public void U8(int v) => m.WriteByte((byte)v);
  public void U16(int v) { U8(v); U8(v >> 8); }
  public void I32(int v) { U16(v); U16(v >> 16); }
  public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
  public void Raw(byte[] b) => m.Write(b);
  public void BStr(string s) { U8(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
  public static byte[] BV(string s) => [(byte)s.Length, .. Encoding.Unicode.GetBytes(s)];
  public static byte[] BB(byte[] b) => [(byte)b.Length, .. b];

  public void Env(int type, byte[] nv, byte[] ov) {
    U8(0xE3); U16(1 + nv.Length + ov.Length); U8(type); Raw(nv); Raw(ov);
  }

  public void LoginAck() {
    const string prog = "TdsServer";
    U8(0xAD); U16(1 + 4 + 1 + 2 * prog.Length + 4); U8(1);
    Raw(new byte[] { 0x74, 0, 0, 4 }); BStr(prog); Raw(new byte[] { 15, 0, 0x07, 0xD0 });
  }

  public void Error(SqlError e) {
    const string srv = "TdsServer";
    string msg = e.Message;
    U8(0xAA); U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * srv.Length + 1 + 4);
    I32(e.Number); U8(1); U8(e.Class);
    U16(msg.Length); Raw(Encoding.Unicode.GetBytes(msg)); BStr(srv); BStr(""); I32(1);
  }

  // token: 0xFD DONE, 0xFE DONEPROC, 0xFF DONEINPROC; status 0x2 error, 0x10 count valid
  public void Done(int token, int status, int cmd, long count) {
    U8(token); done = m.Position; U16(status | 1); U16(cmd); I64(count);
  }

  public byte[] Finish() {
    if (done < 0 || done + 12 != m.Length) Done(0xFD, 0, 0, 0);
    var b = m.ToArray();
    b[done] &= 0xFE;
    return b;
  }

  enum T { I2, I4, Str }

  // A result set: COLMETADATA with the column types taken from the declared types (or the values), then the rows.
  public void Result(Sqlite.Res r) {
    var o = new Out();
    int n = r.Names.Count;
    var ts = new T[n];
    o.U8(0x81); o.U16(n);
    for (int c = 0; c < n; c++) {
      ts[c] = Pick(r.Decl[c], r.Rows, c);
      o.I32(0); o.U16(1); // user type, flags: nullable
      if (ts[c] == T.Str) { o.U8(0xE7); o.U16(8000); o.Raw(Coll); }
      else { o.U8(0x26); o.U8(ts[c] == T.I2 ? 2 : 4); }
      o.BStr(r.Names[c] ?? "");
    }
    foreach (var row in r.Rows) {
      o.U8(0xD1);
      for (int c = 0; c < n; c++) o.Value(ts[c], row[c]);
    }
    Raw(o.m.ToArray());
  }

  // nvarchar for text columns and text values (IsNull(Phone, ''), a + b), smallint as declared, else int.
  static T Pick(string decl, List<object[]> rows, int c) {
    string d = (decl ?? "").ToUpperInvariant();
    if (d.Contains("CHAR") || d.Length == 0 && rows.Any(r => r[c] is string)) return T.Str;
    return d.StartsWith("SMALLINT") ? T.I2 : T.I4;
  }

  void Value(T t, object v) {
    if (t == T.Str) {
      if (v == null) { U16(0xFFFF); return; }
      var b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
      U16(b.Length); Raw(b);
    } else if (v == null) {
      U8(0);
    } else {
      long l = Convert.ToInt64(v, CultureInfo.InvariantCulture);
      if (t == T.I2) { U8(2); U16((int)l); } else { U8(4); I32((int)l); }
    }
  }
}

// Reads a request: the RPC parameters in the types SqlClient sends for 006's parameters (int, nvarchar).
sealed class Rd {
  readonly byte[] d;
  public int P;
  public Rd(byte[] data, int at) { d = data; P = at; }
  public bool End => P >= d.Length;
  public int U8() => d[P++];
  public int U16() { P += 2; return BitConverter.ToUInt16(d, P - 2); }
  public int I32() { P += 4; return BitConverter.ToInt32(d, P - 4); }
  public byte[] Bytes(int n) { P += n; return d[(P - n)..P]; }
  public string Str(int chars) => Encoding.Unicode.GetString(Bytes(2 * chars));
  public string BStr() => Str(U8());

  public object Value() {
    int t = U8();
    switch (t) {
      case 0x26:
        U8();
        return U8() == 0 ? null : (long)I32();
      case 0xE7: {
        U16();
        Bytes(5);
        int n = U16();
        return n == 0xFFFF ? null : Encoding.Unicode.GetString(Bytes(n));
      }
    }
    throw new SqlError(8016, $"Parameter type 0x{t:X2} is not supported by this server.");
  }
}
