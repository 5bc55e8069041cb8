/*
 * Solves long-division cryptarithms on a background task: the puzzle text is split into dividend,
 * divisor, first product, quotient and then alternating remainders and products, and assignments
 * of digits to letters and stars are tried. An outer loop walks the digit combinations from
 * GenCombs, a middle loop permutes the digits held by letter slots, and an inner odometer
 * (lastVect) sets each star of the dividend, divisor and quotient. The products, remainders and
 * brought-down digits are then derived by multiplying and subtracting. A candidate is kept only if
 * the shifted products plus any final remainder add back to the dividend and every enabled option
 * filter passes. Results build up in strOutputTBText and reach the window through MainThread, the
 * first solution at once; the token is polled in the innermost loop, and the finally block
 * restores the two flags a run may force on.
 */
namespace ElraVel;

using System.Diagnostics;
using System.Timers;
using System.Text.RegularExpressions;

using Microsoft.Maui.Platform;
using Microsoft.Maui.Controls;
using System.Text;

public partial class MainPage : ContentPage
{
	/// <summary>
	/// Returns the task at once; all work, the input checks included, runs on a pool thread started
	/// with ct. Results reach the window only through strOutputTBText and posted UI updates. An
	/// input error posts a message and returns before any results header is written.
	/// </summary>
	public Task alfaStarsDiv4(CancellationToken ct)
	{
		return Task.Run(() =>
		{
			try
			{
				int i, k;
				int pos;
				int letterCnt = 0;
				int itselfOptionNum = 0;
				int starIdx;
				int digitValsCnt = 0;
				int alphaValsCnt = 0;
				int freeDigits = 0;
				int asterDigits = 0;
				int startP = 0;
				int chkDivOptns = baseX - 1;
				int indx, indx2;
				int maxOption = 0;
				int dOptionNum = 0;

				// loopsCnt is a shared field: it counts odometer checks and is reported with each
				// solution, on cancellation, in the totals and in the exception text.
				loopsCnt = 0;
				int subLen, skipTerms;
				int lenDiv4 = 0;
				int trailingZeros = 0;
				int tmpInt, quotPos, cycleIdx, tempVar, tempVar2, colSum, nonPartCnt, digitVal;
				int cycleStart = 0;
				int carry, borrow, diff, digit;
				int fCount, fCount2;
				int cntDigitVals, dOptionLoops, digIndx;
				int strLengthOne, firstProdLen;
				bool isAllTwoComb = false;
				bool noStars = false;
				bool IsFrontCycle = false;

				char[][] charsTbl;
				int[][] inpTbl;
				int[][] solvDivTbl;
				char[][] ausre;
				char[][] chkForDigitTyps;

				// digitsCArray maps a slot index to a digit value. Every cell of inpTbl holds such
				// an index, so reordering this array reassigns digits to all cells at once. It
				// starts as the identity 0..baseX-1.
				int[] digitsCArray = new int[baseX];
				for (i = 0; i < baseX; i++)
					digitsCArray[i] = i;

				int[] alphaTermIdx = new int[0];
				int[] alphaDigitIdx = new int[0];

				string halfDigsTxt = "";
				string leftOvers = "";

				// permLevel and permCounters drive the permutation of the letter slots;
				// permCounters is sized with this first permLimit (baseX), so the smaller
				// permLimit set later always fits.
				int permLevel = 1;
				int starLevel = 0;
				int permLimit = baseX;
				int actStars = 0;
				int[] permCounters = new int[permLimit];
				for (i = 1; i < permLimit; i++)
					permCounters[i] = 0;

				List<int[]> cycleCombinations = new List<int[]>();
				List<int[]> tempCycleCombinations = new List<int[]>();
				List<int> cycDigsArray = new List<int>();
				List<int> cycleLengths = new List<int>();

				bool reverseCombs = false;

				// The input text is read once; the worker only uses this snapshot.
				InputTB_Text = Get_InputTB_Text();
				string srcPuzzle = InputTB_Text;
				// listOfResults starts with a placeholder entry and collects
				// dividend+divisor+quotient strings, so a solution reached again is printed once.
				List<string> listOfResults = new List<string> { "noSolutions"};
				// Rejects input with any character outside hyphen, star, word characters, pipe and
				// whitespace.
				if (Regex.IsMatch(srcPuzzle, @"[^-*\w|\r\n\s]+"))
				{
					thisMsg = "Only these char \r\n allowed-x*|";

					MainThread.BeginInvokeOnMainThread(() =>
					{
						OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
					});

					return;
				}

				solutionNum = 0;
				Stopwatch stopWatch = new Stopwatch();
				stopWatch.Start();
				int[] arrNonParticipants = new int[baseX];
				for (i = 0; i < baseX; i++)
					arrNonParticipants[i] = -1;
				// Splits on runs of characters that are neither stars nor word characters, so each
				// piece is one term; leading or trailing separators give empty strings, which the
				// next loops drop.
				string[] chkChars = System.Text.RegularExpressions.Regex.Split(srcPuzzle, @"[^*\w]+");

				if (!IsDivOperator())
				{
					thisMsg = "Wrong Operator Correct \r\n and try again";
					MainThread.BeginInvokeOnMainThread(() =>
					{
						OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
					});
					return;
				}

				// Two passes, count then copy, so chkChars2 and strChkChars3 hold the same
				// non-empty terms and tempVar ends as the term count.
				tempVar = 0;
				for (i = 0; i < chkChars.Length; i++)
					if (chkChars[i] != "")
						tempVar++;
				string[] chkChars2 = new string[tempVar];
				tempVar = 0;
				for (i = 0; i < chkChars.Length; i++)
					if (chkChars[i] != "")
						chkChars2[tempVar++] = chkChars[i];
				// subShifts holds one left padding per term after the quotient: 9 terms give 5
				// entries. With fewer than four terms the size is negative and the exception goes
				// to the catch block.
				int[] subShifts = new int[tempVar - 4];
				int stepOne = 0;
				int stepTwo = 0;
				// strChkChars3 keeps the terms as typed; it becomes chkForDigitTyps, which the
				// evens/odds filter reads for E and O after chkChars2 has lost them.
				string[] strChkChars3 = new string[tempVar];
				tempVar = 0;
				for (i = 0; i < chkChars.Length; i++)
					if (chkChars[i] != "")
						strChkChars3[tempVar++] = chkChars[i];
				// In the partial evens/odds mode E and O mark parity-limited cells, so in the
				// solving copy they become plain stars.
				if (IsEvensOddsPartial)
				{
					for (int z = 0; z < tempVar; z++)
					{
						chkChars2[z] = chkChars2[z].Replace('E', '*');
						chkChars2[z] = chkChars2[z].Replace('O', '*');
					}
				}

				// itemNum is clamped into 0..tempVar-1 before it indexes chkChars2.
				if (itemNum < 0)
					itemNum = 0;
				else if (itemNum > tempVar - 1)
					itemNum = tempVar - 1;
				int[] relationArray = new int[chkChars2[itemNum].Length];
				for (i = 0; i < relationArray.Length; i++)
					relationArray[i] = 9;

				// A puzzle with no word character is solved as all stars: the flags are forced on
				// and the last character of term 0 becomes the letter X, which gives the search
				// one letter slot to permute. The finally block sets IsFromToSetToZero and
				// IsAlphaMode back from their check boxes.
				if (!Regex.IsMatch(srcPuzzle, @"\w"))
				{
					IsAllStarsPuzzle = true;
					IsFromToSetToZero = true;
					IsAlphaMode = true;
					for (i = 0; i < tempVar; i++)
					{
						StringBuilder strB = new StringBuilder(chkChars2[i]);
						for (int ystr = 0; ystr < chkChars2[i].Length; ystr++)
						{
							strB[ystr] = '*';
						}
						if (i == 0)
						{
							strB[chkChars2[0].Length - 1] = 'X';
						}
						chkChars2[i] = strB.ToString();
					}

				}
				// With these options any word character in the input clears IsAllStarsPuzzle
				// again.
				if (IsFromDigitsPuzzle || IsUseRepetition || IsnTermsDifferentsDigits)
				{
					if (Regex.IsMatch(srcPuzzle, @"\w"))
					{
						IsAllStarsPuzzle = false;
					}
				}

				// The evens/odds puzzle rewrites the terms the same way, so E and O survive only
				// in chkForDigitTyps.
				if (IsEvensOddsPuzzle)
				{
					IsFromToSetToZero = true;
					for (i = 0; i < tempVar; i++)
					{
						StringBuilder strB = new StringBuilder(chkChars2[i]);
						for (int ystr = 0; ystr < chkChars2[i].Length; ystr++)
						{
							strB[ystr] = '*';
						}
						if (i == 0)
						{
							strB[chkChars2[0].Length - 1] = 'X';
						}
						chkChars2[i] = strB.ToString();
					}
				}

				// In right-to-left alphabet mode the first two terms and the next two terms swap
				// places, in strChkChars3 too, so index 0 is always the dividend, 1 the divisor, 2
				// the first product and 3 the quotient from here on.
				if (!bL2RAlfaBet)
				{
					halfDigsTxt = chkChars2[0];
					chkChars2[0] = chkChars2[1];
					chkChars2[1] = halfDigsTxt;
					halfDigsTxt = chkChars2[2];
					chkChars2[2] = chkChars2[3];
					chkChars2[3] = halfDigsTxt;
					halfDigsTxt = strChkChars3[0];
					strChkChars3[0] = strChkChars3[1];
					strChkChars3[1] = halfDigsTxt;
					halfDigsTxt = strChkChars3[2];
					strChkChars3[2] = strChkChars3[3];
					strChkChars3[3] = halfDigsTxt;
				}

				// lenDiv4 is how many zero digits the quotient must have and cyclesCnt how many
				// nonzero ones, each with its own product. Example: 9 terms and a 3-digit quotient
				// give lenDiv4 = 3 + 1 - 4 = 0 and cyclesCnt = 3; 6 terms and a 3-digit quotient
				// give lenDiv4 = 1 and cyclesCnt = 2.
				lenDiv4 = chkChars2[3].Length + 1 - tempVar / 2;
				int cyclesCnt = chkChars2[3].Length - lenDiv4;
				int[] shiftCounts = new int[cyclesCnt];

				// Rejects a divisor longer than the first product (term 2) or any later product
				// (terms 5, 7, ...); a nonzero quotient digit times the divisor is never shorter
				// than the divisor.
				isAllTwoComb = false;
				if (chkChars2[1].Length > chkChars2[2].Length)
					isAllTwoComb = true;

				for (int y = 1; y < chkChars2[3].Length - lenDiv4; y++)
				{
					if (chkChars2[1].Length > chkChars2[2*y+3].Length)
					{
						isAllTwoComb = true;
					}
				}

				if (isAllTwoComb)
				{
					thisMsg = "Wrong Input Or \r\n Wrong Options";
					thisTitle = "Cryptarithm Solver : Dana Morel : ";
					MainThread.BeginInvokeOnMainThread(() =>
					{
						OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
					});
					return;
				}

				// An odd term count means a final remainder follows the last product, and
				// IsFrontCycle marks it. Example: cyclesCnt 3 allows 3*2+3 = 9 terms with a final
				// remainder or 8 without; any other count is rejected below.
				if ( (chkChars2[3].Length-lenDiv4) * 2 + 3 == tempVar)
				{
					IsFrontCycle = true;
				}
				else
				{
					IsFrontCycle = false;
				}
					
				if ( (chkChars2[3].Length - lenDiv4) * 2 + 2 + (IsFrontCycle ? 1 : 0)   != tempVar)
				{
					thisMsg = "Wrong Input \r\n Correct and try again";
					MainThread.BeginInvokeOnMainThread(() =>
					{
						OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
					});
					return;
				}

				// asterDigits counts the cells the odometer will set, found only in the dividend,
				// divisor and quotient; every other term is derived. In alpha mode without puzzle
				// digits every character counts, because letters are searched like stars; with
				// puzzle digits, stars and characters matching sPaterrnA[baseX] count.
				asterDigits = 0;
				if (!IsAlphaMode)
				{
					for (i = 0; i < chkChars2[0].Length; i++)
					{
						if (chkChars2[0][i] == '*')
						{
							asterDigits++;
						}
					}
					for (i = 0; i < chkChars2[1].Length; i++)
					{
						if (chkChars2[1][i] == '*')
						{
							asterDigits++;
						}
					}
					for (i = 0; i < chkChars2[3].Length; i++)
					{
						if (chkChars2[3][i] == '*')
						{
							asterDigits++;
						}
					}
				}
				else
				{
					if (!usePuzzleDigitsItself)
					{
						for (i = 0; i < chkChars2[0].Length; i++)
						{
							if (chkChars2[0][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[0][i].ToString(), @"[^*]"))
							{
								asterDigits++;
							}
						}
						for (i = 0; i < chkChars2[1].Length; i++)
						{
							if (chkChars2[1][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[1][i].ToString(), @"[^*]"))
							{
								asterDigits++;
							}
						}
						for (i = 0; i < chkChars2[3].Length; i++)
						{
							if (chkChars2[3][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[3][i].ToString(), @"[^*]"))
							{
								asterDigits++;
							}
						}
					}
					else
					{
						for (i = 0; i < chkChars2[0].Length; i++)
						{
							if (chkChars2[0][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[0][i].ToString(), sPaterrnA[baseX]))
							{
								asterDigits++;
							}
						}
						for (i = 0; i < chkChars2[1].Length; i++)
						{
							if (chkChars2[1][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[1][i].ToString(), sPaterrnA[baseX]))
							{
								asterDigits++;
							}
						}
						for (i = 0; i < chkChars2[3].Length; i++)
						{
							if (chkChars2[3][i] == '*')
							{
								asterDigits++;
							}
							if (Regex.IsMatch(chkChars2[3][i].ToString(), sPaterrnA[baseX]))
							{
								asterDigits++;
							}
						}
					}
				}
				// With nothing to enumerate, the odometer still has to make one pass, handled
				// through noStars.
				if (asterDigits == 0)
				{
					noStars = true;
				}

				// lastVect is the odometer: one slot index per counted cell, taken in the order
				// dividend, divisor, quotient, each in stored order.
				int[] lastVect = new int[asterDigits];

				// charsTbl holds the characters used for solving, inpTbl the slot index of each
				// cell (-1 for a letter or digit until numbered, -2 for a star until set), and
				// ausre the letters kept for the alpha-mode check.
				charsTbl = new char[tempVar][];
				inpTbl = new int[tempVar][];
				solvDivTbl = new int[tempVar][];

				ausre = new char[tempVar][];

				for (i = 0; i < tempVar; i++)
				{
					string s1 = chkChars2[i];
					char[] cArr = new char[s1.Length];
					cArr = s1.ToCharArray();

					// With bL2RAlfaBet every term but the quotient is reversed, so in those terms
					// index 0 is the least significant digit while the quotient keeps its leading
					// digit at index 0; in the other mode only the quotient is reversed.
					if (bL2RAlfaBet)
					{
						if (i != 3)
						{
							Array.Reverse(cArr);
						}
					}
					else
					{
						if (i == 3)
						{
							Array.Reverse(cArr);
						}
					}

					charsTbl[i] = new char[cArr.Length];
					inpTbl[i] = new int[cArr.Length];
					solvDivTbl[i] = new int[cArr.Length];
					ausre[i]= new char[cArr.Length];

					for (int x = 0; x < cArr.Length; x++)
					{
						charsTbl[i][x] = cArr[x];
						ausre[i][x] = cArr[x];
						if (charsTbl[i][x] != '*')
							inpTbl[i][x] = -1;
						else
							inpTbl[i][x] = -2;
					}
				}

				// chkForDigitTyps gets the same reversal from the unmodified text, so its
				// positions line up with inpTbl.
				chkForDigitTyps = new char[tempVar][];
				for (i = 0; i < tempVar; i++)
				{
					string s1 = strChkChars3[i];
					char[] cArr = new char[s1.Length];
					cArr = s1.ToCharArray();

					if (bL2RAlfaBet)
					{
						if (i != 3)
						{
							Array.Reverse(cArr);
						}
					}
					else
					{
						if (i == 3)
						{
							Array.Reverse(cArr);
						}
					}

					chkForDigitTyps[i] = new char[cArr.Length];
					for (int x = 0; x < cArr.Length; x++)
					{
						chkForDigitTyps[i][x] = cArr[x];
					}
				}

				// In alpha mode letters become stars in charsTbl, so the odometer and the derived
				// arithmetic give them values like any star. ausre keeps only the letters, other
				// cells turning into '*', and the check after LblC1 later demands that equal
				// letters share a slot and different letters do not.
				if (IsAlphaMode)
				{
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (usePuzzleDigitsItself)
							{
								if (!Regex.IsMatch(ausre[i][j].ToString(), sPaterrnA[baseX]))
								{
									ausre[i][j] = '*';
								}
								if (Regex.IsMatch(charsTbl[i][j].ToString(), sPaterrnA[baseX]))
								{
									charsTbl[i][j] = '*';
								}
							}
							else
							{
								if (!(Regex.IsMatch(ausre[i][j].ToString(), @"[^*]")))
								{
									ausre[i][j] = '*';
								}
								if (Regex.IsMatch(charsTbl[i][j].ToString(), @"[^*]"))
									charsTbl[i][j] = '*';
							}
						}
					}
					// alphaTermIdx and alphaDigitIdx are parallel arrays giving the term and
					// position of every letter cell kept in ausre; the first pass only counts them
					// to size the arrays.
					tempVar2 = 0;
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (ausre[i][j] != '*')
								tempVar2++;
						}
					}
					alphaTermIdx = new int[tempVar2];
					alphaDigitIdx = new int[tempVar2];
					tempVar2 = -1;
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (ausre[i][j] != '*')
							{
								tempVar2++;
								alphaTermIdx[tempVar2] = i;
								alphaDigitIdx[tempVar2] = j;
							}
						}
					}
				}
				// Numbers each distinct character by first appearance: every cell with that
				// character, in any term, gets the same slot index letterCnt, so equal letters
				// always read the same digit.
				if (!usePuzzleDigitsItself)
				{
					letterCnt = 0;
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (inpTbl[i][j] == -1)
							{
								for (int y = 0; y < tempVar; y++)
								{
									for (int z = 0; z < charsTbl[y].Length; z++)
									{
										if (charsTbl[y][z] == charsTbl[i][j])
											inpTbl[y][z] = letterCnt;
									}
								}
								letterCnt++;
							}
						}
					}
				}

				digitValsCnt = 0;
				alphaValsCnt = letterCnt;
				startP = 0;
				chkDivOptns = baseX - 1;
				// With puzzle digits kept as themselves, cycDigsArray first collects the distinct
				// digit values present, each found by its position in digitsItself.
				if (usePuzzleDigitsItself)
				{
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (Regex.IsMatch(charsTbl[i][j].ToString(), sPaterrnN[baseX]))
							{
								digIndx = Array.IndexOf(digitsItself, charsTbl[i][j]);
								{
									if (!cycDigsArray.Contains(digIndx))
									{
										cycDigsArray.Add(digIndx);
									}
								}
							}
						}
					}
					// Digit characters are numbered first, in the same scan order that filled
					// cycDigsArray, so the k-th distinct digit gets slot k and digitsCArray[k] =
					// cycDigsArray[k] holds its own value. The other characters are numbered on
					// from slot digitValsCnt.
					itselfOptionNum = 0;
					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (inpTbl[i][j] == -1 && Regex.IsMatch(charsTbl[i][j].ToString(), sPaterrnN[baseX]))
							{
								for (int y = 0; y < tempVar; y++)
								{
									for (int z = 0; z < charsTbl[y].Length; z++)
									{
										if (charsTbl[y][z] == charsTbl[i][j])
											inpTbl[y][z] = itselfOptionNum;
									}
								}
								itselfOptionNum++;
							}
						}
					}

					for (i = 0; i < tempVar; i++)
					{
						for (int j = 0; j < charsTbl[i].Length; j++)
						{
							if (inpTbl[i][j] == -1 && !Regex.IsMatch(charsTbl[i][j].ToString(), sPaterrnN[baseX]))
							{
								for (int y = 0; y < tempVar; y++)
								{
									for (int z = 0; z < charsTbl[y].Length; z++)
									{
										if (charsTbl[y][z] == charsTbl[i][j])
											inpTbl[y][z] = itselfOptionNum;
									}
								}
								itselfOptionNum++;
							}
						}
					}
					// The slots split into digitValsCnt fixed digits, alphaValsCnt letters and
					// freeDigits left over, adding up to baseX. The permutation below starts at
					// slot digitValsCnt, so the fixed digits never move.
					digitValsCnt = cycDigsArray.Count;
					alphaValsCnt = itselfOptionNum - digitValsCnt;
					freeDigits = baseX - digitValsCnt - alphaValsCnt;

					startP = digitValsCnt;
					chkDivOptns = baseX - 1;
					for (i = 0; i < cycDigsArray.Count; i++)
					{
						digitsCArray[i] = cycDigsArray[i];
					}

					// cycDigsArray is completed with every other digit, fixed ones first, so the
					// combination rows used below index into it to get digit values.
					for (i = 0; i < baseX; i++)
					{
						if (!cycDigsArray.Contains(i))
						{
							cycDigsArray.Add(i);
						}
					}
				}

				// permLimit is the number of letter slots to permute; a single slot still gets 2,
				// so the permutation loop body runs once.
				permLimit = alphaValsCnt;
				if (alphaValsCnt == 1)
					permLimit = 2;

				// cntDigitVals slots come from cycleCombinations and dOptionLoops slots from
				// tempCycleCombinations; together with any fixed digits they fill all baseX
				// entries of digitsCArray.
				if (!usePuzzleDigitsItself)
				{
					cntDigitVals = letterCnt;
					dOptionLoops = baseX - cntDigitVals;
				}
				else
				{
					cntDigitVals = alphaValsCnt;
					dOptionLoops = freeDigits;
				}

				reverseCombs = false;

				// With puzzle digits and no letters cycleCombinations stays empty; fCount is then
				// 1 and the fill loop reads no row from it.
				if (usePuzzleDigitsItself)
				{
					if (alphaValsCnt > 0)
					{
						GenCombs(cntDigitVals, startP, chkDivOptns, ref cycleCombinations, reverseCombs);
					}
				}
				else
				{
					GenCombs(cntDigitVals, startP, chkDivOptns, ref cycleCombinations, reverseCombs);
				}
				reverseCombs = true;
				GenCombs(dOptionLoops, startP, chkDivOptns, ref tempCycleCombinations, reverseCombs);

				// [dOptionNum, maxOption] is the slot range each odometer cell may take.
				// IsFromToSetToZero allows every slot; IsPureAlpha only the letter and digit
				// slots; otherwise only slots after those, the digits no letter holds. dOptionNum
				// also bounds the held-digit checks below, which do nothing when it is 0.
				if (IsFromToSetToZero)
				{
					dOptionNum = 0;
					maxOption = baseX - 1;
				}
				else if (IsPureAlpha)
				{
					dOptionNum = 0;
					maxOption = alphaValsCnt + digitValsCnt - 1;
				}
				else
				{
					dOptionNum = alphaValsCnt + digitValsCnt;
					maxOption = baseX - 1;
				}

				// solvDivTbl is rebuilt with one dividend-wide row per product, plus one for the
				// final remainder when IsFrontCycle is set.
				strLengthOne = charsTbl[0].Length;
				firstProdLen = charsTbl[2].Length;
				solvDivTbl = new int[charsTbl[3].Length - lenDiv4 + (IsFrontCycle ? 1 : 0)][];
				for (int i1 = 0; i1 < charsTbl[3].Length - lenDiv4 + (IsFrontCycle ? 1 : 0); i1++)
				{
					solvDivTbl[i1] = new int[charsTbl[0].Length];
				}

				// Every odometer slot starts at the lowest allowed index.
				actStars = asterDigits;
				for (i = 0; i < actStars; i++)
				{
					lastVect[i] = dOptionNum;
				}

				strOutputTBText = "--------------\r\n";
				strOutputTBText += " Div4 Results Set " + solutionsGroup.ToString();
				strOutputTBText += "\r\n" + $" baseX = {baseX}";
				strOutputTBText += "\r\n--------------\r\n";
				// The worker goes on adding solutions to strOutputTBText; the window gets the header alone.
				string resultsSetHeader = strOutputTBText;
				MainThread.BeginInvokeOnMainThread(() =>
				{
					OutputTB.Text += resultsSetHeader;
				});

				// canceledOutputTBText gets its own copy of the header and is completed only if
				// the run is cancelled.
				canceledOutputTBText = "--------------\r\n";
				canceledOutputTBText += " Div4 Results Set " + solutionsGroup.ToString();
				canceledOutputTBText += "\r\n" + $" baseX = {baseX}";
				canceledOutputTBText += "\r\n--------------\r\n";


				MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });

				if (usePuzzleDigitsItself)
				{
					if ((alphaValsCnt == 0))
						fCount = 1;
					else
						fCount = cycleCombinations.Count;
				}
				else
				{
					fCount = cycleCombinations.Count;
				}

				// A puzzle with no letters is treated as having one letter slot: permLimit 2 runs
				// the search once, and alphaValsCnt 1 skips the swap and ends the permutation loop
				// after that pass.
				if (usePuzzleDigitsItself)
				{
					if (alphaValsCnt == 0)
					{
						alphaValsCnt = 1;
						permLimit = 2;
					}
				}

				// Outer loop, one row per combination; progress is the fraction of rows begun,
				// passed through the shared progValue.
				for (fCount2 = 0; fCount2 < fCount; fCount2++)
				{
					progValue = (double)fCount2 / fCount;
					MainThread.BeginInvokeOnMainThread(() =>
					{
						progressBar.Progress = progValue;
					});

					// Loads row fCount2 of both combination lists into digitsCArray; without
					// puzzle digits the rows hold digit values, with them they hold positions in
					// cycDigsArray, written after the fixed digits.
					if (!usePuzzleDigitsItself)
					{
						for (i = 0; i < cntDigitVals; i++)
							digitsCArray[i] = cycleCombinations[fCount2][i];
						for (i = 0; i < dOptionLoops; i++)
						{
							digitsCArray[i + cntDigitVals] = tempCycleCombinations[fCount2][i];
						}
					}
					else
					{
						for (i = 0; i < cntDigitVals; i++)
							digitsCArray[i + digitValsCnt] = cycDigsArray[cycleCombinations[fCount2][i]];
						for (i = 0; i < dOptionLoops; i++)
						{
							digitsCArray[i + cntDigitVals + digitValsCnt] = cycDigsArray[tempCycleCombinations[fCount2][i]];
						}
					}
					// Permutes the letter slots from digitValsCnt on. Level 1 swaps the first two
					// and runs the full star search; level k rotates the first k+1 left by one.
					// permCounters[k] counts steps at level k; reaching k+1 resets it and moves
					// up, otherwise control drops back to level 1. Exiting at level permLimit has
					// searched permLimit! orders, for example 6 for 3 slots.
					permLevel = 1;
					while (permLevel < permLimit)
					{
						if (permLevel == 1)
						{
							if (alphaValsCnt != 1)
							{
								tmpInt = digitsCArray[digitValsCnt];
								digitsCArray[digitValsCnt] = digitsCArray[1 + digitValsCnt];
								digitsCArray[1 + digitValsCnt] = tmpInt;
								permCounters[permLevel]++;
							}

							// With no stars the inner loop must still run once, so actStars is 1
							// and the pass ends at LblLoopKiller.
							if (noStars)
								actStars = 1;

							starLevel = 0;
							// Odometer over lastVect: slot 0 advances after each check. When it
							// passes maxOption it resets to dOptionNum and the else branch
							// advances the next slot, returning to slot 0 unless that one
							// overflowed too. The loop ends when the last slot overflows.
							while (starLevel < actStars)
							{
								// Cancellation is polled once per odometer step. The latest
								// solution text in leftOvers, the counters and the elapsed time go
								// into canceledOutputTBText, the forced flags are restored, and
								// IsBreakApp makes every enclosing loop exit.
								if (ct.IsCancellationRequested)
								{
									stopWatch.Stop();
									canceledOutputTBText += "\r\n";
									canceledOutputTBText += leftOvers;
									canceledOutputTBText += "\r\n" + $"Canceled at Solution: {solutionNum}";
									canceledOutputTBText += "\r\n" + $"Canceled at Loop {loopsCnt}";
									canceledOutputTBText += "\r\n";
									canceledOutputTBText += "Time elapsed:\r\n" + stopWatch.Elapsed.ToString();
									canceledOutputTBText += "\r\n";
									canceledOutputTBText += "----------------------";
									canceledOutputTBText += "\r\n";

									if (!fromToCKB.IsChecked)
										IsFromToSetToZero = false;
									if (!alphaCKB.IsChecked)
										IsAlphaMode = false;

									IsBreakApp = true;
									break;
								}

								if (starLevel == 0)
								{
									// Loads the current vector into the star cells of the
									// dividend, divisor and quotient, in the order asterDigits
									// counted them.
									starIdx = 0;
									for (i = 0; i < charsTbl[0].Length; i++)
									{
										if (charsTbl[0][i] == '*')
										{
											inpTbl[0][i] = lastVect[starIdx++];
										}
									}
									for (i = 0; i < charsTbl[1].Length; i++)
									{
										if (charsTbl[1][i] == '*')
										{
											inpTbl[1][i] = lastVect[starIdx++];
										}
									}
									for (i = 0; i < charsTbl[3].Length; i++)
									{
										if (charsTbl[3][i] == '*')
										{
											inpTbl[3][i] = lastVect[starIdx++];
										}
									}

									loopsCnt++;

									// The quotient's leading digit, index 0 in its stored order,
									// must be nonzero, and exactly lenDiv4 of its digits must be
									// zero; otherwise the candidate is dropped with no further
									// work but still counted in loopsCnt.
									if (digitsCArray[inpTbl[3][0]] != 0)
									{

										tempVar2 = 0;
										for (i = 0; i < charsTbl[3].Length; i++)
										{
											if (digitsCArray[inpTbl[3][i]] == 0)
												tempVar2++;
										}
										if (tempVar2 == lenDiv4)
										{
											// cycleLengths splits the quotient after its first
											// digit into runs, each ending at a nonzero digit; a
											// run's length is how many dividend digits are brought
											// down before that digit's product. Trailing zeros
											// form an open run kept at the end. Example: quotient
											// 1 0 2 gives [2]; 1 2 0 gives [1, 1].
											tempVar2 = 0;
											cycleLengths.Clear();
											for (i = 1; i < charsTbl[3].Length; i++)
											{
												if (digitsCArray[inpTbl[3][i]] == 0)
													tempVar2++;
												else
												{
													tempVar2++;
													cycleLengths.Add(tempVar2);
													tempVar2 = 0;
												}
											}
											if (tempVar2 > 0)
												cycleLengths.Add(tempVar2);
											// Without a final remainder there must be a remainder
											// term 4 + 2i for each run i; in every case a run may
											// be no longer than the remainder it feeds.
											if (!IsFrontCycle)
											{
												if ((4 + (cycleLengths.Count - 1) * 2) > (tempVar - 1))
													goto LblLoopKiller;
											}
											tempVar2 = 0;
											for (i = 0; i < cycleLengths.Count; i++)
											{
												tempVar2 = 4 + i * 2;
												if (cycleLengths[i] > charsTbl[tempVar2].Length)
													goto LblLoopKiller;
											}


											// shiftCounts[k] is the dividend column, counted from
											// the least significant, under a product's lowest
											// digit: shiftCounts[0], for the last product, is the
											// count of trailing quotient zeros, and each further
											// entry adds one more run, walking back from
											// cycleStart, which skips the open run. Example:
											// quotient 1 0 2 gives [0, 2], so the first product
											// stands two columns left of the last.
											trailingZeros = 0;
											for (i = 0; i < cyclesCnt; i++)
											{
												shiftCounts[i] = 0;
											}
											for (i = charsTbl[3].Length - 1; i >= 0; i--)
											{
												if (digitsCArray[inpTbl[3][i]] != 0)
												{
													break;
												}
												trailingZeros++;
											}
											if (trailingZeros == 0)
												shiftCounts[0] = 0;
											else
												shiftCounts[0] = trailingZeros;

											if (trailingZeros == 0)
												cycleStart = cycleLengths.Count - 1;
											else
												cycleStart = cycleLengths.Count - 1 - 1;

											for (k = 1; k < cyclesCnt; k++)
											{
												tempVar2 = cycleStart;
												tmpInt = 0;
												for (i = 0; i < k; i++)
												{
													tmpInt += cycleLengths[tempVar2];
													tempVar2--;
												}
												shiftCounts[k] += tmpInt + shiftCounts[0];
											}

											// Paddings for the printed layout: stepOne places the
											// first product under the dividend, stepTwo spaces the
											// quotient after it, and each later remainder and
											// product pair is right-aligned at its product's
											// shift.
											indx = (cyclesCnt - 1);
											stepOne = strLengthOne - firstProdLen - shiftCounts[indx];
											stepTwo = shiftCounts[indx];
											for (i = 0; i < cyclesCnt - 1; i++)
											{
												indx--;
												subShifts[i * 2 + 0] = strLengthOne - (inpTbl[i * 2 + 4].Length) - shiftCounts[indx];
												subShifts[i * 2 + 1] = strLengthOne - (inpTbl[i * 2 + 5].Length) - shiftCounts[indx];
											}

											// The final remainder is right-aligned under the
											// dividend.
											if (IsFrontCycle)
												subShifts[subShifts.Length - 1] = (strLengthOne - chkChars2[tempVar - 1].Length);

											// Multiplies the divisor by each nonzero quotient
											// digit; the first product goes into term 2, later
											// ones into terms 5, 7 and on. A product as long as
											// the divisor must end without carry; one a digit
											// longer must end with one, which becomes its top
											// digit. Example, base 10: divisor 47 times 3 gives
											// 7*3 = 21, digit 1 carry 2, then 4*3+2 = 14, so the
											// product must be 141.
											indx2 = -1;
											for (i = 0; i < inpTbl[3].Length; i++)
											{
												if (digitsCArray[inpTbl[3][i]] != 0)
												{
													indx2++;
													if (i == 0)
														tempVar2 = 2;
													else
														tempVar2 = 3;

													carry = 0;
													for (int j = 0; j < inpTbl[1].Length; j++)
													{
														int prod = digitsCArray[inpTbl[3][i]] * digitsCArray[inpTbl[1][j]];
														digit = (prod + carry) % baseX;
														carry = (prod + carry) / baseX;
														if ((j == inpTbl[1].Length - 1 && inpTbl[indx2 * 2 + tempVar2].Length == inpTbl[1].Length && carry != 0)
															|| (j == inpTbl[1].Length - 1 && carry == 0 && charsTbl[indx2 * 2 + tempVar2].Length == charsTbl[1].Length + 1))
														{
															goto LblLoopKiller;
														}

														if (j == inpTbl[1].Length - 1 && carry != 0 && charsTbl[indx2 * 2 + tempVar2].Length == charsTbl[1].Length + 1)
														{
															if (charsTbl[indx2 * 2 + tempVar2][j + 1] != '*' && digitsCArray[inpTbl[indx2 * 2 + tempVar2][j + 1]] != carry)
															{
																goto LblLoopKiller;
															}
															if (charsTbl[indx2 * 2 + tempVar2][j + 1] == '*')
															{
																for (int i1 = 0; i1 < dOptionNum; i1++)
																{
																	if (digitsCArray[i1] == carry)
																	{
																		goto LblLoopKiller;
																	}
																}
																inpTbl[indx2 * 2 + tempVar2][j + 1] = Array.IndexOf(digitsCArray, carry);
															}
														}

														// A written digit must match; a star takes the slot
														// holding the computed digit, unless that digit sits
														// in a slot below dOptionNum.
														if (charsTbl[indx2 * 2 + tempVar2][j] != '*')
														{
															if (digitsCArray[inpTbl[indx2 * 2 + tempVar2][j]] == digit)
															{
																continue;
															}
															goto LblLoopKiller;
														}
														for (int i1 = 0; i1 < dOptionNum; i1++)
														{
															if (digitsCArray[i1] == digit)
															{
																goto LblLoopKiller;
															}
														}

														inpTbl[indx2 * 2 + tempVar2][j] = Array.IndexOf(digitsCArray, digit);
													}
												}
											}

											// First subtraction: starting at dividend column
											// quotPos, where the first product sits because the
											// leading quotient digit has place value length-1,
											// term 2 is subtracted with borrow. The differences
											// fill term 4 above its lowest cycleLengths[0]
											// positions, which hold brought-down digits.
											quotPos = charsTbl[3].Length - 1;
											
											borrow = 0;
											for (i = 0; i < charsTbl[4].Length - cycleLengths[0]; i++)
											{
												// Only a 0 digit with a pending borrow lands here:
												// in base 10, 0 - 1 - 3 gives 10 - 1 - 3 = 6 and the
												// borrow stays -1.
												if (digitsCArray[inpTbl[0][quotPos + i]] + borrow < 0)
												{
													diff = baseX - 1 - digitsCArray[inpTbl[2][i]];
													borrow = -1;
												}
												else
												{
													if ((digitsCArray[inpTbl[0][quotPos + i]] + borrow) >= digitsCArray[inpTbl[2][i]])
													{
														diff = (digitsCArray[inpTbl[0][quotPos + i]] + borrow) - digitsCArray[inpTbl[2][i]];
														borrow = 0;
													}
													else
													{
														diff = (digitsCArray[inpTbl[0][quotPos + i]] + borrow) + baseX - digitsCArray[inpTbl[2][i]];
														borrow = -1;
													}
												}
												if (charsTbl[4][i + cycleLengths[0]] != '*')
												{
													if (digitsCArray[inpTbl[4][i + cycleLengths[0]]] == diff)
													{
														continue;
													}
													goto LblLoopKiller;
												}
												else
												{
													if (charsTbl[4][i + cycleLengths[0]] == '*')
													{
														for (int i1 = 0; i1 < dOptionNum; i1++)
														{
															if (digitsCArray[i1] == diff)
															{
																goto LblLoopKiller;
															}
														}
														inpTbl[4][i + cycleLengths[0]] = Array.IndexOf(digitsCArray, diff);
													}
												}
											}

											quotPos = charsTbl[3].Length - 2;

											// Copies the brought-down dividend digits into the low
											// positions of each remainder that are still stars; a
											// written digit there must equal the dividend's.
											for (i = 0; i < cycleLengths.Count; i++)
											{
												// Example: quotient 1 0 2 with cycleLengths [2] and
												// quotPos 1 starts pos at -1, so term 4's two low
												// digits take dividend digits 0 and 1.
												tempVar2 = 0;
												for (int j = 0; j <= i - 1; j++)
												{
													tempVar2 += cycleLengths[j];
												}
												pos = quotPos - tempVar2 - cycleLengths[i];
												for (int j = 0; j < cycleLengths[i]; j++)
												{
													pos++;
													if (charsTbl[4 + 2 * i][j] == '*')
													{
														inpTbl[4 + 2 * i][j] = inpTbl[0][pos];
													}
													else if (digitsCArray[inpTbl[4 + 2 * i][j]] != digitsCArray[inpTbl[0][pos]])
													{
														goto LblLoopKiller;
													}
												}
											}

											// Later subtractions: remainder i minus product i+1
											// gives term i+2, whose low tempVar2 positions are
											// brought-down digits, so only subLen digits are
											// computed, written from there. Without a final
											// remainder the last product feeds nothing, so
											// skipTerms stops two terms earlier. Example: 9 terms
											// give i = 4 and 6; 8 terms give i = 4 only.
											cycleIdx = 0;
											if (!IsFrontCycle)
												skipTerms = 2;
											else
												skipTerms = 0;
											for (i = 4; i < tempVar - 1 - skipTerms - (IsFrontCycle ? 1 : 0); i += 2)
											{
												cycleIdx++;
												borrow = 0;
												if (tempVar - i < 4)
												{
													tempVar2 = 0;
												}
												else
												{
													tempVar2 = cycleLengths[cycleIdx];
												}
												// When the result is the final term, it holds
												// brought-down digits only if its run is the last
												// one, that is when the quotient ends in zeros;
												// otherwise its offset is 0.
												if (i + 2 == tempVar - 1)
												{
													if (((i + 2 - 4) / 2 == cycleLengths.Count - 1))
													{
														indx2 = cycleLengths[cycleLengths.Count - 1];
													}
													else
													{
														indx2 = 0;
													}
													subLen = charsTbl[i + 2].Length - indx2;
													tempVar2 = indx2;
												}
												else
												{
													subLen = charsTbl[i + 2].Length - cycleLengths[cycleIdx];
												}

												for (int j = 0; j < subLen; j++)
												{
													if (digitsCArray[inpTbl[i][j]] + borrow < 0)
													{
														diff = baseX - 1 - digitsCArray[inpTbl[i + 1][j]];
														borrow = -1;
													}
													else
													{
														if ((digitsCArray[inpTbl[i][j]] + borrow) >= digitsCArray[inpTbl[i + 1][j]])
														{
															diff = (digitsCArray[inpTbl[i][j]] + borrow) - digitsCArray[inpTbl[i + 1][j]];
															borrow = 0;
														}
														else
														{
															diff = (digitsCArray[inpTbl[i][j]] + borrow) + baseX - digitsCArray[inpTbl[i + 1][j]];
															borrow = -1;
														}
													}
													if (charsTbl[i + 2][j + tempVar2] != '*')
													{
														if (digitsCArray[inpTbl[i + 2][j + tempVar2]] == diff)
														{
															continue;
														}
														goto LblLoopKiller;
													}
													else
													{
														if (charsTbl[i + 2][j + tempVar2] == '*')
														{
															for (int i1 = 0; i1 < dOptionNum; i1++)
															{
																if (digitsCArray[i1] == diff)
																{
																	goto LblLoopKiller;
																}
															}
															inpTbl[i + 2][j + tempVar2] = Array.IndexOf(digitsCArray, diff);
														}
													}
												}
											}

											// Sets up the addition check: every row starts empty
											// (-1), the products go in at their shiftCounts
											// columns, the last product in row 0 and term 2 in the
											// last product row, and any final remainder at column
											// 0.
											for (i = 0; i < charsTbl[3].Length - lenDiv4 + (IsFrontCycle ? 1 : 0); i++)
											{
												for (int j = 0; j < charsTbl[0].Length; j++)
												{
													solvDivTbl[i][j] = -1;
												}
											}

											for (i = 0; i < charsTbl[3].Length - lenDiv4 - 1; i++)
											{
												tempVar2 = (charsTbl[3].Length - lenDiv4 - 1) - i;
												for (int j = 0; j < charsTbl[tempVar2 * 2 + 3].Length; j++)
												{
													solvDivTbl[i][shiftCounts[i] + j] = inpTbl[tempVar2 * 2 + 3][j];
												}
											}

											for (int j = 0; j < charsTbl[2].Length; j++)
											{
												tempVar2 = charsTbl[3].Length - lenDiv4 - 1;
												solvDivTbl[tempVar2][shiftCounts[cyclesCnt - 1] + j] = inpTbl[2][j];
											}

											if (IsFrontCycle)
											{
												i = charsTbl[3].Length - lenDiv4;
												for (int j = 0; j < charsTbl[tempVar - 1].Length; j++)
												{
													solvDivTbl[i][j] = inpTbl[tempVar - 1][j];
												}
											}

											// Column sums with carry must reproduce every dividend
											// digit and leave no carry, which checks dividend =
											// divisor times quotient plus remainder. Example, base
											// 10: 4956 / 47 = 105 remainder 21 gives rows 235 at
											// shift 0, 47 at shift 2 and 21, and 235 + 4700 + 21 =
											// 4956.
											carry = 0;
											for (i = 0; i < charsTbl[0].Length; i++)
											{
												colSum = 0;
												for (int j = 0; j < (charsTbl[3].Length - lenDiv4 + (IsFrontCycle ? 1 : 0)); j++)
												{
													if (solvDivTbl[j][i] != -1)
														digitVal = digitsCArray[solvDivTbl[j][i]];
													else
														digitVal = 0;
													colSum += digitVal;
												}
												digit = (colSum + carry) % baseX;
												carry = (colSum + carry) / (baseX);
												if (digitsCArray[inpTbl[0][i]] != digit)
												{
													goto LblLoopKiller;
												}
											}
											if (carry != 0)
											{
												goto LblLoopKiller;
											}

											// Without AllowStartWithZero a term whose leading
											// stored digit is 0 must be all zeros, so a lone 0
											// passes. The quotient is skipped, its leading digit
											// being already forced nonzero.
											if (!AllowStartWithZero)
											{
												for (i = 0; i < tempVar; i++)
												{
													if (inpTbl[i][inpTbl[i].Length - 1] >= 0)
													{
														if (i != 3)
														{
															if (digitsCArray[inpTbl[i][inpTbl[i].Length - 1]] == 0)
															{
																for (int j = 0; j < charsTbl[i].Length - 1; j++)
																{
																	if (digitsCArray[inpTbl[i][j]] != 0)
																	{
																		goto LblLoopKiller;
																	}
																}
															}
														}
													}
												}
											}

											// The quotient is skipped here too.
											if (disAllow_zeros)
											{
												// zeroTermsMax 0 rejects every term, the quotient
												// aside, that starts with 0; otherwise up to
												// zeroTermsMax such terms are allowed.
												if (zeroTermsMax == 0)
												{
													for (i = 0; i < tempVar; i++)
													{
														if (i != 3 && inpTbl[i][inpTbl[i].Length - 1] >= 0)
														{
															if (digitsCArray[inpTbl[i][inpTbl[i].Length - 1]] == 0)
															{
																goto LblLoopKiller;
															}
														}
													}
												}
												else
												{
													zeroTermsCnt = 0;
													for (i = 0; i < tempVar; i++)
													{
														if (i != 3 && inpTbl[i][inpTbl[i].Length - 1] >= 0)
														{
															if (digitsCArray[inpTbl[i][inpTbl[i].Length - 1]] == 0)
															{
																zeroTermsCnt++;
															}
															if (zeroTermsCnt > zeroTermsMax)
															{
																goto LblLoopKiller;
															}
														}
													}

												}
											}

											// arrNonParticipants[d] stays d for each digit no cell
											// uses and becomes -1 otherwise. nonPartCnt must equal
											// nonParticipantsNum, except that a value of baseX
											// accepts any count.
											for (i = 0; i < baseX; i++)
												arrNonParticipants[i] = i;
											for (i = 0; i < tempVar; i++)
											{
												for (int j = 0; j < inpTbl[i].Length; j++)
												{
													arrNonParticipants[digitsCArray[inpTbl[i][j]]] = -1;
												}
											}
											nonPartCnt = 0;
											for (i = 0; i < baseX; i++)
											{
												if (arrNonParticipants[i] != -1)
													nonPartCnt++;
											}

											if (nonParticipantsNum == baseX)
											{
												nonPartCnt = nonParticipantsNum;
											}

											if (nonPartCnt == nonParticipantsNum)
											{
												// nCommonTerms[0] is the required number of common
												// digits and the other entries are term indices.
												// With 0, no two listed terms may share a slot index
												// in any cell. Otherwise each digit is tested for
												// presence in every listed term, and the number of
												// such digits must equal nCommonTerms[0] exactly.
												if (IsNCommonDigits)
												{
													nCommonSum = 0;
													tempCount = 0;
													if (nCommonTerms[0] == 0)
													{
														for (i = 1; i < nCommonTerms.Count - 1; i++)
														{
															tmpInt = nCommonTerms[i];
															for (int j = 0; j < charsTbl[tmpInt].Length; j++)
															{
																for (int y = i + 1; y < nCommonTerms.Count; y++)
																{
																	indx = nCommonTerms[y];
																	for (int z = 0; z < charsTbl[indx].Length; z++)
																	{
																		if (inpTbl[tmpInt][j] == inpTbl[indx][z])
																			goto LblLoopKiller;
																	}
																}
															}
														}
													}
													else
													{
														for (i = 0; i < baseX; i++)
														{
															for (int j = 1; j < nCommonTerms.Count; j++)
															{
																for (int y = 0; y < charsTbl[nCommonTerms[j]].Length; y++)
																	{
																	isEquelsI = false;
																	if (digitsCArray[inpTbl[nCommonTerms[j]][y]] == i)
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
															if (isEquelsI && (tempCount == nCommonTerms.Count - 1))
															{
																nCommonSum++;
																tempCount = 0;
																if (nCommonSum > nCommonTerms[0])
																{
																	goto LblLoopKiller;
																}
															}
														}
														if (nCommonSum != nCommonTerms[0])
														{
															goto LblLoopKiller;
														}
													}
												}

												// Each TermDigitValues row is term, stored position,
												// then allowed digits; a cell matching none of them
												// rejects the candidate. Positions follow stored
												// order, least significant first except in the
												// quotient.
												if (IsTDRange)
												{
													for (i = 0; i < TermDigitValues.Length; i++)
													{
														int mismatchCnt = 0;
														tmpInt = digitsCArray[inpTbl[TermDigitValues[i][0]][TermDigitValues[i][1]]];
														for (int j = 2; j < TermDigitValues[i].Length; j++)
														{
															if (tmpInt != TermDigitValues[i][j])
																mismatchCnt++;
														}
														if (mismatchCnt == TermDigitValues[i].Length - 2)
														{
															goto LblLoopKiller; //Its solution no good
														}
													}
												}

												string[] stringArr = new string[tempVar];
												// 'E' cells must hold a digit outside oddsValues and
												// 'O' cells one inside it, read from the unmodified
												// text in chkForDigitTyps.
												if (IsEvensOddsPuzzle || IsEvensOddsPartial)
												{
													for (i = 0; i < tempVar; i++)
													{
														for (int j = 0; j < inpTbl[i].Length; j++)
														{
															if (((chkForDigitTyps[i][j] == 'E') && (oddsValues.Contains(digitsCArray[inpTbl[i][j]]))) || ((chkForDigitTyps[i][j] == 'O') && !(oddsValues.Contains(digitsCArray[inpTbl[i][j]]))))
															{
																goto LblLoopKiller;
															}
														}
													}
												}

												// Each option restricts a set of cells to
												// useingValues and then demands exactly
												// nParticipantsItems distinct values among them: all
												// cells, cells not starred in charsTbl, or star
												// cells. A passing candidate jumps to LblC1; with
												// none of the three options set, control also
												// reaches LblC1.
												if (IsFromDigitsPuzzle)
												{
													alreadyChecked.Clear();
													if (IsFromDigitsBothOption)
													{
														for (i = 0; i < tempVar; i++)
														{
															for (int j = 0; j < inpTbl[i].Length; j++)
															{
																if (useingValues.Contains(digitsCArray[inpTbl[i][j]]) && !alreadyChecked.Contains(digitsCArray[inpTbl[i][j]]))
																{
																	alreadyChecked.Add(digitsCArray[inpTbl[i][j]]);
																}
																if (!(useingValues.Contains(digitsCArray[inpTbl[i][j]])))
																{
																	goto LblLoopKiller;
																}
															}
														}
														if (alreadyChecked.Count == nParticipantsItems)
														{
															goto LblC1;
														}
														goto LblLoopKiller;
													}
													if (IsFromDigitsAlphabetOption)
													{
														for (i = 0; i < tempVar; i++)
														{
															for (int j = 0; j < inpTbl[i].Length; j++)
															{
																if (charsTbl[i][j] != '*' && useingValues.Contains(digitsCArray[inpTbl[i][j]]) && !alreadyChecked.Contains(digitsCArray[inpTbl[i][j]]))
																{
																	alreadyChecked.Add(digitsCArray[inpTbl[i][j]]);
																}
																if (charsTbl[i][j] != '*' && !(useingValues.Contains(digitsCArray[inpTbl[i][j]])))
																{
																	goto LblLoopKiller;
																}
															}
														}

														if (alreadyChecked.Count == nParticipantsItems)
														{
															goto LblC1;
														}
														goto LblLoopKiller;
													}

													if (IsAllStarsPuzzle || IsFromDigitsAsteriskOption)
													{
														for (i = 0; i < tempVar; i++)
														{
															for (int j = 0; j < inpTbl[i].Length; j++)
															{
																if (charsTbl[i][j] == '*' && useingValues.Contains(digitsCArray[inpTbl[i][j]]) && !alreadyChecked.Contains(digitsCArray[inpTbl[i][j]]))
																{
																	alreadyChecked.Add(digitsCArray[inpTbl[i][j]]);
																}
																if (charsTbl[i][j] == '*' && !(useingValues.Contains(digitsCArray[inpTbl[i][j]])))
																{
																	goto LblLoopKiller;
																}
															}
														}
														if (alreadyChecked.Count == nParticipantsItems)
														{
															goto LblC1;
														}
														else
															goto LblLoopKiller;
													}
												}
											LblC1:
												if (IsAlphaMode)
												{
													// Pairwise over letter cells: the same letter must
													// mean the same slot and different letters different
													// slots. This binds the letters in alpha mode, where
													// they were searched as stars; the cost grows with
													// the square of the letter cell count.
													for (i = 0; i < alphaTermIdx.Length; i++)
													{
														for (int j = 0; j < alphaTermIdx.Length; j++)
														{
															if (i != j)
															{
																if (ausre[alphaTermIdx[i]][alphaDigitIdx[i]] == ausre[alphaTermIdx[j]][alphaDigitIdx[j]])
																{
																	if (inpTbl[alphaTermIdx[i]][alphaDigitIdx[i]] != inpTbl[alphaTermIdx[j]][alphaDigitIdx[j]])
																	{
																		goto LblLoopKiller;
																	}
																}
																else
																{
																	if (inpTbl[alphaTermIdx[i]][alphaDigitIdx[i]] == inpTbl[alphaTermIdx[j]][alphaDigitIdx[j]])
																	{
																		goto LblLoopKiller;
																	}
																}
															}
														}
													}
												}
												
												if (IsnTermsDifferentsDigits)
												{
													// For each condition the listed terms' digits are
													// pooled: checkList keeps the distinct digits and
													// equalsCheckList counts each, starting at 1 and
													// adding one per repeat. '=' needs the highest count
													// to equal diffQuantities[i]; '!' needs that many
													// distinct digits.
													for (i = 0; i < diffConditions.Count; i++)
													{
														checkList.Clear();
														for (int j = 0; j < baseX; j++)
															equalsCheckList[j] = 1;

														for (int y = 0; y < DiffDigitTerms[i].Length; y++)
														{
															for (int j = 0; j < inpTbl[DiffDigitTerms[i][y]].Length; j++)
															{
																if (!checkList.Contains(digitsCArray[inpTbl[DiffDigitTerms[i][y]][j]]))
																{
																	checkList.Add(digitsCArray[inpTbl[DiffDigitTerms[i][y]][j]]);
																}
																else
																{
																	equalsCheckList[digitsCArray[inpTbl[DiffDigitTerms[i][y]][j]]]++;
																}
															}
														}

														if (((diffConditions[i] == "=") && (equalsCheckList.Max() != diffQuantities[i])
															|| ((diffConditions[i] == "!") && (checkList.Count != diffQuantities[i]))))
														{
															goto LblLoopKiller;
														}
													}
												}

												if (IsUseRepetition)
												{
													// Counts every digit's uses across all cells; each
													// digit used must occur exactly, at least (for '>')
													// or, for any other repOption, at most useRepetition
													// times.
													for (i = 0; i < baseX; i++)
													{
														repititionValue[i] = 0;
													}
													for (i = 0; i < tempVar; i++)
													{
														for (int j = 0; j < inpTbl[i].Length; j++)
														{
															repititionValue[digitsCArray[inpTbl[i][j]]]++;
														}
													}
													for (i = 0; i < baseX; i++)
													{
														if (repititionValue[i] != 0)
														{
															if (repOption == "=")
															{
																if (repititionValue[i] != useRepetition)
																{
																	goto LblLoopKiller;
																}
															}
															else if (repOption == ">")
															{
																if (repititionValue[i] < useRepetition)
																{
																	goto LblLoopKiller;
																}
															}
															else
															{
																if (repititionValue[i] > useRepetition)
																{
																	goto LblLoopKiller;
																}
															}
														}
													}

												}

												if (IsUseShiftings)
												{
													// Matches the computed paddings against shiftings:
													// stepOne first, then each subShifts entry in order.
													if (stepOne != shiftings[0])
													{
														goto LblLoopKiller;
													}

													for (i = 0; i < subShifts.Length; i++)
													{
														if (subShifts[i] != shiftings[i + 1])
														{
															goto LblLoopKiller;
														}
													}
												}
												// Builds each term's text through allSystemBasesNum;
												// all terms but the quotient are reversed back to
												// leading digit first.
												for (i = 0; i < tempVar; i++)
												{
													halfDigsTxt = "";
													for (int j = 0; j < inpTbl[i].Length; j++)
													{
														halfDigsTxt += allSystemBasesNum[digitsCArray[inpTbl[i][j]]];
													}
													stringArr[i] = halfDigsTxt;
													if (i != 3)
													{
														stringArr[i] = strReverse(stringArr[i]);
													}
												}
												// Dividend, divisor and quotient identify a
												// solution, so the same triple reached along another
												// path is not printed twice.
												if (!listOfResults.Contains(stringArr[0] + stringArr[1] + stringArr[3]))
												{
													solutionNum++;
													leftOvers = "";
													leftOvers += "\r\n";
													listOfResults.Add(stringArr[0] + stringArr[1] + stringArr[3]);
													leftOvers += $"Solution {solutionNum}" + "\r\n" +
														$"NonParticipants" + "\r\n" +
														$"Digits: ";

													for (i = 0; i < baseX; i++)
														if (arrNonParticipants[i] != -1)
															leftOvers += $"{allSystemBasesNum[arrNonParticipants[i]]} ";
													leftOvers += "\r\n";
													leftOvers += $"At Loop {loopsCnt}";
													leftOvers += "\r\n";
													leftOvers += $"Time elapsed:\r\n{stopWatch.Elapsed}";
													leftOvers += "\r\n\r\n";
													// Layout: dividend | divisor, a rule over the
													// quotient side, the first product padded by stepOne
													// with the quotient stepTwo + 3 spaces after it,
													// then each remainder and product at its subShifts
													// padding with a rule under the product, and last
													// the right-aligned final remainder.
													leftOvers += new string(' ', margin) + stringArr[0] + " | " + stringArr[1];
													leftOvers += "\r\n";
													leftOvers += new string(' ', margin + strLengthOne + 1) + new string('-', Math.Max(stringArr[1].Length, stringArr[3].Length) + 2);
													leftOvers += "\r\n";
													leftOvers += new string(' ', margin + stepOne) + stringArr[2] + new string(' ', stepTwo + 3) + stringArr[3];
													leftOvers += "\r\n";
													leftOvers += new string(' ', margin + stepOne) + new string('-', stringArr[2].Length);
													leftOvers += "\r\n";
													for (int y = 0; y < charsTbl[3].Length - lenDiv4 - 1; y++)
													{
														leftOvers += new string(' ', margin + subShifts[y * 2 ]) + stringArr[y * 2  + 4];
														leftOvers += "\r\n";
														leftOvers += new string(' ', margin + subShifts[y * 2 +1]) + stringArr[y * 2 + 5];
														leftOvers += "\r\n";
														leftOvers += new string(' ', margin + subShifts[y * 2+1]) + new string('-', stringArr[y * 2  + 5].Length);
														leftOvers += "\r\n";

													}

													if (IsFrontCycle) 
													{
														leftOvers += new string(' ', margin + strLengthOne - (stringArr[tempVar - 1].Length)) +
																				stringArr[tempVar - 1];
														leftOvers += "\r\n";
													}

													// Each solution is added to both accumulated texts;
													// only the first is posted at once, replacing the
													// window's text.
													canceledOutputTBText2 += leftOvers;
													strOutputTBText += leftOvers;

													if (solutionNum == 1)
													{
														firstSolution = leftOvers;
														MainThread.BeginInvokeOnMainThread(() =>
														{
															OutputTB.Text = firstSolution + "\r\n";
														});
													}
												}
											}
										}
									}

								// Rejected and accepted candidates both land here and advance
								// odometer slot 0; with no stars the single pass ends the search.
								LblLoopKiller:;
									if (noStars)
										break;

									lastVect[starLevel]++;
									if (lastVect[starLevel] > maxOption)
									{
										lastVect[starLevel] = dOptionNum;
										starLevel++;
									}
								}
								else
								{
									lastVect[starLevel]++;
									if (lastVect[starLevel] > maxOption)
									{
										lastVect[starLevel] = dOptionNum;
										starLevel++;
									}
									else
									{
										starLevel = 0;
									}
								}
							}
							// With one letter slot there is nothing to permute, so one pass ends
							// the loop.
							if (alphaValsCnt == 1)
								break;

							if (permCounters[permLevel] == permLevel + 1)
							{
								permCounters[permLevel] = 0;
								permLevel++;
							}
						}
						else
						{
							// Rotates the first permLevel+1 letter slots left by one: slots a b c
							// at level 2 become b c a.
							tmpInt = digitsCArray[digitValsCnt];
							for (i = 0; i < permLevel; i++)
							{
								digitsCArray[i + digitValsCnt] = digitsCArray[i + 1 + digitValsCnt];
							}
							digitsCArray[i + digitValsCnt] = tmpInt;
							permCounters[permLevel]++;
							if (permCounters[permLevel] == permLevel + 1)
							{
								permCounters[permLevel] = 0;
								permLevel++;
							}
							else
								permLevel = 1;
						}
						// A cancellation in the odometer ends the permutation loop and then the
						// combination loop.
						if (IsBreakApp)
							break;
					}
					if (IsBreakApp)
						break;
				}

				// Totals go to both the full text and lastSegOfStrOutputTBText; neither is posted
				// to the window here.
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
			catch (Exception ex)
			{
				// The exception is not rethrown: its text and loopsCnt are added to
				// strOutputTBText, not posted here, and the task completes normally.
				strOutputTBText += "********************\n";
				strOutputTBText += ex.ToString() + "\n * * *\n\nIf puzzle is correct\n" +
				"and operator is correct\n" +
				"and you tried setting\n" +
				" 'Asterisk Free' or\n" +
				" 'Alpha Free' or both\n" +
				"and you get this exception\n" +
				"Please inform developer\n" +
				"about this error.\n\n: " +
				"loopsCnt = " + loopsCnt.ToString() + " \n * * * \n";

				strOutputTBText += "********************\n";
			}
			finally
			{

				// Runs on every exit, early returns included: sets the two flags a run may have
				// forced on back from their check boxes and clears the progress bar.
				if (!fromToCKB.IsChecked)
					IsFromToSetToZero = false;
				if (!alphaCKB.IsChecked)
					IsAlphaMode = false;
				MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });

			}
		}, ct);

	}
}
