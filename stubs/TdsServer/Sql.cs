// TdsServer (see Program.cs): the T-SQL side. A batch is split into statements; control flow (IF/ELSE, BEGIN..END,
// WHILE, DECLARE, SET @v, RETURN, EXEC and stored procedures, transactions) runs here, and every other statement is
// translated to SQLite and run there, so every result is computed by SQLite from the data.
using System.Globalization;
using System.Text;
using SQLitePCL;

namespace TdsServer;

sealed class SqlError : Exception {
  public readonly int Number;
  public readonly byte Class;
  public SqlError(int number, string message, byte cls = 16) : base(message) { Number = number; Class = cls; }
}

enum K { Word, Ident, Str, Num, Var, Sym, Blob }

sealed class Tok {
  public readonly K Kind;
  public readonly string Text;
  public readonly int Pos;
  public Tok(K kind, string text, int pos = 0) { Kind = kind; Text = text; Pos = pos; }
  public bool Is(string w) => Kind is K.Word or K.Sym && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
  public bool IsName => Kind is K.Word or K.Ident;
  public string Up => Text.ToUpperInvariant();
}

static class Lexer {
  public static List<Tok> Lex(string s) {
    var r = new List<Tok>();
    for (int i = 0, n = s.Length; i < n;) {
      char c = s[i];
      int st = i;
      if (char.IsWhiteSpace(c)) { i++; continue; }
      if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
      if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
      if (c is 'N' or 'n' && i + 1 < n && s[i + 1] == '\'') c = s[++i];
      if (c is '\'' or '[' or '"') {
        char close = c == '[' ? ']' : c;
        var sb = new StringBuilder();
        for (i++; ; ) {
          if (i >= n) throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.");
          if (s[i] == close) {
            if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
            i++;
            break;
          }
          sb.Append(s[i++]);
        }
        r.Add(new Tok(c == '\'' ? K.Str : K.Ident, sb.ToString(), st));
      } else if (c == '0' && i + 1 < n && s[i + 1] is 'x' or 'X') {
        for (i += 2; i < n && Uri.IsHexDigit(s[i]); i++) { }
        r.Add(new Tok(K.Blob, s[(st + 2)..i], st));
      } else if (char.IsDigit(c) || c == '.' && i + 1 < n && char.IsDigit(s[i + 1])) {
        while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
        if (i < n && s[i] is 'e' or 'E') {
          if (++i < n && s[i] is '+' or '-') i++;
          while (i < n && char.IsDigit(s[i])) i++;
        }
        r.Add(new Tok(K.Num, s[st..i], st));
      } else if (c is '@' or '_' or '#' || char.IsLetter(c)) {
        for (i++; i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$'); i++) { }
        r.Add(new Tok(c == '@' ? K.Var : K.Word, s[st..i], st));
      } else {
        string two = i + 1 < n ? s.Substring(i, 2) : "";
        bool pair = two is "<>" or "<=" or ">=" or "!=" or "!<" or "!>";
        i += pair ? 2 : 1;
        r.Add(new Tok(K.Sym, pair ? two : c.ToString(), st));
      }
    }
    return r;
  }
}

sealed class Stmt {
  public readonly string Kind;
  public List<Tok> A = new();
  public Stmt Then, Else;
  public readonly List<Stmt> Body = new();
  public string Name, Ret, Src;
  public readonly List<List<Tok>> Args = new();
  public readonly List<(string Var, string Type, List<Tok> Init)> Decl = new();
  public Stmt(string kind) { Kind = kind; }
}

// Splits tokens into statements; T-SQL needs no ';', so a statement also ends where the next one starts.
sealed class Parser {
  static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) {
    "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "IF", "BEGIN", "DECLARE", "SET", "EXEC",
    "EXECUTE", "RETURN", "PRINT", "COMMIT", "ROLLBACK", "WHILE", "TRUNCATE", "USE" };
  readonly List<Tok> t;
  readonly string src;
  int p;
  public Parser(List<Tok> tokens, string source) { t = tokens; src = source; }

  Tok Peek(int k = 0) => p + k < t.Count ? t[p + k] : null;
  bool At(string w, int k = 0) => Peek(k)?.Is(w) == true;
  bool More() { while (At(";")) p++; return p < t.Count; }

  // batch: a name first in the batch runs that procedure (as "shep_insertUser @login, ..." does)
  public List<Stmt> All(bool batch) {
    var l = new List<Stmt>();
    while (More()) l.Add(One(batch && l.Count == 0));
    return l;
  }

