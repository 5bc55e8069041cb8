/*
 * Searches on a background task for digit assignments that make a subtraction puzzle of three
 * terms hold: minuend, subtrahend and result, where each term may mix fixed characters, letters
 * and '*' wildcards. The input is split into terms, and each term gets per-position character
 * arrays and a parallel vals array. The vals entries are slot indexes into digitsAll, not digits,
 * so reordering digitsAll re-values every position at once. For each pair of rows from GenCombs,
 * the letter slots of digitsAll are run through every ordering. For each ordering, the binInd
 * odometer walks the operand wildcards, the result is derived column by column with borrow, and
 * the candidate goes through the filters that the page's option fields switch on. Solutions that
 * pass and are not duplicates are appended to strOutputTBText, UI updates are posted through
 * MainThread, and a cancel request on ct ends every loop while keeping the text gathered so far.
 */
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Maui.ApplicationModel;

namespace ElraVel;

public partial class MainPage : ContentPage
{
    /// <summary>
    /// Returns the search task; the token goes to Task.Run, so a token that is already canceled
    /// keeps the body from starting, and the same token is polled inside the innermost candidate
    /// loop.
    /// </summary>
    public Task alfaStarsSub(CancellationToken ct)
    {
        return Task.Run(() =>
        {
            // An exception anywhere in the search is caught below and written into
            // strOutputTBText, so the task itself ends without a fault; finally then restores the
            // forced flags and the progress bar in every case.
            try
            {
                int j = 0, k = 0;
                int lettersCnt = 0;
                int maxLen = 0;
                int x = 0;
                int y = 0;
                int m = 0;
                int n = 0;
                int imax = baseX - 1;
                int minIndx = 0;
                int maxIndx = 0;
                int i, i1, i2, j1, j2, temp;
                int count = 0;
                // loopsCnt is a field reset per run; it counts evaluated candidates and is printed
                // with each solution, on cancel and in the final summary.
                loopsCnt = 0UL;
                int n1;
                int I = 1, J = 0;
                int imaxLoop = baseX;
                int lastIndexOfDigits;
                int[] loop = new int[imaxLoop];
                for (i = 1; i < imaxLoop; i++)
                    loop[i] = 0;
                // Row J of samples supplies the digits for the letter slots and row J of samples2
                // the digits for the remaining slots, so both lists are read with the same J.
                List<int[]> samples = new List<int[]>();
                List<int[]> samples2 = new List<int[]>();
                // Holds digitsItself positions of the fixed digits found in the puzzle, in
                // first-seen order, and later every other value appended, so a sample entry can be
                // mapped to a digit through it.
                List<int> digitRecAlfaValuesIndex = new List<int>();
                bool IsEqOrGrIsTwo = false;
                // Set when no operand position needs the odometer, so each ordering yields exactly
                // one candidate.
                bool IsFirstItemIsX = false;
                int m1, m2, m3 = 0, m4, m5;
                int phase1Dynamic = 0;
                int phase2Dynamic = 0;
                // Working copy of vals padded to maxLen with -3, so columns beyond a shorter term
                // read as digit 0 during the subtraction.
                int[][] TvalsTempDigDigit;
                char[] tempTermChars;
                // termsOriginal keeps the characters typed before any E/O or star rewriting, in
                // the same orientation as chrs, for the parity check.
                char[][] termsOriginal;
                // digitsAll maps slot index to digit value and starts as the identity 0..baseX-1;
                // letters and wildcards only ever point at slots, so the digit a position takes
                // changes whenever digitsAll is reordered.
                int[] digitsAll = new int[baseX];
                for (i = 0; i < baseX; i++)
                    digitsAll[i] = i;
                // alphaIndArr and alphaBinArr are parallel arrays giving the term and the position
                // of every letter position, filled only in alpha mode.
                int[] alphaIndArr = new int[0];
                int[] alphaBinArr = new int[0];
                string prob = "";
                string sol = "";
                // The input is read once into InputTB_Text and a local copy, and all parsing below
                // works on the local.
                InputTB_Text = Get_InputTB_Text();
                string input = InputTB_Text;
                // lstOfSols is the set of solution keys already reported, seeded with one
                // placeholder entry so that no real key can match it.
                List<string> lstOfSols = ["noSolutions"];
                // Any run of characters other than '-', '*', word characters, '|', CR, LF or
                // whitespace rejects the whole input before any state is touched.
                if (Regex.IsMatch(input, "[^-*\\w|\\r\\n\\s]+")) //only these are allowed
                {
                    thisMsg = "Only these char \r\n allowed -*w|";
                    MainThread.BeginInvokeOnMainThread(() => { OutputTB.Text = OutputTB.Text + "\r\n\r\n" + thisMsg + "\r\n\r\n"; });
                    return;
                }
                // solutionNum numbers solutions from 1 within this run.
                solutionNum = 0;
                Stopwatch stopwatch1 = new Stopwatch();
                stopwatch1.Start();
                // Per candidate, nonParticipantsArray holds each digit value that no position
                // uses, and -1 for every used one.
                int[] nonParticipantsArray = new int[baseX];
                for (i = 0; i < baseX; i++)
                    nonParticipantsArray[i] = -1;
                // Terms are split on runs of anything that is neither '*' nor a word character, so
                // '-', '|' and whitespace all separate terms; for example "AB - C | D" gives "AB",
                // "C" and "D", plus an empty piece for any leading or trailing separator.
                string[] ar0 = Regex.Split(input, @"[^*\w]+");
                // Empty pieces are counted first so that ar and inputArr can be sized exactly; m1
                // ends as the number of real terms.
                m1 = 0;
                for (i = 0; i < ar0.Length; i++)
                    if (ar0[i] != "")
                        m1++;
                string[] ar = new string[m1];
                m1 = 0;
                for (i = 0; i < ar0.Length; i++)
                    if (ar0[i] != "")
                        ar[m1++] = ar0[i];
                // inputArr gets the same terms as ar but is never rewritten, so the original E and
                // O letters stay available after ar is turned into stars.
                string[] inputArr = new string[m1];
                m1 = 0;
                for (i = 0; i < ar0.Length; i++)
                    if (ar0[i] != "")
                        inputArr[m1++] = ar0[i];
                // In the partial even/odd mode, E and O become free wildcards in ar, and their
                // parity rule is enforced later from termsOriginal.
                if (IsEvensOddsPartial == true)
                    for (k = 0; k < m1; k++)
                    {
                        ar[k] = ar[k].Replace('E', '*');
                        ar[k] = ar[k].Replace('O', '*');
                    }
                // itemNum is clamped into 0..m1-1 before it indexes ar.
                if (itemNum < 0)
                    itemNum = 0;
                else if (itemNum > m1 - 1)
                    itemNum = m1 - 1;
                int[] digitsFromPuzzle = new int[ar[itemNum].Length];
                int[] cList = new int[ar[itemNum].Length];
                for (i = 0; i < cList.Length; i++)
                    cList[i] = 9;
                // Input without a single word character is treated as an all-stars puzzle, and
                // both alpha mode and the full digit range are forced on; finally clears them
                // again unless their check boxes hold them.
                if (Regex.IsMatch(input, @"\w") == false)
                {
                    IsAllStarsPuzzle = true;
                    IsFromToSetToZero = true;
                    IsAlphaMode = true;
                    for (k = 0; k < m1; k++)
                    {
                        StringBuilder sb = new StringBuilder(ar[k]);
                        for (i = 0; i < ar[k].Length; i++)
                            sb[i] = '*';
                        // Every character becomes '*' except the last character of the first term,
                        // which becomes 'X', so that term keeps one non-wildcard character.
                        if (k == 0)
                            sb[ar[0].Length - 1] = 'X';
                        ar[k] = sb.ToString();
                    }
                }
                // With any of these option flags set, input that does contain word characters is
                // not treated as all-stars, which changes which from-digits branch applies later.
                if ((IsFromDigitsPuzzle == true || IsUseRepetition == true) || IsnTermsDifferentsDigits == true)
                {
                    if (Regex.IsMatch(input, @"\w") == true)
                        IsAllStarsPuzzle = false;
                }
                // The even/odd puzzle rewrites every term the same way as the all-stars case but
                // forces only the full digit range; parity per position is checked later against
                // termsOriginal.
                if (IsEvensOddsPuzzle == true)
                {
                    IsFromToSetToZero = true;
                    for (k = 0; k < m1; k++)
                    {
                        StringBuilder sb = new StringBuilder(ar[k]);
                        for (i = 0; i < ar[k].Length; i++)
                            sb[i] = '*';
                        if (k == 0)
                            sb[ar[0].Length - 1] = 'X';
                        ar[k] = sb.ToString();
                    }
                }
                // maxLen is the longest term length, used to pad arrays and to right-align the
                // printed solution.
                maxLen = 0;
                for (i = 0; i < m1; i++)
                    if (ar[i].Length > maxLen)
                        maxLen = ar[i].Length;
                thisMsg = "Invalid Input";
                // The minuend ar[0] must be the longest term, or the difference would be negative.
                if (ar[0].Length < maxLen)
                {
                    MainThread.BeginInvokeOnMainThread(() => { OutputTB.Text = OutputTB.Text + "\r\n\r\n" + thisMsg + "\r\n\r\n"; });
                    return;
                }
                // Only two operands and a result are supported; more or fewer terms stop the search.
                if (m1 != 3)
                {
                    thisMsg = "Wrong Input Correct \r\n and try again";
                    MainThread.BeginInvokeOnMainThread(() => { OutputTB.Text = OutputTB.Text + "\r\n\r\n" + thisMsg + "\r\n\r\n"; });
                    return;
                }
                // n counts the operand positions that the binInd odometer will fill, in terms 0
                // and 1 only, because result digits are derived rather than enumerated; for
                // example, without alpha mode, "1*3" and "*5" give n = 2.
                n = 0;
                if (IsAlphaMode == false)
                {
                    for (i = 0; i < ar[0].Length; i++)
                        if (ar[0][i] == '*')
                            n++;
                    for (i = 0; i < ar[1].Length; i++)
                        if (ar[1][i] == '*')
                            n++;
                }
                else
                {
                    if (usePuzzleDigitsItself == true)
                    {
                        for (i = 0; i < ar[0].Length; i++)
                        {
                            if (ar[0][i] == '*')
                                n++;
                            char c = ar[0][i];
                            if (Regex.IsMatch(c.ToString(), sPaterrnA[baseX]) == true)
                                n++;
                        }
                        for (i = 0; i < ar[1].Length; i++)
                        {
                            if (ar[1][i] == '*')
                                n++;
                            char c = ar[1][i];
                            if (Regex.IsMatch(c.ToString(), sPaterrnA[baseX]) == true)
                                n++;
                        }
                    } 
                    else
                    {
                        // In this branch every character of the two operands counts, wildcard or
                        // not, so n equals the sum of their lengths.
                        for (i = 0; i < ar[0].Length; i++)
                        {
                            if (ar[0][i] == '*')
                                n++;
                            char c = ar[0][i];
                            if (Regex.IsMatch(c.ToString(), @"[^*]") == true)
                                n++;
                        }
                        for (i = 0; i < ar[1].Length; i++)
                        {
                            if (ar[1][i] == '*')
                                n++;
                            char c = ar[1][i];
                            if (Regex.IsMatch(c.ToString(), @"[^*]") == true)
                                n++;
                        }
                    }
                }
                // With no operand position to enumerate, the odometer is reduced to a single pass
                // per ordering.
                if (n == 0)
                    IsFirstItemIsX = true;
                // binInd holds one slot index per operand position counted in n, term 0 first and
                // then term 1, each in array order.
                int[] binInd = new int[n];
                char[][] chrs = new char[m1][];//digits + asterisks
                // In vals, -1 marks a character still waiting for a slot and -2 a wildcard; the
                // operand positions get slots from binInd and the result wildcards from the
                // subtraction before any filter reads them.
                int[][] vals = new int[m1][];
                int[][] mask = new int[m1][];
                string[] tempAr = new string[m1];//Each term
                char[][] chrsOriginal = new char[m1][];
                for (k = 0; k < m1; k++)
                {
                    string temp1 = ar[k];
                    tempTermChars = new char[temp1.Length];
                    tempTermChars = temp1.ToCharArray();
                    // The subtraction treats index 0 as the lowest place, since the borrow moves
                    // from i to i + 1, and the printed strings are reversed again, so bL2RAlfaBet
                    // decides which end of the typed term is the units place.
                    if (bL2RAlfaBet == true)
                        Array.Reverse(tempTermChars);
                    chrs[k] = new char[tempTermChars.Length];
                    vals[k] = new int[tempTermChars.Length];
                    mask[k] = new int[tempTermChars.Length];
                    chrsOriginal[k] = new char[tempTermChars.Length];
                    for (i = 0; i < tempTermChars.Length; i++)
                    {
                        chrs[k][i] = tempTermChars[i];
                        chrsOriginal[k][i] = tempTermChars[i];
                        if (chrs[k][i] != '*')
                            vals[k][i] = -1;
                        else
                            vals[k][i] = -2;
                    }
                }
                // termsOriginal is built from the unmodified inputArr with the same optional
                // reversal, so its positions line up with vals.
                termsOriginal = new char[m1][];
                for (k = 0; k < m1; k++)
                {
                    string temp1 = inputArr[k];
                    tempTermChars = new char[temp1.Length];
                    tempTermChars = temp1.ToCharArray();
                    if (bL2RAlfaBet == true)
                        Array.Reverse(tempTermChars);
                    termsOriginal[k] = new char[tempTermChars.Length];
                    for (i = 0; i < tempTermChars.Length; i++)
                    {
                        termsOriginal[k][i] = tempTermChars[i];
                    }
                }
                // In alpha mode, chrsOriginal keeps only the letter characters and marks
                // everything else '*', while chrs turns those letters into '*'; the odometer then
                // fills letters like wildcards, and their consistency is enforced at cont2.
                if (IsAlphaMode == true)
                {
                    for (k = 0; k < m1; k++)//terms-----
                    {
                        for (i = 0; i < chrs[k].Length; i++)//term digits
                        {
                            if (usePuzzleDigitsItself == true)
                            {
                                if (Regex.IsMatch(chrsOriginal[k][i].ToString(), sPaterrnA[baseX]) == false)//not a-j
                                    chrsOriginal[k][i] = '*';
                                if (Regex.IsMatch(chrs[k][i].ToString(), sPaterrnA[baseX]) == true)//a-j
                                    chrs[k][i] = '*';
                            }
                            else
                            {
                                if (Regex.IsMatch(chrsOriginal[k][i].ToString(), @"[^*]") == false)//not a-j
                                    chrsOriginal[k][i] = '*';
                                if (Regex.IsMatch(chrs[k][i].ToString(), @"[^*]") == true)//a-j
                                    chrs[k][i] = '*';
                            }
                        }
                    }
                    // The letter positions are counted first to size the arrays; for example,
                    // chrsOriginal "*A", "**", "A*" gives alphaIndArr [0, 2] and alphaBinArr [1,
                    // 0].
                    count = 0;
                    for (k = 0; k < m1; k++)
                        for (i = 0; i < chrs[k].Length; i++)
                            if (chrsOriginal[k][i] != '*')
                                count++;
                    alphaIndArr = new int[count];
                    alphaBinArr = new int[count];
                    count = -1;
                    for (k = 0; k < m1; k++)
                        for (i = 0; i < chrs[k].Length; i++)
                            if (chrsOriginal[k][i] != '*')
                            {
                                count++;
                                alphaIndArr[count] = k;
                                alphaBinArr[count] = i;
                            }
                }
                // Each character still at -1 takes the next index m2, and every position holding
                // the same character in any term takes that index too, so repeated letters share
                // one slot; for example "AB", "BA", "CA" gives A = 0, B = 1, C = 2 and lettersCnt
                // = 3.
                if (usePuzzleDigitsItself == false)
                {
                    m2 = 0;
                    for (k = 0; k < m1; k++)//terms-----
                    {
                        for (i = 0; i < chrs[k].Length; i++)//term digits
                        {
                            if (vals[k][i] == -1)
                            {
                                for (i1 = 0; i1 < m1; i1++)//terms-----
                                    for (i2 = 0; i2 < chrs[i1].Length; i2++)//term digits
                                        if (chrs[i1][i2] == chrs[k][i])
                                            vals[i1][i2] = m2;
                                m2++;
                            }
                        }
                    }
                    // With m = 0, no fixed puzzle digits occupy the front of digitsAll, and letter
                    // slots start at index 0.
                    lettersCnt = m2;
                    m = 0;
                    m2 = 0;
                }
                else
                {
                    m2 = 0;
                    m3 = 0;
                    for (k = 0; k < m1; k++)//terms-----
                    {
                        for (i = 0; i < chrs[k].Length; i++)//term digits
                        {
                            // The distinct digitsItself positions of characters matching
                            // sPaterrnN[baseX] are collected in first-seen order; these become the
                            // fixed slots at the front of digitsAll.
                            if (Regex.IsMatch(chrs[k][i].ToString(), sPaterrnN[baseX]) == true)//not ast and not digit
                            {
                                lastIndexOfDigits = Array.IndexOf(digitsItself, chrs[k][i]);
                                if (digitRecAlfaValuesIndex.Contains(lastIndexOfDigits) == false)
                                    digitRecAlfaValuesIndex.Add(lastIndexOfDigits);
                            }
                        }
                    }
                    // Indexes are given in two passes, first to matching characters so that they
                    // take 0..m-1 and then to the other characters starting at m, which keeps the
                    // fixed digits in front of the letters in digitsAll.
                    m4 = 0;//terms-----
                    for (k = 0; k < m1; k++) 
                    {
                        for (i = 0; i < chrs[k].Length; i++)//term digits
                        {
                            if (vals[k][i] == -1 && Regex.IsMatch(chrs[k][i].ToString(), sPaterrnN[baseX]) == true)
                            {
                                for (i1 = 0; i1 < m1; i1++)//terms-----
                                    for (i2 = 0; i2 < chrs[i1].Length; i2++)//term digits
                                        if (chrs[i1][i2] == chrs[k][i])
                                            vals[i1][i2] = m4;
                                m4++;
                            }
                        }
                    }
                    for (k = 0; k < m1; k++)//terms-----
                    {
                        for (i = 0; i < chrs[k].Length; i++)//term digits
                        {
                            if (vals[k][i] == -1 && Regex.IsMatch(chrs[k][i].ToString(), sPaterrnN[baseX]) == false)
                            {
                                for (i1 = 0; i1 < m1; i1++)//terms-----
                                    for (i2 = 0; i2 < chrs[i1].Length; i2++)//term digits
                                        if (chrs[i1][i2] == chrs[k][i])
                                            vals[i1][i2] = m4;
                                m4++;
                            }
                        }
                    }
                    // Worked case: baseX = 10 with two distinct matched characters and three other
                    // characters gives m4 = 5, m = 2, lettersCnt = 3 and m3 = 5 slots left for the
                    // second phase.
                    m = digitRecAlfaValuesIndex.Count;
                    lettersCnt = m4 - m;
                    m3 = baseX - m - lettersCnt;
                    m2 = m;
                    imax = baseX - 1;
                    // The front of digitsAll takes the fixed digits, and then the list is extended
                    // with every value from 0 to baseX-1 not yet present; for example [7, 2]
                    // becomes [7, 2, 0, 1, 3, 4, 5, 6, 8, 9], and sample entries index this list.
                    for (i = 0; i < digitRecAlfaValuesIndex.Count; i++)
                        digitsAll[i] = digitRecAlfaValuesIndex[i];
                    for (i = 0; i < baseX; i++)
                    {
                        if (digitRecAlfaValuesIndex.Contains(i) == false)
                            digitRecAlfaValuesIndex.Add(i);
                    }
                }
                //samples-----------
                imaxLoop = lettersCnt;
                // imaxLoop, now lettersCnt, bounds the ordering levels; a single letter is given 2
                // so the ordering loop runs once and then breaks out.
                if (lettersCnt == 1)
                    imaxLoop = 2;
                // The first phase takes one digit per letter and the second phase the rest: baseX
                // minus the letters, or m3 when the fixed puzzle digits already take m slots.
                if (usePuzzleDigitsItself == false)
                {
                    phase1Dynamic = lettersCnt;
                    phase2Dynamic = baseX - phase1Dynamic;
                }
                else
                {
                    phase1Dynamic = lettersCnt;
                    phase2Dynamic = m3;
                }
                IsEqOrGrIsTwo = false;
                // When puzzle digits are used and there are no letters, the first GenCombs call is
                // skipped and samples stays empty; m5 is then forced to 1 below so that the loop
                // still runs once.
                if (usePuzzleDigitsItself == true)
                {
                    if (lettersCnt > 0)
                        GenCombs(phase1Dynamic, m2, imax, ref samples, IsEqOrGrIsTwo);
                }
                else
                    GenCombs(phase1Dynamic, m2, imax, ref samples, IsEqOrGrIsTwo);
                IsEqOrGrIsTwo = true;
                // samples2 is read with the same J as samples, so it must have at least m5 rows.
                GenCombs(phase2Dynamic, m2, imax, ref samples2, IsEqOrGrIsTwo);
                // minIndx..maxIndx is the slot range for operand wildcards; for example baseX = 10
                // with lettersCnt = 3 and m = 0 gives 0..9 with the full range, 0..2 for the
                // pure-alpha case, and otherwise 3..9, the slots after the letter slots.
                if (IsFromToSetToZero == true)
                {
                    minIndx = 0;
                    maxIndx = baseX - 1;
                }
                else if (IsPureAlpha == true)
                {
                    minIndx = 0;
                    maxIndx = lettersCnt + m - 1;
                }
                else
                {
                    minIndx = lettersCnt + m;
                    maxIndx = baseX - 1;
                }
                // tempTermChars holds the result pattern padded to maxLen with '\0'; positions
                // past the result length are therefore not '*', and since they read -3 they must
                // work out to 0.
                temp = 0;
                tempTermChars = new char[maxLen];
                for (i = 0; i < chrs[2].Length; i++)
                    tempTermChars[i] = chrs[2][i];
                TvalsTempDigDigit = new int[m1][];
                for (i = 0; i < m1; i++)
                    TvalsTempDigDigit[i] = new int[maxLen];
                // n has been reused as a counter, so it is reset to the number of odometer
                // positions.
                n = binInd.Length;
                // The odometer starts with every wheel at minIndx, and after a full sweep every
                // wheel is back at minIndx, ready for the next ordering.
                for (i = 0; i < n; i++)
                {
                    binInd[i] = minIndx;
                }
                // The header names solutionsGroup and baseX and opens this run's block of results.
                strOutputTBText = "--------------\r\n";
                strOutputTBText += " Sub1 Results Set " + solutionsGroup.ToString();
                strOutputTBText += $"\r\n baseX = {baseX}";
                strOutputTBText += "\r\n--------------\r\n";
                // The worker goes on adding solutions to strOutputTBText; the window gets the header alone.
                string resultsSetHeader = strOutputTBText;
                MainThread.BeginInvokeOnMainThread(() => { OutputTB.Text += resultsSetHeader; });

                // On cancel, the last solution found, the counters and the elapsed time are
                // appended after this same header.
                canceledOutputTBText = "--------------\r\n";
                canceledOutputTBText += " Sub1 Results Set " + solutionsGroup.ToString();
                canceledOutputTBText += $"\r\n baseX = {baseX}";
                canceledOutputTBText += "\r\n--------------\r\n";

                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
                // With puzzle digits and no letters, a single pass is made; lettersCnt is raised
                // to 1 only after phase1Dynamic was captured as 0, so samples is never indexed.
                if (usePuzzleDigitsItself == true && lettersCnt == 0)
                    m5 = 1;
                else
                    m5 = samples.Count;
                if (usePuzzleDigitsItself == true && lettersCnt == 0)
                {
                    lettersCnt = 1;
                    imaxLoop = 2;
                }
                for (J = 0; J < m5; J++)
                {
                    // For example, J = 5 of m5 = 20 shows 0.25; the posted lambda reads the field
                    // when it runs on the main thread.
                    progValue = (double)J / m5;
                    MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = progValue; });
                    if (usePuzzleDigitsItself == false)
                    {
                        // The letter slots take sample row J and the slots after them take row J
                        // of samples2.
                        for (i = 0; i < phase1Dynamic; i++)
                            digitsAll[i] = samples[J][i];
                        for (i = 0; i < phase2Dynamic; i++)
                            digitsAll[i + phase1Dynamic] = samples2[J][i];
                    }
                    else
                    {
                        // Sample entries are positions in digitRecAlfaValuesIndex, so they are
                        // mapped to digit values and written after the m fixed slots, which stay
                        // untouched.
                        for (i = 0; i < phase1Dynamic; i++)
                            digitsAll[i + m] = digitRecAlfaValuesIndex[samples[J][i]];
                        for (i = 0; i < phase2Dynamic; i++)
                            digitsAll[i + phase1Dynamic + m] = digitRecAlfaValuesIndex[samples2[J][i]];
                    }
                    I = 1;
                    while (I < imaxLoop)
                    {
                        if (I == 1)
                        {
                            // With one letter there is nothing to swap, and the candidate is
                            // tested once as it stands.
                            if (lettersCnt != 1) //generate all perms for the first 2 items
                            {
                                temp = digitsAll[m];
                                digitsAll[m] = digitsAll[1 + m];
                                digitsAll[1 + m] = temp;
                                loop[I]++;
                            }
                            if (IsFirstItemIsX)//If true then break innner loop and only deal with the fist perm
                                n = 1;
                            y = 0;
                            // The odometer: y == 0 means binInd holds a fresh combination to test,
                            // and y > 0 only propagates a carry; the loop ends when the carry runs
                            // past the last wheel.
                            while (y < n)//Start the inner loop, if necessary
                            {
                                // The cancel path keeps the last solution, the counters and the
                                // time, restores the forced flags from the check boxes, and sets
                                // IsBreakApp so that the enclosing loops also stop; the summary
                                // after the loops is still appended.
                                if (ct.IsCancellationRequested)
                                {
                                    stopwatch1.Stop();
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += sol;
                                    canceledOutputTBText += $"\r\nCanceled at Solution: {solutionNum}";
                                    canceledOutputTBText += $"\r\nCanceled at Loop {loopsCnt}";
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += "Time elapsed:\r\n" + stopwatch1.Elapsed.ToString();
                                    canceledOutputTBText += "\r\n";
                                    canceledOutputTBText += "----------------------";
                                    canceledOutputTBText += "\r\n";
                                    if (fromToCKB.IsChecked == false)
                                        IsFromToSetToZero = false;
                                    if (alphaCKB.IsChecked == false)
                                        IsAlphaMode = false;
                                    IsBreakApp = true;
                                    break;
                                }
                                if (y == 0)
                                {
                                    // The operand wildcards take their slots from binInd in the
                                    // same order in which n counted them, term 0 first.
                                    n1 = 0;
                                    for (i = 0; i < chrs[0].Length; i++)//term chars
                                        if (chrs[0][i] == '*')
                                            vals[0][i] = binInd[n1++];
                                    for (i = 0; i < chrs[1].Length; i++)//term chars
                                        if (chrs[1][i] == '*')
                                            vals[1][i] = binInd[n1++];
                                    loopsCnt++;
                                    // Columns beyond a term's length are marked -3 so that they
                                    // read as digit 0 in the subtraction.
                                    for (i = 0; i < m1; i++)//terms
                                        for (j = 0; j < maxLen; j++)//term digits
                                            TvalsTempDigDigit[i][j] = -3;
                                    for (i = 0; i < m1; i++)//terms
                                        for (j = 0; j < chrs[i].Length; j++)//term chars
                                            TvalsTempDigDigit[i][j] = vals[i][j];
                                    // Subtracts column by column from the lowest place, with count
                                    // holding the borrow as 0 or -1, and derives or checks each
                                    // result digit.
                                    count = 0;
                                    for (i = 0; i < maxLen; i++)//term digits
                                    {
                                        if (TvalsTempDigDigit[0][i] == -3) //sub terms
                                            i1 = 0;
                                        else
                                            i1 = digitsAll[TvalsTempDigDigit[0][i]];
                                        if (TvalsTempDigDigit[1][i] == -3) //each sub terms
                                            i2 = 0;
                                        else
                                            i2 = digitsAll[TvalsTempDigDigit[1][i]];
                                        // A result wildcard reads -2 and leaves j unchanged, which
                                        // is harmless because j is compared only for fixed result
                                        // characters.
                                        if (TvalsTempDigDigit[2][i] == -3) //sub result
                                            j = 0;
                                        else if (TvalsTempDigDigit[2][i] != -2)
                                            j = digitsAll[TvalsTempDigDigit[2][i]];
                                        // A borrow out of the minuend's top column would make the
                                        // difference negative, so the candidate is rejected.
                                        if (i == chrs[0].Length - 1 && i1 + count < i2)
                                            goto cont1;
                                        // Worked column: baseX = 10, i1 = 3, borrow -1 and i2 = 5
                                        // gives 3 - 1 < 5, so temp = 3 - 1 + 10 - 5 = 7 and the
                                        // borrow stays -1 for the next column.
                                        if (i1 + count >= i2)
                                        {
                                            temp = i1 + count - i2;
                                            count = 0;
                                        }
                                        else
                                        {
                                            temp = i1 + count + baseX - i2;
                                            count = -1;
                                        }
                                        if (tempTermChars[i] != '*' && j != temp)
                                            goto cont1;
                                        // A derived wildcard digit may not equal any digit in
                                        // slots 0..minIndx-1, which are the letter or puzzle-digit
                                        // slots when minIndx > 0; its slot index is stored so that
                                        // vals[2] holds slots like the other terms.
                                        if (tempTermChars[i] == '*')
                                        {
                                            for (i1 = 0; i1 < minIndx; i1++)
                                                if (digitsAll[i1] == temp)
                                                    goto cont1;
                                            TvalsTempDigDigit[2][i] = Array.IndexOf(digitsAll, temp);
                                        }
                                    }
                                    for (i = 0; i < chrs[2].Length; i++)//term chars
                                        vals[2][i] = TvalsTempDigDigit[2][i];
                                    // A term whose top position maps to 0 is accepted only if all
                                    // of its lower positions are 0 too, so a leading zero is
                                    // allowed only for an all-zero term.
                                    if (AllowStartWithZero == false)
                                    {
                                        for (k = 0; k < m1; k++)
                                        {
                                            if (vals[k][vals[k].Length - 1] >= 0)
                                                if (digitsAll[vals[k][vals[k].Length - 1]] == 0)
                                                {
                                                    for (i = 0; i < chrs[k].Length - 1; i++)
                                                    {
                                                        if (digitsAll[vals[k][i]] != 0)
                                                            goto cont1;
                                                    }
                                                }
                                        }
                                    }
                                    // With zeroTermsMax = 0, no term may start with 0; otherwise
                                    // at most zeroTermsMax terms may, counted over the terms in
                                    // order.
                                    if (disAllow_zeros == true)
                                    {
                                        if (zeroTermsMax == 0)
                                        {
                                            for (i = 0; i < m1; i++)
                                                if (vals[i][vals[i].Length - 1] >= 0)
                                                    if (digitsAll[vals[i][vals[i].Length - 1]] == 0)
                                                        goto cont1;
                                        }
                                        else
                                        {
                                            zeroTermsCnt = 0;
                                            for (i = 0; i < m1; i++)
                                                if (vals[i][vals[i].Length - 1] >= 0)
                                                {
                                                    if (digitsAll[vals[i][vals[i].Length - 1]] == 0)
                                                        zeroTermsCnt++;
                                                    if (zeroTermsCnt > zeroTermsMax) //meaning not used nonParticipants yet
                                                        goto cont1;
                                                }
                                        }
                                    }
                                    // Counts the digit values that no position uses and compares
                                    // the count with nonParticipantsNum; a setting of baseX forces
                                    // a match, so every count passes.
                                    for (i = 0; i < baseX; i++)
                                        nonParticipantsArray[i] = i;
                                    for (k = 0; k < m1; k++)//terms
                                        for (i = 0; i < chrs[k].Length; i++)//term chars
                                            nonParticipantsArray[digitsAll[vals[k][i]]] = -1;
                                    i1 = 0;
                                    for (i = 0; i < baseX; i++)
                                        if (nonParticipantsArray[i] != -1)
                                            i1++;
                                    if (nonParticipantsNum == baseX)
                                        i1 = nonParticipantsNum;
                                    // On a mismatch, all further checks and the output are
                                    // skipped, and control reaches cont1 to advance the odometer.
                                    if (i1 == nonParticipantsNum)
                                    {
                                        if (IsNCommonDigits == true)
                                        {
                                            nCommonSum = 0;
                                            tempCount = 0;
                                            // A leading 0 means that no two listed terms may share
                                            // a slot: each position of one listed term is compared
                                            // with each position of every later listed term.
                                            if (nCommonTerms[0] == 0)
                                            {
                                                for (i = 1; i < nCommonTerms.Count - 1; i++)
                                                {
                                                    i1 = nCommonTerms[i];
                                                    for (j = 0; j < chrs[i1].Length; j++)
                                                    {
                                                        for (i2 = i + 1; i2 < nCommonTerms.Count; i2++)
                                                        {
                                                            j2 = nCommonTerms[i2];
                                                            for (j1 = 0; j1 < chrs[j2].Length; j1++)
                                                                if (vals[i1][j] == vals[j2][j1])
                                                                    goto cont1;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Otherwise, nCommonTerms[0] is the exact number of
                                                // digit values that must appear in every listed
                                                // term; for example [1, 0, 2] requires exactly one
                                                // digit common to term 0 and term 2.
                                                for (i = 0; i < baseX; i++)
                                                { //for all digits a check how many share terms are equal to it
                                                    for (j = 1; j < nCommonTerms.Count; j++)
                                                    {
                                                        for (j2 = 0; j2 < chrs[nCommonTerms[j]].Length; j2++)
                                                        {
                                                            isEquelsI = false;
                                                            if (digitsAll[vals[nCommonTerms[j]][j2]] == i)
                                                            {
                                                                isEquelsI = true;
                                                                tempCount++;
                                                                break;
                                                            }
                                                        }
                                                        if (isEquelsI == false)//cannot be equel one of the share terms
                                                        {
                                                            tempCount = 0;
                                                            break;
                                                        }
                                                    }
                                                    if (isEquelsI == true)
                                                        if (tempCount == nCommonTerms.Count - 1)//All terms have i in it
                                                        {
                                                            nCommonSum++;
                                                            tempCount = 0;
                                                            if (nCommonSum > nCommonTerms[0])
                                                                goto cont1;
                                                        }
                                                }
                                                if (nCommonSum != nCommonTerms[0])
                                                    goto cont1;
                                            }
                                        }
                                        // Each TermDigitValues row is [term, position, allowed
                                        // values...], and the digit at that stored position must
                                        // equal one of the allowed values; for example [1, 0, 2,
                                        // 4, 6] limits term 1, position 0 to 2, 4 or 6.
                                        if (IsTDRange == true)//Digit in Term Digit range
                                        {
                                            for (i = 0; i < TermDigitValues.Length; i++)
                                            {
                                                count = 0;
                                                x = digitsAll[vals[TermDigitValues[i][0]][TermDigitValues[i][1]]];
                                                for (j = 2; j < TermDigitValues[i].Length; j++)
                                                    if (x != TermDigitValues[i][j])
                                                        count++;
                                                if (count == TermDigitValues[i].Length - 2)
                                                    goto cont1;
                                            }
                                        }
                                        string[] arr = new string[m1];
                                        // An original E must not map to a value in oddsValues, and
                                        // an original O must map to one.
                                        if (IsEvensOddsPuzzle == true || IsEvensOddsPartial == true)
                                        {
                                            for (k = 0; k < m1; k++)
                                                for (i = 0; i < vals[k].Length; i++)
                                                    if (((termsOriginal[k][i] == 'E') && (oddsValues.Contains(digitsAll[vals[k][i]]) == true)) || ((termsOriginal[k][i] == 'O') && (oddsValues.Contains(digitsAll[vals[k][i]]) == false)))
                                                        goto cont1;
                                        }
                                        if (IsFromDigitsPuzzle == true)
                                        {
                                            // alreadyChecked collects the distinct useingValues
                                            // digits seen, and it must reach exactly
                                            // nParticipantsItems for the candidate to pass.
                                            alreadyChecked.Clear();
                                            // Every position in every term must use a value from
                                            // useingValues.
                                            if (IsFromDigitsBothOption == true) //finished
                                            {
                                                for (k = 0; k < m1; k++)
                                                    for (i = 0; i < vals[k].Length; i++)
                                                    {
                                                        if (useingValues.Contains(digitsAll[vals[k][i]]) == true && alreadyChecked.Contains(digitsAll[vals[k][i]]) == false)
                                                            alreadyChecked.Add(digitsAll[vals[k][i]]);
                                                        if (useingValues.Contains(digitsAll[vals[k][i]]) == false)
                                                            goto cont1;
                                                    }
                                                if (alreadyChecked.Count == nParticipantsItems)
                                                    goto cont2;
                                                else
                                                    goto cont1;
                                            }
                                            else if (IsFromDigitsAlphabetOption == true) //finished
                                            {
                                                // Only positions whose chrs character is not '*' are
                                                // checked against useingValues.
                                                for (k = 0; k < m1; k++)
                                                    for (i = 0; i < vals[k].Length; i++)
                                                    {
                                                        if (chrs[k][i] != '*' && useingValues.Contains(digitsAll[vals[k][i]]) == true && alreadyChecked.Contains(digitsAll[vals[k][i]]) == false)
                                                            alreadyChecked.Add(digitsAll[vals[k][i]]);
                                                        if (chrs[k][i] != '*' && useingValues.Contains(digitsAll[vals[k][i]]) == false)
                                                            goto cont1;
                                                    }
                                                if (alreadyChecked.Count == nParticipantsItems)
                                                    goto cont2;
                                                else
                                                    goto cont1;
                                            }
                                            else if (IsAllStarsPuzzle == true || IsFromDigitsAsteriskOption == true) //finished
                                            {
                                                // Only wildcard positions are checked; on a count
                                                // match control falls through to cont2.
                                                for (k = 0; k < m1; k++)
                                                    for (i = 0; i < vals[k].Length; i++)
                                                    {
                                                        if (chrs[k][i] == '*' && useingValues.Contains(digitsAll[vals[k][i]]) == true && alreadyChecked.Contains(digitsAll[vals[k][i]]) == false)
                                                            alreadyChecked.Add(digitsAll[vals[k][i]]);
                                                        if (chrs[k][i] == '*' && useingValues.Contains(digitsAll[vals[k][i]]) == false)
                                                            goto cont1;
                                                    }
                                                if (alreadyChecked.Count != nParticipantsItems)
                                                    goto cont1;
                                            }
                                        }
                                    // Every pair of letter positions is compared by slot: the same
                                    // letter must share a slot and different letters must not, so
                                    // a letter filled by the odometer is not free to diverge.
                                    cont2:
                                        if (IsAlphaMode == true)
                                            for (i = 0; i < alphaIndArr.Length; i++)
                                                for (j = 0; j < alphaIndArr.Length; j++)
                                                    if (i != j)
                                                    {
                                                        if (chrsOriginal[alphaIndArr[i]][alphaBinArr[i]] == chrsOriginal[alphaIndArr[j]][alphaBinArr[j]])
                                                            //They should be Equle to each other
                                                        {
                                                            if (vals[alphaIndArr[i]][alphaBinArr[i]] != vals[alphaIndArr[j]][alphaBinArr[j]])
                                                                goto cont1;
                                                        }
                                                        else
                                                        {
                                                            if (vals[alphaIndArr[i]][alphaBinArr[i]] == vals[alphaIndArr[j]][alphaBinArr[j]])
                                                                goto cont1;
                                                        }
                                                    }
                                        if (IsnTermsDifferentsDigits == true)
                                        {
                                            // Per condition, checkList gathers the distinct digits
                                            // of the listed terms and equalsCheckList counts
                                            // occurrences from 1; "=" requires the highest count
                                            // to equal diffQuantities[i], and "!" requires the
                                            // number of distinct digits to equal it; for example
                                            // digits 3, 5, 3 give 2 distinct digits and a highest
                                            // count of 2.
                                            for (i = 0; i < diffConditions.Count; i++)
                                            {
                                                checkList.Clear();
                                                for (j = 0; j < baseX; j++)
                                                    equalsCheckList[j] = 1;
                                                for (k = 0; k < DiffDigitTerms[i].Length; k++)
                                                    for (j = 0; j < vals[DiffDigitTerms[i][k]].Length; j++)
                                                    {
                                                        if (checkList.Contains(digitsAll[vals[DiffDigitTerms[i][k]][j]]) == false)
                                                            checkList.Add(digitsAll[vals[DiffDigitTerms[i][k]][j]]);
                                                        else
                                                            equalsCheckList[digitsAll[vals[DiffDigitTerms[i][k]][j]]]++;
                                                    }
                                                if (((diffConditions[i] == "=") && (equalsCheckList.Max() != diffQuantities[i])) || ((diffConditions[i] == "!") && (checkList.Count != diffQuantities[i])))
                                                    goto cont1;
                                            }
                                        }
                                        // Counts how often each digit value occurs over all
                                        // positions; each used value must occur exactly
                                        // useRepetition times under "=", at least that many under
                                        // ">", and at most that many otherwise.
                                        if (IsUseRepetition == true)
                                        {
                                            for (i = 0; i < baseX; i++)
                                                repititionValue[i] = 0;
                                            for (k = 0; k < m1; k++)
                                                for (i = 0; i < vals[k].Length; i++)
                                                    repititionValue[digitsAll[vals[k][i]]]++;
                                            for (i = 0; i < baseX; i++)
                                            {
                                                if (repititionValue[i] != 0)
                                                {
                                                    if (repOption == "=")
                                                    {
                                                        if (repititionValue[i] != useRepetition)
                                                            goto cont1;
                                                    }
                                                    else if (repOption == ">")
                                                    {
                                                        if (repititionValue[i] < useRepetition)
                                                            goto cont1;
                                                    }
                                                    else if (repititionValue[i] > useRepetition)
                                                        goto cont1;
                                                }
                                            }
                                        }
                                        // allSystemBasesNum gives the printed symbol for each
                                        // digit value, and the reverse puts index 0 at the right
                                        // end of the printed term.
                                        for (i = 0; i < m1; i++)//terms
                                        {
                                            prob = "";
                                            for (j = 0; j < vals[i].Length; j++)
                                                prob += allSystemBasesNum[digitsAll[vals[i][j]]];
                                            arr[i] = prob;
                                            arr[i] = strReverse(arr[i]);
                                        }
                                        // The key is result, minuend and subtrahend concatenated,
                                        // so the same digits reached through different slot orders
                                        // are reported once.
                                        if (lstOfSols.Contains(arr[m1 - 1] + arr[0] + arr[1]) == false)
                                        {
                                            solutionNum++;
                                            sol = "";
                                            sol += "\r\n";
                                            lstOfSols.Add(arr[m1 - 1] + arr[0] + arr[1]);//each terms is added with uniqe cash digits 
                                            sol += $"Solution {solutionNum}\r\n";
                                            sol += "NonParticipants\r\nDigits: ";
                                            for (i = 0; i < baseX; i++)
                                                if (nonParticipantsArray[i] != -1)
                                                    sol += $"{allSystemBasesNum[nonParticipantsArray[i]]} ";
                                            sol += "\r\n";

                                            sol += $"At Loop {loopsCnt}";

                                            sol += "\r\n";
                                            sol += $"Time elapsed:\r\n{stopwatch1.Elapsed}";
                                            sol += "\r\n\r\n";

                                            sol += "\r\n";
                                            // Each line is padded to margin + maxLen characters;
                                            // for example margin 2, maxLen 4 and "57" give four
                                            // leading spaces.
                                            sol += new string(' ', margin + maxLen - arr[0].Length) + arr[0];
                                            sol += "\r\n";
                                            sol += new string(' ', margin + maxLen - arr[1].Length) + arr[1];
                                            sol += "\r\n";
                                            sol += new string(' ', margin) + new string('-', maxLen);
                                            sol += "\r\n";
                                            sol += new string(' ', margin + maxLen - arr[2].Length) + arr[2];
                                            sol += "\r\n";
                                            // Every new solution goes both into the cancel-time
                                            // text and into the full result text.
                                            canceledOutputTBText2 += sol;
                                            strOutputTBText += sol;
                                            if (solutionNum == 1)//The first solution should be written in the 'OutputTB' too.
                                            {
                                                // firstSolution is a field that the posted lambda
                                                // reads when it runs, and the assignment replaces
                                                // the box's whole text, header included.
                                                firstSolution = sol;
                                                MainThread.BeginInvokeOnMainThread(() => { OutputTB.Text = firstSolution + "\r\n"; });
                                            }
                                        }
                                    }
                                }
                            // Advances the odometer: binInd[0] is the lowest wheel, so minIndx 0,
                            // maxIndx 9 and n = 2 go [9, 0] then [0, 0] with y = 1, then [0, 1]
                            // with y = 0, which gives 100 candidates in all.
                            cont1:
                                if (IsFirstItemIsX == true)
                                    break;

                                binInd[y]++;
                                if (binInd[y] > maxIndx)
                                {
                                    binInd[y] = minIndx;
                                    y++;
                                }
                                else
                                    y = 0;
                            }
                            if (lettersCnt == 1)
                                break;
                            // Level 1 has fired twice, so it is reset and the next level rotates.
                            if (loop[I] == I + 1)
                            {
                                loop[I] = 0;
                                I++;
                            }
                        }
                        else
                        {
                            // Rotates digitsAll[m..m+I] left by one; for example a, b, c at I = 2
                            // becomes b, c, a.
                            temp = digitsAll[m];
                            for (j = 0; j < I; j++)
                                digitsAll[j + m] = digitsAll[j + 1 + m];
                            digitsAll[j + m] = temp;
                            loop[I]++;
                            if (loop[I] == I + 1)
                            {
                                loop[I] = 0;
                                I++;
                            }
                            else
                                I = 1;
                        }
                        // IsBreakApp carries the cancel out through the ordering loop and then the
                        // sample loop.
                        if (IsBreakApp == true)
                            break;
                    }
                    if (IsBreakApp == true)
                        break;
                }
                // The totals go into both the full text and the separate last segment.
                lastSegOfStrOutputTBText = "\n\nTotal Solutions: " + solutionNum.ToString();
                strOutputTBText += $"\r\n {loopsCnt} Loops";
                lastSegOfStrOutputTBText += $"\r\nTotal Loops: {loopsCnt}";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                stopwatch1.Stop();
                strOutputTBText += "Time elapsed:\r\n" + stopwatch1.Elapsed.ToString();
                lastSegOfStrOutputTBText += "Time elapsed:\r\n" + stopwatch1.Elapsed.ToString();
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                strOutputTBText += "====================";
                lastSegOfStrOutputTBText += "====================";
                strOutputTBText += "\r\n";
                lastSegOfStrOutputTBText += "\r\n";
                // NoSolution runs after normal completion and after cancellation, but not after an
                // exception.
                NoSolution();
            }
            catch (Exception ex)
            {
                // The report includes loopsCnt at the moment of failure.
                strOutputTBText += "********************\n";
                strOutputTBText += $"{ex.ToString()}\n * * *\n\nIf puzzle is correct\n";
                strOutputTBText += "and operator is correct";
                strOutputTBText += $"\nand you tried setting\n 'Asterisk Free' or\n 'Alpha Free' or both\n";
                strOutputTBText += $"and you get this exception\nPlease inform developer\nabout this error.\n";
                strOutputTBText += $"\n: loopsCnt = {loopsCnt} \n * * * \n";
                strOutputTBText += "********************\n";
                string a = (ex.ToString().Contains("OperationCanceledException")) ? "OK" : "Cancel";
            }
            finally
            {
                // Runs after success, cancel or exception, clearing the alpha and full-range flags
                // that this run may have forced, unless their check boxes hold them on.
                if (fromToCKB.IsChecked == false)
                    IsFromToSetToZero = false;
                if (alphaCKB.IsChecked == false)
                    IsAlphaMode = false;
                MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
            }
        }, ct);
    }
}
