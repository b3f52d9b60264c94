using System;
using LanreDex;

// Usage: LanreDexExample.exe <pattern> <text>  -- prints 1 when the pattern matches anywhere in the text, else 0.
class Program{
	static int Main(string[] args){
		if (args.Length != 2){
			Console.Error.WriteLine("usage: LanreDexExample <pattern> <text>");
			return 2;
		}
		PatternMatch matcher = new RegexPattern();
		Console.WriteLine(matcher.compareExpression(args[1], args[0]));
		return 0;
	}
}
