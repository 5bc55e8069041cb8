/*
 * Each op type runs on a worked example, and the test checks the printed solution and its total.
 * The remaining tests cover the paths beside solving: wrong operators and bad characters, the
 * keyboard glyphs, a cancel in mid-search, the progress bar after a run, and how many results sets
 * and characters the window keeps.
 */
using ElraVel.Host;
using Xunit;

namespace ElraVel.Tests;

/// <summary>
/// Start with each op type, cancel, and the results window, from the screen.
/// </summary>
public class SolveTests
{
	[Fact]
	public void Sub1SolvesPurpleMinusYellow()
	{
		string output = Screen.Start().Solve("Sub1", "pick examplePicker subExample_1");

		// Rows are printed two spaces in: 702794 − 649981 = 52813.
		Assert.Contains("  702794\n  649981\n  ------\n   52813", output.Replace("\r", ""));
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Fact]
	public void AdSbSolvesSumAndDifference()
	{
		string output = Screen.Start().Solve("AdSb", "pick examplePicker adsbExample_1");

		Assert.Contains("  51376\n  -----\n  37608\n  13768\n  -----\n  23840", output.Replace("\r", ""));
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Theory]
	[InlineData("Div3")]
	[InlineData("Div4")]
	public void DivSolvesWithFinalRemainder(string op)
	{
		string output = Screen.Start().Solve(op, "pick examplePicker divExample_5");

		// 456829 ÷ 751 = 608 remainder 221, and 4506 = 751 × 6 is printed beside the quotient.
		Assert.Contains("456829 | 751", output);
		Assert.Contains("4506     608", output);
		Assert.Contains("\n     221", output.Replace("\r", ""));
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Fact]
	public void SqrSolvesLongSquareRoot()
	{
		string output = Screen.Start().Solve("Sqr", "pick examplePicker sqrExample_10");

		// 143 × 143 = 20449.
		Assert.Contains("  143\n  -----\n  20449", output.Replace("\r", ""));
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Fact]
	public void DivAnswersWrongOperatorAndBadCharacters()
	{
		var screen = Screen.Start();

		Assert.Contains("Wrong Operator", screen.Solve("Div3", "pick examplePicker subExample_1"));
		// The '#' before the notes brings the character message, while the text after '###' is cut
		// off before reading.
		Assert.Contains("Only these", screen.Solve("Div4", "type InputTB 12 | 3\\n# 4\\n###notes"));
		Assert.Equal("Start", screen.Do("show startBtn"));
	}

	[Fact]
	public void KeyboardGlyphsAreReadAsASpaceAndADeletion()
	{
		// ␣ reads as a space and ⌫ deletes the b before it. The puzzle becomes " ab − ba = *",
		// with the 7 answers of the plain one.
		string output = Screen.Start().Solve("Sub1", "type InputTB \u2423ab\u232Bb\nba\n--\n*");

		Assert.Equal(7, Screens.TotalSolutions(output));
	}

	[Fact]
	public void CancelStopsTheSearchWithItsReport()
	{
		var screen = Screen.Start();
		screen.Do("pick examplePicker divExample_2");
		screen.Do("click startBtn");
		Assert.Equal("Cancel", screen.Do("show startBtn"));
		// The test waits for the bar to move, so the second click reaches OnStartClicked while a
		// search runs and cancels its token.
		while (screen.Do("show progressBar") == "0")
		{
			Thread.Sleep(20);
		}

		screen.Do("click startBtn");
		screen.Do("wait");

		Assert.Contains("Canceled at Solution", screen.Do("show OutputTB"));
		Assert.Equal("Start", screen.Do("show startBtn"));
	}

	[Theory]
	[InlineData("Div3", "pick examplePicker divExample_5")]
	[InlineData("Div4", "pick examplePicker divExample_5")]
	[InlineData("AdSb", "pick examplePicker adsbExample_1")]
	[InlineData("Sub1", "type InputTB ab\\nba\\n--\\n*")]
	[InlineData("Sqr", "pick examplePicker sqrExample_10")]
	public void TheProgressBarIsEmptyAgainAfterEachRun(string op, string puzzle)
	{
		var screen = Screen.Start();
		screen.Solve(op, puzzle);

		Assert.Equal("0", screen.Do("show progressBar"));
	}

	[Fact]
	public void CharactersAmountKeepsResultsSetsAndCutsTheText()
	{
		var screen = Screen.Start();
		screen.Do("type charsAmountEntry 2 5000");
		screen.Solve("Sub1", "type InputTB ab\\nba\\n--\\n*");

		string output = screen.Solve("Sub1");
		Assert.Contains("Results Set 1", output);
		Assert.Contains("Results Set 2", output);

		output = screen.Solve("Sub1", "type charsAmountEntry 1 29");
		Assert.DoesNotContain("Results Set 2", output);
		// Cut at 29 characters, the kept set ends after " Sub1 Results": 14 dashes, CR LF, then 13
		// characters. The summary with Total Solutions is added after the cut.
		Assert.StartsWith("--------------\r\n Sub1 Results\n\nTotal Solutions: 7", output);
	}
}