  Stmt One(bool first = false) {
    if (!More()) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
    var k = t[p];
    string u = k.Kind == K.Word ? k.Up : "";
    switch (u) {
      case "BEGIN":
        if (At("TRAN", 1) || At("TRANSACTION", 1)) { p += 2; TranName(); return new Stmt("BEGINTRAN"); }
        p++;
        var b = new Stmt("BLOCK");
        while (More() && !At("END")) b.Body.Add(One());
        if (!At("END")) throw new SqlError(102, "Incorrect syntax: BEGIN without END.");
        p++;
        return b;
      case "COMMIT" or "ROLLBACK":
        if (At("TRAN", 1) || At("TRANSACTION", 1) || At("WORK", 1)) p++;
        p++;
        TranName();
        return new Stmt(u);
      case "IF" or "WHILE": {
        p++;
        var s = new Stmt(u) { A = Until() };
        s.Then = One();
        if (u == "IF" && More() && At("ELSE")) { p++; s.Else = One(); }
        return s;
      }
      case "DECLARE": {
        p++;
        var s = new Stmt(u);
        while (Peek()?.Kind == K.Var) {
          string v = t[p++].Text;
          if (At("AS")) p++;
          string type = t[p++].Text;
          if (At("(")) Group();
          List<Tok> init = null;
          if (At("=")) { p++; init = Until(comma: true); }
          s.Decl.Add((v, type, init));
          if (!At(",")) break;
          p++;
        }
        if (At(";")) p++;
        return s;
      }
      case "SET":
        if (Peek(1)?.Kind == K.Var && At("=", 2)) {
          var s = new Stmt(u) { Name = t[p + 1].Text };
          p += 3;
          s.A = Until();
          return s;
        }
        p++;
        Until();
        return new Stmt("NOOP"); // SET NOCOUNT, ANSI_NULLS, IDENTITY_INSERT, ...: nothing to do on SQLite
      case "PRINT" or "USE":
        p++;
        Until();
        return new Stmt("NOOP");
      case "RETURN":
        p++;
        return new Stmt(u) { A = Until() };
      case "EXEC" or "EXECUTE":
        p++;
        return Exec();
      case "CREATE" or "ALTER" when At("PROC", 1) || At("PROCEDURE", 1): {
        p += 2;
        var s = new Stmt("CREATEPROC") { Name = ObjName(), Src = src[k.Pos..] };
        p = t.Count; // the procedure is the rest of the batch
        return s;
      }
      case "DROP" when At("PROC", 1) || At("PROCEDURE", 1): {
        p += 2;
        bool ifExists = At("IF");
        if (ifExists) p += 2;
        var s = new Stmt("DROPPROC") { Name = ObjName(), Ret = ifExists ? "" : null }; // Ret set: IF EXISTS
        Until();
        return s;
      }
    }
    if (first && k.IsName && !Starts.Contains(k.Text)) return Exec();
    return new Stmt("SQL") { A = Until(first: true) };
  }

  void TranName() { if (Peek() is { } n && (n.Kind is K.Var or K.Ident || n.Kind == K.Word && !Starts.Contains(n.Text) && !n.Is("END") && !n.Is("ELSE"))) p++; }

  void Group() {
    int d = 0;
    do {
      if (At("(")) d++; else if (At(")")) d--;
      p++;
    } while (d > 0 && p < t.Count);
  }

  string ObjName() {
    string n = null;
    while (Peek()?.IsName == true) {
      n = t[p++].Text;
      if (!At(".")) break;
      p++;
    }
    return n ?? throw new SqlError(102, "Incorrect syntax: a name is expected.");
  }

  Stmt Exec() {
    var s = new Stmt("EXEC");
    if (Peek()?.Kind == K.Var && At("=", 1)) { s.Ret = t[p].Text; p += 2; }
    s.Name = ObjName();
    while (p < t.Count && !At(";")) {
      var a = Until(comma: true);
      if (a.Count > 0) s.Args.Add(a);
      if (!At(",")) break;
      p++;
    }
    if (At(";")) p++;
    return s;
  }

  // The tokens up to the end of a statement (or expression), consuming a closing ';'.
  List<Tok> Until(bool first = false, bool comma = false) {
    var r = new List<Tok>();
    int d = 0, cases = 0;
    string head = first ? t[p].Up : "";
    if (first) r.Add(t[p++]);
    for (; p < t.Count; p++) {
      var k = t[p];
      if (k.Is("(")) d++;
      else if (k.Is(")")) d--;
      else if (d == 0) {
        if (k.Is(";")) { p++; break; }
        if (comma && k.Is(",")) break;
        if (k.Is("CASE")) cases++;
        else if (k.Is("END")) { if (cases-- == 0) break; }
        else if (k.Is("ELSE") && cases == 0) break;
        else if (k.Kind == K.Word && Starts.Contains(k.Text) && !Continues(k, r, head)) break;
      }
      r.Add(k);
    }
    return r;
  }

