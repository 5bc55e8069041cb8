/*
 * Each test solves a small puzzle, mostly with written digits kept as they are. It checks one rule
 * of the search through the count or the numbers of the solutions.
 */
using ElraVel.Host;
using Xunit;

namespace ElraVel.Tests;

/// <summary>
/// Rules of the solvers that a wrong result would break: each puzzle here tests one of them.
/// </summary>
public class SolverRuleTests
{
	const string DigitsItself = "check digitsItselfCKB";

	[Fact]
	public void BasesAboveTenCountDigitsForDigitRepeatAndTermsDiffDigits()
	{
		var screen = Screen.Start();
		screen.Do("type baseEntry 12");
		screen.Do("type InputTB ab\\nba\\n--\\n*");

		// In base 12, ab − ba = 11(a − b) needs a − b = 1. Taking b = 1..10 gives 10 pairs, less a
		// = 11, where the star would also be 11, which leaves 9. Both assertions expect those 9,
		// with digits 10 and 11 among them.
		Assert.Equal(9, Screens.TotalSolutions(screen.Solve("Sub1", "type digitRepeatEntry >1")));
		Assert.Equal(9, Screens.TotalSolutions(screen.Solve("Sub1", "type digitRepeatEntry ", "type termsDiffEntry !2 0")));
	}

	[Fact]
	public void TermsDiffDigitsKeepsNoCountFromARunInALargerBase()
	{
		string[] smallerBase = { "type InputTB ***\\n **\\n---\\n **", "check fromToCKB", "type termsDiffEntry =2 0 1 2 " };
		int fresh = Screens.TotalSolutions(Screen.Start().Solve("Sub1", smallerBase));
		var screen = Screen.Start();
		Assert.Equal(1, Screens.TotalSolutions(screen.Solve("Sub1", "type InputTB AA5\\n 14\\n---\\nA91", DigitsItself,
			"type termsDiffEntry =3 0 1 2 ", "type baseEntry 12")));

		// The base-12 run leaves counts for digits 10 and 11. Because Start clears the whole count
		// list, the smaller-base puzzle run afterwards in base 10 must match its count on a new
		// app.
		Assert.Equal(fresh, Screens.TotalSolutions(screen.Solve("Sub1", [.. smallerBase, "uncheck digitsItselfCKB", "type baseEntry 10"])));
	}

	[Fact]
	public void AdSbRejectsANegativeDifference()
	{
		var solutions = Screens.Solutions(Screen.Start().Solve("AdSb", "type InputTB 25\\n--\\n1*\\n1*\\n--\\n**",
			DigitsItself, "check fromToCKB", "check allowStartZeroCKB", "uncheck removeZerosCKB"));

		Assert.NotEmpty(solutions);
		// This reads 25 = 1x + 1y with x + y = 5 and 1x − 1y written below. 12 + 13 would give −1,
		// so in every kept solution the second number is at least the third.
		Assert.All(solutions, s => Assert.True(int.Parse(s[1]) >= int.Parse(s[2]), string.Join(" ", s)));
	}

	[Fact]
	public void Sub1RefusesAMinuendShorterThanTheSubtrahend()
	{
		// 92 has two digits and 123 has three, so the run answers Invalid Input and prints no
		// total.
		string output = Screen.Start().Solve("Sub1", "type InputTB 92\\n123\\n---\\n***", DigitsItself, "check fromToCKB");

		Assert.Contains("Invalid Input", output);
		Assert.DoesNotContain("Total Solutions", output);
	}

	[Theory]
	[InlineData("Div3")]
	[InlineData("Div4")]
	public void DivKeepsAQuotientEndingInZeroWithRemoveZeroTerms(string op)
	{
		string output = Screen.Start().Solve(op, "pick examplePicker divExample_8");

		// 148253 ÷ 2907 = 50 remainder 2903, so the quotient ends in 0 and the solution must still
		// be found.
		Assert.Contains("148253 | 2907", output);
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Theory]
	[InlineData("Div3")]
	[InlineData("Div4")]
	public void DivWritesTheLastRemainderAfterItsBroughtDownDigits(string op)
	{
		var screen = Screen.Start();
		screen.Do(DigitsItself);
		screen.Do("uncheck removeZerosCKB");

		// For 4930 ÷ 12: 49 − 48 = 1, bring down 3 to get 13, then 13 − 12 = 1, bring down 0 to
		// get 10. The quotient digit 0 has no product row, so 10 is the last remainder and the
		// quotient is 410.
		Assert.Equal(1, Screens.TotalSolutions(screen.Solve(op, "type InputTB 4930 | 12\\n     ----\\n48     410\\n--\\n 13\\n 12\\n --\\n  10")));
		string output = screen.Solve(op, "check fromToCKB", "type InputTB 9487 | 45\\n     ----\\n90     210\\n--\\n 48\\n 45\\n --\\n  **");
		// For 9487 ÷ 45: 94 − 90 = 4, bring down 8 to get 48, then 48 − 45 = 3, bring down 7 to
		// get 37. The stars must become 37 and the quotient 210.
		Assert.Equal(new[] { "48", "45", "37" }, Screens.Solutions(output).Single().TakeLast(3));
	}

	[Theory]
	[InlineData("Div3")]
	[InlineData("Div4")]
	public void DivComparesAWrittenBroughtDownDigitWithTheDividend(string op)
	{
		var screen = Screen.Start();
		screen.Do(DigitsItself);
		screen.Do("uncheck removeZerosCKB");

		// For 156 ÷ 12: 15 − 12 = 3 and the dividend's 6 comes down, so the row must read 36. A
		// written 37 contradicts the dividend and finds nothing.
		Assert.Equal(0, Screens.TotalSolutions(screen.Solve(op, "type InputTB 156 | 12\\n      --\\n12    13\\n--\\n 37\\n 36\\n --")));
		Assert.Equal(1, Screens.TotalSolutions(screen.Solve(op, "type InputTB 156 | 12\\n      --\\n12    13\\n--\\n 36\\n 36\\n --")));
	}

	[Fact]
	public void SqrChecksTheLettersOfItsRemainderRows()
	{
		var screen = Screen.Start();
		screen.Do("pick examplePicker sqrExample_1");
		string puzzle = screen.Do("show InputTB").Replace("NOR", "SOR").Replace("\r", "").Replace("\n", "\\n");

		// With NOR renamed SOR the example has no solution, so a printed one would mean the
		// remainder rows' letters went unchecked.
		Assert.Equal(0, Screens.TotalSolutions(screen.Solve("Sqr", "type InputTB " + puzzle)));
	}
}
