using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace ElraVel;

/// <summary>
/// The fields the solver files read and write, and the page's own helpers that they call.
/// </summary>
public partial class MainPage : ContentPage
{
	// Run counters
	ulong loopsCnt = 0;
	int solutionNum = 0;
	int solutionsGroup = 0;
	int itemNum = 0;
	int zeroTermsMax = 0;
	int zeroTermsCnt = 0;
	int nCommonSum = 0;
	int tempCount = 0;
	int nParticipantsItems = 0;
	int useRepetition = 0;
	double progValue = 0;
	string repOption = "";

	/// <summary>
	/// One row per Term Digit Values group: term, digit position, then the allowed values.
	/// </summary>
	int[][] TermDigitValues = Array.Empty<int[]>();
	/// <summary>
	/// One row of term numbers per Terms Diff Digits group, in step with diffConditions and
	/// diffQuantities.
	/// </summary>
	int[][] DiffDigitTerms = Array.Empty<int[]>();
	int[] shiftings = Array.Empty<int>();

	// Options and run states
	bool usePuzzleDigitsItself = false;
	bool IsAlphaMode = false;
	bool IsPureAlpha = false;
	bool IsFromToSetToZero = false;
	bool IsAllStarsPuzzle = false;
	bool IsBreakApp = false;
	bool IsNoSolution = false;
	bool isEquelsI = false;
	/// <summary>
	/// True means the puzzle is written left to right.
	/// </summary>
	bool bL2RAlfaBet = true;
	bool IsEvensOddsPuzzle = false;
	bool IsEvensOddsPartial = false;
	bool IsFromDigitsPuzzle = false;
	bool IsFromDigitsBothOption = false;
	bool IsFromDigitsAlphabetOption = false;
	bool IsFromDigitsAsteriskOption = false;
	bool IsUseRepetition = false;
	bool IsnTermsDifferentsDigits = false;
	bool IsNCommonDigits = false;
	bool IsTDRange = false;
	/// <summary>
	/// Terms Shiftings was cancelled (its help: "instead put 0 in quotient"), so this stays false.
	/// </summary>
	bool IsUseShiftings = false;
	bool AllowStartWithZero = false;
	bool SqrNotAllowStartWithZero = false;

	/// <summary>
	/// The Puzzle Window's text as the solvers read it: the part before the first '###' (the
	/// notes), with the keyboard glyphs mapped back to a space and a deletion.
	/// </summary>
	string Get_InputTB_Text()
	{
		string text = InputTB.Text ?? "";
		int notes = text.IndexOf("###");
		if (notes >= 0)
		{
			text = text.Substring(0, notes);
		}
		text = text.Replace(spcSPACE, " ");
		var sb = new StringBuilder();
		foreach (char c in text)
		{
			if (c.ToString() != bckSPACE)
			{
				sb.Append(c);
			}
			else if (sb.Length > 0)
			{
				sb.Length--;
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// A division puzzle has 'dividend | divisor' on its first line.
	/// </summary>
	bool IsDivOperator()
	{
		string firstLine = Get_InputTB_Text().Split('\n').FirstOrDefault(l => l.Trim() != "") ?? "";
		return Regex.IsMatch(firstLine, @"[*\w]+\s*\|\s*[*\w]+");
	}

	void ShowMessagePopup(string text)
	{
		popupLbl.Text = text;
		popupPanel.IsVisible = true;
	}

	void OnPopupTapped(object sender, TappedEventArgs e)
	{
		popupPanel.IsVisible = false;
	}

	void OnMainHelp(object sender, TappedEventArgs e)
	{
		ShowMessagePopup(mainHelp);
	}

	/// <summary>
	/// The worked examples: every example string of this class, by its field name.
	/// </summary>
	List<FieldInfo> ExampleFields()
	{
		return GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
			.Where(f => f.FieldType == typeof(string) && Regex.IsMatch(f.Name, "Example|feynman|single_"))
			.ToList();
	}

	void ListExamples()
	{
		examplePicker.ItemsSource = ExampleFields().Select(f => f.Name).ToList();
	}

	void OnExamplePicked(object sender, EventArgs e)
	{
		if (examplePicker.SelectedItem is string name)
		{
			InputTB.Text = (string)GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
		}
	}

	/// <summary>
	/// Reads the saved puzzles list file, if there is one.
	/// </summary>
	void OpenListFile()
	{
		savedPuzzlesList = File.Exists(SavedPuzzlesFile) ? File.ReadAllText(SavedPuzzlesFile) : "";
	}

	/// <summary>
	/// Number-only fields get the numeric keyboard, the others the text keyboard.
	/// </summary>
	void EntryKeyboard()
	{
		foreach (var entry in new InputView[] { InputTB, nonParticipantsEntry, charsAmountEntry, fromDigitsEntry,
			digitRepeatEntry, termsDiffEntry, nCommonEntry, termDigitValuesEntry, evensOddsEntry })
		{
			entry.Keyboard = Keyboard.Text;
		}
		foreach (var entry in new InputView[] { baseEntry, removeZerosEntry })
		{
			entry.Keyboard = Keyboard.Numeric;
		}
	}
}
