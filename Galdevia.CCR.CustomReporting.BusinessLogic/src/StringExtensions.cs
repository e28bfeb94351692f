/*
 * Adds a case-insensitive, SQL LIKE-style test to strings by rewriting the pattern as a regular
 * expression.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System.Text.RegularExpressions;

	public static class StringExtensions {
		public static bool Like(this string input, string pattern) {
			pattern = Regex.Escape(pattern);
			pattern = pattern.Replace("%", ".*?").Replace("_", ".");
			pattern = pattern.Replace("\\[", "[").Replace("\\]", "]").Replace("\\^", "^");
			// The match is unanchored, so "a%" also matches "ba".
			return Regex.IsMatch(input, pattern, RegexOptions.IgnoreCase);
		}
	}
}
