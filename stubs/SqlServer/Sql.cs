/*
 * Reading T-SQL: the lexer turns text into tokens, and the parser groups tokens into statements.
 * T-SQL needs no semicolons, so a statement ends where a keyword that starts another one appears
 * outside parentheses; IF keeps its branches and BEGIN ... END its block as inner statements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn {
    enum TokenKind { Word, Name, Variable, String, Number, Binary, Symbol }

    /// <summary>A token; Name is a [bracketed] or "quoted" identifier, Text holds it without quotes.</summary>
    class Token {
        public readonly TokenKind Kind;
        public readonly string Text;
        public readonly int Start, End;

        public Token(TokenKind kind, string text, int start, int end) { Kind = kind; Text = text; Start = start; End = end; }

        public bool Is(string word) { return Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsSymbol(string symbol) { return Kind == TokenKind.Symbol && Text == symbol; }
        public bool IsName { get { return Kind == TokenKind.Word || Kind == TokenKind.Name; } }
        public override string ToString() { return Text; }
    }

    static class Lexer {
        static readonly string[] Pairs = { "<=", ">=", "<>", "!=", "!<", "!>", "||" };

        public static List<Token> Read(string sql) {
            var list = new List<Token>();
            int i = 0, n = sql.Length;
            while (i < n) {
                char c = sql[i], next = i + 1 < n ? sql[i + 1] : '\0';
                int start = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && next == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && next == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && next == '\'')) {
                    if (c != '\'') i++;
                    list.Add(new Token(TokenKind.String, Quoted(sql, ref i, '\''), start, i));
                } else if (c == '[') {
                    list.Add(new Token(TokenKind.Name, Quoted(sql, ref i, ']'), start, i));
                } else if (c == '"') {
                    // This stub always reads double-quoted text as an identifier. SQL Server does
                    // so only while QUOTED_IDENTIFIER is ON and otherwise reads it as a string
                    // literal.
                    list.Add(new Token(TokenKind.Name, Quoted(sql, ref i, '"'), start, i));
                } else if (c == '@') {
                    i++;
                    while (i < n && (IsWordChar(sql[i]) || sql[i] == '@')) i++;
                    list.Add(new Token(TokenKind.Variable, sql.Substring(start, i - start), start, i));
                } else if (c == '0' && (next == 'x' || next == 'X')) {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    list.Add(new Token(TokenKind.Binary, sql.Substring(start + 2, i - start - 2), start, i));
                } else if (char.IsDigit(c) || (c == '.' && char.IsDigit(next))) {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E')) {
                        i++;
                        if (i < n && (sql[i] == '+' || sql[i] == '-')) i++;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new Token(TokenKind.Number, sql.Substring(start, i - start), start, i));
                } else if (char.IsLetter(c) || c == '_' || c == '#') {
                    while (i < n && IsWordChar(sql[i])) i++;
                    list.Add(new Token(TokenKind.Word, sql.Substring(start, i - start), start, i));
                } else {
                    string pair = i + 1 < n ? sql.Substring(i, 2) : "";
                    i += Array.IndexOf(Pairs, pair) >= 0 ? 2 : 1;
                    list.Add(new Token(TokenKind.Symbol, sql.Substring(start, i - start), start, i));
                }
            }
            return list;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }

        /// <summary>Reads a quoted piece starting at sql[i]; a doubled closing character stands for itself.</summary>
        static string Quoted(string sql, ref int i, char close) {
            var sb = new StringBuilder();
            int open = i++;
            while (true) {
                int e = sql.IndexOf(close, i);
                if (e < 0) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sql.Substring(open + 1) + "'.");
                sb.Append(sql, i, e - i);
                i = e + 1;
                if (i < sql.Length && sql[i] == close) { sb.Append(close); i++; } else return sb.ToString();
            }
        }

        /// <summary>Splits a script into batches at lines holding only GO, as sqlcmd does.</summary>
        public static string[] Batches(string script) {
            // Only a line holding GO alone splits the script here. A line such as GO 3, which
            // sqlcmd takes as a separator that runs the batch three times, is not matched and
            // stays inside the batch text.
            return Regex.Split(script, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        }
    }

    /// <summary>A statement: its tokens (for IF the condition), and for IF and BEGIN ... END the inner statements.</summary>
    class Statement {
        public readonly string Kind;
        public readonly List<Token> Tokens;
        public readonly List<Statement> Body = new List<Statement>();

        public Statement(string kind, List<Token> tokens) { Kind = kind; Tokens = tokens; }

        public string Text(string source) {
            return Tokens.Count == 0 ? "" : source.Substring(Tokens[0].Start, Tokens[Tokens.Count - 1].End - Tokens[0].Start);
        }
    }

    class Parser {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "EXEC", "EXECUTE", "IF", "ELSE", "BEGIN", "END",
            "CREATE", "DROP", "ALTER", "TRUNCATE", "USE", "PRINT", "RETURN", "COMMIT", "ROLLBACK", "WHILE",
        };

        readonly List<Token> tokens;
        int p;

        Parser(List<Token> tokens) { this.tokens = tokens; }

        public static List<Statement> Split(List<Token> tokens) {
            var parser = new Parser(tokens);
            var list = new List<Statement>();
            while (parser.More()) list.Add(parser.Next());
            return list;
        }

        public static bool IsStarter(Token t) { return t.Kind == TokenKind.Word && Starters.Contains(t.Text); }

        bool More() {
            while (p < tokens.Count && tokens[p].IsSymbol(";")) p++;
            return p < tokens.Count;
        }

        Token Peek(int offset) { return p + offset < tokens.Count ? tokens[p + offset] : new Token(TokenKind.Symbol, "", 0, 0); }

        Statement Next() {
            Token first = tokens[p];
            if (first.Is("BEGIN") && !Peek(1).Is("TRAN") && !Peek(1).Is("TRANSACTION")) {
                p++;
                var block = new Statement("BLOCK", new List<Token> { first });
                while (More() && !tokens[p].Is("END")) block.Body.Add(Next());
                if (p >= tokens.Count) throw new SqlError(102, "Incorrect syntax near 'BEGIN'.");
                p++;
                return block;
            }
            if (first.Is("IF")) {
                p++;
                var s = new Statement("IF", Take("IF"));
                if (!More()) throw new SqlError(102, "Incorrect syntax near the IF condition.");
                s.Body.Add(Next());
                if (More() && tokens[p].Is("ELSE")) { p++; if (!More()) throw new SqlError(102, "Incorrect syntax near 'ELSE'."); s.Body.Add(Next()); }
                return s;
            }
            if (first.Is("ELSE") || first.Is("END")) throw new SqlError(156, "Incorrect syntax near the keyword '" + first.Text + "'.");
            if ((first.Is("CREATE") || first.Is("ALTER")) && (Peek(1).Is("PROC") || Peek(1).Is("PROCEDURE"))) {
                var rest = tokens.GetRange(p, tokens.Count - p);
                p = tokens.Count;
                return new Statement("PROCEDURE", rest);
            }
            string kind = first.Kind == TokenKind.Word && Starters.Contains(first.Text) ? first.Text.ToUpperInvariant() : "CALL";
            if (kind == "EXECUTE") kind = "EXEC";
            return new Statement(kind, Take(kind));
        }

        /// <summary>Takes tokens up to the end of the statement that starts at p.</summary>
        List<Token> Take(string kind) {
            var list = new List<Token>();
            int depth = 0, cases = 0;
            bool insertSelect = false, updateSet = false;
            for (; p < tokens.Count; p++) {
                Token t = tokens[p];
                if (t.IsSymbol("(")) depth++;
                else if (t.IsSymbol(")")) depth--;
                else if (depth == 0 && list.Count > 0) {
                    if (t.IsSymbol(";")) break;
                    if (t.Is("CASE")) cases++;
                    else if (t.Is("END") && cases > 0) cases--;
                    else if (IsStarter(t)) {
                        Token prev = list[list.Count - 1];
                        bool inside = (prev.Is("ON") && (t.Is("DELETE") || t.Is("UPDATE")))
                            || (t.Is("IF") && kind == "DROP" && list.Count == 2)
                            || (t.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")))
                            || (t.Is("SELECT") && kind == "INSERT" && !insertSelect)
                            || (t.Is("SET") && kind == "UPDATE" && !updateSet);
                        if (!inside) break;
                        if (t.Is("SET")) updateSet = true;
                        if (t.Is("SELECT")) insertSelect = true;
                    } else if (t.Is("VALUES")) insertSelect = true;
                }
                list.Add(t);
            }
            return list;
        }
    }
}
