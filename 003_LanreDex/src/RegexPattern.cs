/*
 * Implements the pattern check as a case-insensitive regular-expression search over the input
 * text.
 */
using System.Text.RegularExpressions;

namespace LanreDex{
	//write regex pattern match
	public class RegexPattern:PatternMatch{
		public int compareExpression(string inputString, string expression){
			Regex regex = new Regex(expression, RegexOptions.IgnoreCase);
			MatchCollection matches = regex.Matches(inputString);
			// Any match anywhere counts, so one or more matches gives 1 and none gives 0.
			if (matches.Count > 0)return 1;
			else return 0;
		}
	}
}
