// TdsServer (see Program.cs): the T-SQL side. A batch is split into statements; IF/ELSE, BEGIN..END and stored
// procedures (CREATE PROCEDURE, and a procedure's name first in a batch) run here, and every other statement is
// translated to SQLite and run there, so every result is computed by SQLite from the data.
using System.Globalization;
using System.Text;
using SQLitePCL;

namespace TdsServer
{
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlError(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }
    }

    enum TokenKind { Word, Identifier, String, Number, Variable, Symbol }

    sealed class Token
    {
        public readonly TokenKind Kind;
        public readonly string Text;
        public readonly int Position;

        public Token(TokenKind kind, string text, int position = 0)
        {
            Kind = kind;
            Text = text;
            Position = position;
        }

        public bool Is(string w) => Kind is TokenKind.Word or TokenKind.Symbol && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
        public bool IsName => Kind is TokenKind.Word or TokenKind.Identifier;
        public string Upper => Text.ToUpperInvariant();
    }

    static class Lexer
    {
        public static List<Token> Lex(string s)
        {
            var r = new List<Token>();
            for (int i = 0, n = s.Length; i < n;)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    continue;
                }
                if (c is 'N' or 'n' && i + 1 < n && s[i + 1] == '\'') c = s[++i];
                if (c is '\'' or '[')
                {
                    char close = c == '[' ? ']' : c;
                    var sb = new StringBuilder();
                    for (i++; ; )
                    {
                        if (i >= n) throw new SqlError(105, $"Unclosed quotation mark after the character string '{sb}'.");
                        if (s[i] == close)
                        {
                            if (i + 1 < n && s[i + 1] == close)
                            {
                                sb.Append(close);
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    r.Add(new Token(c == '\'' ? TokenKind.String : TokenKind.Identifier, sb.ToString(), st));
                }
                else if (char.IsDigit(c))
                {
                    while (i < n && char.IsDigit(s[i])) i++;
                    r.Add(new Token(TokenKind.Number, s[st..i], st));
                }
                else if (c is '@' or '_' || char.IsLetter(c))
                {
                    do i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@'));
                    r.Add(new Token(c == '@' ? TokenKind.Variable : TokenKind.Word, s[st..i], st));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    bool pair = two is "<>" or "<=" or ">=" or "!=";
                    i += pair ? 2 : 1;
                    r.Add(new Token(TokenKind.Symbol, pair ? two : c.ToString(), st));
                }
            }
            return r;
        }
    }

    sealed class Statement
    {
        public readonly string Kind;
        public List<Token> Tokens = new();
        public Statement Then, Else;
        public readonly List<Statement> Body = new();
        public string Name, Source;
        public readonly List<List<Token>> Arguments = new();

        public Statement(string kind)
        {
            Kind = kind;
        }
    }

    // Splits tokens into statements; T-SQL needs no ';', so a statement also ends where the next one starts.
    sealed class Parser
    {
        static readonly HashSet<string> StatementStarts = new(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "IF", "BEGIN"
        };
        readonly List<Token> tokens;
        readonly string source;
        int position;

        public Parser(List<Token> tokens, string source)
        {
            this.tokens = tokens;
            this.source = source;
        }

        Token Peek(int k = 0) => position + k < tokens.Count ? tokens[position + k] : null;
        bool At(string w, int k = 0) => Peek(k)?.Is(w) == true;

        bool More()
        {
            while (At(";")) position++;
            return position < tokens.Count;
        }

        // batch: a name first in the batch runs that procedure (as "shep_insertUser @login, ..." does)
        public List<Statement> All(bool batch)
        {
            var l = new List<Statement>();
            while (More()) l.Add(One(batch && l.Count == 0));
            return l;
        }

        Statement One(bool first = false)
        {
            if (!More()) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
            var k = tokens[position];
            string u = k.Kind == TokenKind.Word ? k.Upper : "";
            switch (u)
            {
                case "BEGIN":
                    position++;
                    var b = new Statement("BLOCK");
                    while (More() && !At("END")) b.Body.Add(One());
                    if (!At("END")) throw new SqlError(102, "Incorrect syntax: BEGIN without END.");
                    position++;
                    return b;
                case "IF":
                {
                    position++;
                    var s = new Statement(u) { Tokens = Until() };
                    s.Then = One();
                    if (More() && At("ELSE"))
                    {
                        position++;
                        s.Else = One();
                    }
                    return s;
                }
                case "CREATE" when At("PROC", 1) || At("PROCEDURE", 1):
                {
                    position += 2;
                    var s = new Statement("CREATEPROC") { Name = Name(), Source = source[k.Position..] };
                    position = tokens.Count; // the procedure is the rest of the batch
                    return s;
                }
            }
            if (first && k.IsName && !StatementStarts.Contains(k.Text)) return Exec();
            return new Statement("SQL") { Tokens = Until(first: true) };
        }

        string Name() => Peek()?.IsName == true ? tokens[position++].Text : throw new SqlError(102, "Incorrect syntax: a name is expected.");

        Statement Exec()
        {
            var s = new Statement("EXEC") { Name = Name() };
            while (position < tokens.Count && !At(";"))
            {
                var a = Until(comma: true);
                if (a.Count > 0) s.Arguments.Add(a);
                if (!At(",")) break;
                position++;
            }
            if (At(";")) position++;
            return s;
        }

        // The tokens up to the end of a statement (or expression), consuming a closing ';'.
        List<Token> Until(bool first = false, bool comma = false)
        {
            var r = new List<Token>();
            int d = 0;
            if (first) r.Add(tokens[position++]);
            for (; position < tokens.Count; position++)
            {
                var k = tokens[position];
                if (k.Is("(")) d++;
                else if (k.Is(")")) d--;
                else if (d == 0)
                {
                    if (k.Is(";"))
                    {
                        position++;
                        break;
                    }
                    if (comma && k.Is(",") || k.Is("END") || k.Is("ELSE")) break;
                    if (k.Kind == TokenKind.Word && StatementStarts.Contains(k.Text) && !(k.Is("SELECT") && r.Count > 0 && r[^1].Is("AS"))) break; // CREATE VIEW v AS SELECT
                }
                r.Add(k);
            }
            return r;
        }
    }

    // One SQLite connection to the database file.
    sealed class SqliteDatabase : IDisposable
    {
        readonly sqlite3 handle;

        public sealed class ResultSet
        {
            public readonly List<string> Names = new(), DeclaredTypes = new();
            public readonly List<object[]> Rows = new();
            public int Changes;
        }

        public SqliteDatabase(string path)
        {
            if (raw.sqlite3_open(path, out handle) != raw.SQLITE_OK) throw new IOException("cannot open " + path);
            raw.sqlite3_busy_timeout(handle, 10000);
            Run("PRAGMA foreign_keys = ON");
        }

        public bool AutoCommit => raw.sqlite3_get_autocommit(handle) != 0;

        public ResultSet Run(string sql, IDictionary<string, object> variables = null)
        {
            if (raw.sqlite3_prepare_v2(handle, sql, out var st) != raw.SQLITE_OK) throw Error();
            using (st)
            {
                for (int i = 1; i <= raw.sqlite3_bind_parameter_count(st); i++)
                {
                    string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                    object v = null;
                    if (name == null || variables?.TryGetValue(name, out v) != true) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
                    switch (v)
                    {
                        case null: raw.sqlite3_bind_null(st, i); break;
                        case long l: raw.sqlite3_bind_int64(st, i, l); break;
                        default: raw.sqlite3_bind_text(st, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                    }
                }
                var r = new ResultSet();
                int n = raw.sqlite3_column_count(st), rc;
                for (int i = 0; i < n; i++)
                {
                    r.Names.Add(raw.sqlite3_column_name(st, i).utf8_to_string());
                    r.DeclaredTypes.Add(raw.sqlite3_column_decltype(st, i).utf8_to_string());
                }
                while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = raw.sqlite3_column_type(st, i) switch
                        {
                            raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                            raw.SQLITE_NULL => null,
                            _ => raw.sqlite3_column_text(st, i).utf8_to_string()
                        };
                    r.Rows.Add(row);
                }
                if (rc != raw.SQLITE_DONE) throw Error();
                r.Changes = raw.sqlite3_changes(handle);
                return r;
            }
        }

        // SQLite's own message; a missing table as SQL Server's "Invalid object name", which 006's callers show.
        SqlError Error()
        {
            string m = raw.sqlite3_errmsg(handle).utf8_to_string();
            // Every other SQLite error comes out as number 50000 with SQLite's text, not with SQL
            // Server's own numbers and wording.
            return m.StartsWith("no such table: ") ? new SqlError(208, $"Invalid object name '{m[15..]}'.") : new SqlError(50000, m);
        }

        public void Dispose() => handle.Dispose();
    }

    sealed class Scope
    {
        public readonly Dictionary<string, object> Variables = new(StringComparer.OrdinalIgnoreCase);
        public bool InProcedure;
    }

    // One client connection's state: its SQLite connection and its transaction.
    sealed class Session : IDisposable
    {
        readonly SqliteDatabase db;
        TokenWriter output;
        long transactionId;

        public Session(SqliteDatabase sqlite)
        {
            db = sqlite;
            // Procedures live in this ordinary table, which queries can see, rather than in SQL
            // Server's system catalog.
            db.Run("CREATE TABLE IF NOT EXISTS _tds_procedures (name TEXT PRIMARY KEY COLLATE NOCASE, source TEXT NOT NULL)");
        }

        public void Dispose() => db.Dispose();

        // A SQL batch. With script set, an error is thrown instead of being sent.
        public void Batch(TokenWriter o, string text, bool script = false)
        {
            output = o;
            try
            {
                var sc = new Scope();
                foreach (var s in new Parser(Lexer.Lex(text), text).All(true)) Run(s, sc);
            }
            catch (Exception e) when (!script)
            {
                Fail(e, 0xFD);
            }
        }

        // An RPC: sp_executesql (procedure id 10) with its parameters, as SqlClient sends a command with parameters.
        public void Rpc(TokenWriter o, RequestReader r)
        {
            output = o;
            try
            {
                if (r.U16() != 0xFFFF || r.U16() != 10) throw new SqlError(8016, "Only sp_executesql is supported by this server.");
                r.U16();
                var ps = new List<(string Name, object Val)>();
                while (!r.End)
                {
                    string name = r.BVarChar();
                    r.U8();
                    ps.Add((name, r.Value()));
                }
                var sc = new Scope { InProcedure = true };
                foreach (var (n, v) in ps.Skip(2)) sc.Variables[n] = v;
                string text = ps.Count > 0 ? ps[0].Val as string ?? "" : "";
                foreach (var s in new Parser(Lexer.Lex(text), text).All(true)) Run(s, sc);
                output.Done(0xFE, 0, 0, 0);
            }
            catch (Exception e)
            {
                Fail(e, 0xFE);
            }
        }

        // Transaction manager requests of SqlTransaction: 5 begin, 7 commit, 8 rollback.
        public void TranRequest(TokenWriter o, RequestReader r)
        {
            output = o;
            try
            {
                int type = r.U16();
                if (type == 5)
                {
                    // BEGIN IMMEDIATE takes SQLite's write lock on the whole database file, so
                    // another connection's write waits up to the 10 second busy timeout, unlike
                    // SQL Server's row and page locks; the isolation level in the request is not
                    // read.
                    db.Run("BEGIN IMMEDIATE");
                    output.EnvChange(8, TokenWriter.BVarByte(BitConverter.GetBytes(++transactionId)), new byte[] { 0 });
                }
                else if (type is 7 or 8)
                {
                    db.Run(type == 7 ? "COMMIT" : "ROLLBACK");
                    output.EnvChange(type == 7 ? 9 : 10, new byte[] { 0 }, TokenWriter.BVarByte(BitConverter.GetBytes(transactionId)));
                }
                else throw new SqlError(8016, $"Transaction request {type} is not supported by this server.");
                output.Done(0xFD, 0, 0, 0);
            }
            catch (Exception e)
            {
                Fail(e, 0xFD);
            }
        }

        // A connection taken again from the client's pool starts without a transaction.
        public void Reset()
        {
            if (!db.AutoCommit) db.Run("ROLLBACK");
        }

        void Fail(Exception e, int token)
        {
            output.Error(e as SqlError ?? new SqlError(50000, e.Message));
            output.Done(token, 2, 0, 0);
        }

        void Run(Statement s, Scope sc)
        {
            switch (s.Kind)
            {
                case "BLOCK":
                    foreach (var x in s.Body) Run(x, sc);
                    return;
                case "IF":
                    var b = Truth(s.Tokens, sc) ? s.Then : s.Else;
                    if (b != null) Run(b, sc);
                    return;
                case "EXEC":
                    CallProc(s.Name, s.Arguments.Select(a => Eval(a, sc)).ToList());
                    return;
                case "CREATEPROC":
                    // INSERT OR REPLACE lets CREATE PROCEDURE overwrite a procedure of the same
                    // name, where SQL Server fails with error 2714 if it already exists.
                    db.Run("INSERT OR REPLACE INTO _tds_procedures VALUES (@n, @s)", new Dictionary<string, object> { ["@n"] = s.Name, ["@s"] = s.Source });
                    Done(sc, 0, 0, 0);
                    return;
            }
            Sql(s.Tokens, sc);
        }

        void Done(Scope sc, int status, int cmd, long count) => output.Done(sc.InProcedure ? 0xFF : 0xFD, status, cmd, count);

        bool Truth(List<Token> cond, Scope sc) =>
            db.Run("SELECT CASE WHEN " + Translate(cond) + " THEN 1 ELSE 0 END", sc.Variables).Rows[0][0] is 1L;

        object Eval(List<Token> e, Scope sc) => db.Run("SELECT " + Translate(e), sc.Variables).Rows[0][0];

        // Runs a stored procedure kept in _tds_procedures with its parameters given in order.
        void CallProc(string name, List<object> args)
        {
            var r = db.Run("SELECT source FROM _tds_procedures WHERE name = @n", new Dictionary<string, object> { ["@n"] = name });
            if (r.Rows.Count == 0) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
            string src = (string)r.Rows[0][0];
            var t = Lexer.Lex(src);
            int i = 3, pos = 0; // CREATE PROCEDURE name
            var sc = new Scope { InProcedure = true };
            while (t[i].Kind == TokenKind.Variable)
            {
                string pn = t[i++].Text;
                i++; // the type
                if (t[i].Is("(")) i = GroupEnd(t, i) + 1;
                if (t[i].Is(",")) i++;
                // Arguments bind by position only: a declared default value is not used, so a
                // missing argument always gives 201, and named @p = value arguments are not
                // matched by name as SQL Server matches them.
                if (pos >= args.Count) throw new SqlError(201, $"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.");
                sc.Variables[pn] = args[pos++];
            }
            while (!t[i].Is("AS")) i++;
            foreach (var s in new Parser(t.GetRange(i + 1, t.Count - i - 1), src).All(false)) Run(s, sc);
            output.Done(0xFE, 0, 0, 0);
        }

        // A statement for SQLite: its result set or its row count goes to the client.
        void Sql(List<Token> t, Scope sc)
        {
            string head = t[0].Upper;
            if (head == "CREATE" && t.Count > 1 && t[1].Is("TABLE")) t = CreateTable(t);
            var r = db.Run(Translate(t), sc.Variables);
            if (r.Names.Count > 0)
            {
                output.Result(r);
                Done(sc, 0x10, 0xC1, r.Rows.Count);
            }
            else if (head is "INSERT" or "UPDATE" or "DELETE")
            {
                Done(sc, 0x10, head == "INSERT" ? 0xC3 : head == "DELETE" ? 0xC4 : 0xC5, r.Changes);
            }
            else
            {
                Done(sc, 0, 0, 0);
            }
        }

        static Token Word(string w) => new(TokenKind.Word, w);

        static int GroupEnd(List<Token> t, int open)
        {
            for (int i = open, d = 0; i < t.Count; i++)
            {
                if (t[i].Is("(")) d++;
                else if (t[i].Is(")") && --d == 0) return i;
            }
            return t.Count - 1;
        }

        // CREATE TABLE: an IDENTITY column becomes INTEGER PRIMARY KEY AUTOINCREMENT (its PRIMARY KEY goes), text
        // columns compare case-insensitively (COLLATE NOCASE) as under SQL Server's default collation.
        static List<Token> CreateTable(List<Token> t)
        {
            int open = t.FindIndex(x => x.Is("(")), close = GroupEnd(t, open);
            var el = new List<List<Token>> { new() };
            for (int i = open + 1, d = 0; i < close; i++)
            {
                if (t[i].Is("(")) d++; else if (t[i].Is(")")) d--;
                if (d == 0 && t[i].Is(",")) el.Add(new()); else el[^1].Add(t[i]);
            }
            foreach (var e in el)
            {
                if (e.Count < 2) continue;
                int typeEnd = e.Count > 2 && e[2].Is("(") ? GroupEnd(e, 2) + 1 : 2, id = e.FindIndex(x => x.Is("IDENTITY"));
                if (id < 0)
                {
                    string type = e[1].Upper;
                    // SQLite's NOCASE folds only ASCII letters, so accented letters still compare
                    // by case, unlike Latin1_General_CI_AS.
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
            for (int i = 0; i < el.Count; i++)
            {
                if (i > 0) r.Add(new Token(TokenKind.Symbol, ","));
                r.AddRange(el[i]);
            }
            r.AddRange(t.Skip(close));
            return r;
        }

        // T-SQL tokens to SQLite text: IsNull, SCOPE_IDENTITY(), [names], and + next to a string
        // literal as concatenation.
        static string Translate(List<Token> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                Token nx = i + 1 < t.Count ? t[i + 1] : null;
                string s = k.Text;
                if (k.Kind == TokenKind.Word && nx?.Is("(") == true)
                {
                    switch (k.Upper)
                    {
                        case "ISNULL": s = "ifnull"; break;
                        // last_insert_rowid() is the connection's last inserted rowid from any
                        // table or trigger, while SCOPE_IDENTITY gives the last identity value in
                        // the current scope, and NULL when none was inserted there.
                        case "SCOPE_IDENTITY" when i + 2 < t.Count && t[i + 2].Is(")"): s = "last_insert_rowid()"; i += 2; break;
                    }
                }
                else if (k.Is("+"))
                {
                    // Any other + stays SQLite addition, which turns text into numbers, so two
                    // nvarchar columns added together are not concatenated as SQL Server would
                    // concatenate them.
                    if (i > 0 && t[i - 1].Kind == TokenKind.String || nx?.Kind == TokenKind.String) s = "||";
                }
                else if (k.Kind == TokenKind.Identifier)
                {
                    s = "\"" + k.Text.Replace("\"", "\"\"") + "\"";
                }
                else if (k.Kind == TokenKind.String)
                {
                    s = "'" + k.Text.Replace("'", "''") + "'";
                }
                sb.Append(s).Append(' ');
            }
            return sb.ToString();
        }
    }
}
