/*
 * Fills {name} placeholders in a text with values read from an object through PathResolver.
 * EnumeratePlaceholders lists the names in order of appearance, and FillTemplate resolves and
 * replaces each one in turn. A collection value makes FillTemplate repeat the whole current text
 * once per item, with the copies joined by the given separator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SytaVio;
using Schema;

namespace Hashing
{
    /// <summary>Interpolacja tekstu.</summary>
    static class TemplateFiller
    {
        #region Static methods

        /// <summary>
        /// Both braces must occur, in any order; the check does not pair them.
        /// </summary>
        internal static bool HasPlaceholders(string s) {
            if (s == null)
                return false;
            else
                return s.Contains('{') && s.Contains('}');
        }

        internal static string GetPlaceholderName(string s) {
            if (s == null)
                return null;
            // Takes the text between the first '{' and the first '}', so "x{A}y{B}" gives "A".
            var s1 = s.IndexOf('{');
            var s2 = s.IndexOf('}');
            if (s1 < 0 || s2 < 0)
                return null;
            return s.Substring(s1 + 1, s2 - s1 - 1);
        }

        internal static IEnumerable<string> EnumeratePlaceholders(string template) {
            if (template == null)
                yield break;
            var o = false;
            var c = false;
            var s1 = StringTable.CachedString50();
            // Characters are collected from an opening brace, the brace included, until the
            // closing brace. After a reset, Substring(1) drops that '{'. A '}' with no open brace
            // yields nothing, and a '{' that is never closed is dropped.
            foreach (var sc in template) {
                if (sc == '{') { o = true; c = false; }
                if (sc == '}') { c = o; o = false; }
                if (o) s1 += sc;
                if (!c) continue;
                c = false;
                yield return s1.Substring(1);
                s1 = string.Empty;
            }
        }

        /// <summary>
        /// A null value removes every occurrence of the placeholder, because string.Replace treats
        /// a null replacement as empty text.
        /// </summary>
        internal static string ReplacePlaceholder(string s, string k, object v) => s.Replace('{' + k + '}', v?.ToString());

        internal static string FillTemplate(string s, object o, string jd = "\r\n") {
            if (!HasPlaceholders(s)) return s;
            foreach (var k in EnumeratePlaceholders(s)) {
                // Skips names that are already gone, such as a second occurrence of a placeholder
                // that was replaced everywhere the first time.
                if (!s.Contains('{' + k + '}')) continue;
                //Hackerski sposób na IEnumerable
                var eo = PathResolver.ResolvePath(o, k);
                // Example: for the template "{Nazwa}: {Tel}", where Tel resolves to two items, the
                // result is two copies of the text, one per item, joined by jd. Placeholders
                // handled later are then replaced in every copy. An empty collection removes the
                // placeholder.
                if (eo is IEnumerable ei && !(eo is string)) {
                    if (ei.Count2() == 0) s = ReplacePlaceholder(s, k, null);
                    else {
                        var l = new List<string>();
                        foreach (var v in ei)
                            l.Add(ReplacePlaceholder(s, k, v));
                        s = string.Join(jd, l);
                    }
                }
                else s = ReplacePlaceholder(s, k, eo);
            }
            return s;
        }

        #endregion
    }
}