  static bool Continues(Tok k, List<Tok> r, string head) {
    var prev = r.Count > 0 ? r[^1] : null;
    if (prev == null) return false;
    if (k.Is("SELECT") && new[] { "UNION", "ALL", "EXCEPT", "INTERSECT", "AS" }.Any(prev.Is)) return true;
    if ((k.Is("DELETE") || k.Is("UPDATE")) && prev.Is("ON")) return true; // ON DELETE CASCADE
    if (k.Is("IF") && new[] { "TABLE", "VIEW", "INDEX" }.Any(prev.Is)) return true; // DROP TABLE IF EXISTS
    if (k.Is("SELECT") && head == "INSERT") return !r.Any(x => x.Is("VALUES") || x.Is("SELECT"));
    if (k.Is("SET") && head == "UPDATE") return !r.Any(x => x.Is("SET"));
    return false;
  }
}

// One SQLite connection to the database file.
sealed class Sqlite : IDisposable {
  readonly sqlite3 h;
  public sealed class Res {
    public readonly List<string> Names = new(), Decl = new();
    public readonly List<object[]> Rows = new();
    public int Changes;
  }

  public Sqlite(string path) {
    if (raw.sqlite3_open(path, out h) != raw.SQLITE_OK) throw new IOException("cannot open " + path);
    raw.sqlite3_busy_timeout(h, 10000);
    Run("PRAGMA foreign_keys = ON");
  }

  public bool AutoCommit => raw.sqlite3_get_autocommit(h) != 0;

  public Res Run(string sql, IDictionary<string, object> vars = null) {
    if (raw.sqlite3_prepare_v2(h, sql, out var st) != raw.SQLITE_OK) throw Error();
    using (st) {
      for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++) {
        string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
        object v = null;
        if (name == null || vars?.TryGetValue(name, out v) != true) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
        switch (v) {
          case null: raw.sqlite3_bind_null(st, i); break;
          case long l: raw.sqlite3_bind_int64(st, i, l); break;
          case double d: raw.sqlite3_bind_double(st, i, d); break;
          case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
          default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
        }
      }
      var r = new Res();
      int n = raw.sqlite3_column_count(st), rc;
      for (int i = 0; i < n; i++) {
        r.Names.Add(raw.sqlite3_column_name(st, i).utf8_to_string());
        r.Decl.Add(raw.sqlite3_column_decltype(st, i).utf8_to_string());
      }
      while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW) {
        var row = new object[n];
        for (int i = 0; i < n; i++)
          row[i] = raw.sqlite3_column_type(st, i) switch {
            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
            raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
            raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
            raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
            _ => null
          };
        r.Rows.Add(row);
      }
      if (rc != raw.SQLITE_DONE) throw Error();
      r.Changes = raw.sqlite3_changes(h);
      return r;
    }
  }

  // SQLite's message under the number SQL Server gives the same fault.
  SqlError Error() {
    string m = raw.sqlite3_errmsg(h).utf8_to_string();
    return raw.sqlite3_extended_errcode(h) switch {
      1555 or 2067 => new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + m + ")."),
      1299 => new SqlError(515, "Cannot insert the value NULL into a column that does not allow nulls (" + m + ")."),
      787 => new SqlError(547, "The statement conflicted with a FOREIGN KEY constraint (" + m + ")."),
      275 => new SqlError(547, "The statement conflicted with a CHECK constraint (" + m + ")."),
      5 or 6 or 261 or 262 or 517 => new SqlError(1222, "Lock request time out period exceeded (" + m + ")."),
      _ when m.StartsWith("no such table: ") => new SqlError(208, $"Invalid object name '{m[15..]}'."),
      _ when m.StartsWith("no such column: ") => new SqlError(207, $"Invalid column name '{m[16..]}'."),
      _ when m.Contains("syntax error") => new SqlError(102, "Incorrect syntax (" + m + ")."),
      _ => new SqlError(50000, m)
    };
  }

  public void Dispose() => h.Dispose();
}

sealed class Scope {
  public readonly Dictionary<string, object> Vars = new(StringComparer.OrdinalIgnoreCase);
  public readonly Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase);
  public bool InProc;
  public int Ret;
}

