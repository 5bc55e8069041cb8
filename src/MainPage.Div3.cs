/*
 * Solves a long-division cryptarithm on a background task and reports back through the main
 * thread. The input is split into terms (dividend, divisor, first product, quotient, then pairs of
 * partial dividend and product, and optionally a remainder). Each cell is mapped to a slot of
 * items, and the orderings of the letter slots are tried with every value of the free cells in
 * divisor, quotient and remainder. Each candidate is checked by rebuilding products, dividend,
 * subtractions and brought-down digits column by column, filling unknown cells as it goes, and
 * then by the option filters. Accepted layouts are drawn into shared output strings.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Dispatching;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui.Controls.Compatibility;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.Maui.Storage;

namespace ElraVel
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Returns the running task. The token is handed to Task.Run and is also polled inside the
        /// search loop, where a request writes a cancel report and sets IsBreakApp so every loop
        /// level stops. Results are not returned: they are left in page fields such as
        /// strOutputTBText, canceledOutputTBText2 and lastSegOfStrOutputTBText, and the first
        /// solution is pushed to OutputTB directly.
        /// </summary>
        public Task alfaStarsDiv3(CancellationToken ct)
        {
            // If the token is already cancelled before the task starts, Task.Run does not run the
            // body at all, so the finally block and the flag restoring in it do not run for that
            // call.
            return Task.Run(() =>
            {
            // Every early return below still passes through the finally block, which sets
            // IsFromToSetToZero and IsAlphaMode back from their check boxes and clears the
            // progress bar. Any exception is appended as text to strOutputTBText instead of
            // leaving the task.
            try
            {

                     
                int index;
                // indexS is the number of slots reserved for digits written in the puzzle (zero
                // unless usePuzzleDigitsItself is on), so letter slots start at items[indexS].
                // indexD is the number of letter slots whose order the permutation loop changes.
                int indexS = 0;
                int indexD = 0;
                int e;
                int indexS1 = 0;
                int indexD1 = 0;
                int indexS2 = 0;
                int indexDepa = 0;
                // digitsSpot and digitsstarSpotI bound the slots a free cell may take. They are
                // set again after the combinations are generated. digitsSpot also marks the slots
                // below it, whose digits a computed star cell may not reuse.
                int digitsSpot = baseX - 1;
                int digitsstarSpotI = baseX - 1;
                // termI numbers the letter slots in letter mode; the common-digits filter later
                // reuses it as a term index.
                int termI = 0, termJ, termU, termV;
                // The number of zero digits the quotient must contain, derived from the term count
                // further down.
                int usedDigitNullExcept3;

                int Q;
                int carry;
                int k;
                int operationResult;
                // Reused for several different values: a term index, the count of trailing
                // quotient zeros, and each digit produced by a subtraction.
                int operationZero2Terms3;
                int sC;
                int optionalVal;
                int j;
                int oddsCount;
                // Carry of the multiplication and of the column addition, and in the range filter
                // the digit of the named cell.
                int residue;
                int j2;
                int m;
                int nFakeHatsShift;
                int kerenIndex;
                int res2m;

                // loopsCnt counts tested assignments (one per filled star combination). It is
                // printed with each solution, in the cancel report and in the final summary.
                loopsCnt = 0;

                // items maps a slot index to a digit value. Every result2ints cell holds a slot,
                // so items[result2ints[t][c]] is the digit in column c of term t. The identity
                // fill is only a start value; each combination below overwrites the slots it
                // covers.
                int[] items = new int[baseX];
                for (int i = 0; i < baseX; i++)
                {
                    items[i] = i;
                }

                int[] zeroIndexValues = new int[0];
                int[] charIndexValues = new int[0];
                // Holds the text of the latest printed solution; the cancel report repeats it.
                string StreamWriteLine = "";
                // commonTerm is the current level of the rotation permutation below, and
                // commonTermIndex is the current position of the star odometer.
                int commonTerm = 1;
                int commonTermIndex = 0;
                int temp_comLimit = baseX;

                int isT;
                // Rotation counters per permutation level. Index 0 is never used, and the array
                // keeps the length baseX even after temp_comLimit changes.
                int[] tempDigItems = new int[temp_comLimit];
                for (int i = 1; i < temp_comLimit; i++)
                {
                    tempDigItems[i] = 0;
                }

                // GenCombs receives both lists by reference. The main loop reads entry nComs2 of
                // each with one counter, so filteredCombs needs at least nComs entries.
                List<int[]> allDigitsCombs = new List<int[]>();
                List<int[]> filteredCombs = new List<int[]>();
                // In digits-itself mode this first lists the distinct digit values written in the
                // puzzle, in the order they are met. It is then padded with every other value, so
                // its index order matches the slot order used for items.
                List<int> uniqDigitNumbers = new List<int>();
                // One entry per nonzero quotient digit after the first: the number of dividend
                // digits brought down for that step (the zeros before it plus one). Trailing
                // quotient zeros add one more entry.
                List<int> zeroValues2Terms = new List<int>();

                // Set when no cell needs enumerating; the star loop then makes exactly one pass
                // for each letter ordering.
                bool setDigitsCount = false;
              
                InputTB_Text = Get_InputTB_Text();
                Match match;
                string str = InputTB_Text;
                // Keys of the solutions already printed, so that the same dividend, divisor and
                // quotient reached through another ordering or star assignment is not printed
                // twice.
                List<string> solutions = new List<string>{"noSolutions"};

                // only dig-|-*\s chars for this puzzle
                match = Regex.Match(str, @"[^-*\w|\r\n\s]+");

                // A character outside the allowed set ends the run with a message. The finally
                // block still restores the flags and the progress bar.
                if (match.Success)
                {
                    thisMsg = "Only these \r\n char allowed-x*|";
                    // UI controls are touched only through the main-thread queue. The lambda reads
                    // the thisMsg field when it runs, not when it is queued.
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OutputTB.Text += "\r\n" + "\r\n" + thisMsg + "\r\n" + "\r\n";
                    });
                    return;
                }

                solutionNum = 0;
                // Timing starts after the character check. The elapsed time is printed with each
                // solution, in the cancel report and in the summary.
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // Reused for each accepted candidate. It is filled with 0..baseX-1, then every
                // digit used by a term is set to -1, so the entries left are the non-participating
                // digits printed with each solution.
                int[] system_bases = new int[baseX];
                for (int i = 0; i < baseX; i++)
                {
                    system_bases[i] = -1;
                }

                // Terms are separated by any run of characters other than '*' and word characters,
                // so '-', '|', spaces and line breaks all split. For example "1234|12" gives 1234
                // and 12. A leading separator yields an empty first piece, which is why empty
                // pieces are filtered out next.
                string[] result_te = Regex.Split(str, @"[^*\w]+");
                if (!IsDivOperator())
                {
                    thisMsg = "Wrong Operator Correct \r\n and try again";
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OutputTB.Text += "\r\n" + "\r\n" + thisMsg + "\r\n" + "\r\n";
                    });
                    return;
                }

                // Counts the non-empty pieces. This count, nParticipantsItems_temp, is the number
                // of terms used throughout.
                int nParticipantsItems_temp = 0;
                for (int i = 0; i < result_te.Length; i++)
                {
                    if (result_te[i] != "")
                    {
                        nParticipantsItems_temp++;
                    }
                }

                // Two copies of the terms are kept. result_temp is rewritten below (E/O marks, the
                // all-stars rewrite, the right-to-left swap) and drives the search. result keeps
                // the text as typed, apart from the swap, for the even/odd filter.
                string[] result_temp = new string[nParticipantsItems_temp];
                nParticipantsItems_temp = 0;
                for (int i = 0; i < result_te.Length; i++)
                {
                    if (result_te[i] != "")
                    {
                        result_temp[nParticipantsItems_temp++] = result_te[i];
                    }
                }
                // Holds the left indent of every row from term 4 on, one entry per term after the
                // first four. It is used both for drawing and for the IsUseShiftings filter. With
                // fewer than four terms the size is negative, the constructor throws, and the
                // catch below reports it.
                int[] DivSeqNulls = new int[result_temp.Length - 4];


                int r = 0;
                int s = 0;
                string[] result = new string[result_temp.Length];
                nParticipantsItems_temp = 0;
                for (int i = 0; i < result_te.Length; i++)
                {
                    if (result_te[i] != "")
                    {
                        result[nParticipantsItems_temp++] = result_te[i];
                    }
                }


                // E and O marks become stars, so the search fills them like unknown cells. result
                // still has them, and result3, built from it, is what the even/odd filter reads.
                if (IsEvensOddsPartial)
                {
                    for (int j1 = 0; j1 < nParticipantsItems_temp; j1++)
                    {
                        result_temp[j1] = result_temp[j1].Replace('E', '*');
                        result_temp[j1] = result_temp[j1].Replace('O', '*');
                    }
                }

                // itemNum indexes result_temp just below, so it is clamped into 0..terms-1 first.
                if (itemNum < 0)
                {
                    itemNum = 0;
                }
                else if (itemNum > nParticipantsItems_temp - 1)
                {
                    itemNum = nParticipantsItems_temp - 1;
                }

                int[] temp_zeroValues = new int[result_temp[itemNum].Length];
                int[] zeroValues = new int[result_temp[itemNum].Length];
                for (int iii = 0; iii < zeroValues.Length; iii++)
                {
                    zeroValues[iii] = 9;
                }

                // With no letter or digit anywhere, the input is treated as an all-stars puzzle.
                // Alpha mode and the full star range are switched on, and every term becomes stars
                // except the dividend's last character, which becomes 'X'.
                if (!Regex.IsMatch(str, @"\w"))  //AllStarsPuzzle
                {
                    IsAllStarsPuzzle = true;
                    IsFromToSetToZero = true;
                    IsAlphaMode = true;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        StringBuilder sb = new StringBuilder(result_temp[i]);
                        for (int j1 = 0; j1 < result_temp[i].Length; j1++)
                        {
                            sb[j1] = '*';
                        }
                        // Term 0 is still the first piece of text here, since any right-to-left
                        // swap happens later. The 'X' goes on the last character of that text.
                        if (i == 0)
                        {
                            sb[result_temp[0].Length - 1] = 'X';
                        }
                        result_temp[i] = sb.ToString();
                    }
                }

                // The field outlives the call. A true IsAllStarsPuzzle from an earlier run is
                // cleared here when one of these modes meets an input that has letters or digits.
                if (IsFromDigitsPuzzle || IsUseRepetition || IsnTermsDifferentsDigits) 
                {
                    if (Regex.IsMatch(str, @"\w"))  //AllStarsPuzzle
                    {
                        IsAllStarsPuzzle = false;
                    }
                }

                // An even/odd puzzle gets the same all-stars rewrite, with 'X' and the full star
                // range, but alpha mode is not switched on here. Its E and O marks survive in
                // result for the later filter.
                if (IsEvensOddsPuzzle)
                {
                    IsFromToSetToZero = true;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        StringBuilder sb = new StringBuilder(result_temp[i]);
                        for (int j1 = 0; j1 < result_temp[i].Length; j1++)
                        {
                            sb[j1] = '*';
                        }
                        if (i == 0)
                        {
                            sb[result_temp[0].Length - 1] = 'X';
                        }
                        result_temp[i] = sb.ToString();
                    }
                }


                string tempResult;
                // In right-to-left mode the first two and the next two terms come in swapped
                // order. They are swapped back here, in result too, so that the indices match: 0
                // dividend, 1 divisor, 2 first product, 3 quotient.
                if (bL2RAlfaBet == false)//right to left
                {
                    tempResult = result_temp[0];
                    result_temp[0] = result_temp[1];
                    result_temp[1] = tempResult;
                    tempResult = result_temp[2];
                    result_temp[2] = result_temp[3];
                    result_temp[3] = tempResult;
                    tempResult = result[0];
                    result[0] = result[1];
                    result[1] = tempResult;
                    tempResult = result[2];
                    result[2] = result[3];
                    result[3] = tempResult;
                }

                // calculate correct input
                usedDigitNullExcept3 = (result_temp[3].Length + 1) - (nParticipantsItems_temp / 2);

                // DivSeqNullsLen is the number of nonzero quotient digits, which is also the
                // number of products. Example: 6 terms and a quotient of length 3 give 3 + 1 - 3 =
                // 1 zero and 2 nonzero digits. With 7 terms the integer halving gives the same 3,
                // and the extra term is the remainder.
                int DivSeqNullsLen = result_temp[3].Length - usedDigitNullExcept3;
                // res[j] will hold how many dividend columns lie to the right of each product:
                // res[0] for the last product, the last entry for the first product.
                int[] res = new int[DivSeqNullsLen];

                bool isMarkwrongInput = false;

                // if the multiply terms is longer then 'quotient' is the blunder
                if (result_temp[1].Length > result_temp[2].Length)
                {
                    isMarkwrongInput = true;
                }
                // Each later product is term 2*i+3 (5, 7, ...). None may be shorter than the
                // divisor, because a nonzero digit times the divisor has at least the divisor's
                // length. Together with the term-2 check above, any shorter product rejects the
                // input.
                for (int i = 1; i < result_temp[3].Length - usedDigitNullExcept3; i++)
                {
                    if (result_temp[1].Length > result_temp[2 * i + 3].Length)
                    {
                        isMarkwrongInput = true;
                    }
                }

                if (isMarkwrongInput)
                {
                    thisMsg = "Wrong Input Or \r\n Wrong Options";
                    thisTitle = "Cryptarithm Solver : Dana Corin : ";
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OutputTB.Text += "\r\n" + "\r\n" + thisMsg + "\r\n" + "\r\n";
                    });
                    return;
                }

                int DivResultEven;
                // With n nonzero quotient digits, the term count is 2n+2 without a remainder row
                // and 2n+3 with one. DivResultEven is 1 for the latter. Example: n = 2 and 7 terms
                // means the last term is a remainder.
                if (((result_temp[3].Length - usedDigitNullExcept3) * 2 + 3 == nParticipantsItems_temp))
                {
                    DivResultEven = 1;
                }
                else
                {
                    DivResultEven = 0;
                }

                if (((result_temp[3].Length - usedDigitNullExcept3) * 2 + 2 + DivResultEven) != nParticipantsItems_temp)
                {
                    thisMsg = "Wrong Input Correct \r\n and try again";
                    thisTitle = "Cryptarithm Solver : Dana Corin : ";
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        OutputTB.Text += "\r\n" + "\r\n" + thisMsg + "\r\n" + "\r\n";
                    });
                    return;
                }

                // Counts the cells the odometer below enumerates. Only the divisor, the quotient
                // and the remainder row (if any) are counted, because every other term is computed
                // from them: products by multiplying, the dividend by adding products, and partial
                // dividends by subtracting and bringing digits down.
                int asteriskTermCount = 0;
                char[] tempChar;
                char oneChar;

                //count stars in input if not all in alphabet mode
                if (!IsAlphaMode)
                {
                    // Outside alpha mode only '*' cells are free. Letters keep the slot assigned
                    // further down and get their digits from the combination and the permutation.
                    for (int jj = 0; jj < result_temp[1].Length; jj++)
                    {
                        if (result_temp[1][jj] == '*')
                        {
                            asteriskTermCount++;
                        }
                    }

                    for (int jj = 0; jj < result_temp[3].Length; jj++)
                    {
                        if (result_temp[3][jj] == '*')
                        {
                            asteriskTermCount++;
                        }
                    }
                    // The last term is the remainder only when DivResultEven is 1. Otherwise it is
                    // a product, which is computed rather than enumerated.
                    if (DivResultEven == 1)
                    {
                        for (int jj = 0; jj < result_temp[nParticipantsItems_temp - 1].Length; jj++)
                        {
                            if (result_temp[nParticipantsItems_temp - 1][jj] == '*')
                            {
                                asteriskTermCount++;
                            }
                        }
                    }
                }
                else // count stars and count alphas too
                {
                    // In alpha mode letters are enumerated like stars, so each letter cell counts
                    // as one more free cell. With digits-itself on, the characters counted are
                    // those matching sPaterrnA[baseX]. No character is both '*' and a match, so no
                    // cell is counted twice.
                    if (usePuzzleDigitsItself)
                    {
                        for (int jj = 0; jj < result_temp[1].Length; jj++)
                        {
                            if (result_temp[1][jj] == '*')
                            {
                                asteriskTermCount++;
                            }

                            oneChar = result_temp[1][jj];
                            if (Regex.IsMatch(oneChar.ToString(), sPaterrnA[baseX]))
                            {
                                asteriskTermCount++;
                            }
                        }

                        for (int jj = 0; jj < result_temp[3].Length; jj++)
                        {
                            if (result_temp[3][jj] == '*')
                            {
                                asteriskTermCount++;
                            }
                            oneChar = result_temp[3][jj];
                            if (Regex.IsMatch(oneChar.ToString(), sPaterrnA[baseX])) // any alphabet char
                            {
                                asteriskTermCount++;
                            }
                        }
                                                
                        // in div not '=' sign not '_' mark no star
                        if (DivResultEven == 1)
                        {
                            for (int jj = 0; jj < result_temp[nParticipantsItems_temp - 1].Length; jj++)
                            {
                                if (result_temp[nParticipantsItems_temp - 1][jj] == '*')
                                {
                                    asteriskTermCount++;
                                }
                                oneChar = result_temp[nParticipantsItems_temp - 1][jj];
                                if (Regex.IsMatch(oneChar.ToString(), sPaterrnA[baseX])) // any alphabet char
                                {
                                    asteriskTermCount++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without digits-itself every non-'*' character counts, digits included,
                        // so each cell of these terms is free.
                        for (int jj = 0; jj < result_temp[1].Length; jj++)
                        {
                            if (result_temp[1][jj] == '*')
                            {
                                asteriskTermCount++;
                            }
                            oneChar = result_temp[1][jj];
                            if (Regex.IsMatch(oneChar.ToString(), @"[^*]")) // any alphabet char
                            {
                                asteriskTermCount++;
                            }


                        }

                        for (int jj = 0; jj < result_temp[3].Length; jj++)
                        {
                            if (result_temp[3][jj] == '*')
                            {
                                asteriskTermCount++;
                            }
                            oneChar = result_temp[3][jj];
                            if (Regex.IsMatch(oneChar.ToString(), @"[^*]")) // not in != * i.e. any non '*'char 
                            {
                                asteriskTermCount++;
                            }
                        }

                        // in div not '=' sign not '_' mark no star
                        if (DivResultEven == 1)
                        {
                            for (int jj = 0; jj < result_temp[nParticipantsItems_temp - 1].Length; jj++)
                            {
                                if (result_temp[nParticipantsItems_temp - 1][jj] == '*')
                                {
                                    asteriskTermCount++;
                                }
                                oneChar = result_temp[nParticipantsItems_temp - 1][jj];
                                if (Regex.IsMatch(oneChar.ToString(), @"[^*]")) // not in != * i.e. any non '*'char 
                                {
                                    asteriskTermCount++;
                                }
                            }
                        }
                    }
                }
                // No free cell means the puzzle is fixed by its letters alone. setDigitsCount
                // later forces exactly one pass of the star loop per ordering.
                if (asteriskTermCount == 0)
                {
                    setDigitsCount = true;
                }

                int[] asteriskValues = new int[asteriskTermCount];

                // result2 holds each term as characters. result2ints holds the slot of each cell:
                // -1 for a character still unassigned, -2 for a star not yet filled. result2s is a
                // copy that keeps the letters in alpha mode. result4ints only supplies term
                // lengths.
                char[][] result2 = new char[nParticipantsItems_temp][]; // initialize first  dimension
                int[][] result2ints = new int[nParticipantsItems_temp][];
                int[][] result4ints = new int[nParticipantsItems_temp][];
                string[] stringSystemBases = new string[nParticipantsItems_temp];
                char[][] result2s = new char[nParticipantsItems_temp][]; // initialize first  dimension

                for (int i = 0; i < nParticipantsItems_temp; i++)
                {
                    string tempI2 = result_temp[i];
                    tempChar = new char[tempI2.Length];
                    tempChar = tempI2.ToCharArray();
                    // For left-to-right input every term except the quotient is reversed, so index
                    // 0 is the lowest digit and columns line up by index for adding and
                    // subtracting. The quotient stays leading digit first, the order in which
                    // products are written. In right-to-left mode only the quotient is reversed,
                    // giving the same index layout.
                    if (bL2RAlfaBet)//left to right
                    {
                        if (i != 3)
                        {
                            Array.Reverse(tempChar);// for integers
                        }
                    }
                    else // right to left
                    {
                        if (i == 3)
                        {
                            Array.Reverse(tempChar);// for integers
                        }
                    }
                    result2[i] = new char[tempChar.Length];
                    result2ints[i] = new int[tempChar.Length];
                    result4ints[i] = new int[tempChar.Length];
                    result2s[i] = new char[tempChar.Length];
                    for (int j1 = 0; j1 < tempChar.Length; j1++)
                    {
                        result2[i][j1] = tempChar[j1];
                        result2s[i][j1] = tempChar[j1];
                        // -1 marks a letter or written digit and -2 a star. The passes below and
                        // the search replace both with slot indices.
                        if (result2[i][j1] != '*')
                        {
                            result2ints[i][j1] = -1;
                        }
                        else // aSterisk
                        {
                            result2ints[i][j1] = -2;
                        }
                    }
                }
                // result3 is laid out the same way from the text before the E/O and all-stars
                // rewrites, so the even/odd filter can read each cell's original mark at the same
                // index.
                char[][] result3 = new char[nParticipantsItems_temp][]; // initialize first  dimension
                for (int i = 0; i < nParticipantsItems_temp; i++)
                {
                    string tempI3 = result[i];
                    tempChar = new char[tempI3.Length];
                    tempChar = tempI3.ToCharArray();
                    
                    if (bL2RAlfaBet)//left to right
                    {
                        if (i != 3)
                        {
                            Array.Reverse(tempChar);// for integers
                        }
                    }
                    else // right to left
                    {
                        if (i == 3)
                        {
                            Array.Reverse(tempChar);// for integers
                        }
                    }

                    result3[i] = new char[tempChar.Length];
                    for (int j1 = 0; j1 < tempChar.Length; j1++)
                    {
                        result3[i][j1] = tempChar[j1];
                    }
                }


                // In alpha mode the two copies split the cells. result2s keeps only letters
                // (everything else becomes '*'), while result2 turns letters into '*' so they are
                // enumerated like stars. With digits-itself on, letters are what sPaterrnA[baseX]
                // matches, and written digits stay in result2.
                if (IsAlphaMode)
                {
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (usePuzzleDigitsItself)
                            {
                                if (!Regex.IsMatch(result2s[i][j1].ToString(), sPaterrnA[baseX]))
                                {
                                    result2s[i][j1] = '*';
                                }

                                if (Regex.IsMatch(result2[i][j1].ToString(), sPaterrnA[baseX]))
                                {
                                    result2[i][j1] = '*';
                                }
                            }
                            else
                            {
                                if (!Regex.IsMatch(result2s[i][j1].ToString(), @"[^*]"))
                                {
                                    result2s[i][j1] = '*';
                                }

                                if (Regex.IsMatch(result2[i][j1].ToString(), @"[^*]"))
                                {
                                    result2[i][j1] = '*';
                                }                                
                            }
                        }
                    }

                    // The letter cells of result2s are listed as (term, column) pairs in
                    // zeroIndexValues and charIndexValues. The alpha filter later compares every
                    // pair: equal letters must share a slot, and different letters must not.
                    int alphaTermCount = 0;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (result2s[i][j1] != '*')
                            {
                                alphaTermCount++;
                            }
                        }
                    }
                    zeroIndexValues = new int[alphaTermCount];
                    charIndexValues = new int[alphaTermCount];
                    // Starts at -1 so that the increment before each write stores the first pair
                    // at index 0.
                    alphaTermCount = -1;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (result2s[i][j1] != '*')
                            {
                                alphaTermCount++;
                                zeroIndexValues[alphaTermCount] = i;
                                charIndexValues[alphaTermCount] = j1;
                            }
                        }
                    }
                }




                // In letter mode each distinct character still marked -1 gets the next slot number
                // in order of first appearance (terms first, then columns in stored order), and
                // every cell with the same character gets the same number. Example: dividend ABA
                // and divisor CB give A = 0, B = 1, C = 2, and termI ends at 3, the number of
                // distinct letters.
                if (!usePuzzleDigitsItself)
                {
                    termI = 0;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (result2ints[i][j1] == -1)
                            {
                                for (int a = 0; a < nParticipantsItems_temp; a++)
                                {
                                    for (int b = 0; b < result2[a].Length; b++)
                                    {
                                        if (result2[a][b] == result2[i][j1])
                                        {
                                            result2ints[a][b] = termI;
                                        }
                                    }
                                }
                                termI += 1;
                            }
                        }
                    }

                }

                // Defaults for letter mode: no fixed digit slots, so letters start at items[0],
                // and every letter slot belongs to the permuted block.
                indexS = 0;
                indexD = termI;
                digitsSpot = 0;
                digitsstarSpotI = baseX - 1;

                // Written digits take the first slots, so the slot of a written digit holds that
                // digit's own value. uniqDigitNumbers collects each distinct value (its position
                // in digitsItself) in scan order, and the next pass numbers digit cells in the
                // same order.
                if (usePuzzleDigitsItself)
                {
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (Regex.IsMatch(result2[i][j1].ToString(), sPaterrnN[baseX]))
                            {
                                isT = Array.IndexOf(digitsItself, result2[i][j1]);
                                if (!uniqDigitNumbers.Contains(isT))
                                {
                                    uniqDigitNumbers.Add(isT);
                                }
                            }
                        }
                    }

                    // Digit cells are numbered first, so they get slots 0..indexS-1 in the order
                    // of uniqDigitNumbers.
                    indexD1 = 0;
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (result2ints[i][j1] == -1 && Regex.IsMatch(result2[i][j1].ToString(), sPaterrnN[baseX]))
                            {
                                for (int a = 0; a < nParticipantsItems_temp; a++)
                                {
                                    for (int b = 0; b < result2[a].Length; b++)
                                    {
                                        if (result2[a][b] == result2[i][j1])
                                        {
                                            result2ints[a][b] = indexD1;
                                        }
                                    }
                                }
                                indexD1 += 1;
                            }
                        }
                    }

                    // The remaining characters (letters) continue the numbering from indexS, one
                    // slot per distinct character.
                    for (int i = 0; i < nParticipantsItems_temp; i++)
                    {
                        for (int j1 = 0; j1 < result2[i].Length; j1++)
                        {
                            if (result2ints[i][j1] == -1 && !Regex.IsMatch(result2[i][j1].ToString(), sPaterrnN[baseX]))
                            {
                                for (int a = 0; a < nParticipantsItems_temp; a++)
                                {
                                    for (int b = 0; b < result2[a].Length; b++)
                                    {
                                        if (result2[a][b] == result2[i][j1])
                                        {
                                            result2ints[a][b] = indexD1;
                                        }
                                    }
                                }
                                indexD1 += 1;
                            }
                        }
                    }

                    // Example in base 10 with written digits 3 and 7 and letters A, B, C: indexS =
                    // 2, indexD = 3, and indexDepa = 5 slots are left for the other digit values.
                    indexS = uniqDigitNumbers.Count;
                    indexD = indexD1 - indexS;
                    indexDepa = baseX - indexS - indexD;
                    
                    digitsSpot = indexS;
                    digitsstarSpotI = baseX - 1;

                    // The first indexS slots are fixed to the written digits for the whole run.
                    // The main loop only writes slots from indexS on.
                    for (int i1 = 0; i1 < uniqDigitNumbers.Count; i1++)
                    {
                        items[i1] = uniqDigitNumbers[i1];
                    }
                    // uniqDigitNumbers becomes a list of all baseX values with the written ones
                    // first, so combination entries can be mapped through it to digit values.
                    for (int i1 = 0; i1 < baseX; i1++)
                    {
                        if (!uniqDigitNumbers.Contains(i1))
                        {
                            uniqDigitNumbers.Add(i1);
                        }
                    }
                }
                // temp_comLimit bounds the permutation levels. With one letter it is raised to 2,
                // so the permutation loop is entered once.
                temp_comLimit = indexD;
                if (indexD == 1)
                {
                    temp_comLimit = 2;
                }

                // indexS1 is how many slots an allDigitsCombs entry fills (the letters), and
                // indexS2 is how many a filteredCombs entry fills after them.
                if (!usePuzzleDigitsItself)
                {
                    indexS1 = termI;
                    indexS2 = baseX - indexS1;
                }
                else
                {
                    indexS1 = indexD;
                    indexS2 = indexDepa;
                }

                bool digitsSpotIsStart = false;
                // In digits-itself mode with no letters, temp_comLimit is 0 and no letter
                // combinations are generated; nComs is set to 1 further down for that case.
                if (usePuzzleDigitsItself)
                {
                    if (temp_comLimit > 0)
                    {
                        // Both GenCombs calls run before the star range is set below. They see
                        // digitsSpot = 0 in letter mode, or indexS in digits-itself mode, with
                        // digitsstarSpotI = baseX - 1.
                        GenCombs(indexS1, digitsSpot, digitsstarSpotI, ref allDigitsCombs, digitsSpotIsStart);
                    }
                }
                else
                {
                    GenCombs(indexS1, digitsSpot, digitsstarSpotI, ref allDigitsCombs, digitsSpotIsStart);
                }


                digitsSpotIsStart = true;
                GenCombs(indexS2, digitsSpot, digitsstarSpotI, ref filteredCombs, digitsSpotIsStart);

                // Sets the slots a free cell may take, from digitsSpot to digitsstarSpotI. The
                // from-to option allows every slot. Pure-alpha mode allows only letter and
                // written-digit slots. Otherwise only the slots after them are allowed. Example:
                // base 10 with 3 letters and no written digits gives slots 3..9.
                if (IsFromToSetToZero)
                {
                    digitsSpot = 0;
                    digitsstarSpotI = baseX - 1;
                }
                else if (IsPureAlpha)
                {
                    digitsSpot = 0;
                    digitsstarSpotI = indexD + indexS - 1;
                }
                else
                {
                    digitsSpot = indexD + indexS;
                    digitsstarSpotI = baseX - 1;
                }

                // termU is the dividend length and termV the first product's length; both feed the
                // drawing indents.
                termU = result4ints[0].Length;
                termV = result4ints[2].Length;

                // tempInt has one row per product plus the remainder row, each as wide as the
                // dividend. Each row is placed at its column offset, so the column sums below can
                // rebuild the dividend.
                int[][] tempInt = new int[result2[3].Length - usedDigitNullExcept3 + DivResultEven][];
                for (int i = 0; i < result2[3].Length - usedDigitNullExcept3 + DivResultEven; i++)
                {
                    tempInt[i] = new int[result2[0].Length];
                }

                // Every free cell starts at the lowest allowed slot. A complete odometer run wraps
                // each cell back to this value, so the next ordering starts from the same state.
                asteriskValues = new int[asteriskTermCount];
                for (int i = 0; i < asteriskTermCount; i++)
                {
                    asteriskValues[i] = digitsSpot;
                }

                strOutputTBText = "--------------\r\n";
                strOutputTBText += " Div3 Results Set " + solutionsGroup.ToString() +
                    $"\r\n baseX = {baseX}";
                strOutputTBText += "\r\n--------------\r\n";

                // The worker goes on adding solutions to strOutputTBText; the window gets the header alone.
                string resultsSetHeader = strOutputTBText;
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    OutputTB.Text += resultsSetHeader;
                });

                // The cancel report starts with the same header and is completed only if the token
                // is cancelled.
                canceledOutputTBText = "--------------\r\n";
                canceledOutputTBText += " Div3 Results Set " + solutionsGroup.ToString() +
                    $"\r\n baseX = {baseX}";
                canceledOutputTBText += "\r\n--------------\r\n";

                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
                int nComs;
                int nComs2;
                // With digits-itself on and no letters there is nothing to combine, so the outer
                // loop runs once.
                if (usePuzzleDigitsItself && indexD == 0)
                {
                    nComs = 1;

                }
                else
                {
                    nComs = allDigitsCombs.Count;
                }

                // indexD is raised after nComs is chosen, so the single-letter path of the
                // permutation loop applies: no swap is made and the loop leaves after one star
                // run.
                if (usePuzzleDigitsItself && indexD == 0)
                {
                    indexD = 1;
                    temp_comLimit = 2;
                }

                // One letter-digit combination per pass. The inner loops then try each ordering of
                // the letter slots and every free-cell assignment for that combination.
                for (nComs2 = 0; nComs2 < nComs; nComs2++)
                {
                    
                    // progValue is a field that the queued lambda reads when it runs, so the bar
                    // shows the value current at that moment rather than exactly this pass's
                    // fraction.
                    progValue = (double)nComs2 / nComs;
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        progressBar.Progress = progValue;
                    });

                    // Letter mode: slots 0..indexS1-1 take the combination, and the following
                    // indexS2 slots take the filteredCombs entry with the same index.
                    if (!usePuzzleDigitsItself)
                    {
                        for (int i = 0; i < indexS1; i++)
                        {
                            items[i] = allDigitsCombs[nComs2][i];
                        }

                        for (int i = 0; i < indexS2; i++)
                        {
                            items[i + indexS1] = filteredCombs[nComs2][i];
                        }
                    }
                    else
                    {
                        // Digits-itself mode: combination entries are positions in
                        // uniqDigitNumbers. They are mapped to digit values and written after the
                        // indexS fixed digit slots.
                        for (int i = 0; i < indexS1; i++)
                        {
                            items[i + indexS] = uniqDigitNumbers[allDigitsCombs[nComs2][i]];
                        }

                        for (int i = 0; i < indexS2; i++)
                        {
                            items[i + indexS1 + indexS] = uniqDigitNumbers[filteredCombs[nComs2][i]];
                        }
                    }


                    // Steps through the orderings of the indexD slots starting at items[indexS] by
                    // rotations. Level 1 swaps the first two; level c (else branch) moves the
                    // first c+1 one place left. tempDigItems[c] counts rotations at level c, and
                    // after c+1 of them the block is back in order and the next level is taken.
                    // For a, b, c the tested orders are bac, abc, cba, bca, acb, cab.
                    commonTerm = 1;
                    while (commonTerm < temp_comLimit)
                    {

                        if (commonTerm == 1)
                        {
                            // The swap comes before the test, so the first tested order is already
                            // swapped and the second swap restores it. With one letter nothing is
                            // swapped.
                            if (indexD != 1)
                            {
                                isT = items[indexS];
                                items[indexS] = items[1 + indexS];
                                items[1 + indexS] = isT;
                                tempDigItems[commonTerm] += 1;
                            }

                            // With no stars the inner loop still has to run once to test the
                            // letter assignment. The nextCombination exit then leaves after that single
                            // pass.
                            if (setDigitsCount)
                            {
                                asteriskTermCount = 1;
                            }
                            commonTermIndex = 0;

                            // Star odometer: asteriskValues[0] is the fastest-changing cell. A
                            // full run tests (digitsstarSpotI - digitsSpot + 1) to the power
                            // asteriskTermCount assignments. For example, 2 free cells over slots
                            // 3..9 give 49 tests.
                            while (commonTermIndex < asteriskTermCount)
                            {
                                // Cancellation is checked once per step. The report includes the
                                // last printed solution, and the flags forced on for all-stars or
                                // even/odd puzzles are set back from their check boxes. IsBreakApp
                                // then stops both outer loops.
                                if (ct.IsCancellationRequested)
                                {
                                    stopWatch.Stop();
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += StreamWriteLine;
                                    canceledOutputTBText += $"\r\nCanceled at Solution: {solutionNum}";
                                    canceledOutputTBText += $"\r\nCanceled at Loop {loopsCnt}";
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += "Time elapsed:\r\n" + stopWatch.Elapsed;
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += "----------------------";
                                    canceledOutputTBText += "\r\n";
                                  
                                    if (!fromToCKB.IsChecked)
                                    {
                                        IsFromToSetToZero = false;
                                    }
                                    if (!alphaCKB.IsChecked)
                                    {
                                        IsAlphaMode = false;
                                    }
                                    IsBreakApp = true;
                                    break;
                                }
                                
                                // Only index 0 tests a candidate. Higher indices are carry steps
                                // of the odometer (the else branch at the end) and test nothing.
                                if (commonTermIndex == 0)
                                {
                                    int j1;
                                    e = 0;
                                    // Free cells are filled in the order they were counted:
                                    // divisor, quotient, remainder row. e walks asteriskValues in
                                    // that order, so the two must stay in step.
                                    for (j1 = 0; j1 < result2[1].Length; j1++)
                                    {
                                        if (result2[1][j1] == '*')
                                        {
                                            result2ints[1][j1] = asteriskValues[e++];
                                        }
                                    }

                                    for (j1 = 0; j1 < result2[3].Length; j1++)
                                    {
                                        if (result2[3][j1] == '*')
                                        {
                                            result2ints[3][j1] = asteriskValues[e++];
                                        }
                                    }

                                    if (DivResultEven == 1)
                                    {
                                        for (j1 = 0; j1 < result2[nParticipantsItems_temp - 1].Length; j1++)
                                        {
                                            if (result2[nParticipantsItems_temp - 1][j1] == '*')
                                            {
                                                result2ints[nParticipantsItems_temp - 1][j1] = asteriskValues[e++];
                                            }
                                        }
                                    }
                                    // Counted before any rejection, so loopsCnt includes every
                                    // tested assignment, not only those that pass.
                                    loopsCnt += 1;
                                    // The quotient is kept leading digit first, so index 0 is its
                                    // leading digit, and it must not be 0.
                                    if (items[result2ints[3][0]] != 0)
                                    {
                                        oddsCount = 0;
                                        // The quotient must have exactly usedDigitNullExcept3
                                        // zeros, since each nonzero digit needs its own product
                                        // row and the row count is fixed by the input.
                                        for (j1 = 0; j1 < result2[3].Length; j1++)
                                        {
                                            if (items[result2ints[3][j1]] == 0)
                                            {
                                                oddsCount++;
                                            }
                                        }

                                        if ((oddsCount == usedDigitNullExcept3))
                                        {
                                            // Groups the quotient digits after the first: each
                                            // nonzero digit closes a group whose size is the zeros
                                            // before it plus one, the number of dividend digits
                                            // brought down for that step. Example: quotient 1 0 3
                                            // 2 gives [2, 1]. Quotient 2 3 0 gives [1], and the
                                            // trailing zero then adds 1.
                                            oddsCount = 0;
                                            zeroValues2Terms.Clear();
                                            for (j1 = 1; j1 < result2[3].Length; j1++)
                                            {
                                                if (items[result2ints[3][j1]] == 0)
                                                {
                                                    oddsCount++;
                                                }
                                                else
                                                {
                                                    oddsCount++;
                                                    zeroValues2Terms.Add(oddsCount);
                                                    oddsCount = 0;
                                                }
                                            }

                                            // to count last zeros after 2*n zeros
                                            if (oddsCount > 0)
                                            {
                                                zeroValues2Terms.Add(oddsCount);
                                            }

                                            // next 2 checks: check possible to end up whit usedDigitNullExcept3 zeros
                                            if (DivResultEven == 0)
                                            {
                                                // Group k is brought down into term 4 + 2k. Without
                                                // a remainder row the last term is a product, so the
                                                // highest group must land below it. Example: 6 terms
                                                // and quotient 2 3 0 give two groups; 4 + 2 = 6 > 5,
                                                // so the candidate is dropped.
                                                operationZero2Terms3 = 4 + ((zeroValues2Terms.Count - 1) * 2);
                                                if (operationZero2Terms3 > nParticipantsItems_temp - 1)
                                                {
                                                    goto nextCombination;
                                                }

                                            }

                                            // check that there are enough digits divided by 2
                                            operationZero2Terms3 = 0;
                                            // A group cannot bring down more digits than its
                                            // partial-dividend row (term 4 + 2*j2) has.
                                            for (j2 = 0; j2 < zeroValues2Terms.Count; j2++)
                                            {
                                                operationZero2Terms3 = 4 + (j2 * 2);
                                                if (zeroValues2Terms[j2] > result2[operationZero2Terms3].Length)
                                                {
                                                    goto nextCombination;
                                                }
                                            }

                                            operationZero2Terms3 = 0;
                                            // Counts the trailing zeros of the quotient. They
                                            // shift the last product left by that many columns,
                                            // which is the value res[0] takes.
                                            for (j1 = result2[3].Length - 1; j1 >= 0; j1--)
                                            {
                                                if (items[result2ints[3][j1]] != 0)
                                                {
                                                    break;
                                                }
                                                operationZero2Terms3 += 1;
                                            }

                                            if (operationZero2Terms3 == 0)
                                            {
                                                res[0] = 0;
                                            }
                                            else
                                            {
                                                res[0] = operationZero2Terms3;
                                            }

                                            // When there are trailing zeros, their group has no
                                            // product of its own, so the offset sums start one
                                            // group earlier.
                                            if (operationZero2Terms3 == 0)
                                            {
                                                Q = zeroValues2Terms.Count - 1;
                                            }
                                            else
                                            {
                                                Q = zeroValues2Terms.Count - 1 - 1; //the '-1' reduce and keep shifting rightwards
                                            }

                                            carry = 0;
                                            // res[j1] is the column offset of the product j1 steps
                                            // before the last: the trailing zeros plus the last j1
                                            // group sizes. Example: quotient 1 0 3 2 gives groups
                                            // [2, 1] and res = [0, 1, 3]. The products for 2, 3
                                            // and 1 end 0, 1 and 3 columns from the dividend's
                                            // right end.
                                            for (j1 = 1; j1 < DivSeqNullsLen; j1++)
                                            {
                                                kerenIndex = Q;
                                                nFakeHatsShift = 0;
                                                for (j2 = 0; j2 < j1; j2++)
                                                {
                                                    nFakeHatsShift += zeroValues2Terms[kerenIndex];
                                                    kerenIndex -= 1;
                                                }
                                                res[j1] = carry + nFakeHatsShift + res[0];
                                                carry = 0;
                                            }

                                            // r is the first product's left indent (dividend
                                            // length minus product length minus its offset), and s
                                            // is its distance from the dividend's right end. Both
                                            // are used in drawing, and r also in the shiftings
                                            // filter. Example: a 5-digit dividend and a 2-digit
                                            // product at offset 3 give r = 0 and s = 3.
                                            nFakeHatsShift = DivSeqNullsLen - 1;
                                            r = termU - termV - res[nFakeHatsShift];
                                            s = res[nFakeHatsShift];

                                            // Each later pair (partial dividend 4+2j, product
                                            // 5+2j) shares the offset of the product it belongs
                                            // to, taken from res in reverse. Its indent is the
                                            // dividend length minus the row length minus that
                                            // offset.
                                            for (j1 = 0; j1 < DivSeqNullsLen - 1; j1++)
                                            {
                                                nFakeHatsShift -= 1;
                                                DivSeqNulls[j1 * 2] = termU - result2[j1 * 2 + 4].Length - res[nFakeHatsShift];
                                                DivSeqNulls[j1 * 2 + 1] = termU - result2[j1 * 2 + 5].Length - res[nFakeHatsShift];
                                            }

                                            // The remainder row is right-aligned with the
                                            // dividend, so its indent ignores the offsets.
                                            if (DivResultEven == 1)
                                            {
                                                DivSeqNulls[DivSeqNulls.Length - 1] = termU - result_temp[nParticipantsItems_temp - 1].Length;
                                            }

                                            // Multiplication check: for each nonzero quotient
                                            // digit the stored divisor is multiplied column by
                                            // column with carry, and each digit must match its
                                            // product row. m counts nonzero digits so far: the
                                            // first digit uses term 2 and later ones use terms 5,
                                            // 7, ... (2m + 3).
                                            m = -1;
                                            for (j1 = 0; j1 < result2ints[3].Length; j1++)
                                            {
                                                if (items[result2ints[3][j1]] != 0)
                                                {
                                                    m++;
                                                    if (j1 == 0)
                                                    {
                                                        index = 2;
                                                    }
                                                    else
                                                    {
                                                        index = 3;
                                                    }
                                                    residue = 0;
                                                    for (j2 = 0; j2 < result2[1].Length; j2++)
                                                    {
                                                        // Example in base 10: divisor 57 stored as 7, 5,
                                                        // times digit 3. 21 gives digit 1 and carry 2. Then
                                                        // 15 + 2 = 17 gives digit 7 and carry 1. The row
                                                        // must then be one digit longer with top digit 1,
                                                        // that is 171.
                                                        sC = (items[result2ints[3][j1]] * items[result2ints[1][j2]]);
                                                        k = ((sC + residue) % baseX);
                                                        residue = ((sC + residue) / baseX);

                                                        // At the last divisor column the product's length
                                                        // must agree with the final carry: the same length
                                                        // as the divisor only with no carry, one digit
                                                        // longer only with a carry.
                                                        if ((j2 == result2[1].Length - 1) && (result2[2 * m + index].Length == result2[1].Length) && residue != 0 ||
                                                            (j2 == result2[1].Length - 1) && residue == 0 && result2[2 * m + index].Length == result2[1].Length + 1)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        // The extra top digit must equal the carry. A star
                                                        // there takes the carry's slot, unless that digit
                                                        // sits in a slot below digitsSpot. With the from-to
                                                        // range digitsSpot is 0, so nothing is excluded.
                                                        if (j2 == result2[1].Length - 1 && residue != 0 && result2[2 * m + index].Length == result2[1].Length + 1)
                                                        {
                                                            if (result2[2 * m + index][j2 + 1] != '*' &&
                                                                items[result2ints[2 * m + index][j2 + 1]] != residue)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                            if (result2[2 * m + index][j2 + 1] == '*')
                                                            {
                                                                for (int j3 = 0; j3 < digitsSpot; j3++)
                                                                {
                                                                    if (items[j3] == residue)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                                result2ints[2 * m + index][j2 + 1] = Array.IndexOf(items, residue);
                                                            }
                                                        }
                                                        // Each product digit must equal k. A star cell takes
                                                        // the slot where items holds k, after the
                                                        // reserved-slot check.
                                                        if (result2[2 * m + index][j2] != '*')
                                                        {
                                                            if (items[result2ints[2 * m + index][j2]] != k)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        else if (result2[2 * m + index][j2] == '*')
                                                        {
                                                            // A computed star digit may not equal a digit held
                                                            // below digitsSpot (letters and written digits in
                                                            // the default range). Array.IndexOf stores the first
                                                            // slot holding k, so items at that slot gives k
                                                            // back.
                                                            for (int j3 = 0; j3 < digitsSpot; j3++)
                                                            {
                                                                if (items[j3] == k)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                            result2ints[2 * m + index][j2] = Array.IndexOf(items, k);
                                                        }
                                                    }
                                                }
                                            }


                                            //init only blanks
                                            for (j1 = 0; j1 < result2[3].Length - usedDigitNullExcept3 + DivResultEven; j1++)
                                            {
                                                for (j2 = 0; j2 < result2[0].Length; j2++)
                                                {
                                                    // Cells not covered by a row stay -1 and count as 0
                                                    // in the column sums.
                                                    tempInt[j1][j2] = -1;
                                                }
                                            }

                                            int he;
                                            //reorganize [][] ints to set right to left [de_val][de_val][de_val]
                                            for (j1 = 0; j1 < result2[3].Length - usedDigitNullExcept3 - 1; j1++)
                                            {
                                                // Row j1 of tempInt takes the product counted j1
                                                // from the last (term 2*index+3; j1 = 0 is the last
                                                // product), shifted right by res[j1], which matches
                                                // the order of offsets in res.
                                                index = result2[3].Length - usedDigitNullExcept3 - 1 - j1;
                                                for (j2 = 0; j2 < result2[2 * index + 3].Length; j2++)
                                                {
                                                    tempInt[j1][res[j1] + j2] = result2ints[2 * index + 3][j2];
                                                }
                                            }
                                            // The first product (term 2) goes in row n-1 at the
                                            // largest offset, res[n-1].
                                            for (j2 = 0; j2 < result2[2].Length; j2++)
                                            {
                                                index = result2[3].Length - usedDigitNullExcept3 - 1;
                                                tempInt[index][res[DivSeqNullsLen - 1] + j2] = result2ints[2][j2];
                                            }


                                            //replace even val into _ first of all
                                            if (DivResultEven == 1)
                                            {
                                                // The remainder row takes tempInt row n with no
                                                // offset, aligned to the dividend's right end.
                                                j1 = result2[3].Length - usedDigitNullExcept3;

                                                for (he = 0; he < result_temp[nParticipantsItems_temp - 1].Length; he++)
                                                {
                                                    tempInt[j1][he] = result2ints[nParticipantsItems_temp - 1][he];
                                                }
                                            }


                                            // calculate Total terms
                                            residue = 0;
                                            // Since dividend = quotient × divisor + remainder,
                                            // adding every product at its offset plus the
                                            // remainder, column by column with carry, must give
                                            // the dividend digit by digit. A star dividend cell
                                            // takes the computed digit.
                                            for (j1 = 0; j1 < result2[0].Length; j1++) //col
                                            {
                                                sC = 0;
                                                for (j2 = 0; j2 < result2[3].Length - usedDigitNullExcept3 + DivResultEven; j2++)
                                                {
                                                    var zm1 = tempInt[j2][j1];
                                                    if (zm1 != -1)
                                                    {
                                                        optionalVal = items[zm1];
                                                    }
                                                    else
                                                    {
                                                        optionalVal = 0;
                                                    }
                                                    sC += optionalVal;

                                                }

                                                // Example in base 10: a column holding 7 and 8 with
                                                // carry 1 sums to 16, giving digit 6 and carry 1.
                                                k = ((sC + residue) % baseX);
                                                residue = ((sC + residue) / baseX);

                                                // A written dividend digit must match the column
                                                // result; a star is filled with it after the
                                                // reserved-slot check.
                                                if (result2[0][j1] != '*')
                                                {
                                                    if (items[result2ints[0][j1]] != k)
                                                    {
                                                        goto nextCombination;
                                                    }
                                                }
                                                else if (result2[0][j1] == '*')
                                                {
                                                    for (int j3 = 0; j3 < digitsSpot; j3++)
                                                    {
                                                        if (items[j3] == k)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                    }
                                                    result2ints[0][j1] = Array.IndexOf(items, k);
                                                }

                                            }


                                            //CHECK LAST_LINE
                                            if (residue == 0)
                                            {
                                                // A carry left after the top column would make the
                                                // sum longer than the dividend, so the checks below
                                                // run only when it is 0. First subtraction: the
                                                // dividend's columns from index = quotient length -
                                                // 1 up, minus the first product, must give the upper
                                                // cells of term 4.
                                                index = result2[3].Length - 1;
                                                operationResult = 0;
                                                for (j2 = 0; j2 < result2[4].Length - zeroValues2Terms[0]; j2++)
                                                {
                                                    // Subtraction with borrow, where operationResult is
                                                    // 0 or -1. The first branch covers a 0 digit with a
                                                    // pending borrow: it gives baseX - 1 - subtrahend
                                                    // and keeps the borrow. Example in base 10: 52 - 17,
                                                    // stored 2,5 and 7,1: 2 - 7 gives 5 with borrow,
                                                    // then 5 - 1 - 1 gives 3, that is 35.
                                                    if (items[result2ints[0][index + j2]] + operationResult < 0)
                                                    {
                                                        operationZero2Terms3 = baseX - 1 - items[result2ints[2][j2]];
                                                        operationResult = -1;
                                                    }
                                                    else if (items[result2ints[0][index + j2]] + operationResult >= items[result2ints[2][j2]])
                                                    {
                                                        operationZero2Terms3 = items[result2ints[0][index + j2]] + operationResult - items[result2ints[2][j2]];
                                                        operationResult = 0;
                                                    }
                                                    else
                                                    {
                                                        operationZero2Terms3 = items[result2ints[0][index + j2]] + operationResult + baseX - items[result2ints[2][j2]];
                                                        operationResult = -1;
                                                    }

                                                    // The lowest zeroValues2Terms[0] cells of term 4 are
                                                    // brought-down digits, so the subtraction result is
                                                    // compared from that offset up.
                                                    if (result2[4][j2 + zeroValues2Terms[0]] != '*')
                                                    {
                                                        if (items[result2ints[4][j2 + zeroValues2Terms[0]]] != operationZero2Terms3)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                    }
                                                    else if (result2[4][j2 + zeroValues2Terms[0]] == '*')
                                                    {
                                                        for (int j3 = 0; j3 < digitsSpot; j3++)
                                                        {
                                                            if (items[j3] == operationZero2Terms3)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        result2ints[4][j2 + zeroValues2Terms[0]] = Array.IndexOf(items, operationZero2Terms3);
                                                    }
                                                }

                                                //Here k is used to work on keren when usedDigitNullExcept3-1>1 and have more then 2 keren
                                                index = result2[3].Length - 2;
                                                // Brought-down check: group k's digits sit at the
                                                // bottom of term 4 + 2k and must equal the dividend
                                                // digits just below those already used. index is the
                                                // dividend column right below the first product.
                                                // Example for quotient 1 0 3 2 (index 2, groups [2,
                                                // 1]): term 4 gets dividend columns 1 and 2, term 6
                                                // gets column 0.
                                                for (k = 0; k < zeroValues2Terms.Count; k++)
                                                {

                                                    optionalVal = 0;
                                                    // optionalVal sums the groups already handled, that
                                                    // is the dividend digits brought down by earlier
                                                    // rows.
                                                    for (j1 = 0; j1 <= k - 1; j1++)
                                                    {
                                                        optionalVal = optionalVal + zeroValues2Terms[j1];
                                                    }
                                                    // m starts just below the dividend position of the
                                                    // first digit brought down into row 4+2k. It moves
                                                    // up by one per digit; a written digit must equal it. Example: if earlier rows
                                                    // brought down 1 digit and this row brings down 2, m
                                                    // starts at index-1-2 and then takes index-2 and
                                                    // index-1.
                                                    m = index - optionalVal - zeroValues2Terms[k];
                                                    for (j1 = 0; j1 < zeroValues2Terms[k]; j1++)
                                                    {
                                                        m += 1;
                                                        if (result2[4 + 2 * k][j1] == '*')
                                                        {
                                                            // A star brought-down cell copies the dividend
                                                            // cell's slot, so both print the same digit.
                                                            result2ints[4 + 2 * k][j1] = result2ints[0][m];
                                                        }
                                                        else if (items[result2ints[4 + 2 * k][j1]] != items[result2ints[0][m]])
                                                        {
                                                            goto nextCombination;
                                                        }
                                                    }
                                                }

                                                // Later subtractions: term k (partial dividend)
                                                // minus term k+1 (its product), both aligned at
                                                // their lowest column, must give the upper cells of
                                                // term k+2. kerenIndex is the group of term k+2.
                                                // Without a remainder row the loop stops before the
                                                // last product, because the result of that step is
                                                // not written as a row.
                                                kerenIndex = 0;
                                                if (DivResultEven == 0)
                                                {
                                                    // sC is not a product here; it shortens the loop end
                                                    // by 2 when there is no remainder row.
                                                    sC = 2;
                                                }
                                                else
                                                {
                                                    sC = 0;
                                                }
                                                for (k = 4; k < nParticipantsItems_temp - 1 - sC - DivResultEven; k += 2)
                                                {
                                                    kerenIndex += 1;
                                                    operationResult = 0;

                                                    // The last row has no entry of its own here; its
                                                    // offset is its brought-down count, set below.
                                                    if (nParticipantsItems_temp - k < 4)
                                                    {
                                                        optionalVal = 0;
                                                    }
                                                    else
                                                    {
                                                        optionalVal = zeroValues2Terms[kerenIndex];
                                                    }
                                                    // When term k+2 is the remainder row, it has
                                                    // brought-down cells only if the quotient ends in
                                                    // zeros, whose group is then the last one. res2m is
                                                    // the number of result cells compared.
                                                    if ((k + 2 == nParticipantsItems_temp - 1))
                                                    {
                                                        if ((k + 2 - 4) / 2 == zeroValues2Terms.Count - 1)
                                                        {
                                                            carry = zeroValues2Terms[zeroValues2Terms.Count - 1];
                                                        }
                                                        else
                                                        {
                                                            carry = 0;
                                                        }

                                                        res2m = result2[k + 2].Length - carry;
                                                        optionalVal = carry;
                                                    }
                                                    else
                                                    {
                                                        res2m = result2[k + 2].Length - zeroValues2Terms[kerenIndex];
                                                    }
                                                    // Uses the same borrow rules as the first
                                                    // subtraction; only the lowest res2m cells of term
                                                    // k+2 above its brought-down part are compared.
                                                    for (j1 = 0; j1 < res2m; j1++)
                                                    {
                                                        if (items[result2ints[k][j1]] + operationResult < 0)
                                                        {
                                                            operationZero2Terms3 = baseX - 1 - items[result2ints[k + 1][j1]];
                                                            operationResult = -1;
                                                        }
                                                        else if (items[result2ints[k][j1]] + operationResult >= items[result2ints[k + 1][j1]])
                                                        {
                                                            operationZero2Terms3 = items[result2ints[k][j1]] + operationResult - items[result2ints[k + 1][j1]];
                                                            operationResult = 0;
                                                        }
                                                        else
                                                        {
                                                            operationZero2Terms3 = items[result2ints[k][j1]] + operationResult + baseX - items[result2ints[k + 1][j1]];
                                                            operationResult = -1;
                                                        }

                                                        // The result digit goes j1 + optionalVal cells up in
                                                        // term k+2, above its brought-down cells.
                                                        if (result2[k + 2][j1 + optionalVal] != '*')
                                                        {
                                                            if (items[result2ints[k + 2][j1 + optionalVal]] != operationZero2Terms3)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        else if (result2[k + 2][j1 + optionalVal] == '*')
                                                        {
                                                            for (int j3 = 0; j3 < digitsSpot; j3++)
                                                            {
                                                                if (items[j3] == operationZero2Terms3)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                            result2ints[k + 2][j1 + optionalVal] = Array.IndexOf(items, operationZero2Terms3);
                                                        }
                                                    }
                                                }


                                                // Leading-zero rule for every term except the
                                                // quotient, whose leading digit was already checked.
                                                // The leading digit is the last stored cell, and a 0
                                                // there is allowed only if the whole term is 0, such
                                                // as a remainder of 0. Terms whose last cell is
                                                // still negative are skipped.
                                                if (!AllowStartWithZero)
                                                {
                                                    for (j1 = 0; j1 < nParticipantsItems_temp; j1++)
                                                    {
                                                        if (result2ints[j1][result2ints[j1].Length - 1] >= 0)
                                                            if (j1 != 3)
                                                            {
                                                                if (items[result2ints[j1][result2ints[j1].Length - 1]] == 0)
                                                                {
                                                                    for (int j3 = 0; j3 < result2[j1].Length - 1; j3++)
                                                                    {
                                                                        if (items[result2ints[j1][j3]] != 0)
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                    }
                                                }

                                                if (disAllow_zeros)
                                                {
                                                    // With a limit of 0, no term may have 0 as its last
                                                    // stored digit. Otherwise at most zeroTermsMax terms
                                                    // may. The quotient is skipped, as above.
                                                    if (zeroTermsMax == 0)
                                                    {
                                                        for (j1 = 0; j1 < nParticipantsItems_temp - 0; j1++)
                                                            if (j1 != 3 && result2ints[j1][result2ints[j1].Length - 1] >= 0)
                                                            {
                                                                if (items[result2ints[j1][result2ints[j1].Length - 1]] == 0)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                    }
                                                    else
                                                    {
                                                        // zeroTermsCnt is a page field reset here. The limit
                                                        // is checked after each term, so the candidate is
                                                        // dropped as soon as it is exceeded.
                                                        zeroTermsCnt = 0;
                                                        for (j1 = 0; j1 < result2.Length; j1++)
                                                        {
                                                            if (j1 != 3 && result2ints[j1][result2ints[j1].Length - 1] >= 0)
                                                            {
                                                                if (items[result2ints[j1][result2ints[j1].Length - 1]] == 0)
                                                                {
                                                                    zeroTermsCnt += 1;
                                                                }
                                                                if (zeroTermsCnt > zeroTermsMax)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // Marks the digits used anywhere. system_bases keeps
                                                // j at index j for unused digits and -1 for used
                                                // ones, so nParticipantsFound is the number of
                                                // unused digits. Example: base 10 with digits 0-7
                                                // used leaves 8 and 9, so nParticipantsFound = 2.
                                                for (j1 = 0; j1 < baseX; j1++)
                                                {
                                                    system_bases[j1] = j1;
                                                }
                                                for (int a = 0; a < nParticipantsItems_temp; a++)
                                                {
                                                    for (int b = 0; b < result2ints[a].Length; b++)
                                                    {
                                                        system_bases[items[result2ints[a][b]]] = -1;
                                                    }
                                                }
                                                int nParticipantsFound = 0;
                                                for (int i = 0; i < baseX; i++)
                                                {
                                                    if (system_bases[i] != -1)
                                                    {
                                                        nParticipantsFound++;
                                                    }
                                                }

                                                // nonParticipantsNum equal to baseX turns this
                                                // filter off by forcing a match. Otherwise the
                                                // number of unused digits must equal it exactly.
                                                if (nonParticipantsNum == baseX)
                                                {
                                                    nParticipantsFound = nonParticipantsNum;
                                                }
                                                if (nParticipantsFound == nonParticipantsNum)
                                                {
                                                    // nCommonTerms[0] is the required number of shared
                                                    // digits, and the rest are term indices. A
                                                    // requirement of 0 means no two listed terms may
                                                    // contain the same slot. Otherwise the digits found
                                                    // in every listed term are counted, and the count
                                                    // must equal the requirement exactly, stopping early
                                                    // once it is exceeded.
                                                    if (IsNCommonDigits)
                                                    {
                                                        nCommonSum = 0;
                                                        tempCount = 0;
                                                        if (nCommonTerms[0] == 0)
                                                        {
                                                            for (int i = 1; i < (nCommonTerms.Count - 1); i++)
                                                            {
                                                                termI = nCommonTerms[i];
                                                                for (j1 = 0; j1 < result2[termI].Length; j1++)
                                                                {
                                                                    for (j2 = i + 1; j2 < nCommonTerms.Count; j2++)
                                                                    {
                                                                        termJ = nCommonTerms[j2];

                                                                        for (int j3 = 0; j3 < result2[termJ].Length; j3++)
                                                                        {
                                                                            if (result2ints[termI][j1] == result2ints[termJ][j3])
                                                                            {
                                                                                goto nextCombination;
                                                                            }
                                                                        }

                                                                    }

                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // For each digit ii, tempCount counts the listed
                                                            // terms that contain it. A term without it resets
                                                            // the count and ends the scan. Example: listed terms
                                                            // 12 and 23 share only 2, so nCommonSum ends at 1.
                                                            for (int ii = 0; ii < baseX; ii++)
                                                            {
                                                                for (j1 = 1; j1 < nCommonTerms.Count; j1++)
                                                                {
                                                                    for (j2 = 0; j2 < result2[nCommonTerms[j1]].Length; j2++)
                                                                    {
                                                                        isEquelsI = false;
                                                                        if (items[result2ints[nCommonTerms[j1]][j2]] == ii)
                                                                        {
                                                                            isEquelsI = true;
                                                                            tempCount += 1;
                                                                            break;
                                                                        }
                                                                    }
                                                                    if (isEquelsI == false)
                                                                    {
                                                                        tempCount = 0;
                                                                        break;
                                                                    }
                                                                }
                                                                if (isEquelsI == true && tempCount == (nCommonTerms.Count - 1))
                                                                {
                                                                    nCommonSum += 1;
                                                                    tempCount = 0;
                                                                    if (nCommonSum > nCommonTerms[0])
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                            if (nCommonSum != nCommonTerms[0])
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }

                                                    // Each TermDigitValues entry is {term, cell, allowed
                                                    // digits...}, and the cell's digit must equal one of
                                                    // the allowed digits. Cells follow the stored order,
                                                    // lowest digit first for terms other than the
                                                    // quotient with left-to-right input. Example: {0, 0,
                                                    // 2, 4} requires the dividend's lowest digit to be 2
                                                    // or 4.
                                                    if (IsTDRange)
                                                    {
                                                        for (int ii = 0; ii < TermDigitValues.Length; ii++)
                                                        {

                                                            int notInRangeCount = 0;
                                                            // residue holds the digit of the named cell here,
                                                            // not a carry.
                                                            residue = items[result2ints[TermDigitValues[ii][0]][TermDigitValues[ii][1]]];
                                                            for (j = 2; j < TermDigitValues[ii].Length; j++)
                                                            {

                                                                if (residue != TermDigitValues[ii][j])
                                                                {
                                                                    notInRangeCount++;
                                                                }
                                                            }
                                                            if (notInRangeCount == (TermDigitValues[ii].Length - 2))
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }
                                                    string[] outputText = new string[nParticipantsItems_temp];

                                                    // Even/odd filter on the original marks in result3:
                                                    // an 'E' cell may not hold a digit listed in
                                                    // oddsValues, and an 'O' cell must hold one.
                                                    if (IsEvensOddsPuzzle || IsEvensOddsPartial)
                                                    {
                                                        for (int i = 0; i < nParticipantsItems_temp; i++)
                                                        {
                                                            for (j = 0; j < result2ints[i].Length; j++)
                                                            {
                                                                if ((result3[i][j] == 'E' && oddsValues.Contains(items[result2ints[i][j]])) ||
                                                                    (result3[i][j] == 'O' && (!oddsValues.Contains(items[result2ints[i][j]]))))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // useingValues is the allowed digit set, and
                                                    // alreadyChecked collects the distinct allowed
                                                    // digits met. Which cells are checked depends on the
                                                    // option: all cells, cells not marked '*' in
                                                    // result2, or only '*' cells. Every checked cell
                                                    // must hold an allowed digit.
                                                    if (IsFromDigitsPuzzle) // asterisk and alphabet
                                                    {
                                                        alreadyChecked.Clear();

                                                        if (IsFromDigitsBothOption)
                                                        {
                                                            for (int i = 0; i < nParticipantsItems_temp; i++)
                                                            {
                                                                for (j = 0; j < result2ints[i].Length; j++)
                                                                {
                                                                    if (useingValues.Contains(items[result2ints[i][j]]) && !alreadyChecked.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        alreadyChecked.Add(items[result2ints[i][j]]);
                                                                    }
                                                                    if (!useingValues.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                            // nParticipantsItems is a page field, separate from
                                                            // the term count nParticipantsItems_temp: the number
                                                            // of distinct allowed digits that must appear. On
                                                            // success the remaining from-digits checks are
                                                            // skipped.
                                                            if (alreadyChecked.Count == nParticipantsItems)
                                                            {
                                                                goto InnerLoopContinue;
                                                            }
                                                            else
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        else if (IsFromDigitsAlphabetOption)
                                                        {
                                                            for (int i = 0; i < nParticipantsItems_temp; i++)
                                                            {
                                                                for (j = 0; j < result2ints[i].Length; j++)
                                                                {
                                                                    if (result2[i][j] != '*' && useingValues.Contains(items[result2ints[i][j]]) && !alreadyChecked.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        alreadyChecked.Add(items[result2ints[i][j]]);
                                                                    }
                                                                    if (result2[i][j] != '*' && !useingValues.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                            if (alreadyChecked.Count == nParticipantsItems)
                                                            {
                                                                goto InnerLoopContinue;
                                                            }
                                                            else
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        // Reached only when neither option above is set,
                                                        // because both of them leave by goto.
                                                        if (IsAllStarsPuzzle || IsFromDigitsAsteriskOption) // working assumption: Alpha = * , no need to check alphabets 
                                                        {
                                                            for (int i = 0; i < nParticipantsItems_temp; i++)
                                                            {
                                                                for (j = 0; j < result2ints[i].Length; j++)
                                                                {

                                                                    if (result2[i][j] == '*' && useingValues.Contains(items[result2ints[i][j]]) && !alreadyChecked.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        alreadyChecked.Add(items[result2ints[i][j]]);
                                                                    }
                                                                    if (result2[i][j] == '*' && !useingValues.Contains(items[result2ints[i][j]]))
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                            if (alreadyChecked.Count != nParticipantsItems)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }
                                                    // Also reached by falling through when no
                                                    // from-digits check jumps away.
                                                    InnerLoopContinue:
                                                    if (IsAlphaMode)
                                                    {
                                                        // Letter consistency: every pair of letter cells is
                                                        // compared, so the cost grows with the square of the
                                                        // number of letter cells. Equal letters must map to
                                                        // the same slot, and different letters to different
                                                        // slots.
                                                        int i;
                                                        
                                                        for (i = 0; i < zeroIndexValues.Length; i++)
                                                        {
                                                            for (j = 0; j < zeroIndexValues.Length; j++)
                                                            {
                                                                if (i != j)
                                                                {
                                                                    if (result2s[zeroIndexValues[i]][charIndexValues[i]] == result2s[zeroIndexValues[j]][charIndexValues[j]])
                                                                    {
                                                                        if (result2ints[zeroIndexValues[i]][charIndexValues[i]] != result2ints[zeroIndexValues[j]][charIndexValues[j]])
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (result2ints[zeroIndexValues[i]][charIndexValues[i]] == result2ints[zeroIndexValues[j]][charIndexValues[j]])
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // For each condition i, the digits of the terms
                                                    // listed in DiffDigitTerms[i] are pooled. checkList
                                                    // gets each distinct digit, and equalsCheckList
                                                    // counts occurrences starting at 1. '=' requires the
                                                    // highest count to equal diffQuantities[i]; '!'
                                                    // requires the number of distinct digits to equal
                                                    // it. Example: digits 1, 2, 2 give two distinct
                                                    // digits and a highest count of 2.
                                                    if (IsnTermsDifferentsDigits)
                                                    {
                                                        for (int i = 0; i < diffConditions.Count; i++)
                                                        {
                                                            checkList.Clear();
                                                            for (int ii = 0; ii < baseX; ii++)
                                                            {
                                                                equalsCheckList[ii] = 1;
                                                            }
                                                            for(int k1=0;k1<DiffDigitTerms[i].Length;k1++)
                                                            { 
                                                                for (int k2=0;k2<result2ints[DiffDigitTerms[i][k1]].Length;k2++)
                                                                {
                                                                    if (!checkList.Contains(items[result2ints[DiffDigitTerms[i][k1]][k2]]))
                                                                    {
                                                                        checkList.Add(items[result2ints[DiffDigitTerms[i][k1]][k2]]);
                                                                    }
                                                                    else
                                                                    {
                                                                        equalsCheckList[items[result2ints[DiffDigitTerms[i][k1]][k2]]]++;
                                                                    }
                                                                }
                                                            }
                                                            if ((diffConditions[i] == "=" && equalsCheckList.Max() != diffQuantities[i])
                                                                || (diffConditions[i] == "!" && checkList.Count != diffQuantities[i]))
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }

                                                    // Counts how often each digit occurs over all cells.
                                                    // Every digit that occurs must then occur exactly
                                                    // useRepetition times for '=', at least that many
                                                    // for '>', and at most that many for any other
                                                    // option. Digits that do not occur are ignored.
                                                    if (IsUseRepetition)
                                                    {
                                                        for (int ii = 0; ii < baseX; ii++)
                                                        {
                                                            repititionValue[ii] = 0;
                                                        }
                                                        for (int i = 0; i < nParticipantsItems_temp; i++)
                                                        {
                                                            for (j = 0; j < result2ints[i].Length; j++)
                                                            {
                                                                repititionValue[items[result2ints[i][j]]] += 1;
                                                            }
                                                        }

                                                        for (int ii = 0; ii < baseX; ii++)
                                                        {
                                                            if (repititionValue[ii] != 0)
                                                            {
                                                                if ((repOption == "="))
                                                                {
                                                                    if (repititionValue[ii] != useRepetition)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                                else if ((repOption == ">"))
                                                                {
                                                                    if (repititionValue[ii] < useRepetition)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                                else // (repOption == "<")
                                                                {
                                                                    if (repititionValue[ii] > useRepetition)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }

                                                    // shiftings lists the expected indents: r for the
                                                    // first product, then one value per entry of
                                                    // DivSeqNulls. The candidate must match all of them.
                                                    if (IsUseShiftings)
                                                    {
                                                        if (r != shiftings[0])
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        for (int i = 0; i < DivSeqNulls.Length; i++)
                                                        {
                                                            if (DivSeqNulls[i] != shiftings[i + 1])
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }

                                                    // Each digit is printed as allSystemBasesNum[digit].
                                                    // All terms but the quotient are reversed back so
                                                    // they print leading digit first.
                                                    for (int i = 0; i < nParticipantsItems_temp; i++)
                                                    {
                                                        string tempS = "";
                                                        for (j1 = 0; j1 < result2ints[i].Length; j1++)
                                                        {
                                                            tempS += allSystemBasesNum[items[result2ints[i][j1]]];
                                                        }
                                                        outputText[i] = tempS;
                                                        if (i != 3) //reverse all but the quotient
                                                        {
                                                            outputText[i] = strReverse(outputText[i]);
                                                        }
                                                    }

                                                    // The dividend, divisor and quotient together form
                                                    // the key. A repeat reached through another ordering
                                                    // or star assignment is not counted or printed
                                                    // again.
                                                    if (!solutions.Contains(outputText[0] + outputText[1] + outputText[3]))
                                                    {
                                                        solutionNum += 1;
                                                        StreamWriteLine = "";
                                                        StreamWriteLine += "\r\n";
                                                        solutions.Add(outputText[0] + outputText[1] + outputText[3]);
                                                        // The non-participating digits are the entries left
                                                        // in system_bases by the filter above.
                                                        StreamWriteLine += "Solution " + solutionNum.ToString() + "\r\nNonParticipants" +
                                                        "\r\nDigits: ";
                                                        for (j1 = 0; j1 < baseX; j1++)
                                                        {
                                                            if (system_bases[j1] != -1)
                                                            {
                                                                StreamWriteLine += allSystemBasesNum[system_bases[j1]] + " ";
                                                            }
                                                        }
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += "At Loop " + loopsCnt.ToString();
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += "Time elapsed:\r\n" + stopWatch.Elapsed.ToString();
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += "\r\n";
                                                        // Drawing: the dividend starts at margin, followed
                                                        // by " | " and the divisor, and the rule starts at
                                                        // margin + termU + 1. The first product starts at
                                                        // margin + r and ends s columns before the
                                                        // dividend's right end, so s + 3 spaces put the
                                                        // quotient directly under the divisor.
                                                        StreamWriteLine += new string(' ', margin) + outputText[0] + " | " + outputText[1];
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += new string(' ', margin + termU + 1) +
                                                        new string('-', (Math.Max(outputText[1].Length, outputText[3].Length) + 2));
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += new string(' ', margin + r) + outputText[2] + new string(' ', s + 3) + outputText[3];
                                                        StreamWriteLine += "\r\n";
                                                        StreamWriteLine += new string(' ', margin + r) + new string('-', outputText[2].Length);
                                                        StreamWriteLine += "\r\n";

                                                        // Each later partial dividend and product is printed
                                                        // at its DivSeqNulls indent, with a rule under each
                                                        // product. index is the number of such pairs, n - 1.
                                                        index = result2[3].Length - usedDigitNullExcept3 - 1;
                                                        for (j1 = 0; j1 < index; j1++)
                                                        {
                                                            
                                                            StreamWriteLine += new string(' ', margin + DivSeqNulls[j1 * 2]) + outputText[j1 * 2 + 4];
                                                            StreamWriteLine += "\r\n";
                                                            StreamWriteLine += new string(' ', margin + DivSeqNulls[j1 * 2 + 1]) + outputText[j1 * 2 + 5];
                                                            StreamWriteLine += "\r\n";
                                                            StreamWriteLine += new string(' ', margin + DivSeqNulls[j1 * 2 + 1]) + new string('-', outputText[j1 * 2 + 5].Length);
                                                            StreamWriteLine += "\r\n";
                                                        }
                                                        // The remainder is right-aligned to the end of the
                                                        // dividend.
                                                        if (DivResultEven == 1)
                                                        {
                                                            StreamWriteLine += new string(' ', margin + termU - outputText[nParticipantsItems_temp - 1].Length) + outputText[nParticipantsItems_temp - 1];
                                                            StreamWriteLine += "\r\n";
                                                        }

                                                        // The solution goes into both the cancel text and
                                                        // the full result text. Only the first solution is
                                                        // pushed to the output box at once, replacing its
                                                        // contents; the rest wait in strOutputTBText.
                                                        canceledOutputTBText2 += StreamWriteLine;
                                                        strOutputTBText += StreamWriteLine;
                                                        if (solutionNum == 1)
                                                        {
                                                            firstSolution = StreamWriteLine;
                                                            MainThread.BeginInvokeOnMainThread(() =>
                                                            {
                                                                OutputTB.Text = firstSolution + "\r\n";
                                                            });
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }


                                // Every rejection jumps here, as does the end of each tested
                                // candidate. With no free cells one pass is enough, so the loop
                                // ends. Otherwise the current cell goes up by one. Past
                                // digitsstarSpotI it wraps to digitsSpot and the carry moves to
                                // the next cell without a test; without a wrap, commonTermIndex
                                // returns to 0 to test. Example over slots 3..5: 5,3 becomes 3,4.
                                nextCombination:
                                    if (setDigitsCount)
                                    {
                                        break;
                                    }

                                    asteriskValues[commonTermIndex] += 1;

                                    // upper border
                                    if (asteriskValues[commonTermIndex] > digitsstarSpotI)
                                    {
                                        asteriskValues[commonTermIndex] = digitsSpot;
                                        commonTermIndex += 1;
                                    }
                                    else
                                    {
                                        commonTermIndex = 0;
                                    }
                                }
                                else
                                {
                                    // Carry step: the next cell advances without a test. The loop
                                    // ends when the carry passes the last cell, which leaves every
                                    // cell back at digitsSpot.
                                    asteriskValues[commonTermIndex] += 1;

                                    // upper border
                                    if (asteriskValues[commonTermIndex] > digitsstarSpotI)
                                    {
                                        asteriskValues[commonTermIndex] = digitsSpot;
                                        commonTermIndex += 1;
                                    }
                                    else
                                    {
                                        commonTermIndex = 0;
                                    }
                                }
                            }

                                // A single letter has only one ordering, so the permutation loop
                                // stops after one star run.
                                if (indexD == 1)
                                {
                                    break;
                                }


                                // Level 1 has made both of its swaps and the order is back at its
                                // start, so the next level rotates.
                                if (tempDigItems[commonTerm] == commonTerm + 1)
                                {
                                    tempDigItems[commonTerm] = 0;
                                    commonTerm += 1;
                                }
                        }
                        else
                        {
                            // backup of args[conterm] put at lats of array 
                            // move args[0] to args[commonTerm] to work on loop again
                            int i;
                            isT = items[indexS];
                            for (i = 0; i < commonTerm; i++)
                            {
                                items[i + indexS] = items[i + 1 + indexS];
                            }
                            // Here i equals commonTerm, so the saved first element lands at the
                            // end of the rotated block.
                            items[i + indexS] = isT;
                            // After commonTerm + 1 rotations the first commonTerm + 1 slots are in
                            // their starting order again, so the carry moves one level up.
                            // Otherwise the search returns to level 1 for the new prefix.
                            tempDigItems[commonTerm] += 1;

                            if (tempDigItems[commonTerm] == commonTerm + 1)
                            {
                                tempDigItems[commonTerm] = 0;
                                commonTerm += 1;
                            }
                            else
                            {
                                commonTerm = 1;
                            }
                        }
                        // In this method IsBreakApp is set only by the cancel branch. This check
                        // and the one after it carry the stop out of both outer loops.
                        if (IsBreakApp)
                        {
                            break;
                        }
                    }
                    if (IsBreakApp)
                    {
                        break;
                    }
                }

                // Reached after a complete or a cancelled search. The summary (solution count,
                // loop count, time) is added to strOutputTBText and also kept separately in
                // lastSegOfStrOutputTBText.
                lastSegOfStrOutputTBText = "\n\nTotal Solutions: " + solutionNum.ToString();
                strOutputTBText += $"\r\n {loopsCnt} Loops";
                lastSegOfStrOutputTBText += $"\r\nTotal Loops: {loopsCnt}";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                stopWatch.Stop();
                strOutputTBText += "Time elapsed:\r\n" + stopWatch.Elapsed.ToString();
                lastSegOfStrOutputTBText += "Time elapsed:\r\n" + stopWatch.Elapsed.ToString();
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                strOutputTBText += "====================";
                lastSegOfStrOutputTBText += "====================";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";

                NoSolution();

            }
            catch (Exception e)
            {
                // Any exception ends the search. Its text and the loop count are appended to the
                // result text rather than rethrown, so the task still completes normally.
                strOutputTBText += "********************\n";
                strOutputTBText += e.ToString() + "\n * * *\n" + $"\nIf puzzle is correct{"\n"}" +
                    $"and operator is correct{"\n"}" + $"and you tried setting{"\n"}" +
                    $" 'Asterisk Free' or{"\n"}" + $" 'Alpha Free' or both{"\n"}" +
                    $"and you get this exception{"\n"}" + $"Please inform developer{"\n"}" +
                    $"about this error.{"\n"}" + $"{"\n"}" +
                    ": loopsCnt = " + loopsCnt.ToString() + " \n * * * \n";
                strOutputTBText += "********************\n";
            }
            finally
            {

                    // The all-stars and even/odd paths force IsFromToSetToZero on, and the
                    // all-stars path also forces IsAlphaMode. They are set back here to match the
                    // check boxes after every run, whether finished, cancelled, returned early or
                    // failed.
                    if (!fromToCKB.IsChecked)
                    {
                        IsFromToSetToZero = false;
                    }
                    if (!alphaCKB.IsChecked)
                    {
                        IsAlphaMode = false;
                    }

                // The bar is reset through the main thread, like every other UI change here.
                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
            }
            }, ct);
        }


    }
}
