/*
 * Checks typed filter options by sending text commands to a Screen host and comparing what it
 * prints with lists the tests filter themselves. Solve prepends the Sub1 puzzle layout and the
 * AllShown entry to each run, parses the solutions and confirms their count matches the total the
 * host reports. Most tests compare a filtered run with the unfiltered run filtered in C#. Two more
 * tests cover the Sqr evens/odds option and the replies to malformed entries.
 */
using ElraVel.Host;
using Xunit;

namespace ElraVel.Tests;

/// <summary>
/// The typed options, each checked by counting on the solutions of one small Sub1 puzzle
/// (a two-digit minus a one-digit number, all stars), and the answers to bad input.
/// </summary>
public class TypedOptionTests
{
	/// <summary>
	/// The doubled backslash puts a literal backslash-n between rows, not a newline character.
	/// </summary>
	const string Puzzle = "type InputTB **\\n*\\n--\\n**";
	const string AllShown = "type charsAmountEntry 1 1000000";

	static List<string[]> Solve(params string[] commands)
	{
		string output = Screen.Start().Solve("Sub1", new[] { Puzzle, AllShown }.Concat(commands).ToArray());
		var solutions = Screens.Solutions(output);
		// Guards against a partial parse, so later equality checks never compare against a
		// truncated list.
		Assert.Equal(Screens.TotalSolutions(output), solutions.Count);
		return solutions;
	}

	static Dictionary<char, int> DigitCounts(string[] solution)
	{
		// Counts characters over all rows; for example ["12","3","9"] gives 1, 2, 3 and 9 each
		// once.
		return string.Concat(solution).GroupBy(c => c).ToDictionary(g => g.Key, g => g.Count());
	}

	[Fact]
	public void TheseDigitsUsesExactlyTheListedDigitsInStars()
	{
		var solutions = Solve("type fromDigitsEntry *3 1 2 3");

		Assert.NotEmpty(solutions);
		// The sorted distinct characters must read exactly "123", so each listed digit appears and
		// no other does.
		Assert.All(solutions, s => Assert.Equal("123", string.Concat(string.Concat(s).Distinct().Order())));
	}

	[Fact]
	public void DigitRepeatKeepsTheSolutionsWhoseDigitCountsFit()
	{
		var all = Solve();

		// Each option is paired with the count rule the test expects; ">2" is checked as at least
		// two.
		foreach (var (option, fits) in new (string, Func<int, bool>)[] { ("=1", n => n == 1), (">2", n => n >= 2), ("< 2", n => n <= 2) })
		{
			var expected = all.Where(s => DigitCounts(s).Values.All(fits)).ToList();
			Assert.NotEmpty(expected);
			// Requiring fewer results than the full list stops an ignored option from passing.
			Assert.NotEqual(all.Count, expected.Count);
			Assert.Equal(expected, Solve("type digitRepeatEntry " + option));
		}
	}

	[Fact]
	public void TermsDiffDigitsHoldsEachGroup()
	{
		var all = Solve();

		var solutions = Solve("type termsDiffEntry !1 0 !2 2 ");

		// Row 0 must use one distinct digit and row 2 two distinct digits.
		Assert.Equal(all.Where(s => s[0].Distinct().Count() == 1 && s[2].Distinct().Count() == 2), solutions);
		Assert.NotEmpty(solutions);
		Assert.Equal(all.Where(s => s[2][0] == s[2][1]), Solve("type termsDiffEntry =2 2"));
	}

	[Fact]
	public void TermsnCommonCountsTheDigitsTheTermsShare()
	{
		var solutions = Solve("type nCommonEntry 1 0 2");

		Assert.NotEmpty(solutions);
		// Intersect yields distinct shared characters, so exactly one digit may be common to rows
		// 0 and 2.
		Assert.All(solutions, s => Assert.Single(s[0].Intersect(s[2])));
	}

	[Fact]
	public void TermDigitValuesEqualsAndItsComplementSplitTheSolutions()
	{
		var all = Solve();

		var ending = Solve("type termDigitValuesEntry 2 0 5 7 =");
		var others = Solve("type termDigitValuesEntry 2 0 5 7 !");

		// "=" and "!" together must split the full list into endings 5 or 7 and all others.
		Assert.Equal(all.Where(s => s[2].EndsWith('5') || s[2].EndsWith('7')), ending);
		Assert.Equal(all.Where(s => !s[2].EndsWith('5') && !s[2].EndsWith('7')), others);
	}

	[Fact]
	public void EvensAndOddsSolvesWithTheBasesOddsOrTheTypedGroup()
	{
		var screen = Screen.Start();

		string output = screen.Solve("Sqr", "pick examplePicker sqrExample_5", "check evensOddsCKB");
		Assert.Contains("  43\n  ----\n  1849", output.Replace("\r", ""));
		Assert.Equal(1, Screens.TotalSolutions(output));

		Assert.Equal(0, Screens.TotalSolutions(screen.Solve("Sqr", "type evensOddsEntry O 0 2 4 6 8")));
	}

	[Fact]
	public void BadTypedOptionsAnswerInTheSolutionsWindowAndStartNoRun()
	{
		var screen = Screen.Start();
		screen.Do(Puzzle);

		Assert.StartsWith("\nPossible Errors are", screen.Solve("Sub1", "type termDigitValuesEntry 0 0 10 =").Replace("\r", ""));
		Assert.StartsWith("\nPossible Errors are", screen.Solve("Sub1", "type termDigitValuesEntry 0 2 1 ="));
		Assert.StartsWith("\nPossible Errors are", screen.Solve("Sub1", "type termDigitValuesEntry ", "type nCommonEntry 0 0 4"));
		Assert.StartsWith("Digit Repeat", screen.Solve("Sub1", "type nCommonEntry ", "type digitRepeatEntry ~2"));
		// The button still reading "Start" shows none of the bad entries began a run.
		Assert.Equal("Start", screen.Do("show startBtn"));
	}
}
