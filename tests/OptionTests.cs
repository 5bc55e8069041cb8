/*
 * Each test starts a new app, sets one option through screen commands, and checks the solution
 * count or the text in the results window. Within one test the screen keeps its typed puzzle, base
 * and checked boxes between Solve calls. A later call therefore changes only what its own commands
 * name, and it is compared with the earlier run.
 */
using System.Text.RegularExpressions;
using ElraVel.Host;
using Xunit;

namespace ElraVel.Tests;

/// <summary>
/// The plain options, each read at Start into what the solvers read.
/// </summary>
public class OptionTests
{
	/// <summary>
	/// In cbc | ab the quotient is bc, the first product is ab, and the next remainder and product
	/// are both bdc. In base 6 the one answer is 313 | 21 = 13, which is 117 ÷ 13 = 9 in decimal.
	/// </summary>
	const string BaseExample = "type InputTB cbc | ab\\n    ----\\nab   bc\\n--\\nbdc\\nbdc\\n---";

	[Fact]
	public void CalculationBaseSolvesInThatBaseAndRefusesOneOutside()
	{
		var screen = Screen.Start();

		string output = screen.Solve("Div3", BaseExample, "type baseEntry 6");
		Assert.Contains("313 | 21", output);
		Assert.Contains("21    13", output);
		Assert.Equal(1, Screens.TotalSolutions(output));

		// ReadOptions accepts only bases 2 to 35, so 36 returns its message before any search is
		// made and the button never reads Cancel.
		output = screen.Solve("Div3", "type baseEntry 36");
		Assert.StartsWith("Calculation base", output);
		Assert.Equal("Start", screen.Do("show startBtn"));
	}

	[Fact]
	public void NoneParticipantsDigitsCountsTheUnusedDigitsExactly()
	{
		var screen = Screen.Start();

		// The answer uses the digits 0 to 3, with d = 0 since 313 − 210 = 103 in base 6. That
		// leaves 4 and 5 unused, so a setting of 2 matches and a setting of 1 finds nothing.
		Assert.Equal(1, Screens.TotalSolutions(screen.Solve("Div3", BaseExample, "type baseEntry 6", "type nonParticipantsEntry 2")));
		Assert.Equal(0, Screens.TotalSolutions(screen.Solve("Div3", "type nonParticipantsEntry 1")));
	}

	[Fact]
	public void RightToLeftSolvesTheHebrewPuzzleAsItsLatinTwin()
	{
		var screen = Screen.Start();
		string latin = screen.Solve("Sub1", "pick examplePicker subExample_1tt");

		// The Hebrew example is read with Right To Left checked. Its solutions must list the same
		// numbers, top to bottom, as its Latin twin's.
		string hebrew = screen.Solve("Sub1", "pick examplePicker hsubExample_1", "check rtlCKB");

		Assert.Equal(8, Screens.TotalSolutions(hebrew));
		Assert.Equal(Screens.Solutions(latin), Screens.Solutions(hebrew));
	}

	[Theory]
	[InlineData("Div3")]
	[InlineData("Div4")]
	public void RightToLeftChecksEvensAndOddsOnTheirOwnTerms(string op)
	{
		var screen = Screen.Start();
		screen.Do("check evensOddsCKB");
		// A million kept characters means none of the 55 reports is cut from the text that
		// Divisions reads.
		screen.Do("type charsAmountEntry 1 1000000");
		string latin = screen.Solve(op, "type InputTB OOE | OE\\n      --\\nOE    OO\\n--\\n OE\\n OE\\n --");

		// This is the same division mirrored, each line written right to left with the divisor
		// first. Divisions sorts the 'dividend | divisor' pairs, so the order of the solutions
		// does not matter.
		string hebrew = screen.Solve(op, "type InputTB EO | EOO\\n--\\nOO    EO\\n      --\\n      EO\\n      EO\\n      --", "check rtlCKB");

		Assert.Equal(55, Screens.TotalSolutions(hebrew));
		Assert.Equal(Divisions(latin), Divisions(hebrew));
	}

	static IEnumerable<string> Divisions(string output)
	{
		return Regex.Matches(output, @"\d+ \| \d+").Select(m => m.Value).Order();
	}

	[Fact]
	public void DigitItselfValueKeepsTheWrittenDigits()
	{
		var screen = Screen.Start();

		Assert.Equal(7, Screens.TotalSolutions(screen.Solve("Sub1", "type InputTB a7\\n7a\\n--\\n*")));
		// With the 7 taken as written, a7 − 7a = 9(a − 7), and only a = 8 gives a one-digit
		// answer: 87 − 78 = 9.
		string output = screen.Solve("Sub1", "check digitsItselfCKB");
		Assert.Equal(1, Screens.TotalSolutions(output));
		Assert.Contains("  87\n  78", output.Replace("\r", ""));
	}

