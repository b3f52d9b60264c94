/*
 * Declares a contract that reports, as an integer, whether text matches a pattern.
 */
namespace LanreDex{
	public interface PatternMatch{
		int compareExpression(string text, string pattern);
	}
}
