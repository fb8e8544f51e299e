// Part of the DevExpress stand-in (RegEx masks): whether a text can still grow into a whole match of a .NET regular
// expression, so that a keystroke after which no match is possible is refused. The expression (characters, classes,
// escapes, groups, alternation, quantifiers) is read into a small automaton (one state per character test) and the
// text run through it. Anchors and word boundaries are taken as empty; an expression with other constructs
// (look-arounds, back-references) is not read, and then any text may grow.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DevExpress.XtraEditors.Mask
{
    internal sealed class RegexPrefix
    {
        private sealed class Node
        {
            public Func<char, bool> Test;         // a character; else a sequence (Alt false) or alternation of Items
            public List<Node> Items = new List<Node>();
            public bool Alt;
            public int Min = 1, Max = 1;           // repeated Min..Max times (Max -1: no limit)
        }

        private readonly string p;
        private int i;
        private readonly List<Func<char, bool>> tests = new List<Func<char, bool>>();   // null: an empty move
        private readonly List<List<int>> next = new List<List<int>>();
        private int start, accept;
        private bool[] live;

        private RegexPrefix(string pattern) { p = pattern; }

        private static readonly Dictionary<string, RegexPrefix> cache = new Dictionary<string, RegexPrefix>();

        /// <summary>True when some text starting with <paramref name="text"/> matches the whole pattern.</summary>
        public static bool CanGrowToMatch(string pattern, string text)
        {
            RegexPrefix r;
            lock (cache)
                if (!cache.TryGetValue(pattern, out r))
                {
                    r = new RegexPrefix(pattern);
                    try { r.Build(); } catch (Exception) { r = null; }
                    cache[pattern] = r;
                }
            return r == null || r.Run(text ?? "");
        }

        private void Build()
        {
            Node root = ParseAlt();
            if (i < p.Length) throw new FormatException();
            var f = Compile(root);
            start = f.Item1;
            accept = f.Item2;
            // The states from which the end can still be reached.
            live = new bool[tests.Count];
            var back = new List<int>[tests.Count];
            for (int s = 0; s < tests.Count; s++) back[s] = new List<int>();
            for (int s = 0; s < tests.Count; s++) foreach (int t in next[s]) back[t].Add(s);
            var todo = new Stack<int>();
            live[accept] = true;
            todo.Push(accept);
            while (todo.Count > 0)
                foreach (int s in back[todo.Pop()])
                    if (!live[s]) { live[s] = true; todo.Push(s); }
        }

        private bool Run(string text)
        {
            var set = Close(new List<int> { start });
            foreach (char c in text)
            {
                var moved = new List<int>();
                foreach (int s in set)
                    if (tests[s] != null && tests[s](c)) moved.AddRange(next[s]);
                set = Close(moved);
                if (set.Count == 0) return false;
            }
            return true;
        }

        /// <summary>The live states reached from these by empty moves.</summary>
        private HashSet<int> Close(List<int> from)
        {
            var seen = new HashSet<int>();
            var todo = new Stack<int>(from);
            while (todo.Count > 0)
            {
                int s = todo.Pop();
                if (!live[s] || !seen.Add(s)) continue;
                if (tests[s] == null) foreach (int t in next[s]) todo.Push(t);
            }
            seen.RemoveWhere(s => tests[s] == null && s != accept);
            return seen;
        }

        private int State(Func<char, bool> test)
        {
            if (tests.Count > 20000) throw new FormatException();
            tests.Add(test);
            next.Add(new List<int>());
            return tests.Count - 1;
        }

        private Tuple<int, int> Compile(Node n)
        {
            int s = State(null), e = State(null), cur = s;
            for (int k = 0; k < n.Min; k++) cur = Once(n, cur);
            if (n.Max < 0)
            {
                int loop = State(null);
                next[cur].Add(loop);
                int end = Once(n, loop);
                next[end].Add(loop);
                cur = loop;
            }
            else
                for (int k = n.Min; k < n.Max; k++) { next[cur].Add(e); cur = Once(n, cur); }
            next[cur].Add(e);
            return Tuple.Create(s, e);
        }

        /// <summary>One pass of the node (without its repetition) after state <paramref name="from"/>; returns its end.</summary>
        private int Once(Node n, int from)
        {
            if (n.Test != null)
            {
                int t = State(n.Test), e = State(null);
                next[from].Add(t);
                next[t].Add(e);
                return e;
            }
            if (!n.Alt)
            {
                foreach (Node item in n.Items)
                {
                    var f = Compile(item);
                    next[from].Add(f.Item1);
                    from = f.Item2;
                }
                return from;
            }
            int end = State(null);
            foreach (Node item in n.Items)
            {
                var f = Compile(item);
                next[from].Add(f.Item1);
                next[f.Item2].Add(end);
            }
            return end;
        }

        private Node ParseAlt()
        {
            var alt = new Node { Alt = true };
            alt.Items.Add(ParseSeq());
            while (i < p.Length && p[i] == '|') { i++; alt.Items.Add(ParseSeq()); }
            return alt;
        }

        private Node ParseSeq()
        {
            var seq = new Node();
            while (i < p.Length && p[i] != '|' && p[i] != ')')
            {
                Node atom = ParseAtom();
                while (i < p.Length && ParseQuantifier(ref atom)) { }
                seq.Items.Add(atom);
            }
            return seq;
        }

        private Node ParseAtom()
        {
            char c = p[i++];
            switch (c)
            {
                case '(':
                    if (i < p.Length && p[i] == '?')
                    {
                        if (p.Substring(i).StartsWith("?:")) i += 2;
                        else if (p.Substring(i).StartsWith("?<") && i + 2 < p.Length && p[i + 2] != '=' && p[i + 2] != '!')
                            i = p.IndexOf('>', i) + 1;
                        else throw new FormatException();
                        if (i == 0) throw new FormatException();
                    }
                    Node inner = ParseAlt();
                    if (i >= p.Length || p[i++] != ')') throw new FormatException();
                    return inner;
                case '[': return new Node { Test = ParseClass() };
                case '.': return new Node { Test = ch => ch != '\n' };
                case '^': case '$': return new Node();
                case '\\':
                    if (i < p.Length && "bBAzZG".IndexOf(p[i]) >= 0) { i++; return new Node(); }
                    return new Node { Test = ParseEscape() };
                case '*': case '+': case '?': throw new FormatException();
                default: return new Node { Test = ch => ch == c };
            }
        }

        /// <summary>Reads *, +, ?, {n}, {n,}, {n,m} (and a lazy or possessive mark) after an atom.</summary>
        private bool ParseQuantifier(ref Node atom)
        {
            int min, max;
            char c = p[i];
            if (c == '*') { min = 0; max = -1; i++; }
            else if (c == '+') { min = 1; max = -1; i++; }
            else if (c == '?') { min = 0; max = 1; i++; }
            else if (c == '{')
            {
                int close = p.IndexOf('}', i);
                if (close < 0) return false;
                string[] parts = p.Substring(i + 1, close - i - 1).Split(',');
                if (parts.Length > 2 || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out min)) return false;
                max = min;
                if (parts.Length == 2)
                {
                    if (parts[1].Length == 0) max = -1;
                    else if (!int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out max)) return false;
                }
                i = close + 1;
            }
            else return false;
            if (i < p.Length && p[i] == '?') i++;
            atom = new Node { Items = { atom }, Min = min, Max = max };
            return true;
        }

        private Func<char, bool> ParseClass()
        {
            bool negate = i < p.Length && p[i] == '^';
            if (negate) i++;
            var parts = new List<Func<char, bool>>();
            bool first = true;
            while (true)
            {
                if (i >= p.Length) throw new FormatException();
                char c = p[i++];
                if (c == ']' && !first) break;
                first = false;
                if (c == '[') throw new FormatException();          // class subtraction
                Func<char, bool> one;
                char lo = c;
                if (c == '\\')
                {
                    if (i < p.Length && "dDwWsS".IndexOf(p[i]) >= 0) { parts.Add(ParseEscape()); continue; }
                    lo = EscapedChar();
                }
                if (i + 1 < p.Length && p[i] == '-' && p[i + 1] != ']')
                {
                    i++;
                    char hi = p[i++];
                    if (hi == '\\') hi = EscapedChar();
                    char l = lo;
                    one = ch => ch >= l && ch <= hi;
                }
                else { char l = lo; one = ch => ch == l; }
                parts.Add(one);
            }
            return ch => parts.Exists(t => t(ch)) != negate;
        }

        private Func<char, bool> ParseEscape()
        {
            if (i >= p.Length) throw new FormatException();
            switch (p[i])
            {
                case 'd': i++; return char.IsDigit;
                case 'D': i++; return ch => !char.IsDigit(ch);
                case 'w': i++; return IsWord;
                case 'W': i++; return ch => !IsWord(ch);
                case 's': i++; return char.IsWhiteSpace;
                case 'S': i++; return ch => !char.IsWhiteSpace(ch);
            }
            if (char.IsDigit(p[i]) && p[i] != '0' || p[i] == 'k' || p[i] == 'p' || p[i] == 'P') throw new FormatException();
            char c = EscapedChar();
            return ch => ch == c;
        }

        private static bool IsWord(char ch) => char.IsLetterOrDigit(ch) || ch == '_';

        /// <summary>The character a backslash escape stands for (the backslash already read).</summary>
        private char EscapedChar()
        {
            char c = p[i++];
            switch (c)
            {
                case 't': return '\t';
                case 'n': return '\n';
                case 'r': return '\r';
                case 'f': return '\f';
                case 'v': return '\v';
                case 'e': return '\u001b';
                case '0': return '\0';
                case 'x': i += 2; return (char)int.Parse(p.Substring(i - 2, 2), NumberStyles.HexNumber);
                case 'u': i += 4; return (char)int.Parse(p.Substring(i - 4, 4), NumberStyles.HexNumber);
                default: return c;
            }
        }
    }
}
