// Stand-in for the C runtime's string and number functions (strchr, strrchr, strstr, wcschr, atoi, atof, _wtof and
// their kin) over 8-bit (sbyte*) and wide (char*) zero-terminated strings.
using System;
using System.Globalization;

public static unsafe partial class Crt
{
    public static uint strlen(sbyte* s) { uint n = 0; while (s[n] != 0) n++; return n; }
    public static uint wcslen(char* s) { uint n = 0; while (s[n] != '\0') n++; return n; }

    public static sbyte* strchr(sbyte* s, int c)
    {
        for (; ; s++) { if (*s == (sbyte)c) return s; if (*s == 0) return null; }
    }
    public static sbyte* strrchr(sbyte* s, int c)
    {
        sbyte* last = null;
        for (; ; s++) { if (*s == (sbyte)c) last = s; if (*s == 0) return last; }
    }
    public static sbyte* strstr(sbyte* s, sbyte* sub)
    {
        if (*sub == 0) return s;
        for (; *s != 0; s++)
        {
            int i = 0;
            while (sub[i] != 0 && s[i] == sub[i]) i++;
            if (sub[i] == 0) return s;
        }
        return null;
    }
    public static char* wcschr(char* s, char c)
    {
        for (; ; s++) { if (*s == c) return s; if (*s == '\0') return null; }
    }
    public static sbyte* strcpy(sbyte* dst, sbyte* src) { sbyte* d = dst; while ((*d++ = *src++) != 0) { } return dst; }

    /// <summary>The leading number of a string, as the C runtime reads it (white space, sign, digits, ...; 0 if none).</summary>
    static string Leading(string s, bool real)
    {
        int i = 0;
        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        int start = i;
        if (i < s.Length && (s[i] == '+' || s[i] == '-')) i++;
        while (i < s.Length && char.IsDigit(s[i])) i++;
        if (real)
        {
            if (i < s.Length && s[i] == '.') { i++; while (i < s.Length && char.IsDigit(s[i])) i++; }
            if (i < s.Length && (s[i] == 'e' || s[i] == 'E'))
            {
                int j = i + 1;
                if (j < s.Length && (s[j] == '+' || s[j] == '-')) j++;
                if (j < s.Length && char.IsDigit(s[j])) { i = j; while (i < s.Length && char.IsDigit(s[i])) i++; }
            }
        }
        return s.Substring(start, i - start);
    }
    /// <summary>
    /// Unlike the C runtime's atof and _wtof, this stub always reads '.' as the decimal point of
    /// the invariant culture, where the C runtime uses the decimal point of the current C locale.
    /// It also reads no infinity, NaN or hexadecimal form, which the C runtime accepts.
    /// </summary>
    static double ToDouble(string s) => double.TryParse(Leading(s, true), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : 0;
    static int ToInt(string s) => long.TryParse(Leading(s, false), NumberStyles.Integer, CultureInfo.InvariantCulture, out long v) ? unchecked((int)v) : 0;

    public static int atoi(sbyte* s) => s == null ? 0 : ToInt(new string(s));
    public static double atof(sbyte* s) => s == null ? 0 : ToDouble(new string(s));
    public static double _wtof(char* s) => s == null ? 0 : ToDouble(new string(s));
}
