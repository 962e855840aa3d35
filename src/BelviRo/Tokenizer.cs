/*
 * Splits a list of names, separated by commas or whitespace, into a sorted set of distinct
 * normalized tokens, and renders that set back as text for different targets. Tokenize fills the
 * caller's SortedList and returns how many malformed or duplicate pieces it met, optionally
 * reporting their character ranges through Mark. The Normalize methods and ObjListAsString join
 * the sorted keys with ', '. The string overloads of the Normalize methods return empty text
 * whenever Tokenize counts any error.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BelviRo
{
    static class Tokenizer
    {
        /// <summary>
        /// Tokenize first marks the whole text as valid, then marks each rejected piece as invalid.
        /// </summary>
        public delegate void Mark(int pos_beg, int pos_end, bool as_valid);
        public static string NormalizeForDataPump(string text)
        {
            SortedList<string, object> lst = new SortedList<string, object>();
            int res = Tokenizer.Tokenize(text, lst);
            return res == 0 ? NormalizeForDataPump(lst) : string.Empty;
        }
        public static string NormalizeForDataPump(SortedList<string, object> lst)
        {
            if (lst != null && lst.Count > 0) {
                StringBuilder result = new StringBuilder();
                foreach(string tok in lst.Keys)
                {
                    // Any single quotes at either end of a key are dropped and one pair is put
                    // back. Example: keys 'A' and B give 'A', 'B'. ToString(2, ...) then cuts off
                    // the leading ', '.
                    result.Append(", '").Append(tok.Trim('\'')).Append('\'');
                }
                return result.ToString(2, result.Length-2);
            }
            else
                return string.Empty;
        }
        
        public static string NormalizeForTextBox(string text)
        {
            SortedList<string, object> lst = new SortedList<string, object>();
            int res = Tokenizer.Tokenize(text, lst);
            return res == 0 ? NormalizeForTextBox(lst) : string.Empty;
        }
        public static string NormalizeForTextBox(SortedList<string, object> lst)
        {
            if (lst != null && lst.Count > 0) {
                StringBuilder result = new StringBuilder();
                foreach(string tok in lst.Keys)
                {
                    result.Append(", ").Append(tok.Trim('\''));
                }
                return result.ToString(2, result.Length-2);
            }
            else
                return string.Empty;
        }
        public static string ObjListAsString(SortedList<string, object> Tokens, bool quote_keywords)
        {
            if (Tokens == null || Tokens.Count == 0) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string tok in Tokens.Keys)
            {
                sb.Append(", ").Append(quote_keywords ? Global.QuoteOraName(tok) : tok);
            }
            return sb.ToString(2, sb.Length - 2);
        }
        public static string ObjListAsString(SortedList<string, object> Tokens) { return ObjListAsString(Tokens, true); }

        public static int Tokenize(string text, SortedList<string, object> lst) { return Tokenize(text, lst, null); }
        /// <summary>
        /// Quoted tokens run to the matching quote, with a doubled quote as an escape. Bare tokens
        /// run up to whitespace, a comma or a double quote, and are upper-cased. Empty quotes, an
        /// unterminated quote, duplicates and text glued onto a token's end are counted and left
        /// out of lst.
        /// </summary>
        public static int Tokenize(string text, SortedList<string, object> lst, Mark mark_text)
        {
            int I, tok_beg = 0, tok_mal = 0;
            int len = text.Length;

            if (mark_text != null) mark_text(0, len, true);
            while (true) {
              tok_beg = skip_separators(text, tok_beg);
              if (tok_beg >= len) break;
              
              string s;
              if (text[tok_beg] == '"' || text[tok_beg] == '\'') {
                char qte = text[tok_beg];
                I = tok_beg+1;
                for(; I < len; I++) if (text[I] == qte) { if (I == len-1 || text[I+1] != qte) break; else I++; }
                if (I == len)
                {
                    if (mark_text != null) mark_text(tok_beg, len - 1, false);
                    tok_mal++;
                    break;
                }
                else if (I == tok_beg+1)
                {
                    if (mark_text != null) mark_text(tok_beg, I, false);
                    tok_mal++;
                }
                else 
                {
                    // Double-quoted tokens lose their quotes and are unescaped. Single-quoted
                    // tokens keep their quotes and their case, since they are never upper-cased.
                    s = normalize(text.Substring(tok_beg, I-tok_beg+1));
                    if (lst.ContainsKey(s))
                    {
                        if (mark_text != null) mark_text(tok_beg, I, false);
                        tok_mal++;
                    }
                    else
                        lst.Add(s, null);
                }
                I++;
              }
              else {
                I = skip_to_separator(text, tok_beg+1);
                if (I >= len) I = len;
                // Bare names are upper-cased before the duplicate check, so abc and ABC count as
                // the same token.
                s = normalize(text.Substring(tok_beg, I-tok_beg).ToUpper());
                if (lst.ContainsKey(s))
                {
                    if (mark_text != null) mark_text(tok_beg, I-1, false);
                    tok_mal++;
                }
                else
                    lst.Add(s, null);
              }

              tok_beg = I;
              if (tok_beg >= len) break;
              // A token must be followed by a separator. If it is not, the text up to the next
              // separator is marked and skipped. Example: in AB"C" D, AB is taken, "C" is flagged,
              // and scanning resumes at D.
              if (is_word_separator(text[tok_beg]))
              {
                tok_beg++;
              }
              else
              {
                // skip this word - it must be a mistake
                for (I = tok_beg; I < len && !is_word_separator(text[I]); I++) ;
                if (I >= len) I = len-1;
                if (mark_text != null) mark_text(tok_beg, I, false);
                tok_mal++;
                tok_beg = I+1;
              }
            } // while (true)
            return tok_mal;
        } // Tokenize()

        static bool is_word_separator(char c) { return char.IsWhiteSpace(c) || c == ','; }
        
        /// <summary>
        /// A double quote ends a bare word, so a quoted part glued onto the word is caught by the
        /// separator check in Tokenize.
        /// </summary>
        static bool is_word_char(char c) { return !char.IsWhiteSpace(c) && c != ',' && c != '"'; }

        static int skip_separators(string text, int pos)
        {
            while (pos < text.Length && is_word_separator(text[pos])) pos++;
            return pos;
        }

        static int skip_to_separator(string text, int pos)
        {
            while (pos < text.Length && is_word_char(text[pos])) pos++;
            return pos;
        }

        /// <summary>
        /// Strips one surrounding pair of double quotes and turns each doubled quote inside into
        /// one; all other text, including single-quoted text, is returned unchanged.
        /// </summary>
        static string normalize(string s)
        {
            if (s.Length < 2 || s[0] != '"' || s[s.Length-1] != '"') return s;
            else return s.Substring(1, s.Length-2).Replace("\"\"", "\"");
        }

    } // Tokenizer
} // namespace BelviRo
