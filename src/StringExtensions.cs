/*
 * Small string helpers that flatten text to one line, take a prefix, and turn blank strings into
 * null.
 */
using System;

namespace EmissionCalculator
{
    public static class StringExtensions
    {
        public static string NoBreakNoTab(this string text)
        {
            // Environment.NewLine is replaced before the lone \n and \r, so a "\r\n" pair becomes
            // one space rather than two.
            return text.Replace("\t", " ").Replace(Environment.NewLine, " ").Replace("\n", " ")
                .Replace("\r", " ").Trim();
        }

        public static string Left(this string text, int length)
        {
            // Null gives null, and a length beyond the text returns the whole text.
            return text?.Substring(0, Math.Min(text.Length, length));
        }

        public static string AppendIfNotEmpty(this string text, string append)
        {
            // Blank text gives null rather than the suffix alone.
            return string.IsNullOrWhiteSpace(text) ? null : text.Trim() + append;
        }

        public static string NullIfWhiteSpace(this string value)
        {
            return !string.IsNullOrWhiteSpace(value) ? value : null;
        }
    }
}
