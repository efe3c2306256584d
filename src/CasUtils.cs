/*
 * Extracts CAS-style numbers from text: 'see 50-00-0.' yields ['50-00-0'], and null input yields
 * null.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace EmissionCalculator
{
    public static class CasUtils
    {
        public static Regex RegExpCas = new Regex(@"\d+-\d{2}-\d{1}\b");

        public static string[] ExtractCas(string text)
        {
            return text == null ? null : RegExpCas.Matches(text).Cast<Match>().Select(m => m.Value).ToArray();
        }
    }
}
