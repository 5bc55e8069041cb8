namespace ElraVel;

/// <summary>
/// Start and Cancel, the options read at Start, the results window and the saved puzzles.
/// </summary>
public partial class MainPage : ContentPage
{
	CancellationTokenSource cts;

	string SavedPuzzlesFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
		Environment.SpecialFolderOption.Create), "ElraVel", "SavedPuzzles.txt");

	async void OnStartClicked(object sender, EventArgs e)
	{
		if (cts != null)
		{
			cts.Cancel();
			return;
		}

		IsBreakApp = false;
		IsNoSolution = false;
		IsAllStarsPuzzle = false;
		strOutputTBText = "";
		canceledOutputTBText2 = "";
		lastSegOfStrOutputTBText = "";
		// The solvers reset only the slots below the run's base: no count of a larger base stays.
		Array.Clear(equalsCheckList);

		thisMsg = ReadOptions();
		if (thisMsg != "")
		{
			OutputTB.Text = thisMsg;
			return;
		}

		if (saveCKB.IsChecked)
		{
			SavePuzzle();
		}

		solutionsGroup++;
		cts = new CancellationTokenSource();
		startBtn.Text = "Cancel";
		bool canceled = false;
		try
		{
			switch (opTypePicker.SelectedItem as string)
			{
				case "Div3": await alfaStarsDiv3(cts.Token); break;
				case "Div4": await alfaStarsDiv4(cts.Token); break;
				case "AdSb": await alfaStarsAdSb(cts.Token); break;
				case "Sub1": await alfaStarsSub(cts.Token); break;
				case "Sqr": await alfaStarsFNASqr(cts.Token); break;
			}
			// The texts a search posted to the main thread come before its results, also when it
			// ended before it was awaited.
			await Task.Yield();
		}
		catch (OperationCanceledException)
		{
			canceled = true;
		}
		finally
		{
			ShowResults(canceled || IsBreakApp);
			cts.Dispose();
			cts = null;
			startBtn.Text = "Start";
		}
	}

	/// <summary>
	/// Reads the options into the fields the solvers read; returns the message for a bad value, or "".
	/// </summary>
	string ReadOptions()
	{
		if (!int.TryParse(baseEntry.Text, out baseX) || baseX < 2 || baseX > 35)
		{
			return "Calculation base: enter a number\r\n(1 < base < 36)";
		}

		if (string.Equals(nonParticipantsEntry.Text?.Trim(), "Any", StringComparison.OrdinalIgnoreCase))
		{
			nonParticipantsNum = baseX;
		}
		else if (!int.TryParse(nonParticipantsEntry.Text, out nonParticipantsNum) || nonParticipantsNum < 0 || nonParticipantsNum > baseX)
		{
			return "None Participants Digits: enter Any\r\nor a number from 0 to the base";
		}

		bL2RAlfaBet = !rtlCKB.IsChecked;
		usePuzzleDigitsItself = digitsItselfCKB.IsChecked;
		IsAlphaMode = alphaCKB.IsChecked;
		IsFromToSetToZero = fromToCKB.IsChecked;
		AllowStartWithZero = allowStartZeroCKB.IsChecked;

		disAllow_zeros = removeZerosCKB.IsChecked;
		if (!int.TryParse(removeZerosEntry.Text, out zeroTermsMax) || zeroTermsMax < 0)
		{
			return "Remove Zero Terms: enter a number\r\nfrom 0 up";
		}

		string[] amount = (charsAmountEntry.Text ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (amount.Length != 2 || !int.TryParse(amount[0], out nResults) || !int.TryParse(amount[1], out strMaxLength)
			|| nResults < 1 || strMaxLength < 1)
		{
			return "Characters Amount: Sintax 2 5000";
		}
		return ReadTypedOptions();
	}

	/// <summary>
	/// After a run: the last nResults reports, cut to strMaxLength characters, and the summary; after a
	/// cancel, the cancel report. A run that ended early keeps its message in the window.
	/// </summary>
	void ShowResults(bool canceled)
	{
		string text;
		if (canceled)
		{
			text = canceledOutputTBText + canceledOutputTBText2;
		}
		else if (strOutputTBText != "")
		{
			allSolutions.Add(strOutputTBText);
			while (allSolutions.Count > nResults)
			{
				allSolutions.RemoveAt(0);
			}
			text = string.Concat(allSolutions);
		}
		else
		{
			return;
		}
		if (text.Length > strMaxLength)
		{
			text = text.Substring(0, strMaxLength);
		}
		OutputTB.Text = canceled ? text : text + lastSegOfStrOutputTBText;
	}

	void OnRightToLeftChanged(object sender, CheckedChangedEventArgs e)
	{
		InputTB.FlowDirection = e.Value ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
	}

	/// <summary>
	/// A double tap on Alpha Free toggles Alpha Pure.
	/// </summary>
	void OnAlphaFreeDoubleTapped(object sender, TappedEventArgs e)
	{
		IsPureAlpha = !IsPureAlpha;
		alphaLbl.Text = IsPureAlpha ? "Alpha Free (Alpha Pure)" : "Alpha Free";
	}

	/// <summary>
	/// A double tap on Allow Start With Zero Terms toggles its removal for Sqr, marked red.
	/// </summary>
	void OnAllowStartWithZeroDoubleTapped(object sender, TappedEventArgs e)
	{
		SqrNotAllowStartWithZero = !SqrNotAllowStartWithZero;
		allowStartZeroLbl.TextColor = SqrNotAllowStartWithZero ? Colors.Red : null;
	}

	void SavePuzzle()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(SavedPuzzlesFile));
		File.AppendAllText(SavedPuzzlesFile, $"Puzzle {nSaves}\r\n{Get_InputTB_Text()}\r\n\r\n");
		nSaves++;
	}

	void OnOpenTapped(object sender, TappedEventArgs e)
	{
		OpenListFile();
		OutputTB.Text = savedPuzzlesList;
	}

	/// <summary>
	/// A double tap on Open deletes the saved puzzles list file.
	/// </summary>
	void OnOpenDoubleTapped(object sender, TappedEventArgs e)
	{
		File.Delete(SavedPuzzlesFile);
		savedPuzzlesList = "";
		OutputTB.Text = "";
	}
}
