/*
 * Helper routines for the puzzle solver. GenCombs appends every fixed-size combination drawn from
 * an integer range to a caller's list. NoSolution appends troubleshooting text to the output when
 * the solution counter is zero. strReverse returns a string's characters in reverse order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;





namespace ElraVel;



public partial class MainPage : ContentPage
{

    /// <summary>
    /// Each combination is stored as a strictly descending array. For example, n=3 over the range
    /// 1..5 yields [3,2,1], [4,2,1], [5,2,1], [4,3,1], and so on up to [5,4,3].
    /// </summary>
    public void GenCombs(int itemsNumber, int startItem, int endItem, ref List<int[]> arrayList, bool reverseYN)
    {
        int Y;
        int dSCounter;

        var k = endItem; //Max Value
        var n = itemsNumber;  // no. of items wanted

        var items = new int[n];
        var maxItems = new int[n];

        // Set the start array
        for (dSCounter = 0; dSCounter < n; dSCounter++)
        {
            // This builds the lowest combination with the largest value first, so n=3 and
            // startItem=1 give [3,2,1].
            items[dSCounter] = n + startItem - 1 - dSCounter;
        }
        // Set the maximum array
        for (dSCounter = 0; dSCounter < n; dSCounter++)
        {
            // Each position's ceiling leaves room for the smaller values after it, so k=5 with n=3
            // gives [5,4,3].
            maxItems[dSCounter] = k - dSCounter;
        }


        // Y is the position being advanced, and the loop ends once the last position passes its
        // ceiling.
        Y = 0;
        while (Y < n)
        {
            if (Y == 0)
            {
                var arrayTmp = new int[n];
                for (dSCounter = n - 1; dSCounter >= 0; dSCounter--)
                {
                    arrayTmp[dSCounter] = items[dSCounter];
                }
                arrayList.Add(arrayTmp);

                // Test and alter the first item
                items[Y]++;
                if (items[Y] > maxItems[Y])
                {
                    Y++;
                }
            }
            else
            {
                // Test and alter other items
                items[Y]++;
                if (items[Y] > maxItems[Y])
                {
                    Y++;
                }
                else
                {
                    // Set previous items
                    for (dSCounter = Y - 1; dSCounter >= 0; dSCounter--)
                    {
                        // Positions before Y are reset to consecutive values just above items[Y],
                        // which keeps the array strictly descending.
                        items[dSCounter] = items[dSCounter + 1] + 1;
                    }
                    Y = 0;
                }
            }
        }
        // This reverses the whole list, including any entries it held before the call.
        if (reverseYN)
            arrayList.Reverse(0, arrayList.Count);

    }


    public void NoSolution()
    {
        // The flag is set and the help text appended only when no solutions were counted.
        if (solutionNum == 0)
        {
            IsNoSolution = true;
            strOutputTBText += "\r\n\r\n\r\n\r\nNo Solution Found !\r\n\r\nTry this :\r\n\r\n" +
                               "1. Check Puzzle Correctness.\r\n" +
                               "2. Set 'Number of None Participants Digits' \r\n" +
                               "   T0 'Any Non Participants Digits \r\n"+
                               "3. Uncheck 'Remove Zeros Therms'\r\n" +
                               "4. Check Calculation Base Correctness \r\n" +
                               "5. Click Start \r\n" +
                               "\n* * * If this not help\nrestart app and try again.\n";
        }
    }


    public static string strReverse(string s)
    {
        // The reversal is done per UTF-16 char, so the result has the same length as s.
        char[] arr = s.ToCharArray();
        Array.Reverse(arr);
        return new string(arr);

    }


}
