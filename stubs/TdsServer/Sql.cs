// TdsServer (see Program.cs): the T-SQL side. A batch is split into statements; IF/ELSE, BEGIN..END and stored
// procedures (CREATE PROCEDURE, and a procedure's name first in a batch) run here, and every other statement is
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

enum K { Word, Ident, Str, Num, Var, Sym }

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
      if (c is 'N' or 'n' && i + 1 < n && s[i + 1] == '\'') c = s[++i];
      if (c is '\'' or '[') {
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
      } else if (char.IsDigit(c)) {
        while (i < n && char.IsDigit(s[i])) i++;
        r.Add(new Tok(K.Num, s[st..i], st));
      } else if (c is '@' or '_' || char.IsLetter(c)) {
        for (i++; i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@'); i++) { }
        r.Add(new Tok(c == '@' ? K.Var : K.Word, s[st..i], st));
      } else {
        string two = i + 1 < n ? s.Substring(i, 2) : "";
        bool pair = two is "<>" or "<=" or ">=" or "!=";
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
  public string Name, Src;
  public readonly List<List<Tok>> Args = new();
  public Stmt(string kind) { Kind = kind; }
}

// Splits tokens into statements; T-SQL needs no ';', so a statement also ends where the next one starts.
sealed class Parser {
  static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase) {
    "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "IF", "BEGIN" };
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
        p++;
        var b = new Stmt("BLOCK");
        while (More() && !At("END")) b.Body.Add(One());
        if (!At("END")) throw new SqlError(102, "Incorrect syntax: BEGIN without END.");
        p++;
        return b;
      case "IF": {
        p++;
        var s = new Stmt(u) { A = Until() };
        s.Then = One();
        if (More() && At("ELSE")) { p++; s.Else = One(); }
        return s;
      }
      case "CREATE" when At("PROC", 1) || At("PROCEDURE", 1): {
        p += 2;
        var s = new Stmt("CREATEPROC") { Name = Name(), Src = src[k.Pos..] };
        p = t.Count; // the procedure is the rest of the batch
        return s;
      }
    }
    if (first && k.IsName && !Starts.Contains(k.Text)) return Exec();
    return new Stmt("SQL") { A = Until(first: true) };
  }

  string Name() => Peek()?.IsName == true ? t[p++].Text : throw new SqlError(102, "Incorrect syntax: a name is expected.");

  Stmt Exec() {
    var s = new Stmt("EXEC") { Name = Name() };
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
    int d = 0;
    if (first) r.Add(t[p++]);
    for (; p < t.Count; p++) {
      var k = t[p];
      if (k.Is("(")) d++;
      else if (k.Is(")")) d--;
      else if (d == 0) {
        if (k.Is(";")) { p++; break; }
        if (comma && k.Is(",") || k.Is("END") || k.Is("ELSE")) break;
        if (k.Kind == K.Word && Starts.Contains(k.Text) && !(k.Is("SELECT") && r.Count > 0 && r[^1].Is("AS"))) break; // CREATE VIEW v AS SELECT
      }
      r.Add(k);
    }
    return r;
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
            raw.SQLITE_NULL => null,
            _ => raw.sqlite3_column_text(st, i).utf8_to_string()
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
  public bool InProc;
}