// One client connection's state: its SQLite connection, its transaction, @@ROWCOUNT.
sealed class Session : IDisposable {
  static readonly object Default = new();
  readonly Sqlite db;
  Out w;
  int tranCount;
  long tranId, rowCount;
  HashSet<string> textCols;

  public Session(Sqlite sqlite) {
    db = sqlite;
    db.Run("CREATE TABLE IF NOT EXISTS _tds_procedures (name TEXT PRIMARY KEY COLLATE NOCASE, source TEXT NOT NULL)");
  }

  public void Dispose() => db.Dispose();

  // A SQL batch. With script set, an error is thrown instead of being sent.
  public void Batch(Out o, string text, bool script = false) {
    w = o;
    try {
      var sc = new Scope();
      foreach (var s in new Parser(Lexer.Lex(text), text).All(true))
        if (!Run(s, sc)) break;
    } catch (Exception e) when (!script) {
      Fail(e, 0xFD);
    }
  }

  // An RPC: sp_executesql (procedure id 10) with its parameters, or a stored procedure by name.
  public void Rpc(Out o, Rd r) {
    w = o;
    try {
      int nl = r.U16();
      string proc = nl == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "") : r.Str(nl);
      r.U16();
      var ps = new List<(string Name, object Val)>();
      while (!r.End && r.Peek is not (0x80 or 0xFF or 0xFE)) {
        string name = r.BStr();
        r.U8();
        ps.Add((name.Length > 0 ? name : null, r.Value()));
      }
      if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) {
        var sc = new Scope { InProc = true };
        foreach (var (n, v) in ps.Skip(2)) sc.Vars[n] = v;
        string text = ps.Count > 0 ? ps[0].Val as string ?? "" : "";
        foreach (var s in new Parser(Lexer.Lex(text), text).All(true))
          if (!Run(s, sc)) break;
        w.ReturnStatus(0);
        w.Done(0xFE, 0, 0, 0);
      } else {
        CallProc(proc, ps);
      }
    } catch (Exception e) {
      Fail(e, 0xFE);
    }
  }

  // Transaction manager requests of SqlTransaction: 5 begin, 7 commit, 8 rollback, 9 save.
  public void TranRequest(Out o, Rd r) {
    w = o;
    try {
      int type = r.U16();
      if (type == 5) { r.U8(); r.BStr(); Tran("BEGINTRAN"); }
      else if (type is 7 or 8) {
        string name = r.BStr();
        int flags = r.End ? 0 : r.U8();
        if (type == 8 && name.Length > 0 && tranCount > 0) db.Run($"ROLLBACK TO \"{name.Replace("\"", "\"\"")}\"");
        else Tran(type == 7 ? "COMMIT" : "ROLLBACK");
        if ((flags & 1) != 0) Tran("BEGINTRAN");
      } else if (type == 9) db.Run($"SAVEPOINT \"{r.BStr().Replace("\"", "\"\"")}\"");
      else throw new SqlError(8016, $"Transaction request {type} is not supported by this server.");
      w.Done(0xFD, 0, 0, 0);
    } catch (Exception e) {
      Fail(e, 0xFD);
    }
  }

  // A connection taken again from the client's pool starts without a transaction.
  public void Reset() {
    if (tranCount > 0 && !db.AutoCommit) db.Run("ROLLBACK");
    tranCount = 0;
  }

  void Fail(Exception e, int token) {
    w.Error(e as SqlError ?? new SqlError(50000, e.Message));
    if (tranCount > 0 && db.AutoCommit) { tranCount = 0; w.Env(10, new byte[] { 0 }, Out.BB(TranId())); }
    w.Done(token, 2, 0, 0);
  }

  byte[] TranId() => BitConverter.GetBytes(tranId);

  void Tran(string kind) {
    if (kind == "BEGINTRAN") {
      if (tranCount == 0) {
        db.Run("BEGIN IMMEDIATE");
        tranId++;
        w.Env(8, Out.BB(TranId()), new byte[] { 0 });
      }
      tranCount++;
    } else if (tranCount == 0) {
      throw new SqlError(kind == "COMMIT" ? 3902 : 3903, $"The {kind} TRANSACTION request has no corresponding BEGIN TRANSACTION.");
    } else if (kind == "ROLLBACK" || tranCount == 1) {
      db.Run(kind);
      tranCount = 0;
      w.Env(kind == "COMMIT" ? 9 : 10, new byte[] { 0 }, Out.BB(TranId()));
    } else {
      tranCount--;
    }
  }

  // Runs one statement; false once RETURN is reached.
  bool Run(Stmt s, Scope sc) {
    switch (s.Kind) {
      case "BLOCK":
        foreach (var x in s.Body) if (!Run(x, sc)) return false;
        return true;
      case "IF": {
        var b = Truth(s.A, sc) ? s.Then : s.Else;
        return b == null || Run(b, sc);
      }
      case "WHILE":
        while (Truth(s.A, sc)) if (!Run(s.Then, sc)) return false;
        return true;
      case "DECLARE":
        foreach (var (v, type, init) in s.Decl) {
          sc.Types[v] = type;
          sc.Vars[v] = init == null ? null : Coerce(type, Eval(init, sc));
        }
        return true;
      case "SET":
        if (!sc.Vars.ContainsKey(s.Name)) throw new SqlError(137, $"Must declare the scalar variable \"{s.Name}\".");
        sc.Vars[s.Name] = Coerce(sc.Types.GetValueOrDefault(s.Name), Eval(s.A, sc));
        return true;
      case "RETURN":
        sc.Ret = s.A.Count > 0 ? Convert.ToInt32(Eval(s.A, sc)) : 0;
        return false;
      case "BEGINTRAN" or "COMMIT" or "ROLLBACK":
        Tran(s.Kind);
        Done(sc, 0, 0, 0);
        return true;
      case "EXEC": {
        var args = new List<(string, object)>();
        foreach (var a in s.Args) {
          var e = a;
          string name = null;
          if (e.Count > 2 && e[0].Kind == K.Var && e[1].Is("=")) { name = e[0].Text; e = e.GetRange(2, e.Count - 2); }
          if (e[^1].Is("OUTPUT") || e[^1].Is("OUT")) e = e.GetRange(0, e.Count - 1);
          args.Add((name, e.Count == 1 && e[0].Is("DEFAULT") ? Default : Eval(e, sc)));
        }
        int ret = CallProc(s.Name, args);
        if (s.Ret != null) sc.Vars[s.Ret] = (long)ret;
        return true;
      }
      case "CREATEPROC":
        db.Run("INSERT OR REPLACE INTO _tds_procedures VALUES (@n, @s)", new Dictionary<string, object> { ["@n"] = s.Name, ["@s"] = s.Src });
        Done(sc, 0, 0, 0);
        return true;
      case "DROPPROC":
        if (db.Run("DELETE FROM _tds_procedures WHERE name = @n", new Dictionary<string, object> { ["@n"] = s.Name }).Changes == 0 && s.Ret == null)
          throw new SqlError(3701, $"Cannot drop the procedure '{s.Name}', because it does not exist.");
        Done(sc, 0, 0, 0);
        return true;
      case "NOOP":
        return true;
    }
    Sql(s.A, sc);
    return true;
  }

  void Done(Scope sc, int status, int cmd, long count) => w.Done(sc.InProc ? 0xFF : 0xFD, status, cmd, count);

  bool Truth(List<Tok> cond, Scope sc) =>
    db.Run("SELECT CASE WHEN " + Tr(cond, sc) + " THEN 1 ELSE 0 END", sc.Vars).Rows[0][0] is 1L;

  object Eval(List<Tok> e, Scope sc) {
    var r = db.Run("SELECT " + Tr(e, sc), sc.Vars);
    return r.Rows.Count > 0 ? r.Rows[0][0] : null;
  }

  static object Coerce(string type, object v) {
    string u = type?.ToUpperInvariant() ?? "";
    if (u.Contains("INT") || u == "BIT")
      return v switch { double d => (long)d, string s when long.TryParse(s, out var l) => l, _ => v };
    if (u.Contains("CHAR") || u.Contains("TEXT")) return v == null || v is string ? v : Convert.ToString(v, CultureInfo.InvariantCulture);
    return v;
  }

  // Runs a stored procedure kept in _tds_procedures: binds its parameters, runs its body, sends RETURNSTATUS.
  int CallProc(string name, List<(string Name, object Val)> args) {
    var r = db.Run("SELECT source FROM _tds_procedures WHERE name = @n", new Dictionary<string, object> { ["@n"] = name });
    if (r.Rows.Count == 0) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
    string src = (string)r.Rows[0][0];
    var t = Lexer.Lex(src);
    int i = 2, pos = 0;
    while (i < t.Count && (t[i].IsName || t[i].Is("."))) i++;
    if (t[i].Is("(")) i++;
    var sc = new Scope { InProc = true };
    while (t[i].Kind == K.Var) {
      string pn = t[i++].Text;
      if (t[i].Is("AS")) i++;
      string type = t[i++].Text;
      if (t[i].Is("(")) while (!t[i++].Is(")")) { }
      if (t[i].Is("VARYING")) i++;
      var def = new List<Tok>();
      if (t[i].Is("=")) for (i++; !(t[i].Is(",") || t[i].Is(")") || t[i].Is("AS") || t[i].Is("OUTPUT") || t[i].Is("OUT")); i++) def.Add(t[i]);
      if (t[i].Is("OUTPUT") || t[i].Is("OUT") || t[i].Is("READONLY")) i++;
      if (t[i].Is(",")) i++;
      int named = args.FindIndex(a => string.Equals(a.Name, pn, StringComparison.OrdinalIgnoreCase));
      object v = named >= 0 ? args[named].Val : pos < args.Count && args[pos].Name == null ? args[pos].Val : Default;
      pos++;
      if (v == Default) {
        if (def.Count == 0) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
        v = Eval(def, sc);
      }
      sc.Types[pn] = type;
      sc.Vars[pn] = Coerce(type, v);
    }
    while (!t[i].Is("AS")) i++;
    foreach (var s in new Parser(t.GetRange(i + 1, t.Count - i - 1), src).All(false))
      if (!Run(s, sc)) break;
    w.ReturnStatus(sc.Ret);
    w.Done(0xFE, 0, 0, 0);
    return sc.Ret;
  }

  // A statement for SQLite: its result set or its row count goes to the client.
  void Sql(List<Tok> t, Scope sc) {
    string head = t[0].Up;
    List<string> assign = null;
    if (head == "SELECT") t = SelectAssign(t, out assign);
    if (head is "CREATE" or "ALTER" && t.Count > 1 && t[1].Is("TABLE")) t = CreateTable(t);
    var r = db.Run(Tr(t, sc), sc.Vars);
    if (head is "CREATE" or "ALTER" or "DROP") textCols = null;
    if (assign != null) {
      foreach (var v in assign) if (!sc.Vars.ContainsKey(v)) throw new SqlError(137, $"Must declare the scalar variable \"{v}\".");
      if (r.Rows.Count > 0) for (int i = 0; i < assign.Count; i++) sc.Vars[assign[i]] = Coerce(sc.Types.GetValueOrDefault(assign[i]), r.Rows[^1][i]);
      Done(sc, 0x10, 0xC1, rowCount = r.Rows.Count);
    } else if (r.Names.Count > 0) {
      w.Result(r);
      Done(sc, 0x10, 0xC1, rowCount = r.Rows.Count);
    } else if (head is "INSERT" or "UPDATE" or "DELETE") {
      Done(sc, 0x10, head == "INSERT" ? 0xC3 : head == "DELETE" ? 0xC4 : 0xC5, rowCount = r.Changes);
    } else {
      Done(sc, 0, 0, 0);
    }
  }

  // SELECT @a = x, @b = y FROM ...: runs SELECT x, y FROM ... and keeps the names to assign.
  static List<Tok> SelectAssign(List<Tok> t, out List<string> assign) {
    assign = null;
    int j = t.Count > 1 && t[1].Is("DISTINCT") ? 2 : 1;
    if (t.Count < j + 2 || t[j].Kind != K.Var || !t[j + 1].Is("=")) return t;
    assign = new List<string>();
    var r = t.GetRange(0, j);
    bool item = true;
    for (int i = j, d = 0; i < t.Count; i++) {
      if (d == 0 && item && t[i].Kind == K.Var && i + 1 < t.Count && t[i + 1].Is("=")) { assign.Add(t[i++].Text); item = false; continue; }
      if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
      item = d == 0 && t[i].Is(",");
      r.Add(t[i]);
    }
    return r;
  }

  static Tok Word(string w) => new(K.Word, w);
  static bool IsConstraint(Tok k) => new[] { "CONSTRAINT", "PRIMARY", "FOREIGN", "UNIQUE", "CHECK", "INDEX" }.Any(k.Is);
  static int GroupEnd(List<Tok> t, int open) {
    for (int i = open, d = 0; i < t.Count; i++) {
      if (t[i].Is("(")) d++;
      else if (t[i].Is(")") && --d == 0) return i;
    }
    return t.Count - 1;
  }

  // CREATE TABLE: an IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT (its PRIMARY KEY constraint goes),
  // text columns compare case-insensitively (COLLATE NOCASE) as under SQL Server's default collation.
  static List<Tok> CreateTable(List<Tok> t) {
    int open = t.FindIndex(x => x.Is("(")), close = open < 0 ? -1 : GroupEnd(t, open);
    if (open < 0) return t;
    var el = new List<List<Tok>> { new() };
    for (int i = open + 1, d = 0; i < close; i++) {
      if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
      if (d == 0 && t[i].Is(",")) el.Add(new()); else el[^1].Add(t[i]);
    }
    string ident = null;
    foreach (var e in el) {
      if (e.Count < 2 || IsConstraint(e[0])) continue;
      e[1] = Word(e[1].Text); // [int] -> int: the declared type the result sets are typed by
      int typeEnd = e.Count > 2 && e[2].Is("(") ? GroupEnd(e, 2) + 1 : 2, id = e.FindIndex(x => x.Is("IDENTITY"));
      if (id < 0) {
        string type = e[1].Up;
        if ((type.Contains("CHAR") || type.Contains("TEXT")) && !e.Any(x => x.Is("COLLATE"))) e.InsertRange(typeEnd, new[] { Word("COLLATE"), Word("NOCASE") });
        continue;
      }
      ident = e[0].Text;
      int after = id + 1 < e.Count && e[id + 1].Is("(") ? GroupEnd(e, id + 1) + 1 : id + 1;
      var rest = e.GetRange(typeEnd, id - typeEnd).Concat(e.Skip(after)).Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
      int pk = rest.FindIndex(x => x.Is("PRIMARY"));
      if (pk >= 0) rest.RemoveRange(pk, 2);
      e.RemoveRange(1, e.Count - 1);
      e.AddRange(new[] { Word("INTEGER"), Word("PRIMARY"), Word("KEY"), Word("AUTOINCREMENT") }.Concat(rest));
    }
    el.RemoveAll(e => {
      int pk = e.FindIndex(x => x.Is("PRIMARY"));
      if (ident == null || pk < 0 || !IsConstraint(e[0])) return false;
      int o = e.FindIndex(pk, x => x.Is("("));
      var cols = o < 0 ? new List<Tok>() : e.GetRange(o + 1, GroupEnd(e, o) - o - 1).Where(x => x.IsName && !x.Is("ASC") && !x.Is("DESC")).ToList();
      return cols.Count == 1 && cols[0].Text.Equals(ident, StringComparison.OrdinalIgnoreCase);
    });
    var r = t.GetRange(0, open + 1);
    for (int i = 0; i < el.Count; i++) {
      if (i > 0) r.Add(new Tok(K.Sym, ","));
      r.AddRange(el[i]);
    }
    r.AddRange(t.Skip(close));
    return r;
  }

  // T-SQL tokens to SQLite text.
  string Tr(List<Tok> t, Scope sc) {
    var sb = new StringBuilder();
    bool ddl = t.Count > 1 && (t[0].Is("CREATE") || t[0].Is("ALTER")) && !t[1].Is("VIEW");
    for (int i = 0; i < t.Count; i++) {
      var k = t[i];
      Tok nx = i + 1 < t.Count ? t[i + 1] : null, pv = i > 0 ? t[i - 1] : null;
      string s = k.Text;
      if (k.IsName && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && nx?.Is(".") == true) { i++; continue; }
      if (ddl) {
        if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) continue;
        if ((k.Is("ON") && pv?.Is(")") == true || k.Is("TEXTIMAGE_ON")) && nx?.IsName == true) { i++; continue; } // ON [PRIMARY]
        if (k.Is("WITH") && nx?.Is("(") == true) { i = GroupEnd(t, i + 1); continue; } // WITH (PAD_INDEX = OFF, ...)
      }
      if (k.Kind == K.Word && nx?.Is("(") == true) {
        bool empty = i + 2 < t.Count && t[i + 2].Is(")");
        switch (k.Up) {
          case "ISNULL": s = "ifnull"; break;
          case "LEN": s = "length"; break;
          case "GETDATE" when empty: s = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')"; i += 2; break;
          case "SCOPE_IDENTITY" when empty: s = "last_insert_rowid()"; i += 2; break;
          case "IDENT_CURRENT" when i + 3 < t.Count && t[i + 2].Kind == K.Str && t[i + 3].Is(")"):
            string tab = t[i + 2].Text.Split('.')[^1].Trim('[', ']');
            s = $"(SELECT seq FROM sqlite_sequence WHERE name = '{tab.Replace("'", "''")}' COLLATE NOCASE)";
            i += 3;
            break;
        }
      } else if (k.Kind == K.Var) {
        switch (k.Up) {
          case "@@IDENTITY": s = "last_insert_rowid()"; break;
          case "@@ROWCOUNT": s = rowCount.ToString(); break;
          case "@@TRANCOUNT": s = tranCount.ToString(); break;
          case "@@ERROR": s = "0"; break;
          case "@@VERSION": s = "'TdsServer on SQLite " + raw.sqlite3_libversion().utf8_to_string() + "'"; break;
          default:
            if (k.Text.StartsWith("@@")) throw new SqlError(195, $"'{k.Text}' is not a recognized global variable.");
            if (!sc.Vars.ContainsKey(k.Text)) throw new SqlError(137, $"Must declare the scalar variable \"{k.Text}\".");
            break;
        }
      } else if (k.Is("+")) {
        if (Stringy(t, i - 1, -1, sc) || Stringy(t, i + 1, 1, sc)) s = "||";
      } else if (k.Kind == K.Ident) {
        s = "\"" + k.Text.Replace("\"", "\"\"") + "\"";
      } else if (k.Kind == K.Str) {
        s = "'" + k.Text.Replace("'", "''") + "'";
      } else if (k.Kind == K.Blob) {
        s = "X'" + (k.Text.Length % 2 == 1 ? "0" : "") + k.Text + "'";
      } else if (k.Is("MAX") && pv?.Is("(") == true && nx?.Is(")") == true) {
        s = "1073741823"; // nvarchar(max)
      } else if (k.Is("COLLATE") && nx != null) {
        s = k.Text + (nx.Is("NOCASE") || nx.Text.Contains("_CI", StringComparison.OrdinalIgnoreCase) ? " NOCASE" : " BINARY");
        i++;
      }
      sb.Append(s).Append(' ');
    }
    return sb.ToString();
  }

  // Whether the operand of a + ending (dir -1) or starting (dir 1) at t[i] is a string, so + means concatenation:
  // a string literal, a string variable, a text column of the schema, or a function giving one.
  bool Stringy(List<Tok> t, int i, int dir, Scope sc) {
    if (i < 0 || i >= t.Count) return false;
    var k = t[i];
    if (k.Kind == K.Str) return true;
    if (k.Kind == K.Var) return sc.Vars.TryGetValue(k.Text, out var v) && v is string;
    if (dir < 0 && k.Is(")")) {
      int j = i;
      for (int d = 0; j >= 0; j--) {
        if (t[j].Is(")")) d++;
        else if (t[j].Is("(") && --d == 0) break;
      }
      return j > 0 && StringFunc(t, j - 1, i, sc);
    }
    if (!k.IsName) return false;
    if (dir > 0) {
      while (i + 2 < t.Count && t[i + 1].Is(".") && t[i + 2].IsName) i += 2;
      if (i + 1 < t.Count && t[i + 1].Is("(")) return StringFunc(t, i, GroupEnd(t, i + 1), sc);
    }
    return TextColumn(t[i].Text);
  }

  bool StringFunc(List<Tok> t, int f, int close, Scope sc) {
    switch (t[f].Up) {
      case "UPPER" or "LOWER" or "LTRIM" or "RTRIM" or "TRIM" or "SUBSTRING" or "SUBSTR" or "REPLACE" or "CONCAT" or "SPACE" or "REPLICATE" or "CHAR" or "NCHAR":
        return true;
      case "ISNULL" or "IFNULL" or "COALESCE" or "CAST" or "CONVERT" or "NULLIF":
        for (int j = f + 2; j < close; j++) {
          var x = t[j];
          if (x.Kind == K.Str || x.Kind == K.Var && sc.Vars.TryGetValue(x.Text, out var v) && v is string || x.IsName && (x.Up.Contains("CHAR") || TextColumn(x.Text)))
            return true;
        }
        return false;
    }
    return false;
  }

  bool TextColumn(string name) {
    if (textCols == null) {
      textCols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
      foreach (var tab in db.Run("SELECT name FROM sqlite_master WHERE type IN ('table', 'view')").Rows)
        foreach (var col in db.Run($"PRAGMA table_info(\"{((string)tab[0]).Replace("\"", "\"\"")}\")").Rows) {
          string type = ((col[2] as string) ?? "").ToUpperInvariant();
          if (type.Contains("CHAR") || type.Contains("TEXT") || type.Contains("CLOB")) textCols.Add((string)col[1]);
        }
    }
    return textCols.Contains(name);
  }
}
