/*
 * Searches base-baseX digit assignments for a four-row puzzle in which row 0 must equal row 1 plus
 * row 2 and row 3 must equal row 1 minus row 2, and collects each new solution that passes the
 * option filters as text. The work runs on a thread-pool task: the input text is checked, split
 * into rows and turned into per-cell value indices. Candidates come from three nested loops: an
 * outer loop over GenCombs entries, a permutation loop over the letter slots of RowPositionValues,
 * and an odometer over the star cells of rows 1 and 2. Each candidate is computed column by
 * column, then filtered by option flags held in MainPage fields. Text collects in MainPage string
 * fields, the window changes only through MainThread.BeginInvokeOnMainThread, and the finally
 * block restores the flags this run may have forced on.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace ElraVel;

public partial class MainPage : ContentPage
{
    #region alfaStarsAdSb
    /// <summary>
    /// Returns the running search. ct goes both to Task.Run, so a token that is already canceled
    /// stops the task before the body starts, and to the odometer loop, which polls it before every
    /// candidate. Settings are read from MainPage fields and controls, and the text is left in
    /// fields (strOutputTBText, canceledOutputTBText, canceledOutputTBText2,
    /// lastSegOfStrOutputTBText, firstSolution), so callers must wait for the task before reading
    /// them.
    /// </summary>
    public Task alfaStarsAdSb(CancellationToken ct)
    {
        return Task.Run(() =>
        {
            // Every early return and every caught exception still passes through the finally
            // block, which resets the forced flags and the progress bar.
            try
            {
                int comsCnt = 0;
                int cLimit = 0;
                int d = 0;
                int digitStart;
                int digitFinish;
                int i = 0;
                int j = 0;
                int k = 0;
                int finish = 0;
                int unLockedRange = 0;
                int w = 0;
                int wasteTermsCnt = 0;
                int endOffLoop = baseX - 1;//Index of Maximum baseX array
                int start = 0;
                int startX = 0;
                int startY = 0;
                int startX2 = 0;
                int result = 0;
                int c2 = 0;
                int maxLength = 0;
                int x = 0;
                int uu;
                int u2;
                int y = 1;
                int z = 0;
                int currentLoopCnt = baseX;
                int counter = 0;
                int e;
                loopsCnt = 0;
                // positions[y] counts the moves the permutation loop has made at depth y. Slot 0
                // is never used, and each used slot returns to 0 when its depth completes, so the
                // array is ready again for the next GenCombs entry.
                int[] positions = new int[currentLoopCnt];

                for (i = 1; i < currentLoopCnt; i++) //'0 Location is Meaningless
                    positions[i] = 0;

                // variationsList and complementList are filled by GenCombs. Each entry is read as
                // an array of slot numbers: the first list gives the z1 letter slots of
                // RowPositionValues and the second gives the z2 remaining slots, both read at the
                // same index m.
                List<int[]> variationsList = [];
                List<int[]> complementList = [];
                // partialDigits holds the digitsItself positions of the digits written in the
                // puzzle, in first-seen order, and is later padded to all baseX values; it is used
                // only when usePuzzleDigitsItself is set.
                List<int> partialDigits = [];
                bool IsPartialApplied = false;
                // isClosedSituation is set when, outside alpha mode, rows 1 and 2 have no star:
                // nothing there can vary, so only one candidate per arrangement is built.
                bool isClosedSituation = false;

                int p, m, n, l;
                int z1 = 0;
                int z2 = 0;
                int z3 = 0;
                int k1, k2;
                char[][] inputPuzzle;
                int[][] realValuesInputPuzzle, resultArray, bitwiseResult;
                char[][] inputPuzzleRmv_s_E_O;
                char[][] bitwiseInput;
                char[] TempSingleSl;
                // inRecTemp is reset to 0..baseX-1 for each accepted-so-far candidate. Every digit
                // used by a cell is overwritten with -1, so the entries that survive are the
                // non-participating digits printed with each solution.
                int[] inRecTemp = new int[baseX];

                for (i = 0; i < baseX; i++)
                    inRecTemp[i] = i;

                // In alpha mode these two arrays list, pair by pair, the row and cell index of
                // every cell that still holds a letter; the letter-consistency filter walks them.
                int[] inXcounterLocations = [];
                int[] xMatchTerms = [];
                string charResults = "";
                string bitwiseResults = "";
                string bottomTB2Text = "";
                InputTB_Text = Get_InputTB_Text();// Need to store old value not mutate the original entry.
                string preFormated = InputTB_Text;
                // Keys of reported solutions, formed from row 3 text followed by row 0 text. A
                // candidate whose key is already listed is not reported again. The list starts
                // with one seed entry.
                List<string> allSolutions = ["noSolutions"];
                // Anything other than '-', '*', word characters, '|' and whitespace rejects the
                // input; inside the brackets '|' is a literal, not an alternation. The return ends
                // the task body, and the finally block still runs.
                if (Regex.IsMatch(preFormated, @"[^-*\w|\r\n\s]+"))
                {
                    thisMsg = "Only these char \r\n allowed -*w|";
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                    OutputTB.Text += $"\r\n\r\n{thisMsg}" + "\r\n\r\n";
                    }
                    );
                    return;
                }
                solutionNum = 0;
                // The stopwatch times the whole search; its elapsed value is printed with each
                // solution, in the cancel summary and in the closing summary.
                Stopwatch stopWatchObj = new();
                stopWatchObj.Start();

                // RowPositionValues maps a value index to a digit: a cell holding index k stands
                // for digit RowPositionValues[k]. It starts at -1, is refilled for each GenCombs
                // entry, and is then reordered in place by the permutation loop.
                int[] RowPositionValues = new int[baseX];
                for (i = 0; i < baseX; i++)
                    RowPositionValues[i] = -1;

                // Rows are separated by any run of characters other than '*' and word characters,
                // so '-', '|', spaces and line breaks all split. A leading separator yields an
                // empty first segment: "-AB|C" gives "", "AB" and "C", and the loops below drop
                // the empty one.
                string[] puzzleSegments = Regex.Split(preFormated, @"[^*\w]+");

                l = 0;  //'remove all empty arrray item
                // The first pass counts the non-empty segments so that the arrays below can be
                // sized exactly.
                for (i = 0; i < puzzleSegments.Length; i++)
                {
                    if (puzzleSegments[i] != "")
                    {
                        l++;
                    }
                }
                // puzzleSegmentsTemp1 is the working copy. It may be rewritten with stars, but
                // every edit keeps each row's length.
                string[] puzzleSegmentsTemp1 = new string[l];
                l = 0;
                for (i = 0; i < puzzleSegments.Length; i++)
                {
                    if (puzzleSegments[i] != "")
                    {
                        puzzleSegmentsTemp1[l] = puzzleSegments[i];
                        l++;
                    }
                }

                // puzzleSegmentsTemp2 is a second copy that is never edited. Its E and O letters
                // survive the rewrites of puzzleSegmentsTemp1 and feed bitwiseInput for the
                // even/odd filter.
                string[] puzzleSegmentsTemp2 = new string[l];
                l = 0;
                for (i = 0; i < puzzleSegments.Length; i++)
                {
                    if (puzzleSegments[i] != "")
                    {
                        puzzleSegmentsTemp2[l] = puzzleSegments[i];
                        l++;
                    }
                }
                int rowsCnt = l;
                // For a partial even/odd puzzle, E and O cells become free stars in the working
                // copy. Their parity demand is checked later from puzzleSegmentsTemp2.
                if (IsEvensOddsPartial)
                {
                    for (n = 0; n < rowsCnt; n++)
                    {
                        puzzleSegmentsTemp1[n] = puzzleSegmentsTemp1[n].Replace('E', '*');
                        puzzleSegmentsTemp1[n] = puzzleSegmentsTemp1[n].Replace('O', '*');
                    }
                }
                // itemNum is kept within the segment range before it indexes puzzleSegmentsTemp1;
                // a value past the end selects the last segment.
                if (itemNum < 0)
                    itemNum = 0;
                else if (itemNum > rowsCnt - 1)
                    itemNum = rowsCnt - 1; //set last available item

                _ = new int[puzzleSegmentsTemp1[itemNum].Length];
                int[] theseItemsTemp1 = new int[puzzleSegmentsTemp1[itemNum].Length];
                for (i = 0; i < theseItemsTemp1.Length; i++)
                    theseItemsTemp1[i] = 9;

                // When the text has no word character at all, the puzzle is treated as all stars.
                // These flags are forced on for this run; the finally block turns
                // IsFromToSetToZero and IsAlphaMode back off unless their check boxes are ticked.
                // Every cell becomes '*', and row 0 gets one 'X' at the index of row 1's last
                // character, so row 0 keeps a single non-star cell.
                if (!Regex.IsMatch(preFormated, @"\w"))
                {
                    IsAllStarsPuzzle = true;
                    IsFromToSetToZero = true;
                    IsAlphaMode = true;
                    //pure asteriskes all 
                    for (n = 0; n < rowsCnt; n++)
                    {
                        StringBuilder strBuilderPut = new(puzzleSegmentsTemp1[n]);
                        for (i = 0; i < puzzleSegmentsTemp1[n].Length; i++)
                        {
                            strBuilderPut[i] = '*';
                        }
                        if (n == 0)
                            strBuilderPut[puzzleSegmentsTemp1[1].Length - 1] = 'X';
                        puzzleSegmentsTemp1[n] = strBuilderPut.ToString();
                    }
                }
                // IsAllStarsPuzzle is a field and may still hold an earlier value. With any of
                // these options on and a word character present, it is cleared, which steers the
                // star-only branch of the digit filter further down.
                if (IsFromDigitsPuzzle || IsUseRepetition || IsnTermsDifferentsDigits)
                    if (Regex.IsMatch(preFormated, @"\w"))
                        IsAllStarsPuzzle = false;//operator form digist line view need to this and some other things._

                // An even/odd puzzle blanks the whole working copy the same way but leaves alpha
                // mode and IsAllStarsPuzzle alone; its E and O letters are still read from
                // bitwiseInput.
                if (IsEvensOddsPuzzle)
                {
                    IsFromToSetToZero = true;
                    //pure asteriskes all 
                    for (n = 0; n < rowsCnt; n++)
                    {
                        StringBuilder stBldr = new(puzzleSegmentsTemp1[n]);
                        for (i = 0; i < puzzleSegmentsTemp1[n].Length; i++)
                        {
                            stBldr[i] = '*';
                        }
                        if (n == 0)
                            stBldr[puzzleSegmentsTemp1[1].Length - 1] = 'X';
                        puzzleSegmentsTemp1[n] = stBldr.ToString();
                    }
                }
                // maxLength is the longest row length. Every row is padded to this width in
                // resultArray, and the column loops run over it.
                maxLength = 0; //keeps the Longest length
                for (i = 0; i < rowsCnt; i++)
                {
                    if (puzzleSegmentsTemp1[i].Length > maxLength)
                        maxLength = puzzleSegmentsTemp1[i].Length;
                }
                thisMsg = "Invalid Input";
                // Row 0 receives the sum and must be the longest row, because the addition writes
                // all maxLength of its columns; a shorter row 0 ends the task with this message.
                if (puzzleSegmentsTemp1[0].Length < maxLength)
                {
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                    OutputTB.Text += $"\r\n\r\n{thisMsg}" + "\r\n\r\n";
                    }
                    );
                    return;
                }
                // Exactly four rows are required: row 0 = row 1 + row 2, and row 3 = row 1 - row
                // 2.
                if (rowsCnt != 4)
                {
                    thisMsg = "Wrong Input Correct \r\n and try again";
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                    OutputTB.Text += $"\r\n\r\n{thisMsg}" + "\r\n\r\n";
                    }
                    );
                    return;
                }
                // cLimit is the number of odometer digits, one per cell of rows 1 and 2 that the
                // search fills. Outside alpha mode only stars count, so rows "1*3" and "**" give
                // 3. In alpha mode without puzzle digits both branches count, so every cell of
                // rows 1 and 2 counts. With puzzle digits, stars and cells matching
                // sPaterrnA[baseX] count.
                cLimit = 0;//'counts also Known Bases
                if (!IsAlphaMode)
                {//"'Non Alpha mode not allows preferencing Digits Only with 'Only Digit option' 
                 //'it is used by selecting 'Use Itself as Known' so we do not check usePuzzleDigitsItself As false here
                    for (i = 0; i < puzzleSegmentsTemp1[1].Length; i++)
                    {
                        if (puzzleSegmentsTemp1[1][i] == '*')
                            cLimit++;
                    }

                    for (i = 0; i < puzzleSegmentsTemp1[2].Length; i++)
                    {
                        if (puzzleSegmentsTemp1[2][i] == '*')
                            cLimit++;
                    }
                    if (cLimit == 0)
                        isClosedSituation = true;
                }
                else
                {
                    if (!usePuzzleDigitsItself)
                    {
                        for (i = 0; i < puzzleSegmentsTemp1[1].Length; i++)
                        {
                            if (puzzleSegmentsTemp1[1][i] == '*')
                                cLimit++;
                            else if (Regex.IsMatch(puzzleSegmentsTemp1[1][i].ToString(), "[^*]"))
                                cLimit++;
                        }

                        for (i = 0; i < puzzleSegmentsTemp1[2].Length; i++)
                        {
                            if (puzzleSegmentsTemp1[2][i] == '*')
                                cLimit++;
                            else if (Regex.IsMatch(puzzleSegmentsTemp1[2][i].ToString(), "[^*]"))
                                cLimit++;
                        }
                    }
                    else
                    {
                        // The same sPaterrnA[baseX] test drives the alpha conversion below, which
                        // rewrites matching cells as '*' for the candidate loop to fill.
                        for (i = 0; i < puzzleSegmentsTemp1[1].Length; i++)
                        {
                            if (puzzleSegmentsTemp1[1][i] == '*')
                                cLimit++;
                            if (Regex.IsMatch(puzzleSegmentsTemp1[1][i].ToString(), sPaterrnA[baseX]))
                                cLimit++;
                        }

                        for (i = 0; i < puzzleSegmentsTemp1[2].Length; i++)
                        {
                            if (puzzleSegmentsTemp1[2][i] == '*')
                                cLimit++;
                            if (Regex.IsMatch(puzzleSegmentsTemp1[2][i].ToString(), sPaterrnA[baseX]))
                                cLimit++;
                        }
                    }
                }

                // There is one odometer digit per counted cell. Each digit holds a value index,
                // not a digit, and is mapped through RowPositionValues when the cell is evaluated.
                int[] TempPuzzleValues = new int[cLimit];

                inputPuzzle = new char[rowsCnt][];
                realValuesInputPuzzle = new int[rowsCnt][];
                bitwiseResult = new int[rowsCnt][];
                inputPuzzleRmv_s_E_O = new char[rowsCnt][];
                // For each row, inputPuzzle is the working grid and inputPuzzleRmv_s_E_O is a copy
                // that alpha mode rewrites differently. realValuesInputPuzzle holds each cell's
                // value index, starting at -1 for a character still to be numbered and -2 for a
                // star.
                for (n = 0; n < rowsCnt; n++)
                {
                    charResults = puzzleSegmentsTemp1[n];
                    TempSingleSl = new char[charResults.Length];
                    TempSingleSl = charResults.ToCharArray();
                    // The arithmetic treats index 0 as the lowest column and carries toward higher
                    // indices. When bL2RAlfaBet is set, the row is reversed first so that its last
                    // character becomes index 0.
                    if (bL2RAlfaBet) Array.Reverse(TempSingleSl);
                    inputPuzzle[n] = new char[TempSingleSl.Length];
                    realValuesInputPuzzle[n] = new int[TempSingleSl.Length];
                    bitwiseResult[n] = new int[TempSingleSl.Length];
                    inputPuzzleRmv_s_E_O[n] = new char[TempSingleSl.Length];
                    for (j = 0; j < TempSingleSl.Length; j++) //'No Change
                    {
                        inputPuzzle[n][j] = TempSingleSl[j];
                        inputPuzzleRmv_s_E_O[n][j] = TempSingleSl[j];
                        if (inputPuzzle[n][j] != '*')
                            realValuesInputPuzzle[n][j] = -1;
                        else
                            realValuesInputPuzzle[n][j] = -2;
                    }
                }

                // bitwiseInput comes from the unedited copy and is reversed under the same flag,
                // so its indices line up with inputPuzzle cell by cell.
                bitwiseInput = new char[rowsCnt][];
                for (n = 0; n < rowsCnt; n++)
                {
                    bitwiseResults = puzzleSegmentsTemp2[n];
                    TempSingleSl = new char[bitwiseResults.Length];
                    TempSingleSl = bitwiseResults.ToCharArray();
                    if (bL2RAlfaBet) Array.Reverse(TempSingleSl);
                    bitwiseInput[n] = new char[TempSingleSl.Length];
                    for (j = 0; j < TempSingleSl.Length; j++)
                        bitwiseInput[n][j] = TempSingleSl[j];
                }
                // Alpha mode splits each grid in two. inputPuzzle gets '*' on every cell the
                // search must fill, while inputPuzzleRmv_s_E_O keeps the original character of
                // those cells and is '*' elsewhere. Without puzzle digits every non-star cell is a
                // letter, so inputPuzzle becomes all stars; with puzzle digits, the
                // sPaterrnA[baseX] test picks the cells.
                if (IsAlphaMode)
                {//moves STar cells to a seperate cell-row/col id  
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (usePuzzleDigitsItself)
                            {
                                if (!Regex.IsMatch(inputPuzzleRmv_s_E_O[n][i].ToString(), sPaterrnA[baseX]))
                                    inputPuzzleRmv_s_E_O[n][i] = '*';
                                if (Regex.IsMatch(inputPuzzle[n][i].ToString(), sPaterrnA[baseX]))
                                    inputPuzzle[n][i] = '*';
                            }
                            else
                            {
                                if (!Regex.IsMatch(inputPuzzleRmv_s_E_O[n][i].ToString(), "[^*]"))
                                    inputPuzzleRmv_s_E_O[n][i] = '*';
                                if (Regex.IsMatch(inputPuzzle[n][i].ToString(), "[^*]"))
                                    inputPuzzle[n][i] = '*';
                            }
                        }
                    }
                    // Counts the cells that kept a character in inputPuzzleRmv_s_E_O so that the
                    // two position arrays can be sized.
                    l = 0;
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (inputPuzzleRmv_s_E_O[n][i] != '*')
                                l++;
                        }
                    }
                    inXcounterLocations = new int[l];
                    xMatchTerms = new int[l];
                    // l starts at -1 because it is advanced before each store. Entry l pairs row
                    // inXcounterLocations[l] with cell xMatchTerms[l].
                    l = -1;
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (inputPuzzleRmv_s_E_O[n][i] != '*')
                            {
                                l++;
                                inXcounterLocations[l] = n;
                                xMatchTerms[l] = i;
                            }
                        }
                    }
                }
                // xValue hands out value indices in scan order, row by row and cell by cell.
                int xValue = 0;
                // Without puzzle digits, each still-unnumbered non-star cell takes the next index
                // and passes it to every cell with the same character in any row. For example,
                // rows "AB" and "BA" give A index 0, B index 1 and x = 2. In alpha mode
                // inputPuzzle is all '*' at this point, so the first such cell hands index 0 to
                // every cell and x ends at 1.
                if (!usePuzzleDigitsItself)
                {
                    x = 0;
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (realValuesInputPuzzle[n][i] == -1)
                            {
                                for (k = 0; k < rowsCnt; k++)
                                {
                                    for (l = 0; l < inputPuzzle[k].Length; l++)
                                    {
                                        if (inputPuzzle[k][l] == inputPuzzle[n][i])
                                        {
                                            realValuesInputPuzzle[k][l] = xValue;
                                        }
                                    }
                                }
                                x++;
                                xValue++;
                            }
                        }
                    }
                }

                // digitFinish is the count of letters the permutation loop will reorder, and
                // digitStart is the first RowPositionValues slot it touches.
                digitStart = 0;
                digitFinish = x;
                wasteTermsCnt = 0;
                endOffLoop = baseX - 1;//Index of Maximum baseX array

                // With puzzle digits, cells whose character matches sPaterrnN[baseX] keep their
                // own digit. The position of that character in digitsItself is taken as the digit,
                // and each position is gathered once, in the order first met.
                if (usePuzzleDigitsItself)
                {
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (Regex.IsMatch(inputPuzzle[n][i].ToString(), sPaterrnN[baseX]))
                            {
                                p = Array.IndexOf(digitsItself, inputPuzzle[n][i]);
                                if (!partialDigits.Contains(p)) partialDigits.Add(p);
                            }
                        }
                    }
                    // These cells are numbered first, in the same scan order and skipping repeats
                    // exactly as partialDigits was built, so value index k belongs to digit
                    // partialDigits[k].
                    z2 = 0;
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (realValuesInputPuzzle[n][i] == -1 && Regex.IsMatch(inputPuzzle[n][i].ToString(), sPaterrnN[baseX]))
                            {
                                for (k = 0; k < rowsCnt; k++)
                                {
                                    for (l = 0; l < inputPuzzle[k].Length; l++)
                                    {
                                        if (inputPuzzle[k][l] == inputPuzzle[n][i])
                                        {
                                            realValuesInputPuzzle[k][l] = z2;
                                        }
                                    }
                                }
                                z2++;
                            }
                        }
                    }
                    // The other non-star characters continue the numbering from z2, above the
                    // puzzle digits.
                    for (n = 0; n < rowsCnt; n++)
                    {
                        for (i = 0; i < inputPuzzle[n].Length; i++)
                        {
                            if (realValuesInputPuzzle[n][i] == -1 && !Regex.IsMatch(inputPuzzle[n][i].ToString(), sPaterrnN[baseX]))
                            {
                                for (k = 0; k < rowsCnt; k++)
                                {
                                    for (l = 0; l < inputPuzzle[k].Length; l++)
                                    {
                                        if (inputPuzzle[k][l] == inputPuzzle[n][i])
                                        {
                                            realValuesInputPuzzle[k][l] = z2;
                                        }
                                    }
                                }
                                z2++;
                            }
                        }
                    }

                    // Example in base 10: digits 3 and 7 plus three other letters give digitStart
                    // 2, z2 5, digitFinish 3 and wasteTermsCnt 5 unused digits.
                    digitStart = partialDigits.Count;
                    digitFinish = z2 - digitStart;
                    wasteTermsCnt = baseX - digitStart - digitFinish;
                    startY = digitStart;
                    endOffLoop = baseX - 1;//Index of Maximum baseX array
                    // The first slots are fixed to the puzzle digits. partialDigits is then padded
                    // with every other value in rising order, so slot numbers from GenCombs can be
                    // mapped to digits through it; for example, [3, 7] becomes [3, 7, 0, 1, 2, 4,
                    // 5, 6, 8, 9].
                    for (i = 0; i < partialDigits.Count; i++)
                        RowPositionValues[i] = partialDigits[i];
                    for (i = 0; i < baseX; i++) //add a remaining numbers sequentially not to use any from this list
                        if (!partialDigits.Contains(i))
                            partialDigits.Add(i);
                }

                // finish bounds the permutation depth. With one letter it becomes 2, so the while
                // loop below still runs once.
                finish = digitFinish;
                if (digitFinish == 1)
                    finish = 2;
                // z1 and z2 size the two GenCombs lists. Without puzzle digits they are the
                // letters against the rest of baseX; with puzzle digits they are the other letters
                // against the unused digits.
                if (!usePuzzleDigitsItself)
                {
                    z1 = xValue;
                    z2 = baseX - z1;
                }
                else
                {
                    z1 = digitFinish;
                    z2 = wasteTermsCnt;
                }

                IsPartialApplied = false; //'here is to PartialApplied For Generator
                // With puzzle digits and no other letters, variationsList stays empty and the
                // outer loop makes a single pass that does not read it. complementList is always
                // generated, with IsPartialApplied set.
                if (usePuzzleDigitsItself)
                {
                    if (digitFinish > 0)
                        GenCombs(z1, startY, endOffLoop, ref variationsList, IsPartialApplied);
                }
                else
                    GenCombs(z1, startY, endOffLoop, ref variationsList, IsPartialApplied);

                IsPartialApplied = true;
                GenCombs(z2, startY, endOffLoop, ref complementList, IsPartialApplied);
                // start..unLockedRange is the inclusive range of value indices that each odometer
                // digit runs over. Example in base 10 with three letters and no puzzle digits:
                // with neither flag the range is 3..9, so stars only take indices after the
                // letters; IsPureAlpha gives 0..2, and IsFromToSetToZero gives 0..9.
                if (IsFromToSetToZero)
                {
                    start = 0;
                    unLockedRange = baseX - 1;
                }
                else if (IsPureAlpha)
                {
                    start = 0;
                    unLockedRange = z1 + startY - 1;
                }
                else
                {
                    start = z1 + startY;
                    unLockedRange = baseX - 1;
                }

                // row1 and row3 copy the characters of rows 0 and 3 at full width. Row 0 is
                // maxLength long, so row1 is fully set. Columns of row3 past its own length stay
                // '\0', so they are checked below as fixed cells of value 0.
                char[] row1 = new char[maxLength];
                char[] row3 = new char[maxLength];
                for (i = 0; i < inputPuzzle[0].Length; i++)
                    row1[i] = inputPuzzle[0][i];
                for (i = 0; i < inputPuzzle[3].Length; i++)
                    row3[i] = inputPuzzle[3][i];

                // resultArray holds each candidate's value indices at maxLength width; cells past
                // a row's length are set to -3 and read as 0.
                resultArray = new int[rowsCnt][];
                for (i = 0; i < rowsCnt; i++)
                    resultArray[i] = new int[maxLength];

                // Every odometer digit starts at start. A full sweep brings them all back to
                // start, so each arrangement begins from the same state.
                comsCnt = cLimit;
                for (i = 0; i < comsCnt; i++)
                    TempPuzzleValues[i] = start;

                // The results header is stored in strOutputTBText and also sent to the window.
                // canceledOutputTBText gets its own copy so that a canceled run has a header too.
                strOutputTBText = "--------------\r\n";
                strOutputTBText = $"{strOutputTBText} AdSb Results Set {solutionsGroup}\r\n baseX = {baseX}";
                strOutputTBText += "\r\n--------------\r\n";
                // The worker goes on adding solutions to strOutputTBText; the window gets the header alone.
                string resultsSetHeader = strOutputTBText;
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    OutputTB.Text += resultsSetHeader;
                }
                );
                canceledOutputTBText = "--------------\r\n";
                canceledOutputTBText = $"{canceledOutputTBText} AdSb Results Set {solutionsGroup}\r\n baseX = {baseX}";
                canceledOutputTBText += "\r\n--------------\r\n";
                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
                // p is the number of outer passes, one per variationsList entry. With puzzle
                // digits and no other letters there is one pass, and digitFinish 1 with finish 2
                // makes the permutation loop run once with no swap. z1 was already fixed at 0
                // before this change, so nothing is read from the empty list.
                if (usePuzzleDigitsItself && digitFinish == 0)
                    p = 1;
                else
                    p = variationsList.Count;
                if (usePuzzleDigitsItself && digitFinish == 0)
                {
                    digitFinish = 1;
                    finish = 2;
                }

                for (m = 0; m < p; m++)
                {
                    // progValue is a field. The queued lambda reads it when it runs on the main
                    // thread, so the bar shows whatever fraction m / p is current at that moment.
                    progValue = (double)m / p;
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        progressBar.Progress = progValue;
                    }
                    );

                    // Without puzzle digits, slots 0..z1-1 take variationsList[m] and the next z2
                    // slots take complementList[m]. Both lists are read at the same m, so
                    // complementList must have at least p entries.
                    if (!usePuzzleDigitsItself)
                    {
                        for (i = 0; i < z1; i++)
                            RowPositionValues[i] = variationsList[m][i];
                        for (i = 0; i < z2; i++)
                            RowPositionValues[i + z1] = complementList[m][i];
                    }
                    else
                    {
                        // With puzzle digits, slots from digitStart on are filled through
                        // partialDigits, and the puzzle's own digits stay fixed in slots
                        // 0..digitStart-1.
                        for (i = 0; i < z1; i++)
                            RowPositionValues[i + digitStart] = partialDigits[variationsList[m][i]];
                        for (i = 0; i < z2; i++)
                            RowPositionValues[i + z1 + digitStart] = partialDigits[complementList[m][i]];

                    }
                    // Permutation loop over slots digitStart..digitStart+finish-1. Depth 1 swaps
                    // the first two slots, depth y > 1 rotates the first y+1 slots left, and a
                    // search runs after each swap. For finish 3 this gives A', A, B', B, C', C,
                    // where B and C are rotations of A: all 3! = 6 orderings, with every slot back
                    // where it started at the end.
                    y = 1;
                    while (y < finish) //'y should not be less than current + 1 its value is between 2 and 4
                    {
                        // At depth 1 the swap uses counter as scratch space; with a single letter
                        // there is nothing to swap.
                        if (y == 1) //'Base <> 2
                        {
                            if (digitFinish != 1)
                            {
                                counter = RowPositionValues[digitStart];
                                RowPositionValues[digitStart] = RowPositionValues[1 + digitStart];
                                RowPositionValues[1 + digitStart] = counter;
                                positions[1] = positions[1] + 1;
                            }
                            // With nothing to vary, a single candidate is built. TryAnotherComb
                            // breaks out before it would touch the empty TempPuzzleValues.
                            if (isClosedSituation)
                                comsCnt = 1;
                            // Odometer over TempPuzzleValues, with digit 0 lowest. A candidate is
                            // evaluated whenever z is 0, and z climbs only to carry. Example with
                            // two digits over 0..1: (0,0), (1,0), (0,1), (1,1); then the top digit
                            // overflows, z reaches comsCnt and the sweep ends with every digit
                            // back at start.
                            z = 0; //z is a segment for Intervals value
                            while (z < comsCnt)
                            {
                                // Cancellation is polled before each candidate. The summary built
                                // here goes to canceledOutputTBText, and IsBreakApp carries the
                                // stop out through the permutation and outer loops.
                                if (ct.IsCancellationRequested) //'Cancel Button & Time limit
                                {
                                    stopWatchObj.Stop();
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += bottomTB2Text;
                                    canceledOutputTBText += $"\r\nCanceled at Solution: {solutionNum}";
                                    canceledOutputTBText += $"\r\nCanceled at Loop {loopsCnt}";
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText = canceledOutputTBText + "Time elapsed:\r\n" + stopWatchObj.Elapsed.ToString();
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += "----------------------";
                                    canceledOutputTBText += "\r\n";
                                    // Restores the flags that the all-stars and even/odd branches
                                    // may have forced on, unless their check boxes are ticked; the
                                    // finally block repeats this.
                                    if (!fromToCKB.IsChecked) IsFromToSetToZero = false;
                                    if (!alphaCKB.IsChecked) IsAlphaMode = false;

                                    IsBreakApp = true;
                                    break;
                                }
                                // z == 0 means the odometer holds a new combination. It is loaded
                                // into the grid, rows 0 and 3 are computed, and then the filters
                                // run; any failed test jumps to TryAnotherComb.
                                if (z == 0)
                                {
                                    // e walks TempPuzzleValues across the stars of row 1 and then
                                    // row 2, the same cells in the same order that cLimit counted.
                                    e = 0;
                                    for (i = 0; i < inputPuzzle[1].Length; i++)
                                    {
                                        if (inputPuzzle[1][i] == '*')
                                        {
                                            realValuesInputPuzzle[1][i] = TempPuzzleValues[e];
                                            e++;
                                        }
                                    }

                                    for (i = 0; i < inputPuzzle[2].Length; i++)
                                    {
                                        if (inputPuzzle[2][i] == '*')
                                        {
                                            realValuesInputPuzzle[2][i] = TempPuzzleValues[e];
                                            e++;
                                        }
                                    }
                                    // loopsCnt counts evaluated candidates over the whole run, not
                                    // per pass.
                                    loopsCnt++;
                                    // resultArray is rebuilt for each candidate: -3 padding first,
                                    // then each row's own value indices. Rows 0 and 3 therefore
                                    // start from their input state before the computed values are
                                    // written.
                                    for (i = 0; i < rowsCnt; i++)
                                    {
                                        for (j = 0; j < maxLength; j++)
                                        {
                                            resultArray[i][j] = -3;
                                        }
                                    }
                                    for (n = 0; n < rowsCnt; n++)
                                    {
                                        for (i = 0; i < inputPuzzle[n].Length; i++)
                                            resultArray[n][i] = realValuesInputPuzzle[n][i];
                                    }
                                    // Column addition from index 0 with carry d: row 1 plus row 2
                                    // plus d gives row 0's digit w. Example in base 10: 7 + 8 with
                                    // carry 1 is 16, so w = 6 and d = 1.
                                    d = 0;
                                    for (i = 0; i < maxLength; i++)
                                    {
                                        // A -2 cell is a star in row 0. Its digit is produced
                                        // below, so startX is left as it was and is not compared.
                                        if (resultArray[0][i] == -3)
                                            startX = 0; //Keep Neutral on impossibles
                                        else if (resultArray[0][i] == -2)
                                        { } //Keep Neutral on Asterisk
                                        else if (resultArray[0][i] >= 0)
                                            startX = RowPositionValues[resultArray[0][i]];
                                        if (resultArray[1][i] == -3)
                                            startY = 0;
                                        else
                                            startY = RowPositionValues[resultArray[1][i]];
                                        if (resultArray[2][i] == -3)
                                            startX2 = 0;
                                        else
                                            startX2 = RowPositionValues[resultArray[2][i]];
                                        result = startY + startX2;
                                        w = (result + d) % baseX;
                                        // In the top column, any total of baseX or more would need
                                        // a column that row 0 does not have, so the candidate is
                                        // dropped.
                                        if (i == maxLength - 1 && result + d > baseX - 1) //OverFLow check
                                            goto TryAnotherComb;
                                        d = (result + d) / baseX;
                                        // A fixed cell of row 0 must already hold the digit the
                                        // sum produces.
                                        if ((row1[i] != '*') && (startX != w)) //InValid Row Input Inserted
                                            goto TryAnotherComb;
                                        // A star in row 0 may not take a digit held by slots
                                        // 0..start-1, which are the letters' slots when start is
                                        // above 0. Otherwise it is stored as the slot holding w.
                                        if (row1[i] == '*')
                                        {
                                            for (j = 0; j < start; j++)//start is also = to first Star value
                                            {
                                                if (RowPositionValues[j] == w)
                                                    goto TryAnotherComb;
                                            }
                                            // Array.IndexOf finds the first slot holding w, and
                                            // the cell records that slot number, like every other
                                            // cell.
                                            resultArray[0][i] = Array.IndexOf(RowPositionValues, w);
                                        }

                                    }
                                    // Row 0's computed slots are written back to
                                    // realValuesInputPuzzle so that the filters and the output see
                                    // them.
                                    for (i = 0; i < inputPuzzle[0].Length; i++)
                                        realValuesInputPuzzle[0][i] = resultArray[0][i];

                                    // Reads the top-column digits of rows 1 and 2, with 0 for
                                    // padding; they decide whether subtraction is tried at all.
                                    if (resultArray[1][maxLength - 1] == -3)
                                        startY = 0; //Keep Neutral on impossibles
                                    else
                                        startY = RowPositionValues[resultArray[1][maxLength - 1]];
                                    if (resultArray[2][maxLength - 1] == -3)
                                        startX2 = 0; //Keep Neutral on impossibles
                                    else
                                        startX2 = RowPositionValues[resultArray[2][maxLength - 1]];
                                    // Subtraction is only tried when row 1's top digit is at least
                                    // row 2's top digit; a borrow left after the top column means
                                    // row 3 would be negative. c2 is the borrow, -1 or 0. For
                                    // example, in base 10, 3 - 7 gives 3 + 10 - 7 = 6 with a borrow
                                    // of -1.
                                    if (startY >= startX2)
                                    {
                                        c2 = 0;
                                        for (i = 0; i < maxLength; i++)
                                        {
                                            // The same column walk as the addition, now computing
                                            // row 1 minus row 2 into row 3; startX is row 3's
                                            // fixed digit where the cell has one.
                                            if (resultArray[1][i] == -3)
                                                startY = 0; //Keep Neutral on impossibles
                                            else
                                                startY = RowPositionValues[resultArray[1][i]];
                                            if (resultArray[2][i] == -3)
                                                startX2 = 0; //Keep Neutral on impossibles
                                            else
                                                startX2 = RowPositionValues[resultArray[2][i]];
                                            if (resultArray[3][i] == -3)
                                                startX = 0; //Keep Neutral on impossibles
                                            else if (resultArray[3][i] == -2)
                                            { } //Keep Neutral on Asterisk
                                            else
                                                startX = RowPositionValues[resultArray[3][i]];

                                            if (startY + c2 >= startX2)
                                            {
                                                result = startY + c2 - startX2;
                                                c2 = 0;
                                            }
                                            else
                                            {
                                                result = startY + c2 + baseX - startX2;
                                                c2 = -1;
                                            }
                                            // A fixed row 3 cell must match. Past row 3's length a
                                            // cell counts as a fixed 0, so the higher columns of
                                            // the difference must come out 0.
                                            if (row3[i] != '*' && startX != result)
                                                goto TryAnotherComb;
                                            // Row 3 stars follow the same slot rule as row 0
                                            // stars.
                                            if (row3[i] == '*')
                                            {
                                                for (j = 0; j < start; j++)
                                                {
                                                    if (RowPositionValues[j] == result)
                                                        goto TryAnotherComb;
                                                }
                                                resultArray[3][i] = Array.IndexOf(RowPositionValues, result);
                                            }
                                        }
                                        if (c2 < 0)
                                            goto TryAnotherComb;

                                        // Row 3 is written back only after the final borrow check
                                        // has passed.
                                        for (i = 0; i < inputPuzzle[3].Length; i++)
                                            realValuesInputPuzzle[3][i] = resultArray[3][i];
                                        // Unless leading zeros are allowed, a row whose top digit
                                        // is 0 is kept only if all its digits are 0; for example,
                                        // "05" is dropped and "00" is kept.
                                        if (!AllowStartWithZero)
                                        {
                                            for (n = 0; n < rowsCnt; n++)
                                            {
                                                if (realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1] >= 0)
                                                    if (RowPositionValues[realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1]] == 0)
                                                    {
                                                        for (i = 0; i < inputPuzzle[n].Length - 1; i++)
                                                        {
                                                            if (RowPositionValues[realValuesInputPuzzle[n][i]] != 0)
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                            }
                                        }
                                        // disAllow_zeros limits the rows whose top digit is 0.
                                        // With zeroTermsMax 0 no such row is allowed; otherwise at
                                        // most zeroTermsMax are, so with 1 a second such row drops
                                        // the candidate.
                                        if (disAllow_zeros)
                                        {
                                            if (zeroTermsMax == 0)
                                            {
                                                for (n = 0; n < rowsCnt; n++)
                                                {
                                                    if (realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1] >= 0)
                                                        if (RowPositionValues[realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1]] == 0)
                                                            goto TryAnotherComb;
                                                }
                                            }
                                            else
                                            {
                                                zeroTermsCnt = 0;
                                                for (n = 0; n < rowsCnt; n++)
                                                {
                                                    if (realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1] >= 0)
                                                    {
                                                        if (RowPositionValues[realValuesInputPuzzle[n][realValuesInputPuzzle[n].Length - 1]] == 0)
                                                            zeroTermsCnt++;
                                                        if (zeroTermsCnt > zeroTermsMax) goto TryAnotherComb;
                                                    }
                                                }
                                            }
                                        }
                                        // Every digit used by any cell is struck out of inRecTemp.
                                        // counter is then the number of digits no cell uses; in
                                        // base 10, cells using 1, 2, 3, 5 and 8 give 5.
                                        for (i = 0; i < baseX; i++)
                                            inRecTemp[i] = i;
                                        for (n = 0; n < rowsCnt; n++)
                                        {
                                            for (i = 0; i < realValuesInputPuzzle[n].Length; i++)
                                                inRecTemp[RowPositionValues[realValuesInputPuzzle[n][i]]] = -1;
                                        }
                                        counter = 0;
                                        for (i = 0; i < baseX; i++)
                                        {
                                            if (inRecTemp[i] != -1)
                                                counter++;
                                        }
                                        // nonParticipantsNum == baseX turns the count test off.
                                        // Otherwise exactly that many digits must stay unused
                                        // before the filters below run.
                                        if (nonParticipantsNum == baseX)
                                            counter = nonParticipantsNum;
                                        if (counter == nonParticipantsNum)
                                        {//Let it Starts when No Participating Digit Locked
                                            // nCommonTerms[0] is the number of digits the named
                                            // rows must share, and the remaining entries name
                                            // rows. With 0, the named rows may share no value
                                            // index at all, checked for each pair of rows.
                                            if (IsNCommonDigits)
                                            {//Check CommonDigits
                                                nCommonSum = 0;
                                                tempCount = 0;
                                                if (nCommonTerms[0] == 0)
                                                {
                                                    for (n = 1; n < nCommonTerms.Count - 1; n++)
                                                    {
                                                        k1 = nCommonTerms[n];
                                                        for (i = 0; i < inputPuzzle[k1].Length; i++)
                                                        {
                                                            for (k = n + 1; k < nCommonTerms.Count; k++)
                                                            {
                                                                k2 = nCommonTerms[k];
                                                                for (j = 0; j < inputPuzzle[k2].Length; j++)
                                                                {
                                                                    if (realValuesInputPuzzle[k1][i] == realValuesInputPuzzle[k2][j]) //'for starters it is respondent by value but we got vice versa
                                                                        goto TryAnotherComb;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Otherwise, each digit 0..baseX-1 found in every
                                                    // named row adds one to nCommonSum, which must end
                                                    // equal to nCommonTerms[0]; [2, 0, 3] asks rows 0
                                                    // and 3 to share exactly 2 digits. tempCount counts
                                                    // the named rows holding the digit and is reset at
                                                    // the first row without it.
                                                    for (n = 0; n < baseX; n++)
                                                    {
                                                        for (k = 1; k < nCommonTerms.Count; k++)
                                                        {
                                                            for (i = 0; i < inputPuzzle[nCommonTerms[k]].Length; i++)
                                                            {
                                                                isEquelsI = false;
                                                                if (RowPositionValues[realValuesInputPuzzle[nCommonTerms[k]][i]] == n)
                                                                {
                                                                    isEquelsI = true;
                                                                    tempCount++;
                                                                    break;
                                                                }
                                                            }
                                                            if (!isEquelsI)
                                                            {
                                                                tempCount = 0;
                                                                break;
                                                            }
                                                        }
                                                        if (isEquelsI && tempCount == nCommonTerms.Count - 1)
                                                        {
                                                            nCommonSum++;
                                                            tempCount = 0;
                                                            if (nCommonSum > nCommonTerms[0])
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                    if (nCommonSum != nCommonTerms[0])
                                                        goto TryAnotherComb;
                                                }
                                            }

                                            // Each TermDigitValues entry is a row, a cell, then
                                            // the allowed digits; the cell index is the stored
                                            // one, with 0 as the lowest column. The candidate is
                                            // dropped when the cell's digit matches none of them,
                                            // so [1, 0, 2, 4] needs row 1's lowest digit to be 2
                                            // or 4. An entry with no allowed digits always drops
                                            // the candidate.
                                            if (IsTDRange)
                                            {
                                                for (i = 0; i < TermDigitValues.Length; i++)
                                                {
                                                    z3 = 0;
                                                    l = RowPositionValues[realValuesInputPuzzle[TermDigitValues[i][0]][TermDigitValues[i][1]]]; //term item value
                                                    for (j = 2; j < TermDigitValues[i].Length; j++)//first two items(TermDigitValues[i][0],TermDigitValues[i][1]) were Term Id's
                                                    {
                                                        if (l != TermDigitValues[i][j])
                                                            z3++;
                                                    }
                                                    if (z3 == TermDigitValues[i].Length - 2)
                                                        goto TryAnotherComb;

                                                }
                                            }
                                            string[] TempResultOne = new string[rowsCnt];
                                            // Parity is read from bitwiseInput, which still holds
                                            // E and O. An E cell may not hold a digit in
                                            // oddsValues, and an O cell must hold one.
                                            if (IsEvensOddsPuzzle || IsEvensOddsPartial)
                                            {
                                                for (n = 0; n < rowsCnt; n++)
                                                {
                                                    for (k = 0; k < realValuesInputPuzzle[n].Length; k++)
                                                    {
                                                        if ((bitwiseInput[n][k] == 'E' && oddsValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                          || (bitwiseInput[n][k] == 'O' && !oddsValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]])))
                                                            goto TryAnotherComb;
                                                    }
                                                }
                                            }
                                            // alreadyChecked collects the distinct digits from
                                            // useingValues seen in the chosen cells. Each chosen
                                            // cell must hold a digit from useingValues, and the
                                            // distinct count must equal nParticipantsItems. The
                                            // three options choose the cells: every cell, only the
                                            // non-star cells of inputPuzzle, or only its star
                                            // cells.
                                            if (IsFromDigitsPuzzle)
                                            {
                                                alreadyChecked.Clear();
                                                if (IsFromDigitsBothOption)
                                                {
                                                    for (n = 0; n < rowsCnt; n++)
                                                    {
                                                        for (k = 0; k < realValuesInputPuzzle[n].Length; k++)
                                                        {
                                                            if (useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]])
                                                              && !alreadyChecked.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                alreadyChecked.Add(RowPositionValues[realValuesInputPuzzle[n][k]]);
                                                            if (!useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                    if (alreadyChecked.Count != nParticipantsItems)
                                                        goto TryAnotherComb;
                                                }
                                                else if (IsFromDigitsAlphabetOption)
                                                {
                                                    for (n = 0; n < rowsCnt; n++)
                                                    {
                                                        for (k = 0; k < realValuesInputPuzzle[n].Length; k++)
                                                        {
                                                            if (inputPuzzle[n][k] != '*'
                                                              && useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]])
                                                              && !alreadyChecked.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                    alreadyChecked.Add(RowPositionValues[realValuesInputPuzzle[n][k]]);
                                                            if (inputPuzzle[n][k] != '*'
                                                              && !useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                    if (alreadyChecked.Count != nParticipantsItems)
                                                        goto TryAnotherComb;
                                                }
                                                else if (IsAllStarsPuzzle || IsFromDigitsAsteriskOption)
                                                {
                                                    for (n = 0; n < rowsCnt; n++)
                                                    {
                                                        for (k = 0; k < realValuesInputPuzzle[n].Length; k++)
                                                        {
                                                            if (inputPuzzle[n][k] == '*'
                                                              && useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]])
                                                              && !alreadyChecked.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                    alreadyChecked.Add(RowPositionValues[realValuesInputPuzzle[n][k]]);
                                                            if (inputPuzzle[n][k] == '*'
                                                              && !useingValues.Contains(RowPositionValues[realValuesInputPuzzle[n][k]]))
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                    if (alreadyChecked.Count != nParticipantsItems)
                                                        goto TryAnotherComb;
                                                }
                                            }
                                            // Letter consistency: for each ordered pair of
                                            // recorded letter cells, equal letters must have equal
                                            // value indices and different letters must have
                                            // different ones. Both tests compare slots, not
                                            // digits.
                                            if (IsAlphaMode)
                                            {
                                                for (i = 0; i < inXcounterLocations.Length; i++)
                                                {
                                                    for (j = 0; j < inXcounterLocations.Length; j++)
                                                    {
                                                        if (i != j)
                                                        {
                                                            if (inputPuzzleRmv_s_E_O[inXcounterLocations[i]][xMatchTerms[i]] == inputPuzzleRmv_s_E_O[inXcounterLocations[j]][xMatchTerms[j]]
                                                              && realValuesInputPuzzle[inXcounterLocations[i]][xMatchTerms[i]] != realValuesInputPuzzle[inXcounterLocations[j]][xMatchTerms[j]])
                                                                goto TryAnotherComb;
                                                            if (inputPuzzleRmv_s_E_O[inXcounterLocations[i]][xMatchTerms[i]] != inputPuzzleRmv_s_E_O[inXcounterLocations[j]][xMatchTerms[j]]
                                                              && realValuesInputPuzzle[inXcounterLocations[i]][xMatchTerms[i]] == realValuesInputPuzzle[inXcounterLocations[j]][xMatchTerms[j]])
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                }
                                            }
                                            // For each condition k, the rows in DiffDigitTerms[k]
                                            // are pooled. checkList gets the distinct digits, and
                                            // equalsCheckList[d] gets the number of times digit d
                                            // occurs, which stays 1 for a digit that never occurs.
                                            if (IsnTermsDifferentsDigits)
                                            {
                                                for (k = 0; k < diffConditions.Count; k++)
                                                {
                                                    checkList.Clear();
                                                    for (i = 0; i < baseX; i++)
                                                        equalsCheckList[i] = 1;//start with 1
                                                    for (i = 0; i < DiffDigitTerms[k].Length; i++)
                                                    {
                                                        for (j = 0; j < realValuesInputPuzzle[DiffDigitTerms[k][i]].Length; j++)
                                                        {
                                                            if (!checkList.Contains(RowPositionValues[realValuesInputPuzzle[DiffDigitTerms[k][i]][j]]))
                                                                checkList.Add(RowPositionValues[realValuesInputPuzzle[DiffDigitTerms[k][i]][j]]);
                                                            else
                                                                equalsCheckList[RowPositionValues[realValuesInputPuzzle[DiffDigitTerms[k][i]][j]]]++;
                                                        }
                                                    }
                                                    // "=" compares the largest occurrence count with
                                                    // diffQuantities[k], and "!" compares the number of
                                                    // distinct digits. Example: rows 121 and 33 give
                                                    // digits 1, 2, 1, 3, 3, so three distinct digits and
                                                    // a largest count of 2.
                                                    if ((diffConditions[k] == "=" && equalsCheckList.Max() != diffQuantities[k]) //Check for Equal Digits
                                                       || (diffConditions[k] == "!" && checkList.Count != diffQuantities[k])) //Check for Differents Digits
                                                        goto TryAnotherComb;
                                                }
                                            }

                                            // repititionValue counts how often each digit occurs
                                            // over all cells; only the digits that occur at all
                                            // are compared with useRepetition.
                                            if (IsUseRepetition)
                                            {
                                                for (i = 0; i < baseX; i++)
                                                    repititionValue[i] = 0;
                                                for (n = 0; n < rowsCnt; n++)
                                                {
                                                    for (j = 0; j < realValuesInputPuzzle[n].Length; j++)
                                                    {
                                                        repititionValue[RowPositionValues[realValuesInputPuzzle[n][j]]]++;
                                                    }
                                                }
                                                for (i = 0; i < baseX; i++)
                                                {
                                                    if (repititionValue[i] != 0)
                                                    {
                                                        // "=" needs exactly useRepetition occurrences, ">"
                                                        // at least that many, and any other option at most
                                                        // that many. With ">" and 2, a digit used only once
                                                        // drops the candidate.
                                                        if (repOption == "=")
                                                        {
                                                            if (repititionValue[i] != useRepetition)
                                                                goto TryAnotherComb;
                                                        }
                                                        else if (repOption == ">")
                                                        {
                                                            if (repititionValue[i] < useRepetition)
                                                                goto TryAnotherComb;
                                                        }
                                                        else
                                                        {
                                                            if (repititionValue[i] > useRepetition)
                                                                goto TryAnotherComb;
                                                        }
                                                    }
                                                }
                                            }
                                            // Each row's text is built from allSystemBasesNum
                                            // entries in stored order, lowest column first, and
                                            // then passed through strReverse before display.
                                            for (n = 0; n < rowsCnt; n++) //Reverse addition for right to Left form
                                            {
                                                charResults = "";
                                                for (j = 0; j < realValuesInputPuzzle[n].Length; j++)
                                                {
                                                    bitwiseResults = charResults + allSystemBasesNum[RowPositionValues[realValuesInputPuzzle[n][j]]];
                                                    charResults = bitwiseResults;
                                                }
                                                TempResultOne[n] = (charResults);
                                                TempResultOne[n] = strReverse(TempResultOne[n]);
                                            }

                                            // As numbers, rows 0 and 3 fix the other two rows,
                                            // since row 1 = (row 0 + row 3) / 2 and row 2 = (row 0
                                            // - row 3) / 2, so this key stands for the whole
                                            // solution.
                                            if (!allSolutions.Contains(TempResultOne[rowsCnt - 1] + TempResultOne[0]))
                                            {
                                                solutionNum++;
                                                bottomTB2Text = "";
                                                bottomTB2Text += "\r\n";

                                                allSolutions.Add(TempResultOne[rowsCnt - 1] + TempResultOne[0]);
                                                // The solution text holds its number, the digits no
                                                // cell uses (taken from inRecTemp), the loop count,
                                                // the elapsed time, and then the rows.
                                                bottomTB2Text += $"Solution {solutionNum}\r\nNonParticipants\r\nDigits: ";
                                                for (i = 0; i < baseX; i++)
                                                {
                                                    if (inRecTemp[i] != -1)
                                                        bottomTB2Text += $"{allSystemBasesNum[inRecTemp[i]]} ";
                                                }
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text += $"At Loop {loopsCnt}";
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text += $"Time elapsed:\r\n{stopWatchObj.Elapsed}";
                                                bottomTB2Text += "\r\n\r\n";

                                                // Each row is right-aligned to column margin +
                                                // maxLength, with dash rules of maxLength after
                                                // margin spaces; margin 2, maxLength 4 and "123"
                                                // give three spaces before the row. The order is row
                                                // 0, rule, rows 1 and 2, rule, row 3.
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin + maxLength - TempResultOne[0].Length) + TempResultOne[0];
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin) + new string('-', maxLength);
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin + maxLength - TempResultOne[1].Length) + TempResultOne[1];
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin + maxLength - TempResultOne[2].Length) + TempResultOne[2];
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin) + new string('-', maxLength);
                                                bottomTB2Text += "\r\n";
                                                bottomTB2Text = bottomTB2Text + new string(' ', margin + maxLength - TempResultOne[3].Length) + TempResultOne[3];
                                                bottomTB2Text += "\r\n";
                                                // Each solution goes to canceledOutputTBText2 as
                                                // well as to strOutputTBText; only the first one is
                                                // sent to the window.
                                                canceledOutputTBText2 += bottomTB2Text;
                                                strOutputTBText += bottomTB2Text;
                                                // The first solution replaces the window's whole
                                                // text, header included. firstSolution is a field,
                                                // read when the lambda runs.
                                                if (solutionNum == 1)
                                                {
                                                    firstSolution = bottomTB2Text;
                                                    MainThread.BeginInvokeOnMainThread(() =>
                                                    {
                                                        OutputTB.Text = firstSolution + "\r\n";
                                                    }
                                                    );
                                                }
                                            }
                                        }
                                    }
                                // Every candidate, accepted or rejected, arrives here and advances
                                // the lowest odometer digit. An overflow resets that digit to
                                // start and sets z to 1, so the next turn carries.
                                TryAnotherComb:
                                    if (isClosedSituation) break;
                                    TempPuzzleValues[z]++;
                                    if (TempPuzzleValues[z] > unLockedRange)
                                    {
                                        TempPuzzleValues[z] = start;
                                        z++;
                                    }
                                }
                                else
                                {
                                    // Carry turn: the digit at z is advanced. If it also
                                    // overflows, the carry moves one place further; otherwise z
                                    // returns to 0 and the next turn evaluates. When z reaches
                                    // comsCnt, every combination has been tried.
                                    TempPuzzleValues[z]++;
                                    if (TempPuzzleValues[z] > unLockedRange)
                                    {
                                        TempPuzzleValues[z] = start;
                                        z++;
                                    }
                                    else
                                        z = 0;
                                }
                            }

                            // A single letter needs only one search per pass, so the permutation
                            // loop ends here.
                            if (digitFinish == 1)
                                break;
                            // Depth 1 has made its two swaps after two searches, so its counter
                            // resets and the next turn rotates at depth 2.
                            if (positions[y] == y + 1)
                            {
                                positions[y] = 0;
                                y++;
                            }
                        }
                        else
                        {
                            // At depth y > 1, slots digitStart..digitStart+y rotate left by one; y
                            // = 2 turns [a, b, c] into [b, c, a]. After y + 1 rotations the slots
                            // are back in order, the counter resets and the depth rises; otherwise
                            // control returns to depth 1 for the next swap and search.
                            u2 = RowPositionValues[digitStart];
                            for (uu = 0; uu < y; uu++)
                            {
                                RowPositionValues[uu + digitStart] = RowPositionValues[uu + 1 + digitStart];
                            }
                            RowPositionValues[uu + digitStart] = u2;
                            positions[y] = positions[y] + 1;
                            if (positions[y] == y + 1)
                            {
                                positions[y] = 0;
                                y++;
                            }
                            else
                                y = 1;
                        }
                        // A cancel inside the odometer stops the permutation loop here and the
                        // outer loop just below.
                        if (IsBreakApp) break;

                    } //while(y<finish)
                    if (IsBreakApp)
                        break;

                }

                // Closing summary: lastSegOfStrOutputTBText holds only the totals and the time,
                // while strOutputTBText gets the loops and time appended after its solutions.
                lastSegOfStrOutputTBText = "\n\nTotal Solutions: " + solutionNum.ToString();
                strOutputTBText += $"\r\n {loopsCnt} Loops";
                lastSegOfStrOutputTBText += $"\r\nTotal Loops: {loopsCnt}";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                stopWatchObj.Stop();
                strOutputTBText = strOutputTBText + "Time elapsed:\r\n" + stopWatchObj.Elapsed.ToString();
                lastSegOfStrOutputTBText = lastSegOfStrOutputTBText + "Time elapsed:\r\n" + stopWatchObj.Elapsed.ToString();
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                strOutputTBText += "====================";
                lastSegOfStrOutputTBText += "====================";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";

                // NoSolution is reached after a completed or canceled search; an exception skips
                // it because the catch block returns.
                NoSolution();
            }
            catch (Exception E)
            {//this catcher is just to prevent rare run fatal errors-such as count of digits allocated is bot sufficeint by user
                // The exception text is added to strOutputTBText and is not sent to the window
                // from here.
                strOutputTBText += "********************\n";
                strOutputTBText = strOutputTBText + E.ToString() + "\n * * *\n\nIf puzzle is correct\nand operator is correct\nand you tried setting\n 'Asterisk Free' or\n 'Alpha Free' or both\nand you get this exception\nPlease inform developer\nabout this error.\n\n: loopsCnt = " + loopsCnt.ToString() + " \n * * * \n";
                strOutputTBText += "********************\n";
                // OperationCanceledException is recognized by its text. For any other exception
                // the text is added a second time, followed by an Invalid Puzzle note.
                if (!E.ToString().Contains("OperationCanceledException"))
                {
                    strOutputTBText += $"Exception = {E.ToString()}\r\n";

                    strOutputTBText += "Invalid Puzzle";
                    strOutputTBText += "\r\n\r\n";
                }
                return;
            }
            finally
            {
                // Runs on every exit: the flags forced on by the all-stars and even/odd branches
                // are turned off unless their check boxes are ticked, and the progress bar is
                // queued back to 0.
                if (!fromToCKB.IsChecked)
                    IsFromToSetToZero = false;
                if (!alphaCKB.IsChecked)
                    IsAlphaMode = false;
                //this stuff makes scope of things fetchable to all rooted tasks and 
                //put is to the original state
                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
            }
        }, ct);
    }
    #endregion alfaStarsAdSb
}
