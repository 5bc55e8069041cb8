/*
 * Solves square-root cryptarithms on a worker task: the terms are the root, its square, the rows
 * of the digit-by-digit square-root working and, when their count is even, a last term added to
 * the root's square. Terms become low-digit-first char arrays plus a slot table whose entries are
 * positions in digitMap, the current digit assignment. Each candidate comes from a GenCombs entry,
 * a rotation-based ordering of the free positions and an odometer over the stars of the root and
 * the added term. The root is squared column by column and every working row is rebuilt and
 * matched; option filters then run, and the survivors are formatted into shared output fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
namespace ElraVel
{
    public partial class MainPage
    {
        /// <summary>
        /// Runs the whole search as one Task.Run job tied to ct and returns that task. Results do
        /// not come back through the task: they go into shared fields (strOutputTBText,
        /// canceledOutputTBText, canceledOutputTBText2, solutionNum, loopsCnt) and into OutputTB
        /// and progressBar updates queued with MainThread.BeginInvokeOnMainThread. If ct is already
        /// cancelled when Task.Run is called, the body never starts. Once the body is running,
        /// cancellation is noticed only at the top of each star-odometer step.
        /// </summary>
        public Task alfaStarsFNASqr(CancellationToken ct)
        {
            return Task.Run(() =>
            {
                try
                {
                    int letterCount = 0, digitLetterCount = 0, starPos, puzzleDigitsCount = 0, freeLettersCount = 0, permOffset = 0, starCount = 0;
                    int combFrom = 0, combTo = baseX - 1, j, rangeTo = 0, rangeFrom = 0;
                    // loopsCnt is a shared field, reset for each run. It rises once per candidate
                    // that reaches the square check, and its value is printed with each solution,
                    // in the cancel summary and in the totals.
                    loopsCnt = 0;
                    int i;
                    int sqrtFloor = 0;
                    int k, pos = 0, prevDigit, hi, innerLimit, shift = -1, termA, termB, idx, addendTerm = 0, termsCount, colSum, carry = 0;
                    int diff, borrow, product, digit, prodCarry, lowPart, highPart, rowIdx, colIdx, freeDigits, indent;
                    bool isOddLength = false, hasAddend;
                    char[][] terms;
                    int[][] slots;
                    char[][] alphaTerms;
                    char[] chars;
                    char[][] origTerms;
                    // digitMap maps a position to a digit value and starts as the identity
                    // (position 5 holds 5). Every numbered entry in slots is such a position, so
                    // writing a new combination or ordering into digitMap reassigns all letters
                    // and stars at once without touching slots. Derived stars go the other way,
                    // through Array.IndexOf(digitMap, value).
                    int[] digitMap = new int[baseX];
                    for (i = 0; i < baseX; i++)
                        digitMap[i] = i;
                    // In alpha mode, alphaRows and alphaCols list the term and the position of
                    // every letter, term by term and low digit first. Otherwise they stay empty.
                    // Only the pairwise letter check after checksPassed reads them.
                    int[] alphaRows = new int[0], alphaCols = new int[0];
                    string termText = "", solutionText = "";
                    int permLevel = 1;
                    int permLimit = baseX, starLimit = 0, swap, starIdx;
                    // There is one counter per level of the ordering walk. Index 0 is never used
                    // because the walk starts at level 1. The array is sized by baseX, which is
                    // the most positions the walk can rearrange.
                    int[] permCounters = new int[permLimit];
                    for (i = 1; i < permLimit; i++)
                        permCounters[i] = 0;
                    // GenCombs fills both lists, and the search reads them with the same combIdx.
                    // Entry n of otherCombs therefore supplies the digitMap positions that follow
                    // the ones supplied by entry n of letterCombs.
                    List<int[]> letterCombs = new List<int[]>(), otherCombs = new List<int[]>();
                    List<int> puzzleDigits = new List<int>();
                    bool isRest = false, noStars = false;
                    int letterSlots, otherSlots, combIdx, combCount, digitIndex;
                    int addendDigit = 0;
                    // puzzleText is the input as read once through Get_InputTB_Text. Strings are
                    // immutable, so later edits in the window do not reach this run.
                    InputTB_Text = Get_InputTB_Text();
                    string puzzleText = InputTB_Text;
                    // Holds the square texts already reported; a candidate whose square text is
                    // already here is not printed again. The list starts with one entry before any
                    // solution is found.
                    List<string> foundSolutions = new List<string>() { "noSolutions" };
                    // The input may hold only '-', '*', '|', word characters and whitespace;
                    // anything else posts a message and returns. The return sits inside try, so
                    // the finally block still restores the mode flags and clears the progress bar.
                    // Example: "12+144" stops here because of '+'.
                    if (System.Text.RegularExpressions.Regex.IsMatch(puzzleText, @"[^-*\w|\r\n\s]+"))
                    {
                        thisMsg = "Only these \r\n char allowed-x*|";
                        MainThread.BeginInvokeOnMainThread(() => {
                            OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
                        });
                        return;
                    }
                    // solutionNum numbers the printed solutions of this run. The stopwatch covers
                    // parsing and search, and its running value is stamped into each solution,
                    // into the cancel summary and into the totals.
                    solutionNum = 0;
                    System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
                    stopwatch.Start();
                    // nonParticipants[v] holds v when no term uses digit value v in the current
                    // candidate, and -1 when some term does. It is rebuilt for every candidate
                    // that gets that far and is printed as the unused digits of a solution.
                    int[] nonParticipants = new int[baseX];
                    for (i = 0; i < baseX; i++)
                        nonParticipants[i] = -1;
                    // Every run of characters other than '*' and word characters ends a term, so
                    // spaces, line breaks, '-' and '|' all split. Example: "12|144\n1" gives "12",
                    // "144" and "1". A leading separator yields an empty first part, which the
                    // loops below drop.
                    string[] parts = System.Text.RegularExpressions.Regex.Split(puzzleText, @"[^*\w]+");
                    termsCount = 0;
                    // Counts the non-empty parts, then fills two equal arrays with them.
                    // termStrings may be rewritten below (stars, E and O), while rawTerms keeps
                    // the text as typed for the parity check.
                    for (i = 0; i < parts.Length; i++)
                    {
                        if (parts[i] != "")
                            termsCount++;
                    }
                    string[] termStrings = new string[termsCount];
                    termsCount = 0;
                    for (i = 0; i < parts.Length; i++)
                    {
                        if (parts[i] != "")
                            termStrings[termsCount++] = parts[i];
                    }
                    string[] rawTerms = new string[termsCount];
                    termsCount = 0;
                    for (i = 0; i < parts.Length; i++)
                    {
                        if (parts[i] != "")
                            rawTerms[termsCount++] = parts[i];
                    }
                    // In partial evens/odds mode, every E and O becomes a plain star for the
                    // search. origTerms, built from rawTerms, still holds those letters, so the
                    // parity check before output can test them.
                    if (IsEvensOddsPartial)
                    {
                        for (j = 0; j < termsCount; j++)
                        {
                            termStrings[j] = termStrings[j].Replace(@"E", @"*");
                            termStrings[j] = termStrings[j].Replace(@"O", @"*");
                        }
                    }
                    // An even number of terms means the last one is added to the root's square
                    // before the sum is compared with the square term. Example: root, square and
                    // three working rows make 5 terms and no added term; a sixth term would be
                    // added. With an odd count addendTerm still gets 1, but every use of it sits
                    // behind hasAddend.
                    hasAddend = false;
                    if (termsCount % 2 == 0)
                        hasAddend = true;
                    // Leaves sqrtFloor as the largest j whose square is below baseX. Base 10 gives
                    // 3 (9 < 10, 16 is not), and base 16 also gives 3 because 16 is not below 16.
                    // A leading root digit up to sqrtFloor squares to one digit; sqrtCeil is the
                    // first digit whose square needs two, and sqrtCeilSquared is that square.
                    for (j = 0; j < baseX; j++)
                    {
                        if (j * j >= baseX)
                            break;
                        sqrtFloor = j;
                    }
                    int sqrtCeil = sqrtFloor + 1, sqrtCeilSquared = sqrtCeil * sqrtCeil;
                    // The root and its square are needed before any row is read.
                    if (termsCount < 2)
                    {
                        thisMsg = "Wrong Input Correct \r\n and try again";
                        MainThread.BeginInvokeOnMainThread(() => {
                            OutputTB.Text += "\r\n\r\n" + thisMsg + "\r\n\r\n";
                        });
                        return;
                    }
                    // isOddLength ends true exactly when the square term has an odd number of
                    // characters. In that case the root's leading digit squares into the square's
                    // single leading digit; otherwise it squares into the leading pair. Example:
                    // 144 is odd (1*1 under "1"), and 1024 is even (3*3 under "10").
                    if (isOddLength)
                        isOddLength = false;
                    if (termStrings[1].Length % 2 > 0)
                        isOddLength = true;
                    // carries keeps one running carry per partial-product row, one row per root
                    // digit. squareDigits receives the computed square low digit first, one entry
                    // per character of term 1. The column loops write up to index 2n-2 for an
                    // n-digit root, so a shorter square throws and ends in the catch block.
                    int[] carries = new int[termStrings[0].Length];
                    int[] squareDigits = new int[termStrings[1].Length];
                    // itemNum is clamped to a valid term index. Nothing in this method reads it
                    // afterwards.
                    if (itemNum < 0)
                        itemNum = 0;
                    else if (itemNum > termsCount - 1)
                        itemNum = termsCount - 1;
                    int[] starValues;
                    // When the input has no word character at all, every term becomes stars and
                    // term 0's last character becomes 'X', so the root keeps one non-star
                    // position. The shared flags set here outlive the run: IsFromToSetToZero and
                    // IsAlphaMode are put back from their checkboxes in the finally block and on
                    // cancel.
                    if (!System.Text.RegularExpressions.Regex.IsMatch(puzzleText, @"\w"))
                    {
                        IsAllStarsPuzzle = true;
                        IsFromToSetToZero = true;
                        IsAlphaMode = true;
                        for (j = 0; j < termsCount; j++)
                        {
                            System.Text.StringBuilder starsBuilder = new System.Text.StringBuilder(termStrings[j]);
                            for (i = 0; i < termStrings[j].Length; i++)
                            {
                                starsBuilder[i] = '*';
                            }
                            if (j == 0)
                                starsBuilder[termStrings[0].Length - 1] = 'X';
                            termStrings[j] = starsBuilder.ToString();
                        }
                    }
                    // IsAllStarsPuzzle is a shared field, set above only when the input has no
                    // word character. In these three modes it is cleared when word characters are
                    // present, because the from-digits check further down uses it to choose its
                    // star-only branch.
                    if (IsFromDigitsPuzzle || IsUseRepetition || IsnTermsDifferentsDigits)
                    {
                        if (System.Text.RegularExpressions.Regex.IsMatch(puzzleText, @"\w"))
                        {
                            IsAllStarsPuzzle = false;
                        }
                    }
                    // Evens/odds puzzles get the same all-star rewrite and the full star range.
                    // The E and O marks survive in origTerms and are tested only after the
                    // arithmetic has passed.
                    if (IsEvensOddsPuzzle)
                    {
                        IsFromToSetToZero = true;
                        for (j = 0; j < termsCount; j++)
                        {
                            System.Text.StringBuilder evensOddsBuilder = new System.Text.StringBuilder(termStrings[j]);
                            for (i = 0; i < termStrings[j].Length; i++)
                            {
                                evensOddsBuilder[i] = '*';
                            }
                            if (j == 0)
                                evensOddsBuilder[termStrings[0].Length - 1] = 'X';
                            termStrings[j] = evensOddsBuilder.ToString();
                        }
                    }
                    starCount = 0;
                    // When an added term exists, addendTerm always names the last term.
                    if (hasAddend)
                        addendTerm = termsCount - 1;
                    else
                        addendTerm = 1;
                    // starCount is the number of root and added-term positions that the star
                    // odometer drives, one odometer digit each. Stars in other terms are never
                    // enumerated; they are derived from the arithmetic. Outside alpha mode only
                    // '*' counts. In alpha mode letters count too: those matching sPaterrnA[baseX]
                    // when puzzle digits are kept, and every non-star otherwise. Such letters are
                    // enumerated like stars and tied together only by the pairwise letter check.
                    // Example: root "1*" with no added term, outside alpha mode, gives 1.
                    if (!IsAlphaMode)
                    {
                        for (j = 0; j < termStrings[0].Length; j++)
                            if (termStrings[0][j] == '*')
                                starCount++;
                        if (hasAddend)
                        {
                            for (j = 0; j < termStrings[addendTerm].Length; j++)
                                if (termStrings[addendTerm][j] == '*')
                                    starCount++;
                        }
                    }
                    else if (usePuzzleDigitsItself)
                    {
                        for (j = 0; j < termStrings[0].Length; j++)
                        {
                            if (termStrings[0][j] == '*')
                                starCount++;
                            char baseChar = termStrings[0][j];
                            if (System.Text.RegularExpressions.Regex.IsMatch(baseChar.ToString(), sPaterrnA[baseX]))
                                starCount++;
                        }
                        if (hasAddend)
                        {
                            for (j = 0; j < termStrings[addendTerm].Length; j++)
                            {
                                if (termStrings[addendTerm][j] == '*')
                                    starCount++;
                                char addendChar = termStrings[addendTerm][j];
                                if (System.Text.RegularExpressions.Regex.IsMatch(addendChar.ToString(), sPaterrnA[baseX]))
                                    starCount++;
                            }
                        }
                    }
                    else 
                    {
                        for (j = 0; j < termStrings[0].Length; j++)
                        {
                            if (termStrings[0][j] == '*')
                                starCount++;
                            char baseChar = termStrings[0][j];
                            if (System.Text.RegularExpressions.Regex.IsMatch(baseChar.ToString(), @"[^*]"))
                                starCount++;
                        }
                        if (hasAddend)
                        {
                            for (j = 0; j < termStrings[addendTerm].Length; j++)
                            {
                                if (termStrings[addendTerm][j] == '*')
                                    starCount++;
                                char addendChar = termStrings[addendTerm][j];
                                if (System.Text.RegularExpressions.Regex.IsMatch(addendChar.ToString(), @"[^*]"))
                                    starCount++;
                            }
                        }
                    }
                    // With no star to drive, the odometer loop below runs its body once per
                    // ordering.
                    if (starCount == 0)
                        noStars = true;
                    // starValues[n] is the odometer digit for the n-th enumerated position: root
                    // positions first, then the added term's, each low digit first. Its values are
                    // digitMap positions, not digit values.
                    starValues = new int[starCount];
                    // terms is the search view of each term, and alphaTerms keeps the letters for
                    // the alpha check. slots starts at -1 for every non-star (numbered below) and
                    // -2 for every star (given a value during the search). Numbered entries are
                    // digitMap positions.
                    terms = new char[termsCount][];
                    slots = new int[termsCount][];
                    alphaTerms = new char[termsCount][];
                    for (j = 0; j < termsCount; j++)
                    {
                        string termString = termStrings[j];
                        chars = new char[termString.Length];
                        chars = termString.ToCharArray();
                        // All arithmetic below reads index 0 as a term's lowest digit and the last
                        // index as its leading digit. With bL2RAlfaBet set, each term is reversed
                        // to meet that, and results are turned back with strReverse before
                        // printing.
                        if (bL2RAlfaBet)
                        {
                            Array.Reverse(chars);
                        }
                        terms[j] = new char[chars.Length];
                        slots[j] = new int[chars.Length];
                        alphaTerms[j] = new char[chars.Length];
                        for (i = 0; i < chars.Length; i++)
                        {
                            terms[j][i] = chars[i];
                            alphaTerms[j][i] = chars[i];
                            if (terms[j][i] != '*')
                            {
                                slots[j][i] = -1;
                            }
                            else
                            {
                                slots[j][i] = -2;
                            }
                        }
                    }
                    // Same shape as terms but built from rawTerms, so it still holds E and O. Only
                    // the parity check reads it.
                    origTerms = new char[termsCount][];
                    for (j = 0; j < termsCount; j++)
                    {
                        string rawTerm = rawTerms[j];
                        chars = new char[rawTerm.Length];
                        chars = rawTerm.ToCharArray();
                        if (bL2RAlfaBet)
                        {
                            Array.Reverse(chars);
                        }
                        origTerms[j] = new char[chars.Length];
                        for (i = 0; i < chars.Length; i++)
                        {
                            origTerms[j][i] = chars[i];
                        }
                    }
                    // In alpha mode, alphaTerms keeps just the letters (everything else becomes
                    // '*'), while terms turns those same letters into '*'. The search therefore
                    // derives or enumerates them as stars. Their slots still hold -1 at this
                    // point.
                    if (IsAlphaMode)
                    { 
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            {
                                    if (usePuzzleDigitsItself)
                                    {
                                        if (!System.Text.RegularExpressions.Regex.IsMatch(alphaTerms[j][i].ToString(), sPaterrnA[baseX]))
                                        {
                                            alphaTerms[j][i] = '*';
                                        }
                                        if (System.Text.RegularExpressions.Regex.IsMatch(terms[j][i].ToString(), sPaterrnA[baseX]))
                                        {
                                            terms[j][i] = '*';  
                                        }
                                    }
                                    else
                                    {
                                        if (!System.Text.RegularExpressions.Regex.IsMatch(alphaTerms[j][i].ToString(), @"[^*]"))
                                        {
                                            alphaTerms[j][i] = '*';
                                        }
                                        if (System.Text.RegularExpressions.Regex.IsMatch(terms[j][i].ToString(), @"[^*]"))
                                        {
                                            terms[j][i] = '*';
                                        }
                                    }
                            }
                        }
                        // Counts the letter positions first, then records their coordinates in the
                        // same order into alphaRows and alphaCols.
                        idx = 0;
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            {
                                if (alphaTerms[j][i] != '*')
                                {
                                    idx++;
                                }
                            }
                        }
                        alphaRows = new int[idx];
                        alphaCols = new int[idx];
                        idx = -1;
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            {
                                if (alphaTerms[j][i] != '*')
                                {
                                    idx++;
                                    alphaRows[idx] = j;
                                    alphaCols[idx] = i;
                                }
                            }
                        }
                    }
                    // Numbers the distinct characters. At each position still holding -1, the next
                    // number goes to every position in all terms whose terms character is the
                    // same, and then the count rises. The order is term by term, low digit first.
                    // Example: root chars B, A and square chars *, *, A in index order give B slot
                    // 0 and A slot 1, and both A positions share slot 1.
                    if (!usePuzzleDigitsItself)
                    { 
                        letterCount = 0;
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            {
                                if (slots[j][i] == -1)
                                {
                                    for (pos = 0; pos < termsCount; pos++)
                                    {
                                        for (k = 0; k < terms[pos].Length; k++)
                                        {
                                            if (terms[pos][k] == terms[j][i])
                                            {
                                                slots[pos][k] = letterCount;
                                            }
                                        }
                                    }
                                    letterCount++;
                                }
                            }
                        }
                    }           
                    // Defaults for a run that does not keep puzzle digits: the letters' values are
                    // chosen from the whole 0..baseX-1, and no position is fixed.
                    puzzleDigitsCount = 0; freeLettersCount = letterCount; combFrom = 0; combTo = baseX - 1;
                    // Characters matching sPaterrnN[baseX] keep their own value, which
                    // Array.IndexOf(digitsItself, ch) supplies. puzzleDigits collects the distinct
                    // values in first-seen order.
                    if (usePuzzleDigitsItself)
                    {
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            {
                                if (System.Text.RegularExpressions.Regex.IsMatch(terms[j][i].ToString(), sPaterrnN[baseX]))
                                {
                                    digitIndex = Array.IndexOf(digitsItself, terms[j][i]);
                                    if (!puzzleDigits.Contains(digitIndex))
                                    {
                                        puzzleDigits.Add(digitIndex);
                                    }
                                }
                            }
                        }
                        // Digit characters are numbered first, visiting positions in the same
                        // order as the loop above, so the n-th distinct digit character gets slot
                        // n. The loop after this one numbers every other unnumbered character from
                        // that point on.
                        digitLetterCount = 0;
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            { // for normal digits
                                if (slots[j][i] == -1 && System.Text.RegularExpressions.Regex.IsMatch(terms[j][i].ToString(), sPaterrnN[baseX]))
                                {
                                    for (pos = 0; pos < termsCount; pos++)
                                    {
                                        for (k = 0; k < terms[pos].Length; k++)
                                        {
                                            if (terms[pos][k] == terms[j][i])
                                            {
                                                slots[pos][k] = digitLetterCount;
                                            }
                                        }
                                    }
                                    digitLetterCount++;
                                }
                            }
                        }
                        for (j = 0; j < termsCount; j++)
                        {
                            for (i = 0; i < terms[j].Length; i++)
                            { // for puzzle digits
                                if (slots[j][i] == -1 && !System.Text.RegularExpressions.Regex.IsMatch(terms[j][i].ToString(), sPaterrnN[baseX]))
                                {
                                    for (pos = 0; pos < termsCount; pos++)
                                    {
                                        for (k = 0; k < terms[pos].Length; k++)
                                        {
                                            if (terms[pos][k] == terms[j][i])
                                            {
                                                slots[pos][k] = digitLetterCount;
                                            }
                                        }
                                    }
                                    digitLetterCount++;
                                }
                            }
                        }
                        // Example: base 10 with digit characters 1 and 4 and letters A and B gives
                        // puzzleDigitsCount 2 and freeLettersCount 2. permOffset is then 6
                        // positions left for the unused values, and combinations are drawn from
                        // 2..9.
                        puzzleDigitsCount = puzzleDigits.Count; freeLettersCount = digitLetterCount - puzzleDigitsCount;
                        permOffset = baseX - puzzleDigitsCount - freeLettersCount; combFrom = puzzleDigitsCount; combTo = baseX - 1;
                        // Pins digitMap positions 0..puzzleDigitsCount-1 to the digit characters'
                        // own values. Combinations write only after these positions and the
                        // ordering walk starts at puzzleDigitsCount, so the pinned values never
                        // move.
                        for (i = 0; i < puzzleDigits.Count; i++)
                        {
                            digitMap[i] = puzzleDigits[i];
                        }
                        // Extends puzzleDigits into an ordering of all baseX values with the
                        // pinned ones first. Combination entries are drawn from combFrom upward
                        // and index this list, so they can only pick values that no digit
                        // character uses. Example: [1, 4] becomes [1, 4, 0, 2, 3, 5, 6, 7, 8, 9],
                        // and entry 2 means value 0.
                        for (i = 0; i < baseX; i++)
                        {
                            if (!puzzleDigits.Contains(i))
                            {
                                puzzleDigits.Add(i);
                            }
                        }
                    }

                    // permLimit is how many free positions the ordering walk rearranges. The walk
                    // loops while permLevel < permLimit, so with one free letter it is raised to 2
                    // to get exactly one pass, and that pass skips the swap.
                    permLimit = freeLettersCount;
                    if (freeLettersCount == 1)
                        permLimit = 2;
                    // letterSlots and otherSlots are how many digitMap positions each combination
                    // list fills. Without puzzle digits, letters hold positions 0..letterCount-1
                    // and the rest of the base follows. With puzzle digits, both blocks sit after
                    // the pinned positions.
                    if (!usePuzzleDigitsItself)
                    {
                        letterSlots = letterCount;
                        otherSlots = baseX - letterSlots;
                    }
                    else
                    {
                        letterSlots = freeLettersCount; otherSlots = permOffset;
                    }

                    // GenCombs gets isRest false for the letters' list and true for the list that
                    // fills the remaining positions. With puzzle digits and no free letter, the
                    // letters' list is not built. combCount is then forced to 1 below, and the
                    // puzzle-digit branch reads letterCombs for letterSlots entries, which is 0.
                    isRest = false;
                    if (usePuzzleDigitsItself)
                    {
                        if (freeLettersCount > 0)
                            GenCombs(letterSlots, combFrom, combTo, ref letterCombs, isRest);
                    }
                    else
                    {
                        GenCombs(letterSlots, combFrom, combTo, ref letterCombs, isRest);
                    }
                    isRest = true;
                    GenCombs(otherSlots, combFrom, combTo, ref otherCombs, isRest);

                    // Star ranges are digitMap positions. IsFromToSetToZero allows every position,
                    // so stars may share a letter's value. IsPureAlpha limits stars to the letter
                    // and puzzle-digit positions. Otherwise stars take only positions after those,
                    // so an enumerated star cannot take a position a letter holds; derived stars
                    // are held to the same rule by the rangeFrom scans in the square check.
                    // Example: three letters in base 10 give positions 3..9.
                    if (IsFromToSetToZero)
                    {
                        rangeFrom = 0;
                        rangeTo = baseX - 1;
                    }
                    else if (IsPureAlpha)
                    {
                        rangeFrom = 0;
                        rangeTo = freeLettersCount + puzzleDigitsCount - 1;
                    }
                    else
                    {
                        rangeFrom = freeLettersCount + puzzleDigitsCount;
                        rangeTo = baseX - 1;
                    }
                    // The odometer starts at its lowest setting. After its top digit wraps, every
                    // entry is back at rangeFrom, ready for the next ordering.
                    starLimit = starCount;
                    for (j = 0; j < starLimit; j++)
                        starValues[j] = rangeFrom;
                    // The run header goes into strOutputTBText, which then collects every solution
                    // and the totals. canceledOutputTBText gets the same header for the cancel
                    // summary.
                    strOutputTBText = "--------------\r\n";
                    strOutputTBText += " Sqr Results Set " + solutionsGroup.ToString() + $"\r\n baseX = {baseX}";
                    strOutputTBText += "\r\n--------------\r\n";
                    // The worker goes on adding solutions to strOutputTBText; the window gets the header alone.
                    string resultsSetHeader = strOutputTBText;
                    MainThread.BeginInvokeOnMainThread(() => {
                        OutputTB.Text += resultsSetHeader;
                    });
                    canceledOutputTBText = "--------------\r\n";
                    canceledOutputTBText += " Sqr Results Set " + solutionsGroup.ToString() + $"\r\n baseX = {baseX}";
                    canceledOutputTBText += "\r\n--------------\r\n";
                    // BeginInvokeOnMainThread only queues the update and returns, so the search
                    // never waits for the UI thread.
                    MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });

                    // With puzzle digits and no free letter there is exactly one combination.
                    // freeLettersCount and permLimit then take the one-free-letter values, so the
                    // ordering walk runs once without swapping. combCount is read before
                    // freeLettersCount changes.
                    if (usePuzzleDigitsItself && freeLettersCount == 0)
                    {
                        combCount = 1;
                    }
                    else
                    {
                        combCount = letterCombs.Count;
                    }
                    if (usePuzzleDigitsItself && freeLettersCount == 0)
                    {
                        freeLettersCount = 1;
                        permLimit = 2;
                    }
                    // Each combIdx gives one set of values for the letter positions and one for
                    // the rest. The progress shown is the share of combinations started so far.
                    for (combIdx = 0; combIdx < combCount; combIdx++)
                    {
                        // progValue is a field, and the queued lambda reads it when it runs on the
                        // UI thread.
                        progValue = (double)combIdx / combCount;
                        MainThread.BeginInvokeOnMainThread(() => {
                            progressBar.Progress = progValue;
                        });
                        // Copies the combination into digitMap: the letters' values go into
                        // 0..letterSlots-1 and the rest follow directly after them.
                        if (!usePuzzleDigitsItself)
                        {
                            for (i = 0; i < letterSlots; i++)
                            {
                                digitMap[i] = letterCombs[combIdx][i];
                            }
                            for (i = 0; i < otherSlots; i++)
                            {
                                digitMap[i + letterSlots] = otherCombs[combIdx][i];
                            }
                        }
                        else
                        {
                            // In puzzle-digit mode the entries are indexes into the extended
                            // puzzleDigits list. They are translated to values and written after
                            // the pinned positions.
                            for (i = 0; i < letterSlots; i++)
                            {
                                digitMap[i + puzzleDigitsCount] = puzzleDigits[letterCombs[combIdx][i]];
                            }
                            for (i = 0; i < otherSlots; i++)
                            {
                                digitMap[i + letterSlots + puzzleDigitsCount] = puzzleDigits[otherCombs[combIdx][i]];
                            }
                        }
                        // Walks every order of the free positions digitMap[puzzleDigitsCount..].
                        // Level 1 swaps the first two positions and runs one full star odometer. A
                        // level L above 1 rotates the first L+1 positions left by one and drops
                        // back to level 1 unless its counter wrapped. A level's counter wraps
                        // after L+1 steps and lifts the level, and the walk ends when the level
                        // reaches permLimit. Trace for a, b, c: the tested orders are bac, abc,
                        // cba, bca, acb, cab, and the last rotation restores abc.
                        permLevel = 1;
                        while (permLevel < permLimit)
                        {
                            if (permLevel == 1)
                            {
                                if (freeLettersCount != 1)
                                {
                                    swap = digitMap[puzzleDigitsCount];
                                    digitMap[puzzleDigitsCount] = digitMap[1 + puzzleDigitsCount];
                                    digitMap[1 + puzzleDigitsCount] = swap;
                                    permCounters[permLevel]++;
                                }
                                // With no stars, starLimit is 1 so the loop condition admits one
                                // pass. That pass breaks at nextCombination before it touches the
                                // empty starValues.
                                if (noStars)
                                {
                                    starLimit = 1;
                                }
                                starIdx = 0;
                                // The star odometer. starIdx 0 means a fresh setting to test;
                                // higher values mean a carry is moving up. The loop ends when the
                                // top digit wraps and starIdx reaches starLimit. Example: range
                                // 0..9 with two stars gives 100 tests per order.
                                while (starIdx < starLimit)
                                {
                                    // On cancel, the summary keeps the last solution text, the
                                    // mode flags are put back from their checkboxes, and
                                    // IsBreakApp is set. This break leaves only the star loop; the
                                    // IsBreakApp tests after it leave the ordering and combination
                                    // loops, and the totals are still appended afterwards.
                                    if (ct.IsCancellationRequested)
                                    {
                                        stopwatch.Stop();
                                        canceledOutputTBText += "\r\n";
                                        canceledOutputTBText += solutionText;
                                        canceledOutputTBText += $"\r\nCanceled at Solution: {solutionNum}";
                                        canceledOutputTBText += $"\r\nCanceled at Loop {loopsCnt}";
                                        canceledOutputTBText += "\r\n";
                                        canceledOutputTBText += "Time elapsed:\r\n" + stopwatch.Elapsed.ToString();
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
                                        AllowStartWithZero = false;
                                        IsBreakApp = true;
                                        break;
                                    }
                                    if (starIdx == 0)
                                    {
                                        // Writes the odometer digits into the root's star slots,
                                        // then into the added term's, each low digit first. This
                                        // matches the order in which starCount was counted.
                                        starPos = 0;
                                        for (j = 0; j < terms[0].Length; j++)
                                        {
                                            if (terms[0][j] == '*')
                                            {
                                                slots[0][j] = starValues[starPos++];
                                            }
                                        }
                                        if (hasAddend)
                                        {
                                            for (j = 0; j < terms[addendTerm].Length; j++)
                                            {
                                                if (terms[addendTerm][j] == '*')
                                                {
                                                    slots[addendTerm][j] = starValues[starPos++];
                                                }
                                            }
                                        }
                                        loopsCnt++;
                                        // AllowStartWithZero is recomputed from
                                        // SqrNotAllowStartWithZero for each candidate, and the
                                        // leading-zero filter further down reads it.
                                        if (!SqrNotAllowStartWithZero)
                                        {
                                            AllowStartWithZero = true;  
                                        }
                                        else 
                                        {
                                            AllowStartWithZero = false;
                                        }
                                        // The root's leading digit must not be 0. When the square
                                        // has odd length, that digit must also be at most
                                        // sqrtFloor, because its square must then fit in one
                                        // digit. Example, base 10: for square 15129 (odd), a
                                        // leading root digit of 1 passes and 4 fails, since 16 has
                                        // two digits. Every rejection here or below simply falls
                                        // through to nextCombination.
                                        if (digitMap[slots[0][terms[0].Length - 1]] != 0) 
                                        {
                                            if (!(terms[1].Length % 2 > 0 && digitMap[slots[0][terms[0].Length - 1]] > sqrtFloor))
                                            {
                                                // Low half of root times root plus the added term.
                                                // Row i is root digit r[i] times the whole root,
                                                // with its own carry in carries[i]. Column j sums
                                                // row i's digit of r[i]*r[j-i] for i = 0..j, then
                                                // adds the added term's digit and the column carry.
                                                // Example for 12 (r = 2, 1): column 0 gives 4, and
                                                // column 1 gives 2 + 2 = 4.
                                                for (i = 0; i < slots[0].Length; i++)
                                                    carries[i] = 0;
                                                pos = 0;
                                                carry = 0;
                                                for (j = 0; j < slots[0].Length; j++)
                                                {
                                                    k = j; 
                                                    colSum = 0; 
                                                    if (j < slots[0].Length)
                                                    {
                                                        innerLimit = j + 1;
                                                    }
                                                    else
                                                    {
                                                        innerLimit = slots[0].Length;
                                                    }
                                                    for (i = 0; i < innerLimit; i++)
                                                    {
                                                        // The row's carry is kept in carries[i] for that
                                                        // row's next column, not added to this column's sum.
                                                        product = digitMap[slots[0][i]] * digitMap[slots[0][k]];
                                                        digit = (product + carries[i]) % baseX;
                                                        carries[i] = (product + carries[i]) / baseX;
                                                        colSum += digit;
                                                        k--;
                                                    }
                                                    // The added term contributes its digit at the same
                                                    // column, and 0 once past its end.
                                                    addendDigit = 0;
                                                    if (hasAddend == true) 
                                                    { 
                                                        if (pos < terms[addendTerm].Length)
                                                        {
                                                            addendDigit = digitMap[slots[addendTerm][pos]];
                                                        }
                                                        else
                                                        {
                                                            addendDigit = 0;
                                                        }
                                                    }
                                                    squareDigits[pos] = (colSum + addendDigit + carry) % baseX;

                                                    // A fixed square position must equal the computed
                                                    // digit. A star position must not get a value held
                                                    // by digitMap[0..rangeFrom-1]; if it passes, it
                                                    // points at the position of its value. Example: with
                                                    // rangeFrom 3 and digitMap starting 7, 2, 5, a
                                                    // computed 2 is rejected.
                                                    if(terms[1][pos] != '*' && squareDigits[pos] != digitMap[slots[1][pos]])
                                                        goto nextCombination;
                                                    if (terms[1][pos] == '*')
                                                    {
                                                        for (idx = 0; idx < rangeFrom; idx++)
                                                        {
                                                            if (digitMap[idx] == squareDigits[pos])
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        slots[1][pos] = Array.IndexOf(digitMap, squareDigits[pos]); 
                                                    }
                                                    // The column carry moves on to the next column. pos
                                                    // ends this loop at n, one past the root's top
                                                    // column.
                                                    carry = (colSum + addendDigit + carry) / baseX;
                                                    pos++;
                                                }

                                                
                                                // High half, columns n..2n-2. Column n-1+j takes
                                                // rows j..n-1, each paired with the root's top
                                                // digits going downward. It also adds carries[j-1]
                                                // (pos - shift), the last carry of row j-1, whose
                                                // final digit landed one column lower. Example for
                                                // 32 (r = 2, 3): column 2 gives 9 plus carry 1, so
                                                // digit 0 and carry 1.
                                                for (j = 1; j < slots[0].Length; j++)
                                                {
                                                    k = slots[0].Length - 1; 
                                                    colSum = 0;
                                                    shift = k + 1;
                                                    for (i = j; i < slots[0].Length; i++)
                                                    {
                                                        product = digitMap[slots[0][i]] * digitMap[slots[0][k]];
                                                        digit = (product + carries[i]) % baseX;
                                                        carries[i] = (product + carries[i]) / baseX;
                                                        colSum += digit;
                                                        k--;
                                                    }
                                                    addendDigit = 0;
                                                    if (hasAddend == true)
                                                    {
                                                        if (pos < terms[addendTerm].Length)
                                                        {
                                                            addendDigit = digitMap[slots[addendTerm][pos]];
                                                        }
                                                        else
                                                        {
                                                            addendDigit = 0;
                                                        }
                                                    }
                                                    squareDigits[pos] = (colSum + addendDigit + carry + carries[pos - shift]) % baseX;

                                                    if (terms[1][pos] != '*' && squareDigits[pos] != digitMap[slots[1][pos]]) 
                                                    {
                                                        goto nextCombination;
                                                    }
                                                    if (terms[1][pos] == '*') 
                                                    { 
                                                        for (idx = 0; idx < rangeFrom; idx++)
                                                        {
                                                            if (digitMap[idx] == squareDigits[pos])
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                        slots[1][pos] = Array.IndexOf(digitMap, squareDigits[pos]);
                                                    }
                                                    carry = (colSum + addendDigit + carry + carries[pos - shift]) / baseX; 
                                                    pos++;
                                                }

                                                
                                                // After the loops, pos is 2n-1. A square of 2n-1
                                                // digits with a carry left over is too short, so the
                                                // candidate fails. A square of 2n digits takes the
                                                // last row's carry plus the column carry as its top
                                                // digit. Example for 32: digits 4, 2, 0, then top 1,
                                                // giving 1024.
                                                if (!(pos == slots[1].Length && carry + carries[pos - shift] > 0))
                                                {
                                                    if (pos == slots[1].Length - 1)
                                                    {
                                                        squareDigits[pos] = carries[pos - shift] + carry;
                                                        if (terms[1][pos] != '*' && squareDigits[pos] != digitMap[slots[1][pos]])
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        if (terms[1][pos] == '*')
                                                        {
                                                            for (idx = 0; idx < rangeFrom; idx++)
                                                            {
                                                                if (digitMap[idx] == squareDigits[pos])
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                            slots[1][pos] = Array.IndexOf(digitMap, squareDigits[pos]);
                                                        }
                                                    }
                                                    // Odd-length square: term 2 is the root's leading
                                                    // digit squared (one digit). Term 3's third digit is
                                                    // the square's leading digit minus that product, and
                                                    // places 0 and 1 of term 3 are the brought-down
                                                    // pair. A zero difference needs term 3 to be exactly
                                                    // two long. Example 23 → 529: 5 - 4 = 1 under "4",
                                                    // so term 3 reads 129.
                                                    if (isOddLength)
                                                    {
                                                        k = terms[0].Length - 1;
                                                        hi = digitMap[slots[1][terms[1].Length - 1]];
                                                        product = digitMap[slots[0][k]] * digitMap[slots[0][k]];

                                                        if (hi < product || (digitMap[slots[0][k]] > sqrtFloor) || (hi > product && terms[3].Length < 3) ||
                                                            (hi == product && terms[3].Length > 2) || ((terms[2][0] != '*') && digitMap[slots[2][0]] != product))
                                                            goto nextCombination;
                                                        if (terms[2][0] == '*')
                                                        {
                                                            slots[2][0] = Array.IndexOf(digitMap, product);
                                                        }
                                                        if (terms[3].Length == 3)
                                                        {
                                                            if (terms[3][2] != '*' && digitMap[slots[3][2]] != hi - product)
                                                            {
                                                                goto nextCombination;
                                                            }
                                                            if (terms[3][2] == '*')
                                                             {
                                                                slots[3][2] = Array.IndexOf(digitMap, hi - product);
                                                            }
                                                        }
                                                    }
                                                    // Even-length square with a one-digit term 2: the
                                                    // square's top pair minus the leading root digit
                                                    // squared must fit in one digit. That difference
                                                    // goes to term 3's third place, which must exist.
                                                    // Example 32 → 1024: pair 10, 3*3 = 9, difference 1,
                                                    // so term 3 reads 124.
                                                    if (!isOddLength && terms[2].Length == 1)
                                                    {
                                                        k = terms[0].Length - 1;
                                                        hi = digitMap[slots[1][terms[1].Length - 1]];
                                                        prevDigit = digitMap[slots[1][terms[1].Length - 2]];
                                                        product = digitMap[slots[0][k]] * digitMap[slots[0][k]];

                                                        if (hi * baseX + prevDigit - product >= baseX || digitMap[slots[0][k]] > sqrtFloor || hi * baseX + prevDigit >= sqrtCeilSquared ||
                                                            terms[3].Length != 3 || ((terms[2][0] != '*') && digitMap[slots[2][0]] != product))
                                                            goto nextCombination;
                                                        if (terms[2][0] == '*')
                                                        {
                                                            slots[2][0] = Array.IndexOf(digitMap, product);
                                                        }
                                                        if (terms[3][2] != '*' && digitMap[slots[3][2]] != hi * baseX + prevDigit - product)
                                                            goto nextCombination;
                                                        slots[3][2] = Array.IndexOf(digitMap, hi * baseX + prevDigit - product);
                                                    }
                                                    // Even-length square with a two-digit term 2: the
                                                    // leading root digit must square to two digits. That
                                                    // product is split into term 2's two places, and its
                                                    // difference from the top pair fills term 3's places
                                                    // 2 and 3. Example 45 → 2025: pair 20, product 16,
                                                    // difference 4, so term 3 reads 425.
                                                    if (!isOddLength && terms[2].Length == 2)
                                                    {
                                                        k = terms[0].Length - 1;
                                                        hi = digitMap[slots[1][terms[1].Length - 1]];
                                                        prevDigit = digitMap[slots[1][terms[1].Length - 2]];
                                                        product = digitMap[slots[0][k]] * digitMap[slots[0][k]];
                                                        if (hi * baseX + prevDigit < product || digitMap[slots[0][k]] < sqrtCeil ||
                                                              hi * baseX + prevDigit < sqrtCeilSquared || (hi * baseX + prevDigit > product && terms[3].Length < 3))
                                                            goto nextCombination;
                                                        diff = hi * baseX + prevDigit - product;
                                                        // A two-digit difference needs a four-digit term 3.
                                                        // When the top pair equals the product, term 3 may
                                                        // be no longer than the brought-down pair.
                                                        if ((diff >= baseX && terms[3].Length < 4) || ((hi * baseX + prevDigit == product) && terms[3].Length > 2))
                                                            goto nextCombination;
                                                        digit = product % baseX; prodCarry = product / baseX;
                                                        if ((terms[2][0] != '*') && digitMap[slots[2][0]] != digit)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        if (terms[2][0] == '*')
                                                        {
                                                            slots[2][0] = Array.IndexOf(digitMap, digit);
                                                        }
                                                        if ((terms[2][1] != '*') && digitMap[slots[2][1]] != prodCarry)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        if (terms[2][1] == '*')
                                                        {
                                                            slots[2][1] = Array.IndexOf(digitMap, prodCarry);
                                                        }
                                                        lowPart = diff % baseX; highPart = diff / baseX;
                                                        if (terms[3].Length > 2)
                                                        {
                                                            if (terms[3][2] != '*' && digitMap[slots[3][2]] != lowPart)
                                                                goto nextCombination;
                                                            slots[3][2] = Array.IndexOf(digitMap, lowPart);
                                                        }
                                                        if (terms[3].Length > 3)
                                                        {
                                                            // A fourth place in term 3 is accepted only when the
                                                            // difference really has two digits. It then holds
                                                            // the difference's high digit.
                                                            if (diff < baseX || (terms[3][3] != '*' && digitMap[slots[3][3]] != highPart))
                                                                goto nextCombination;
                                                            slots[3][3] = Array.IndexOf(digitMap, highPart);
                                                        }
                                                    }
                                                    // Rebuilds each trial product. For the root digit d
                                                    // at idx, rows 4, 6, … hold (2*prefix*baseX + d)*d,
                                                    // where prefix is the root digits above idx. The
                                                    // row's low digit is d*d. Each prefix digit is then
                                                    // doubled with its own carry (highPart) and
                                                    // multiplied by d with the product carry
                                                    // (prodCarry). Example 23: d = 3 gives 9, then 4*3 +
                                                    // 0 = 12 gives 2 with carry 1, then 1, so row 4
                                                    // reads 129.
                                                    k = terms[0].Length - 1;
                                                    rowIdx = 2;
                                                    for (j = k; j > 0; j--)
                                                    {
                                                        rowIdx += 2;
                                                        idx = j - 1;
                                                        prodCarry = 0; highPart = 0;
                                                        product = digitMap[slots[0][idx]] * digitMap[slots[0][idx]];
                                                        digit = (product + prodCarry) % baseX;

                                                        if ((terms[rowIdx][0] != '*') && digitMap[slots[rowIdx][0]] != digit)
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        if (terms[rowIdx][0] == '*')
                                                        {
                                                            slots[rowIdx][0] = Array.IndexOf(digitMap, digit);
                                                        }

                                                        prodCarry = product / baseX;
                                                        colIdx = 0;
                                                        for (i = j; i <= k; i++)
                                                        {
                                                            colIdx++;
                                                            int doubled = digitMap[slots[0][i]] * 2;
                                                            lowPart = (doubled + highPart) % baseX;
                                                            highPart = (doubled + highPart) / baseX;
                                                            product = lowPart * digitMap[slots[0][idx]]; 
                                                            digit = (product + prodCarry) % baseX;
                                                            prodCarry = (product + prodCarry) / baseX;
                                                            if ((terms[rowIdx][colIdx] != '*') && digitMap[slots[rowIdx][colIdx]] != digit) 
                                                            {
                                                                goto nextCombination;
                                                            }
                                                            if (terms[rowIdx][colIdx] == '*')
                                                            {
                                                                slots[rowIdx][colIdx] = Array.IndexOf(digitMap, digit);
                                                            }
                                                        }
                                                        // If doubling the top prefix digit overflows (5 in
                                                        // base 10 gives 10), highPart is left at 1. It is
                                                        // worth d*highPart at the next place.
                                                        if (highPart > 0)
                                                            prodCarry = digitMap[slots[0][idx]] * highPart + prodCarry;
                                                        if (prodCarry > 0)
                                                        {
                                                            // A carry of two digits needs two more places in the
                                                            // row, and a one-digit carry needs one more. A row
                                                            // too short for them fails the candidate.
                                                            if (prodCarry > baseX - 1)
                                                            {
                                                                if (colIdx + 2 > terms[rowIdx].Length - 1 ||
                                                                    ((terms[rowIdx][colIdx + 1] != '*') && (digitMap[slots[rowIdx][colIdx + 1]] != prodCarry % baseX)))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                                if (terms[rowIdx][colIdx + 1] == '*')
                                                                {
                                                                    slots[rowIdx][colIdx + 1] = Array.IndexOf(digitMap, prodCarry % baseX);
                                                                }
                                                                if (((terms[rowIdx][colIdx + 2] != '*') && (digitMap[slots[rowIdx][colIdx + 2]] != prodCarry / baseX)))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                                if (terms[rowIdx][colIdx + 2] == '*')
                                                                {
                                                                    slots[rowIdx][colIdx + 2] = Array.IndexOf(digitMap, prodCarry / baseX);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (colIdx + 1 > terms[rowIdx].Length - 1 ||
                                                                    ((terms[rowIdx][colIdx + 1] != '*') && (digitMap[slots[rowIdx][colIdx + 1]] != prodCarry)))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                                if (terms[rowIdx][colIdx + 1] == '*')
                                                                {
                                                                    slots[rowIdx][colIdx + 1] = Array.IndexOf(digitMap, prodCarry); 
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Copies the square's digit pairs into the rows that
                                                    // hold the remainder-so-far (rows hi, hi-2, ...).
                                                    // Each pair of square digits is brought down beside
                                                    // the running remainder, two digits per root digit;
                                                    // a letter written there must hold the same digit.
                                                    hi = terms[0].Length * 2 - 1;
                                                    idx = 0;
                                                    for (j = 0; j < terms[0].Length - 1; j++)
                                                    {
                                                        if ((terms[hi - 2 * j][0] != '*' && digitMap[slots[hi - 2 * j][0]] != digitMap[slots[1][idx]]) ||
                                                            (terms[hi - 2 * j][1] != '*' && digitMap[slots[hi - 2 * j][1]] != digitMap[slots[1][idx + 1]]))
                                                            goto nextCombination;
                                                        // Slots are copied, not values, so a brought-down
                                                        // star shares the square's digitMap position. The
                                                        // check just before compares values for positions
                                                        // that are already fixed.
                                                        slots[hi - 2 * j][0] = slots[1][idx]; 
                                                        idx++;
                                                        slots[hi - 2 * j][1] = slots[1][idx];
                                                        idx++;
                                                    }
                                                    // For each later root digit, row k (the remainder
                                                    // with its brought-down pair, k = 3, 5, …) minus row
                                                    // k+1 (the trial product) gives the digits of row
                                                    // k+2 above its own brought-down pair, from place 2
                                                    // up. borrow is 0 or -1. Example 123 → 15129: in 51
                                                    // - 44, 1 - 4 borrows to give 7, so row 5 reads 729,
                                                    // and 5 - 1 = 4 matches the 4 above it.
                                                    for (j = 0; j < terms[0].Length - 2; j++)
                                                    {
                                                        k = 2 * j + 3; 
                                                        idx = terms[k + 2].Length - 2;
                                                        // When the trial product's top slot was never
                                                        // filled, all of that row's slots are pointed at the
                                                        // position of digit 0.
                                                        if (slots[k + 1][slots[k + 1].Length - 1] == -2)
                                                        {
                                                            for (colIdx = 0; colIdx < terms[k + 1].Length; colIdx++)
                                                            {
                                                                slots[k + 1][colIdx] = Array.IndexOf(digitMap, 0);
                                                            }
                                                        }
                                                        borrow = 0;
                                                        for (i = 0; i < idx; i++)
                                                        {
                                                            if (digitMap[slots[k][i]] + borrow >= digitMap[slots[k + 1][i]])
                                                            {
                                                                diff = digitMap[slots[k][i]] + borrow - digitMap[slots[k + 1][i]];
                                                                borrow = 0;
                                                            }
                                                            else
                                                            {
                                                                diff = digitMap[slots[k][i]] + borrow + baseX - digitMap[slots[k + 1][i]];
                                                                borrow = -1;
                                                            }
                                                            if (slots[k + 2][i + 2] == -2)   
                                                            {
                                                                slots[k + 2][i + 2] = Array.IndexOf(digitMap, diff);
                                                            }
                                                            else
                                                            {
                                                                if ((terms[k + 2][i + 2] != '*') && digitMap[slots[k + 2][i + 2]] != diff)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                                if (terms[k + 2][i + 2] == '*')
                                                                {
                                                                    slots[k + 2][i + 2] = Array.IndexOf(digitMap, diff);
                                                                }
                                                            }
                                                        }
                                                        // After the computed digits, the leading places must
                                                        // cancel out. A remainder shorter than row k plus
                                                        // two needs row k's top digit plus borrow to be no
                                                        // larger than row k+1's top digit. The first
                                                        // uncomputed place of row k plus borrow must equal
                                                        // row k+1's digit there (5 - 1 = 4 in the example
                                                        // above).
                                                        if ((terms[k].Length + 2 > terms[k + 2].Length) && digitMap[slots[k][terms[k].Length - 1]] + borrow > digitMap[slots[k + 1][terms[k + 1].Length - 1]])
                                                        {
                                                            goto nextCombination;
                                                        }
                                                        if (terms[k + 2].Length > 2)
                                                        {
                                                            hi = terms[k + 2].Length - 2;
                                                            if (hi < terms[k].Length)
                                                            {
                                                                if (digitMap[slots[k][hi]] + borrow >= 0)
                                                                    if (digitMap[slots[k][hi]] + borrow != digitMap[slots[k + 1][hi]])
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                            }
                                                        }
                                                        // Equal-length rows fail when row k's top digit is
                                                        // below row k+1's. A longer row k fails when its top
                                                        // digit plus borrow stays above 0. It also fails,
                                                        // for a remainder as long as row k, when its
                                                        // second-highest digit plus borrow plus baseX
                                                        // exceeds row k+1's top digit.
                                                        if ((terms[k].Length == terms[k + 1].Length &&
                                                            digitMap[slots[k][terms[k].Length - 1]] < digitMap[slots[k + 1][terms[k + 1].Length - 1]]) 
                                                            || ((terms[k].Length > terms[k + 1].Length) && (digitMap[slots[k][terms[k].Length - 1]] + borrow > 0 ||
                                                            (terms[k].Length + 1 - terms[k + 2].Length == 1 && digitMap[slots[k][terms[k].Length - 2]] + borrow + baseX > digitMap[slots[k + 1][terms[k + 1].Length - 1]]))
                                                            ))
                                                        {
                                                            goto nextCombination;
                                                        }
                                                    }
                                                    // Without an added term there are 2n+1 terms, and
                                                    // the last subtraction must leave nothing. Its two
                                                    // rows must therefore share every slot over the last
                                                    // row's length. Example 12 → 144: rows 3 and 4 both
                                                    // read 44.
                                                    k = terms.Length - 2;
                                                    idx = terms.Length - 1;
                                                    prevDigit = 2 * terms[0].Length; 
                                                    if (terms.Length == prevDigit + 1)
                                                    {
                                                        for (i = 0; i < terms[idx].Length; i++)
                                                        {
                                                            if (slots[k][i] != slots[idx][i])
                                                            {
                                                                goto nextCombination;
                                                            }
                                                        }
                                                    }
                                                    // With leading zeros disallowed, a term whose
                                                    // leading digit is 0 passes only if all its digits
                                                    // are 0.
                                                    if (AllowStartWithZero == false)
                                                    {
                                                        for (j = 0; j < terms.Length; j++)
                                                        {
                                                            if (slots[j][slots[j].Length - 1] >= 0 && digitMap[slots[j][slots[j].Length - 1]] == 0)
                                                            {
                                                                for (i = 0; i < terms[j].Length - 1; i++)
                                                                {
                                                                    if (digitMap[slots[j][i]] != 0)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // With disAllow_zeros and zeroTermsMax 0, any term
                                                    // led by 0 fails. Otherwise up to zeroTermsMax such
                                                    // terms are allowed, and one more fails the
                                                    // candidate.
                                                    if (disAllow_zeros)
                                                    {
                                                        if (zeroTermsMax == 0)
                                                        {
                                                            for (i = 0; i < terms.Length; i++)
                                                            {
                                                                if (slots[i][slots[i].Length - 1] >= 0 && digitMap[slots[i][slots[i].Length - 1]] == 0)
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            zeroTermsCnt = 0;
                                                            for (i = 0; i < terms.Length; i++)
                                                            {
                                                                if (slots[i][slots[i].Length - 1] >= 0)
                                                                {
                                                                    if (digitMap[slots[i][slots[i].Length - 1]] == 0)
                                                                    {
                                                                        zeroTermsCnt++;
                                                                    }
                                                                    if (zeroTermsCnt > zeroTermsMax)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Marks every digit value used anywhere in the
                                                    // candidate, then counts the values that stayed
                                                    // unused.
                                                    for (i = 0; i < baseX; i++)
                                                    {
                                                        nonParticipants[i] = i;
                                                    }
                                                    for (j = 0; j < terms.Length; j++)
                                                    {
                                                        for (i = 0; i < slots[j].Length; i++)
                                                        {
                                                            nonParticipants[digitMap[slots[j][i]]] = -1;
                                                        }
                                                    }
                                                    freeDigits = 0;
                                                    for (i = 0; i < baseX; i++)
                                                    {
                                                        if (nonParticipants[i] != -1)
                                                        {
                                                            freeDigits++;
                                                        }
                                                    }
                                                    // When nonParticipantsNum equals baseX, the
                                                    // unused-digit count always passes. Otherwise the
                                                    // candidate goes on only with exactly
                                                    // nonParticipantsNum unused digits, and drops out
                                                    // without a message if not.
                                                    if (nonParticipantsNum == baseX)
                                                    {
                                                        freeDigits = nonParticipantsNum;
                                                    }
                                                    if (freeDigits == nonParticipantsNum)
                                                    {
                                                        // nCommonTerms[0] is the wanted count, and the later
                                                        // entries are term indexes. With a count of 0, no
                                                        // slot of a listed term may equal any slot of a
                                                        // later listed term. Otherwise the digits appearing
                                                        // in every listed term are counted and must equal
                                                        // nCommonTerms[0]. tempCount and isEquelsI are
                                                        // shared fields. Example: count 1 with terms 0 and 1
                                                        // passes for root 12 and square 144, which share
                                                        // only the digit 1.
                                                        if (IsNCommonDigits)
                                                        {
                                                            nCommonSum = 0;
                                                            tempCount = 0;
                                                            if (nCommonTerms[0] == 0)
                                                            {
                                                                for (j = 1; j < nCommonTerms.Count - 1; j++)
                                                                {
                                                                    termA = nCommonTerms[j];
                                                                    for (i = 0; i < terms[termA].Length; i++)
                                                                    {
                                                                        for (pos = j + 1; pos < nCommonTerms.Count; pos++)
                                                                        {
                                                                            termB = nCommonTerms[pos];
                                                                            for (k = 0; k < terms[termB].Length; k++)
                                                                            {
                                                                                if (slots[termA][i] == slots[termB][k])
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
                                                                for (j = 0; j < baseX; j++)
                                                                {
                                                                    for (i = 1; i < nCommonTerms.Count; i++)
                                                                    {
                                                                        for (pos = 0; pos < terms[nCommonTerms[i]].Length; pos++)
                                                                        {
                                                                            isEquelsI = false;
                                                                            if (digitMap[slots[nCommonTerms[i]][pos]] == j)
                                                                            {
                                                                                isEquelsI = true;
                                                                                tempCount++;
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
                                                                        nCommonSum++;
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
                                                        // Each TermDigitValues[j] holds a term, a position
                                                        // and then the allowed digit values. The candidate
                                                        // fails when that place's digit matches none of
                                                        // them. Example: {1, 0, 2, 4} requires the square's
                                                        // lowest digit to be 2 or 4.
                                                        if (IsTDRange)
                                                        {
                                                            for (j = 0; j < TermDigitValues.Length; j++)
                                                            {
                                                                k = 0;
                                                                idx = digitMap[slots[TermDigitValues[j][0]][TermDigitValues[j][1]]];
                                                                for (i = 2; i < TermDigitValues[j].Length; i++)
                                                                {
                                                                    if (idx != TermDigitValues[j][i])
                                                                    {
                                                                        k++;
                                                                    }
                                                                }
                                                                if (k == (TermDigitValues[j].Length - 2))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                        }
                                                        string[] results = new string[terms.Length];
                                                        // A position typed E fails on a value in oddsValues,
                                                        // and one typed O fails on a value not in it.
                                                        if (IsEvensOddsPuzzle || IsEvensOddsPartial)
                                                        {
                                                            for (j = 0; j < terms.Length; j++)
                                                            {
                                                                for (i = 0; i < slots[j].Length; i++)
                                                                {
                                                                    if ((origTerms[j][i] == 'E' && oddsValues.Contains(digitMap[slots[j][i]])) || (origTerms[j][i] == 'O' && !oddsValues.Contains(digitMap[slots[j][i]])))
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // alreadyChecked collects the distinct useingValues
                                                        // digits found at the checked positions, and it must
                                                        // end with nParticipantsItems of them. The both
                                                        // option checks every position and the alphabet
                                                        // option only non-star positions; each jumps to
                                                        // checksPassed on success. The star-only branch
                                                        // checks only star positions. A value outside
                                                        // useingValues at any checked position fails at
                                                        // once.
                                                        if (IsFromDigitsPuzzle)
                                                        {
                                                            alreadyChecked.Clear();
                                                            if (IsFromDigitsBothOption)
                                                            {
                                                                for (j = 0; j < terms.Length; j++)
                                                                {
                                                                    for (i = 0; i < slots[j].Length; i++)
                                                                    {
                                                                        if (useingValues.Contains(digitMap[slots[j][i]]) &&
                                                                            !alreadyChecked.Contains(digitMap[slots[j][i]]))
                                                                        {
                                                                            alreadyChecked.Add(digitMap[slots[j][i]]);
                                                                        }
                                                                        if (!useingValues.Contains(digitMap[slots[j][i]]))
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                }
                                                                if (alreadyChecked.Count == nParticipantsItems)
                                                                {
                                                                    goto checksPassed;
                                                                }
                                                                goto nextCombination;
                                                            }
                                                            if (IsFromDigitsAlphabetOption)
                                                            {
                                                                for (j = 0; j < terms.Length; j++)
                                                                {
                                                                    for (i = 0; i < slots[j].Length; i++)
                                                                    {
                                                                        if (terms[j][i] != '*' && useingValues.Contains(digitMap[slots[j][i]]) &&
                                                                            !alreadyChecked.Contains(digitMap[slots[j][i]]))
                                                                        {
                                                                            alreadyChecked.Add(digitMap[slots[j][i]]);
                                                                        }
                                                                        if (terms[j][i] != '*' && !useingValues.Contains(digitMap[slots[j][i]]))
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                }
                                                                if (alreadyChecked.Count == nParticipantsItems)
                                                                {
                                                                    goto checksPassed;
                                                                }
                                                                goto nextCombination;
                                                            }
                                                            if (IsAllStarsPuzzle || IsFromDigitsAsteriskOption)
                                                            {
                                                                for (j = 0; j < terms.Length; j++)
                                                                {
                                                                    for (i = 0; i < slots[j].Length; i++)
                                                                    {
                                                                        if (terms[j][i] == '*' && useingValues.Contains(digitMap[slots[j][i]]) &&
                                                                            !alreadyChecked.Contains(digitMap[slots[j][i]]))
                                                                        {
                                                                            alreadyChecked.Add(digitMap[slots[j][i]]);
                                                                        }
                                                                        if (terms[j][i] == '*' && !useingValues.Contains(digitMap[slots[j][i]]))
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
                                                    // Every pair of letter positions is compared: the
                                                    // same letter must sit on the same slot, and
                                                    // different letters on different slots. This ties
                                                    // together letters the odometer enumerated
                                                    // separately. Example: letter A at two places with
                                                    // odometer values 3 and 5 fails.
                                                    checksPassed:
                                                        if (IsAlphaMode)
                                                        { 
                                                            for (j = 0; j < alphaRows.Length; j++)
                                                            {
                                                                for (i = 0; i < alphaRows.Length; i++)
                                                                {
                                                                    if (j != i)
                                                                    {
                                                                        if (alphaTerms[alphaRows[j]][alphaCols[j]] == alphaTerms[alphaRows[i]][alphaCols[i]])
                                                                        {
                                                                            if (slots[alphaRows[j]][alphaCols[j]] == slots[alphaRows[i]][alphaCols[i]])
                                                                            {
                                                                                continue;
                                                                            }
                                                                            else
                                                                            {
                                                                                goto nextCombination;
                                                                            }
                                                                        }
                                                                        if (slots[alphaRows[j]][alphaCols[j]] == slots[alphaRows[i]][alphaCols[i]])
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // For each condition, checkList gathers the distinct
                                                        // digits of its terms, and equalsCheckList[d] counts
                                                        // occurrences of d starting from 1. "=" needs the
                                                        // largest count to equal diffQuantities[j], and "!"
                                                        // needs the distinct count to equal it. Example:
                                                        // digits 1, 2, 2, 3 give checkList {1, 2, 3} and a
                                                        // largest count of 2.
                                                        if (IsnTermsDifferentsDigits)
                                                        {
                                                            for (j = 0; j < diffConditions.Count; j++)
                                                            {
                                                                checkList.Clear(); 
                                                                for (i = 0; i < baseX; i++)
                                                                {
                                                                    equalsCheckList[i] = 1;
                                                                }
                                                                for (pos = 0; pos < DiffDigitTerms[j].Length; pos++)
                                                                {
                                                                    for (i = 0; i < slots[DiffDigitTerms[j][pos]].Length; i++)
                                                                    {
                                                                        if (!checkList.Contains(digitMap[slots[DiffDigitTerms[j][pos]][i]]))
                                                                        {
                                                                            checkList.Add(digitMap[slots[DiffDigitTerms[j][pos]][i]]);
                                                                        }
                                                                        else 
                                                                        {
                                                                            equalsCheckList[digitMap[slots[DiffDigitTerms[j][pos]][i]]]++;
                                                                        }
                                                                    }
                                                                }
                                                                if ((diffConditions[j] == "=" && (equalsCheckList.Max() != diffQuantities[j]) ||
                                                                    (diffConditions[j] == "!" && (checkList.Count != diffQuantities[j]))))
                                                                {
                                                                    goto nextCombination;
                                                                }
                                                            }
                                                        }
                                                        // Counts how often each value appears over all
                                                        // terms. For every value that appears, "=" needs
                                                        // exactly useRepetition occurrences, ">" at least
                                                        // that many, and any other option at most that many.
                                                        if (IsUseRepetition)
                                                        {
                                                            for (i = 0; i < baseX; i++)
                                                            {
                                                                repititionValue[i] = 0;
                                                            }
                                                            for (j = 0; j < terms.Length; j++)
                                                            {
                                                                for (i = 0; i < slots[j].Length; i++)
                                                                {
                                                                    repititionValue[digitMap[slots[j][i]]]++;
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
                                                                            goto nextCombination;
                                                                        }
                                                                        else
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    if (repOption == ">")
                                                                    {
                                                                        if (repititionValue[i] < useRepetition)
                                                                        {
                                                                            goto nextCombination;
                                                                        }
                                                                        else
                                                                        {
                                                                            continue;
                                                                        }
                                                                    }
                                                                    if (repititionValue[i] > useRepetition)
                                                                    {
                                                                        goto nextCombination;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Each term becomes text through allSystemBasesNum.
                                                        // It is built low digit first and then reversed, so
                                                        // it reads leading digit first.
                                                        for (j = 0; j < terms.Length; j++)
                                                        {
                                                            termText = ""; 
                                                            for (i = 0; i < slots[j].Length; i++)
                                                            {
                                                                termText += allSystemBasesNum[digitMap[slots[j][i]]];
                                                            }
                                                            results[j] = termText;
                                                            results[j] = strReverse(results[j]);
                                                        }
                                                        // Only the square text is used as the key, so
                                                        // another assignment with an equal square is dropped
                                                        // even if its working rows differ.
                                                        if (!foundSolutions.Contains(results[1]))
                                                        {
                                                            solutionNum++;
                                                            solutionText = "";
                                                            solutionText += "\r\n";
                                                            foundSolutions.Add(results[1]);
                                                            // The solution block lists the unused digits, the
                                                            // test count and the elapsed time, then lays out the
                                                            // working like a written square root.
                                                            solutionText += $"Solution {solutionNum}\r\nNonParticipants\r\nDigits: ";
                                                            for (i = 0; i < baseX; i++)
                                                            {
                                                                if (nonParticipants[i] != -1)
                                                                {
                                                                    solutionText += $"{allSystemBasesNum[nonParticipants[i]]} ";
                                                                }
                                                            }
                                                            solutionText += "\r\n";
                                                            solutionText += $"At Loop {loopsCnt}";
                                                            solutionText += "\r\n";
                                                            solutionText += $"Time elapsed:\r\n{stopwatch.Elapsed}";
                                                            solutionText += "\r\n\r\n";
                                                            // indent shifts the working by one column for odd
                                                            // squares and by two for even ones, where the first
                                                            // product sits under the square's leading pair.
                                                            if (isOddLength)
                                                            {
                                                                indent = 1;
                                                            }
                                                            else
                                                            {
                                                                indent = 2;
                                                            }
                                                            // The root, a dash line as long as the square, and
                                                            // the square itself all start at column 2, so the
                                                            // root appears left-aligned above the square.
                                                            solutionText += new String(' ', 2) + results[0] + "\r\n";
                                                            solutionText += new String(' ', 2) + new String('-', results[1].Length) + "\r\n";
                                                            solutionText += new String(' ', 2) + results[1] + "\r\n";
                                                            if (terms.Length > 2)
                                                            {
                                                                // A one-digit first product is printed under the
                                                                // square's leading digit (odd length) or under the
                                                                // second digit of its leading pair (even length). A
                                                                // two-digit first product starts at column 2.
                                                                if (results[2].Length == 1 && indent == 1)
                                                                {
                                                                    solutionText += new String(' ', 2) + results[2] + "\r\n";
                                                                    solutionText += new String(' ', 2) + new String('-', 1) + "\r\n";
                                                                }
                                                                else if (results[2].Length == 1 && indent == 2)
                                                                {
                                                                    solutionText += new String(' ', 3) + results[2] + "\r\n";
                                                                    solutionText += new String(' ', 3) + new String('-', 1) + "\r\n";
                                                                }
                                                                else if (results[2].Length == 2)
                                                                {
                                                                    solutionText += new String(' ', 2) + results[2] + "\r\n";
                                                                    solutionText += new String(' ', 2) + new String('-', 2) + "\r\n";
                                                                }
                                                                // k stops the pair loop before the added term, which
                                                                // is printed separately below.
                                                                if (!hasAddend)
                                                                {
                                                                    k = terms.Length;
                                                                }
                                                                else
                                                                {
                                                                    k = terms.Length - 1;
                                                                }
                                                                // Each remainder row and its trial product are
                                                                // padded to a width of 2 + indent + i - 1, two
                                                                // columns wider per pair, which matches the two
                                                                // brought-down digits. Example: indent 2, i = 3 and
                                                                // a three-digit row give width 6, so 3 spaces.
                                                                for (i = 3; i < k; i += 2)
                                                                {
                                                                    solutionText += new String(' ', 2 + indent + i - 1 - results[i].Length) + results[i] + "\r\n";
                                                                    solutionText += new String(' ', 2 + indent + i - 1 - results[i + 1].Length) + results[i + 1] + "\r\n";
                                                                    solutionText += new String(' ', 2 + indent + i - 1 - results[i + 1].Length) + new String('-', results[i + 1].Length) + "\r\n";
                                                                }
                                                                // The added term is right-aligned with the square's
                                                                // last digit.
                                                                if (hasAddend)
                                                                {
                                                                    solutionText += new String(' ', results[1].Length + 2 - results[terms.Length - 1].Length) + results[terms.Length - 1] + "\r\n";
                                                                }
                                                            }
                                                            // Both accumulators receive the solution. Only the
                                                            // first solution is shown in OutputTB right away,
                                                            // replacing its text; firstSolution is set just once
                                                            // per run, so the queued lambda shows that block.
                                                            canceledOutputTBText2 += solutionText;
                                                            strOutputTBText += solutionText;
                                                            if (solutionNum == 1)
                                                            {  
                                                                firstSolution = solutionText;
                                                                MainThread.BeginInvokeOnMainThread(() => {
                                                                    OutputTB.Text = firstSolution + "\r\n"; 
                                                                });
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    // Every rejected or finished candidate reaches this point. It
                                    // raises the lowest odometer digit, and when that digit wraps,
                                    // resets it and sends the carry to the next digit.
                                    nextCombination:
                                        if (noStars)
                                        {
                                            break;
                                        }
                                        starValues[starIdx]++;
                                        if (starValues[starIdx] > rangeTo)
                                        {
                                            starValues[starIdx] = rangeFrom;
                                            starIdx++;
                                        }
                                    }
                                    else
                                    {
                                        // Carry step: the digit at starIdx goes up. If it wraps,
                                        // it resets and the carry moves on; otherwise counting
                                        // returns to the lowest digit for the next test. Example
                                        // with range 0..9: (9, 4) becomes (0, 5) and testing
                                        // resumes.
                                        starValues[starIdx]++;
                                        if (starValues[starIdx] > rangeTo)
                                        {
                                            starValues[starIdx] = rangeFrom;
                                            starIdx++;
                                        }
                                        else { starIdx = 0; }
                                    }
                                }
                                // A single free position has nothing to reorder, so one odometer
                                // pass ends the walk.
                                if (freeLettersCount == 1)
                                    break;
                                // Two level-1 swaps restore the order, so after them the walk
                                // moves to level 2.
                                if (permCounters[permLevel] == permLevel + 1)
                                {
                                    permCounters[permLevel] = 0;
                                    permLevel++;
                                }
                            }
                            else
                            {
                                // Rotates free positions 0..permLevel left by one. After
                                // permLevel+1 rotations they are back in order and the next level
                                // starts; otherwise level 1 swaps again.
                                swap = digitMap[puzzleDigitsCount];
                                for (j = 0; j < permLevel; j++)
                                    digitMap[j + puzzleDigitsCount] = digitMap[j + 1 + puzzleDigitsCount];
                                digitMap[j + puzzleDigitsCount] = swap;
                                permCounters[permLevel]++;
                                if (permCounters[permLevel] == permLevel + 1)
                                {
                                    permCounters[permLevel] = 0;
                                    permLevel++;
                                }
                                else { permLevel = 1; } 
                            }
                            // Leaves the ordering walk once a cancel has been seen; the
                            // combination loop then checks the same flag.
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
                    // The totals go both into strOutputTBText and into lastSegOfStrOutputTBText.
                    // These lines also run after a cancel, because the loops are left by break.
                    lastSegOfStrOutputTBText = "\n\nTotal Solutions: " + solutionNum.ToString();
                    strOutputTBText += $"\r\n {loopsCnt} Loops";
                    lastSegOfStrOutputTBText += $"\r\nTotal Loops: {loopsCnt}";
                    strOutputTBText += "\r\n";
                    lastSegOfStrOutputTBText += "\r\n";
                    stopwatch.Stop();
                    strOutputTBText += "Time elapsed:\r\n" + stopwatch.Elapsed.ToString();
                    lastSegOfStrOutputTBText += "Time elapsed:\r\n" + stopwatch.Elapsed.ToString();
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
                    // Any exception in parsing or search is written into strOutputTBText together
                    // with the test count reached, so the task completes instead of faulting. The
                    // finally block still runs.
                    strOutputTBText += "********************\n";
                    strOutputTBText += e.ToString() + "\n * * *\n\nIf puzzle is correct\nand operator is correct\nand you tried setting\n 'Asterisk Free' or\n 'Alpha Free' or both\nand you get this exception\nPlease inform developer\nabout this error.\n\n: loopsCnt = " + loopsCnt.ToString() + " \n * * * \n";
                    strOutputTBText += "********************\n";
                }
                finally
                { if (!fromToCKB.IsChecked) { IsFromToSetToZero = false; } if (!alphaCKB.IsChecked) { IsAlphaMode = false; }
                  // The finally block runs after every exit, including the early returns and a
                  // caught exception. IsFromToSetToZero and IsAlphaMode follow their checkboxes
                  // again, AllowStartWithZero is cleared, and the progress bar is reset.
                  AllowStartWithZero = false; MainThread.BeginInvokeOnMainThread(() => { progressBar.Progress = 0; });
                }
            }, ct);
        }
    }
}