	[Fact]
	public void StarsMayEqualLettersOnlyWithAlphaFreeAsteriskFreeOrAlphaPure()
	{
		const string puzzle = "type InputTB ab\\nba\\n--\\n*";
		// ab − ba = 9(a − b), so a one-digit answer needs a − b = 1 and is always 9. With b = 0
		// ruled out by the leading zero, a = 2..9 gives 8 pairs. By default the star may not be 9
		// while a is 9, which leaves 7. Each of the three options lets 98 − 89 = 9 back in.
		Assert.Equal(7, Screens.TotalSolutions(Screen.Start().Solve("Sub1", puzzle)));
		Assert.Equal(8, Screens.TotalSolutions(Screen.Start().Solve("Sub1", puzzle, "check alphaCKB")));
		Assert.Equal(8, Screens.TotalSolutions(Screen.Start().Solve("Sub1", puzzle, "check fromToCKB")));

		var screen = Screen.Start();
		string output = screen.Solve("Sub1", puzzle, "doubletap alphaLbl");
		Assert.Equal(8, Screens.TotalSolutions(output));
		// The double tap toggles Alpha Pure and relabels the label, without opening a help popup.
		Assert.Contains("Alpha Pure", screen.Do("show alphaLbl"));
		Assert.Equal("hidden", screen.Do("show popupPanel"));
	}

	[Theory]
	[InlineData("Div3", "ab* | a*\\n      --\\na*    **\\n--\\n **\\n **\\n --", 1)]
	[InlineData("Div4", "ab* | a*\\n      --\\na*    **\\n--\\n **\\n **\\n --", 1)]
	[InlineData("AdSb", "a**\\n---\\n*b\\n*a\\n--\\n**", 1)]
	[InlineData("Sub1", "ab*\\n b*\\n---\\n **", 8)]
	[InlineData("Sqr", "a*\\n----\\nb***\\n*\\n-\\n***\\n***\\n---", 1)]
	public void AlphaPureStarsTakeOnlyTheLettersDigits(string op, string puzzle, int total)
	{
		// Each puzzle is counted with Alpha Pure, where a star may take only digits the letters
		// hold.
		Assert.Equal(total, Screens.TotalSolutions(Screen.Start().Solve(op, "type InputTB " + puzzle, "doubletap alphaLbl")));
	}

	[Fact]
	public void RemoveZeroTermsAllowsUpToItsNumberOfZeroTerms()
	{
		var screen = Screen.Start();

		Assert.Equal(0, Screens.TotalSolutions(screen.Solve("Sqr", "pick examplePicker sqrExample_4")));
		// Set to 1, Remove Zero Terms lets up to one zero term through, and the one root shown
		// contains 6609.
		string output = screen.Solve("Sqr", "type removeZerosEntry 1");
		Assert.Contains("6609", output);
		Assert.Equal(1, Screens.TotalSolutions(output));
	}

	[Fact]
	public void AllowStartWithZeroAndItsRedMarkForSqr()
	{
		var screen = Screen.Start();
		screen.Do("uncheck removeZerosCKB");
		Assert.Equal(7, Screens.TotalSolutions(screen.Solve("Sub1", "type InputTB ab\\nba\\n--\\n*")));
		// With Remove Zero Terms off, Allow Start With Zero adds 10 − 01 = 9 to the 7 answers of
		// ab − ba = *.
		Assert.Equal(8, Screens.TotalSolutions(screen.Solve("Sub1", "check allowStartZeroCKB")));

		const string sqr = "type InputTB **\\n----\\n****\\n*\\n-\\n***\\n***\\n---";
		Assert.Equal(22, Screens.TotalSolutions(screen.Solve("Sqr", sqr)));
		// This turns on the Sqr-only removal and marks the label red. Allow Start With Zero is
		// still checked, yet the same root puzzle now gives 8 instead of 22.
		screen.Do("doubletap allowStartZeroLbl");
		Assert.Equal("Allow Start With Zero Terms (red)", screen.Do("show allowStartZeroLbl"));
		Assert.Equal(8, Screens.TotalSolutions(screen.Solve("Sqr")));
	}

	[Fact]
	public void SavedPuzzlesAreListedByOpenAfterARestartAndDeletedByDoubleTap()
	{
		string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
		// On Unix, .NET resolves LocalApplicationData under XDG_DATA_HOME, so the saved puzzles
		// file lands in a new temporary folder that the finally block removes.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
		try
		{
			Screen.Start().Solve("Div4", "pick examplePicker divExample_5", "check saveCKB");

			// A second start reads the file anew, as after a restart. The double tap deletes the
			// file, so Open then shows an empty list.
			var screen = Screen.Start();
			screen.Do("tap openLbl");
			Assert.Contains("nosame | boy", screen.Do("show OutputTB"));
			screen.Do("doubletap openLbl");
			screen.Do("tap openLbl");
			Assert.Equal("", screen.Do("show OutputTB"));
		}
		finally
		{
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void NumberFieldsGetTheNumericKeyboard()
	{
		var screen = Screen.Start();

		// The keyboards are read through Ui.Run, on the thread that owns the page.
		Assert.Equal(Keyboard.Numeric, screen.Ui.Run(() => screen.Page.FindByName<Entry>("baseEntry").Keyboard));
		Assert.Equal(Keyboard.Text, screen.Ui.Run(() => screen.Page.FindByName<Entry>("nonParticipantsEntry").Keyboard));
	}
}
