/*
 * Parses the typed option fields at Start into the fields the solvers read, checking each field
 * against the puzzle's terms and the base. ReadTypedOptions splits the puzzle text into terms,
 * then takes the fields in a fixed order: an empty field turns its flag off, text that fails its
 * pattern returns a syntax message, and a number beyond the terms or base returns msgBaseGreater.
 * The first message returned ends the parse, so the fields after it are not read on that Start.
 */
using System.Text.RegularExpressions;

namespace ElraVel;

/// <summary>
/// The typed options (These Digits, Digit Repeat, Terms Diff Digits, Terms nCommon, Term Digit Values,
/// Evens and Odds), parsed at Start, after the base, into the fields the solvers read.
/// </summary>
public partial class MainPage : ContentPage
{
	/// <summary>
	/// Callers pass only text their regex matched as digits and spaces, so int.Parse does not meet
	/// other characters; "2 3" gives [2, 3].
	/// </summary>
	static List<int> Numbers(string text)
	{
		return text.Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Select(int.Parse).ToList();
	}

	/// <summary>
	/// Returns the message for a field that does not parse or names what the puzzle and base do not
	/// hold, or "". An empty field turns its option off.
	/// </summary>
	string ReadTypedOptions()
	{
		// A term is a run of '*' or word characters, and anything else separates terms, so term
		// numbers index this array from 0; "AB | C" gives ["AB", "C"].
		string[] terms = Regex.Split(Get_InputTB_Text(), @"[^*\w]+").Where(t => t != "").ToArray();
		Match match;

		string text = (fromDigitsEntry.Text ?? "").Trim();
		// "b5 2 3 4 5 6" gives mode 'b', participant count 5 and the values 2 to 6.
		match = Regex.Match(text, @"^([ba*])\s*(\d+)((?:\s+\d+)+)$");
		IsFromDigitsPuzzle = text != "";
		// On a failed match the group value is "", so all three mode flags stay false.
		IsFromDigitsBothOption = match.Groups[1].Value == "b";
		IsFromDigitsAsteriskOption = match.Groups[1].Value == "*";
		IsFromDigitsAlphabetOption = match.Groups[1].Value == "a";
		if (IsFromDigitsPuzzle)
		{
			if (!match.Success)
			{
				return "These Digits: Sintax 'b5 2 3 4 5 6'";
			}
			nParticipantsItems = int.Parse(match.Groups[2].Value);
			useingValues = Numbers(match.Groups[3].Value);
			if (useingValues.Any(v => v >= baseX))
			{
				return msgBaseGreater;
			}
		}

		text = (digitRepeatEntry.Text ?? "").Trim();
		match = Regex.Match(text, @"^([=><])\s*(\d+)$");
		IsUseRepetition = text != "";
		if (IsUseRepetition)
		{
			if (!match.Success)
			{
				return "Digit Repeat: Sintax '=2', '>4' or '<3'";
			}
			repOption = match.Groups[1].Value;
			useRepetition = int.Parse(match.Groups[2].Value);
		}

		text = (termsDiffEntry.Text ?? "").Trim();
		IsnTermsDifferentsDigits = text != "";
		if (IsnTermsDifferentsDigits)
		{
			if (!Regex.IsMatch(text, @"^(\s*[=!]\s*\d+(\s+\d+)+)+$"))
			{
				return "Terms Diff Digits: Sintax '!2 0 1 =2 1 2 3'";
			}
			// "!2 0 1 =2 1 2 3" gives conditions ['!', '='], quantities [2, 2] and term rows [0 1]
			// and [1 2 3].
			var groups = Regex.Matches(text, @"([=!])\s*(\d+)((?:\s+\d+)+)");
			diffConditions = groups.Select(g => g.Groups[1].Value).ToList();
			diffQuantities = groups.Select(g => int.Parse(g.Groups[2].Value)).ToList();
			DiffDigitTerms = groups.Select(g => Numbers(g.Groups[3].Value).ToArray()).ToArray();
			if (DiffDigitTerms.Any(row => row.Any(t => t >= terms.Length)))
			{
				return msgBaseGreater;
			}
		}

		text = (nCommonEntry.Text ?? "").Trim();
		IsNCommonDigits = text != "";
		if (IsNCommonDigits)
		{
			if (!Regex.IsMatch(text, @"^\d+(\s+\d+)+$"))
			{
				return "Terms nCommon: Sintax '0 0 3'";
			}
			nCommonTerms = Numbers(text);
			// The first number is not checked against the terms.
			if (nCommonTerms.Skip(1).Any(t => t >= terms.Length))
			{
				return msgBaseGreater;
			}
		}

		text = (termDigitValuesEntry.Text ?? "").Trim();
		IsTDRange = text != "";
		if (IsTDRange)
		{
			if (!Regex.IsMatch(text, @"^(\d+(\s+\d+){2,}\s*[=!]\s*)+$"))
			{
				return "Term Digit Values: Sintax '3 0 1 6 ! 4 0 2 5 ='";
			}
			var rows = new List<int[]>();
			foreach (Match group in Regex.Matches(text, @"(\d+(?:\s+\d+){2,})\s*([=!])"))
			{
				List<int> row = Numbers(group.Groups[1].Value);
				// row[0] is a term number, row[1] a character position in that term, and the rest
				// are digit values.
				if (row[0] >= terms.Length || row[1] >= terms[row[0]].Length || row.Skip(2).Any(v => v >= baseX))
				{
					return msgBaseGreater;
				}
				// The solvers test "the digit is one of the row's values": '!' keeps the other digits.
				if (group.Groups[2].Value == "!")
				{
					// In base 10, "3 0 1 6 !" becomes 3 0 0 2 3 4 5 7 8 9.
					row = row.Take(2).Concat(Enumerable.Range(0, baseX).Except(row.Skip(2))).ToList();
				}
				rows.Add(row.ToArray());
			}
			TermDigitValues = rows.ToArray();
		}

		IsEvensOddsPuzzle = false;
		IsEvensOddsPartial = false;
		if (evensOddsCKB.IsChecked)
		{
			text = (evensOddsEntry.Text ?? "").Trim();
			match = Regex.Match(text, @"^O((?:\s+\d+)+)$");
			if (text == "")
			{
				// In base 10 the default odds are 1 3 5 7 9.
				oddsValues = Enumerable.Range(0, baseX).Where(v => v % 2 == 1).ToList();
			}
			else if (!match.Success)
			{
				return "(EO) Evens and Odds: Sintax 'O 0 2 3 9'";
			}
			else
			{
				oddsValues = Numbers(match.Groups[1].Value);
				if (oddsValues.Any(v => v >= baseX))
				{
					return msgBaseGreater;
				}
			}
			// Any other character in the terms makes the puzzle a partial one.
			IsEvensOddsPuzzle = string.Concat(terms).All(c => c == 'E' || c == 'O' || c == '*');
			IsEvensOddsPartial = !IsEvensOddsPuzzle;
		}
		return "";
	}
}
