/*
 * Each test starts a new app and drives it through screen commands. The tests check the page and
 * its Start button, help popups that open on a label tap and close on a tap of the panel, and a
 * picked example filling the puzzle window. Parallel runs are turned off for the whole test
 * assembly, since each start sets the process-wide current application and dispatcher.
 */
using ElraVel.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElraVel.Tests;

/// <summary>
/// The app as the host starts it: its page, the help labels and the worked examples.
/// </summary>
public class AppTests
{
	[Fact]
	public void StartShowsMainPageWithItsControls()
	{
		var screen = Screen.Start();

		Assert.IsType<MainPage>(screen.Page);
		Assert.Equal("Start", screen.Do("show startBtn"));
		// The ?? turns a text that was never set from null into "".
		Assert.Equal("", screen.Do("show OutputTB") ?? "");
	}

	[Fact]
	public void HelpLabelsOpenTheirTextsAndATapClosesIt()
	{
		var screen = Screen.Start();

		screen.Do("tap helpLbl");
		Assert.Contains("Using Application Help", screen.Do("show popupLbl"));
		Assert.Equal("visible", screen.Do("show popupPanel"));

		screen.Do("tap termDigitValuesLbl");
		Assert.Contains("Term Digit Values help", screen.Do("show popupLbl"));

		screen.Do("tap popupPanel");
		Assert.Equal("hidden", screen.Do("show popupPanel"));
	}

	[Fact]
	public void PickedExampleFillsThePuzzleWindowWithItsNotes()
	{
		var screen = Screen.Start();

		screen.Do("pick examplePicker divExample_2");

		string text = screen.Do("show InputTB");
		Assert.StartsWith("\n    A**A**A | ***", text.Replace("\r", ""));
		Assert.Contains("Feynman Division Puzzle", text);
	}
}
