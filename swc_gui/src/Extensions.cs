/*
 * String extension predicates for checking input values: numeric parsing, digit-only text, exact
 * length, list or string equality, dates and sender IDs. The date and sender-ID checks pass
 * straight to Helper and ValidateHelper.
 */
using System;
using zenrevel;

namespace swc_gui
{
    public static class Extensions
    {
        public static bool IsNumeric(this string str,
                     System.Globalization.NumberStyles style= System.Globalization.NumberStyles.Number,
                       System.Globalization.CultureInfo culture= null)
        {
            if (culture == null)
            {
                culture = System.Globalization.CultureInfo.InvariantCulture;
            }
            double result;
            // With the default style and invariant culture, "1,234.5" parses on any machine; the
            // whitespace test makes blank input false.
            return double.TryParse(str, style, culture, out result) && !String.IsNullOrWhiteSpace(str);
        }
        public static bool IsNumbers(this string s)
        {
            if (s == null || s == string.Empty)
                return false;

            char[] chars = s.ToCharArray();

            foreach (char c in chars)
            {
                // char.IsNumber also accepts non-ASCII numeric characters such as '½', so this is
                // wider than 0–9.
                if (!char.IsNumber(c))
                    return false;
            }

            return true;
        }

        public static bool chkLength(this string txt, int length)
        {
            // txt must not be null, since Length is read directly.
            return txt.Length == length;
        }
        public static bool isDay(this string s)
        {
            return Helper.IsDateTime(s);
        }

        public static bool isEqual(this string txt, string[] role)
        {
            foreach (string s in role)
            {
                // Comparison is ordinal and case-sensitive, so "Admin" does not match "admin".
                if (s == txt)
                    return true;
            }
            return false;
        }

        public static bool isEqual(this string txt, string str)
        {
            // A null txt throws here, while a null str simply gives false.
            return txt.Equals(str);
        }

        public static bool isSenderNid(this string senderNid)
        {
            return ValidateHelper.chkSenderNid(senderNid);
        }
    }
}