// One client connection's state: its SQLite connection and its transaction.
sealed class Session : IDisposable {
  readonly Sqlite db;
  Out w;
  long tranId;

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
      foreach (var s in new Parser(Lexer.Lex(text), text).All(true)) Run(s, sc);
    } catch (Exception e) when (!script) {
      Fail(e, 0xFD);
    }
  }

  // An RPC: sp_executesql (procedure id 10) with its parameters, as SqlClient sends a command with parameters.
  public void Rpc(Out o, Rd r) {
    w = o;
    try {
      if (r.U16() != 0xFFFF || r.U16() != 10) throw new SqlError(8016, "Only sp_executesql is supported by this server.");
      r.U16();
      var ps = new List<(string Name, object Val)>();
      while (!r.End) {
        string name = r.BStr();
        r.U8();
        ps.Add((name, r.Value()));
      }
      var sc = new Scope { InProc = true };
      foreach (var (n, v) in ps.Skip(2)) sc.Vars[n] = v;
      string text = ps.Count > 0 ? ps[0].Val as string ?? "" : "";
      foreach (var s in new Parser(Lexer.Lex(text), text).All(true)) Run(s, sc);
      w.Done(0xFE, 0, 0, 0);
    } catch (Exception e) {
      Fail(e, 0xFE);
    }
  }

  // Transaction manager requests of SqlTransaction: 5 begin, 7 commit, 8 rollback.
  public void TranRequest(Out o, Rd r) {
    w = o;
    try {
      int type = r.U16();
      if (type == 5) {
        db.Run("BEGIN IMMEDIATE");
        w.Env(8, Out.BB(BitConverter.GetBytes(++tranId)), new byte[] { 0 });
      } else if (type is 7 or 8) {
        db.Run(type == 7 ? "COMMIT" : "ROLLBACK");
        w.Env(type == 7 ? 9 : 10, new byte[] { 0 }, Out.BB(BitConverter.GetBytes(tranId)));
      } else throw new SqlError(8016, $"Transaction request {type} is not supported by this server.");
      w.Done(0xFD, 0, 0, 0);
    } catch (Exception e) {
      Fail(e, 0xFD);
    }
  }

  // A connection taken again from the client's pool starts without a transaction.
  public void Reset() {
    if (!db.AutoCommit) db.Run("ROLLBACK");
  }

  void Fail(Exception e, int token) {
    w.Error(e as SqlError ?? new SqlError(50000, e.Message));
    w.Done(token, 2, 0, 0);
  }

  void Run(Stmt s, Scope sc) {
    switch (s.Kind) {
      case "BLOCK":
        foreach (var x in s.Body) Run(x, sc);
        return;
      case "IF": {
        var b = Truth(s.A, sc) ? s.Then : s.Else;
        if (b != null) Run(b, sc);
        return;
      }
      case "EXEC":
        CallProc(s.Name, s.Args.Select(a => Eval(a, sc)).ToList());
        return;
      case "CREATEPROC":
        db.Run("INSERT OR REPLACE INTO _tds_procedures VALUES (@n, @s)", new Dictionary<string, object> { ["@n"] = s.Name, ["@s"] = s.Src });
        Done(sc, 0, 0, 0);
        return;
    }
    Sql(s.A, sc);
  }

  void Done(Scope sc, int status, int cmd, long count) => w.Done(sc.InProc ? 0xFF : 0xFD, status, cmd, count);

  bool Truth(List<Tok> cond, Scope sc) =>
    db.Run("SELECT CASE WHEN " + Tr(cond) + " THEN 1 ELSE 0 END", sc.Vars).Rows[0][0] is 1L;

  object Eval(List<Tok> e, Scope sc) => db.Run("SELECT " + Tr(e), sc.Vars).Rows[0][0];

  // Runs a stored procedure kept in _tds_procedures with its parameters given in order.
  void CallProc(string name, List<object> args) {
    var r = db.Run("SELECT source FROM _tds_procedures WHERE name = @n", new Dictionary<string, object> { ["@n"] = name });
    if (r.Rows.Count == 0) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
    string src = (string)r.Rows[0][0];
    var t = Lexer.Lex(src);
    int i = 3, pos = 0; // CREATE PROCEDURE name
    var sc = new Scope { InProc = true };
    while (t[i].Kind == K.Var) {
      string pn = t[i++].Text;
      i++; // the type
      if (t[i].Is("(")) while (!t[i++].Is(")")) { }
      if (t[i].Is(",")) i++;
      if (pos >= args.Count) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
      sc.Vars[pn] = args[pos++];
    }
    while (!t[i].Is("AS")) i++;
    foreach (var s in new Parser(t.GetRange(i + 1, t.Count - i - 1), src).All(false)) Run(s, sc);
    w.Done(0xFE, 0, 0, 0);
  }

  // A statement for SQLite: its result set or its row count goes to the client.
  void Sql(List<Tok> t, Scope sc) {
    string head = t[0].Up;
    if (head == "CREATE" && t.Count > 1 && t[1].Is("TABLE")) t = CreateTable(t);
    var r = db.Run(Tr(t), sc.Vars);
    if (r.Names.Count > 0) {
      w.Result(r);
      Done(sc, 0x10, 0xC1, r.Rows.Count);
    } else if (head is "INSERT" or "UPDATE" or "DELETE") {
      Done(sc, 0x10, head == "INSERT" ? 0xC3 : head == "DELETE" ? 0xC4 : 0xC5, r.Changes);
    } else {
      Done(sc, 0, 0, 0);
    }
  }

  static Tok Word(string w) => new(K.Word, w);
  static int GroupEnd(List<Tok> t, int open) {
    for (int i = open, d = 0; i < t.Count; i++) {
      if (t[i].Is("(")) d++;
      else if (t[i].Is(")") && --d == 0) return i;
    }
    return t.Count - 1;
  }

  // CREATE TABLE: an IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT (its PRIMARY KEY goes), text
  // columns compare case-insensitively (COLLATE NOCASE) as under SQL Server's default collation.
  static List<Tok> CreateTable(List<Tok> t) {
    int open = t.FindIndex(x => x.Is("(")), close = GroupEnd(t, open);
    var el = new List<List<Tok>> { new() };
    for (int i = open + 1, d = 0; i < close; i++) {
      if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
      if (d == 0 && t[i].Is(",")) el.Add(new()); else el[^1].Add(t[i]);
    }
    foreach (var e in el) {
      if (e.Count < 2) continue;
      int typeEnd = e.Count > 2 && e[2].Is("(") ? GroupEnd(e, 2) + 1 : 2, id = e.FindIndex(x => x.Is("IDENTITY"));
      if (id < 0) {
        string type = e[1].Up;
        if (type.Contains("CHAR")) e.InsertRange(typeEnd, new[] { Word("COLLATE"), Word("NOCASE") });
        continue;
      }
      int after = id + 1 < e.Count && e[id + 1].Is("(") ? GroupEnd(e, id + 1) + 1 : id + 1;
      var rest = e.GetRange(typeEnd, id - typeEnd).Concat(e.Skip(after)).ToList();
      int pk = rest.FindIndex(x => x.Is("PRIMARY"));
      if (pk >= 0) rest.RemoveRange(pk, 2);
      e.RemoveRange(1, e.Count - 1);
      e.AddRange(new[] { Word("INTEGER"), Word("PRIMARY"), Word("KEY"), Word("AUTOINCREMENT") }.Concat(rest));
    }
    var r = t.GetRange(0, open + 1);
    for (int i = 0; i < el.Count; i++) {
      if (i > 0) r.Add(new Tok(K.Sym, ","));
      r.AddRange(el[i]);
    }
    r.AddRange(t.Skip(close));
    return r;
  }

  // T-SQL tokens to SQLite text: IsNull, SCOPE_IDENTITY(), IDENT_CURRENT('table'), [names], and + next to a string
  // literal as concatenation.
  static string Tr(List<Tok> t) {
    var sb = new StringBuilder();
    for (int i = 0; i < t.Count; i++) {
      var k = t[i];
      Tok nx = i + 1 < t.Count ? t[i + 1] : null;
      string s = k.Text;
      if (k.Kind == K.Word && nx?.Is("(") == true) {
        switch (k.Up) {
          case "ISNULL": s = "ifnull"; break;
          case "SCOPE_IDENTITY" when i + 2 < t.Count && t[i + 2].Is(")"): s = "last_insert_rowid()"; i += 2; break;
          case "IDENT_CURRENT" when i + 3 < t.Count && t[i + 2].Kind == K.Str && t[i + 3].Is(")"):
            s = $"(SELECT seq FROM sqlite_sequence WHERE name = '{t[i + 2].Text.Replace("'", "''")}' COLLATE NOCASE)";
            i += 3;
            break;
        }
      } else if (k.Is("+")) {
        if (i > 0 && t[i - 1].Kind == K.Str || nx?.Kind == K.Str) s = "||";
      } else if (k.Kind == K.Ident) {
        s = "\"" + k.Text.Replace("\"", "\"\"") + "\"";
      } else if (k.Kind == K.Str) {
        s = "'" + k.Text.Replace("'", "''") + "'";
      }
      sb.Append(s).Append(' ');
    }
    return sb.ToString();
  }
}
