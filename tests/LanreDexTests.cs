/*
 * Checks that compareExpression returns 1 when the pattern matches anywhere in the text, ignoring
 * case, and 0 when it does not. For a pattern that cannot be parsed, the ArgumentException is
 * expected to propagate.
 */
using System;
using LanreDex;
using Xunit;

public class LanreDexTests
{
	[Fact]
	public void CompareExpressionFindsAMatchAnywhereIgnoringCase()
	{
		PatternMatch matcher = new RegexPattern();
		// "b.d" matches "BCD" inside "ABCDE" only because case is ignored.
		Assert.Equal(1, matcher.compareExpression("ABCDE", "b.d"));
		Assert.Equal(0, matcher.compareExpression("abc", "x+"));
	}

	[Fact]
	public void AnInvalidPatternThrows()
	{
		PatternMatch matcher = new RegexPattern();
		Assert.Throws<ArgumentException>(() => matcher.compareExpression("abc", "(unclosed"));
	}
}
