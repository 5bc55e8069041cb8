/*
 * Holds the shared state and built-in text of MainPage. It has working fields for a puzzle solver:
 * flags, counters, and lists of ints and strings. It has lookup tables that map digit values 0 to
 * 35 to characters and to regular-expression classes per base, and font-size limits. It also has a
 * help text, an error text and a long run of example puzzles stored as verbatim strings. All
 * fields are set by inline initialisers, which C# runs before the constructor body. The
 * constructor is the only method here: it builds the XAML-declared controls first, then calls
 * ListExamples, OpenListFile and EntryKeyboard in that order. The example strings follow the help
 * text's layout: the puzzle drawing first, then '###', after which everything is notes.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace ElraVel;

public partial class MainPage : ContentPage
{
	/// <summary>
	/// Starts as an empty string rather than null, so it can be appended to, compared or measured
	/// before anything assigns it; the same holds for every string field in this file that is
	/// initialised to "".
	/// </summary>
	string thisMsg = "";
	/// <summary>
	/// Also empty rather than null at construction; nothing in this file links its value to
	/// thisMsg, so each must be assigned on its own.
	/// </summary>
	string thisTitle = "";

	/// <summary>
	/// Starts true; nothing in this file changes it, so it stays true until other code writes to
	/// it.
	/// </summary>
	bool disAllow_zeros = true;
	/// <summary>
	/// Starts true; the pattern tables sPaterrnA and sPaterrnN further down hold regular-expression
	/// character classes, one per base from 10 to 36.
	/// </summary>
	bool useRegularExpression = true;

	/// <summary>
	/// Starts at 10, the same as the digit count of the default base baseX. Several examples ask
	/// the user to enter 1 or 7 in a 'None Participants Digits' field. In addExample_4 the recorded
	/// run lists seven such digits, 0 1 2 3 6 7 8, next to a field value of 7.
	/// </summary>
	int nonParticipantsNum = 10;

	/// <summary>
	/// Starts empty but not null, so Add, Count and foreach work on it at once; the same holds for
	/// useingValues below.
	/// </summary>
	List<int> DifferentsChars = new List<int>();
	/// <summary>
	/// Empty list created with the page; Count is 0 until values are added.
	/// </summary>
	List<int> useingValues = new List<int>();
	/// <summary>
	/// Unlike the empty lists around it, this one has data from construction: exactly three values,
	/// 1, 3 and 5.
	/// </summary>
	List<int> oddsValues = new List<int>() { 1, 3, 5 };

	/// <summary>
	/// Default calculation base. The help text allows 1 &lt; base &lt; 36 and recommends staying
	/// below 17. A digit value must stay below the base: in base 12 the largest digit is 11,
	/// written 'B' (index 11 of allSystemBasesNum). The recorded runs in the examples print the
	/// base in use, for example 'baseX = 12' or 'baseX = 13'.
	/// </summary>
	int baseX = 10;
	/// <summary>
	/// Has 36 slots, one per digit value 0 to 35, so it counts the digits of every base up to 35.
	/// </summary>
	int[] repititionValue = new int[36]; // 0-35
	/// <summary>
	/// Has 36 characters, '0' to '9' then 'A' to 'Z', so the character at index v is the symbol for
	/// digit value v: index 11 is 'B', index 35 is 'Z'. The first b characters form the digit set
	/// of base b, for example "0123456789AB" for base 12. It is in the same order as the
	/// digitsItself array, so a value maps to the same symbol through either one.
	/// </summary>
	string allSystemBasesNum = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

	/// <summary>
	/// Starts at 2.
	/// </summary>
	int margin = 2;

	// Set2Monitors
	int[] nCommonCnt = new int[10];
	/// <summary>
	/// Has 36 entries, one per digit value, like repititionValue.
	/// </summary>
	int[] equalsCheckList = new int[36];

	/// <summary>
	/// Starts empty. The EO examples show the kind of entry the EO option takes: a letter such as
	/// 'O', optionally followed by a group of digits, as in 'O 0 2 3 9' in divExample_35.
	/// </summary>
	string oddsEvensChecker = "";

	/// <summary>
	/// Empty list at start; kept apart from checkList, so values added to one never appear in the
	/// other.
	/// </summary>
	List<int> alreadyChecked = new List<int>();

	/// <summary>
	/// checkList and countList both start empty and are separate list objects.
	/// </summary>
	List<int> checkList = new List<int>();
	/// <summary>
	/// Separate from checkList; adding to one leaves the other's Count unchanged.
	/// </summary>
	List<int> countList = new List<int>();
	/// <summary>
	/// Empty at construction, so it holds no checker values until something fills it.
	/// </summary>
	List<int> refList = new List<int>(); // All possible checker values

	/// <summary>
	/// Empty rather than null, so string methods such as Split or Length can run on it before any
	/// puzzle is loaded.
	/// </summary>
	string inputPuzzle = "";
	/// <summary>
	/// Array.Empty&lt;string&gt;() returns a shared zero-length array. Length is 0 and a foreach
	/// over it does nothing until a real array is assigned, and no new array is allocated per page.
	/// </summary>
	string[] inputPuzzleArray = Array.Empty<string>();

	/// <summary>
	/// Starts empty; oddsEvensSolution and oddsEvensTemp are separate strings, so writing one never
	/// changes the other.
	/// </summary>
	string oddsEvensSolution = "";
	/// <summary>
	/// Empty at start, like oddsEvensSolution.
	/// </summary>
	string oddsEvensTemp = "";

	// Solution Tools
	int nSaves = 1; // Num of saves
	/// <summary>
	/// Starts at int.MaxValue, the largest int. Any solution count compared against it stays below
	/// it until the value is lowered.
	/// </summary>
	int breakAfterSoulutionNum = int.MaxValue;

	/// <summary>
	/// Starts at 18, the same starting size as fontSize and EditorFontSize, and inside the 10 to 40
	/// span of minFontSize and maxFontSize.
	/// </summary>
	int nnFontSize = 18;
	/// <summary>
	/// Starts at 1.
	/// </summary>
	int nResults = 1;
	/// <summary>
	/// Empty until assigned. It is a field of its own, distinct from InputTB_Text, so setting one
	/// does not update the other.
	/// </summary>
	string strInputTBText = "";
	
	/// <summary>
	/// Starts empty; a field of its own, not tied to lastSegOfStrOutputTBText.
	/// </summary>
	string strOutputTBText = "";

	/// <summary>
	/// The default of 5000 is the same figure the help text gives for 'Characters Amount'. The help
	/// gives that field's syntax as "2 5000": the first number is how many solution sets to keep,
	/// the second how many characters to show in the Solutions Window.
	/// </summary>
	int strMaxLength = 5000; // Default

	/// <summary>
	/// Starts empty rather than null.
	/// </summary>
	string CurrentSearchString = "";

	/// <summary>
	/// firstSolution and tempThisSolution both start empty and are separate strings.
	/// </summary>
	string firstSolution = "";
	/// <summary>
	/// Empty at start; separate from firstSolution.
	/// </summary>
	string tempThisSolution = "";

	/// <summary>
	/// Starts empty. The fields canceledOutputTBText2, lastSolutions2 and displaySolutions2 further
	/// down match this one and two others by name plus a '2'; each is its own string.
	/// </summary>
	string canceledOutputTBText = "";

	/// <summary>
	/// Empty rather than null at construction.
	/// </summary>
	string textContents = "";

	/// <summary>
	/// solutions2 through savedPuzzlesList all start empty. Each is its own field, so clearing one
	/// leaves the rest unchanged.
	/// </summary>
	string solutions2 = "";
	/// <summary>
	/// Empty at start; has a '2'-suffixed counterpart, lastSolutions2, which is a separate field.
	/// </summary>
	string lastSolutions = "";
	/// <summary>
	/// Empty at start; has the separate counterpart displaySolutions2.
	/// </summary>
	string displaySolutions = "";
	/// <summary>
	/// Starts empty.
	/// </summary>
	string saveForAWhile = "";
	/// <summary>
	/// Starts empty. The help text's Open section describes a saved puzzles list and a double tap
	/// that deletes the list file.
	/// </summary>
	string savedPuzzlesList = "";

	/// <summary>
	/// Empty at start. Several examples fill a 'Terms nCommon' field with integers such as '3 0 1',
	/// '1 0 3' or '0 0 1 3'.
	/// </summary>
	List<int> nCommonTerms = new List<int>();

	/// <summary>
	/// The '2' counterpart of canceledOutputTBText; a separate, initially empty string.
	/// </summary>
	string canceledOutputTBText2 = "";
	/// <summary>
	/// A separate, initially empty counterpart of lastSolutions.
	/// </summary>
	string lastSolutions2 = "";
	/// <summary>
	/// A separate, initially empty counterpart of displaySolutions.
	/// </summary>
	string displaySolutions2 = "";

	/// <summary>
	/// Its own field, not an alias of strInputTBText; the two start equal only because both are "".
	/// </summary>
	string InputTB_Text = "";
	/// <summary>
	/// Starts true.
	/// </summary>
	bool opToggle = true;
	/// <summary>
	/// IETF-style culture names. .NET culture lookup ignores case, so "en-us" and "en-US" name the
	/// same culture. The help text's RightToLeft option switches the writing direction, which the
	/// Hebrew examples need.
	/// </summary>
	string he_IL = "he-IL";
	/// <summary>
	/// Lowercase region part; valid for .NET culture lookup, which is case-insensitive.
	/// </summary>
	string en_us = "en-us";
	/// <summary>
	/// Starts empty.
	/// </summary>
	string replaceOp = "";

	/// <summary>
	/// Upper font bound. With minFontSize = 10 it gives the span 10 to 40, inside which the
	/// starting sizes of 18 and 14 fall.
	/// </summary>
	int maxFontSize = 40;
	/// <summary>
	/// Lower font bound, 10; the smallest starting size in this file, LabelFontSize = 14, lies
	/// above it.
	/// </summary>
	int minFontSize = 10;
	/// <summary>
	/// Starting size 18, the same as nnFontSize and EditorFontSize. The help text's '- +' buttons
	/// change the puzzle font size.
	/// </summary>
	int fontSize = 18;
	/// <summary>
	/// Starts at 18, equal to fontSize but a separate field.
	/// </summary>
	int EditorFontSize = 18;
	/// <summary>
	/// Labels start smaller than the editor, 14 against 18.
	/// </summary>
	int LabelFontSize = 14;

	/// <summary>
	/// A single visible symbol that represents a space, so a key can show something printable where
	/// a plain " " would look blank.
	/// </summary>
	string spcSPACE = "␣";
	/// <summary>
	/// A single visible erase-left symbol, used for the same purpose as spcSPACE: a printable mark
	/// for a key that has no visible character.
	/// </summary>
	string bckSPACE = "⌫";

	// Math constant
	char[] digitsItself = { '0', '1', '2', '3', '4', '5', '6', '7', '8',
		'9', 'A', 'B', 'C', 'D', 'E', 'F', 'G',  'H', 'I', 'J', 'K', 'L',
		'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T',  'U', 'V', 'W', 'X', 'Y', 'Z' };

	// searchChars In
	string tempSearchIn = "";

	// Terms diff difits
	List<string> diffConditions = new List<string>();
	/// <summary>
	/// Starts empty alongside diffConditions. The 'Terms Diff Digits' entries in the examples take
	/// the form '!n' followed by term indexes, as in '!7 0', '!3 0 !3 1 !3 2' or '!6 0 1 !6 5'. In
	/// mulExample_24_x24 the entry '!10 0 1' covers terms 0 and 1, two five-digit operands, 5 + 5 =
	/// 10 positions.
	/// </summary>
	List<int> diffQuantities = new List<int>();

	/// <summary>
	/// Starts at -1, a value that is not a valid list index.
	/// </summary>
	int searchNum = -1;

	/// <summary>
	/// Three slots, all 0. The same length as posMatches and SearchInStr, so one index 0 to 2 can
	/// address all three arrays. The examples use a 'Terms Offsets' field with single term indexes
	/// such as 0, 2, 5 or 7.
	/// </summary>
	int[] termsOffset = new int[3] { 0, 0, 0 };

	/// <summary>
	/// Each of the three slots gets its own new List&lt;string&gt;, so adding to posMatches[0]
	/// never shows up in posMatches[1] or posMatches[2].
	/// </summary>
	List<string>[] posMatches = new List<string>[3] { new List<string>(), new List<string>(), new List<string>() };
	/// <summary>
	/// Three empty strings, not nulls, matching the three slots of termsOffset and posMatches.
	/// </summary>
	string[] SearchInStr = { "", "", "" };

	/// <summary>
	/// Empty at construction.
	/// </summary>
	List<int> diffIndexes = new List<int>();

	/// <summary>
	/// Starts empty, so Count is 0 before any run.
	/// </summary>
	List<string> allSolutions = new List<string>();

	/// <summary>
	/// Starts as the one-character string "0", not an empty string.
	/// </summary>
	string thisValue = "0";

	/// <summary>
	/// Empty list at start.
	/// </summary>
	List<int> nTDRange = new List<int>();

	/// <summary>
	/// A new Stopwatch starts stopped with zero elapsed time; it measures nothing until Start is
	/// called, and Reset or Restart clears it. The recorded runs in the examples print times such
	/// as '00:00:00.0198828', in the hh:mm:ss.fffffff form that TimeSpan.ToString gives.
	/// </summary>
	Stopwatch stopwatch = new Stopwatch();

	/// <summary>
	/// Starts empty. couple_Example_15's recorded run shows a section headed 'Equality Results'
	/// followed by 'Equality Couples = 1'.
	/// </summary>
	string aqualityResults = "";

	/// <summary>
	/// Starts with a fixed test message rather than empty text.
	/// </summary>
	string PopUpText = "This is a Popup test";
	/// <summary>
	/// Starts empty.
	/// </summary>
	string lastSegOfStrOutputTBText = "";

	/// <summary>
	/// A double, not an int like the other font fields; the focused size of 24 is larger than the
	/// unfocused 16 by 8 points.
	/// </summary>
	double focusedFontSize = 24;
	/// <summary>
	/// The smaller of the two focus sizes; both lie within the 10 to 40 span of minFontSize and
	/// maxFontSize.
	/// </summary>
	double unfocusedFontSize = 16;

	/// <summary>
	/// Indexed by base. Entries 0 to 9 are just the literal digit strings. For b from 10 to 36,
	/// entry b is a negated class that matches any character that is neither a base-b digit nor
	/// '*'. For example, entry 12, "[^0-9AB*]", excludes 0-9, A and B, the twelve digits of base
	/// 12. Under .NET's default case-sensitive matching, lowercase letters fall outside A-Z, so
	/// they match every negated class. The array has 37 entries, indices 0 to 36.
	/// </summary>
	public string[] sPaterrnA = new string[]
	{ "0", "1", "2", "3", "4", "5", "6", "7",	"8",  "9", // 0-9
	  "[^0-9*]",  "[^0-9A*]",  "[^0-9AB*]",  "[^0-9A-C*]",  "[^0-9A-D*]",
	  "[^0-9A-E*]",  "[^0-9A-F*]",  "[^0-9A-G*]",  "[^0-9A-H*]",  "[^0-9A-I*]",
	  "[^0-9A-J*]",  "[^0-9A-K*]",  "[^0-9A-L*]",  "[^0-9A-M*]",  "[^0-9A-N*]",
	  "[^0-9A-O*]",  "[^0-9A-P*]",  "[^0-9A-Q*]",  "[^0-9A-R*]",  "[^0-9A-S*]",
	  "[^0-9A-T*]",  "[^0-9A-U*]",  "[^0-9A-V*]",  "[^0-9A-W*]",  "[^0-9A-X*]",
	  "[^0-9A-Y*]",  "[^0-9A-Z*]" };

	/// <summary>
	/// Positive counterpart of sPaterrnA with the same 37 indices. Entry b (10 to 36) matches
	/// exactly one base-b digit, for example entry 16, "[0-9A-F]", matches one hexadecimal digit.
	/// It has no '*', so an asterisk matches none of these classes. Entries 0 to 9 are plain digit
	/// strings rather than classes.
	/// </summary>
	public string[] sPaterrnN = new string[]
	{ "0", "1", "2", "3", "4", "5", "6", "7",	"8",  "9", // 0-9
	  "[0-9]",  "[0-9A]",  "[0-9AB]",  "[0-9A-C]",  "[0-9A-D]",
	  "[0-9A-E]",  "[0-9A-F]",  "[0-9A-G]",  "[0-9A-H]",  "[0-9A-I]",
	  "[0-9A-J]",  "[0-9A-K]",  "[0-9A-L]",  "[0-9A-M]",  "[0-9A-N]",
	  "[0-9A-O]",  "[0-9A-P]",  "[0-9A-Q]",  "[0-9A-R]",  "[0-9A-S]",
	  "[0-9A-T]",  "[0-9A-U]",  "[0-9A-V]",  "[0-9A-W]",  "[0-9A-X]",
	  "[0-9A-Y]",  "[0-9A-Z]" };

	/// <summary>
	/// Runs once per page instance: it builds the controls declared in XAML, then runs three setup
	/// calls in a fixed order.
	/// </summary>
	public MainPage()
	{
		// Must come first. In .NET MAUI it loads the page's XAML, creates the declared controls
		// and assigns their named fields, so the calls after it can use those controls.
		InitializeComponent();

		// Runs after the controls exist and before OpenListFile and EntryKeyboard.
		ListExamples();

		// Second of the three setup calls; runs after ListExamples.
		OpenListFile();

		// Last setup call, so anything it does sees the results of the two calls before it.
		EntryKeyboard();
	} // Main Page

	/// <summary>
	/// Verbatim string, so line breaks and column alignment survive and the ASCII layouts display
	/// as drawn. It holds the help rules. '###' starts a comment in a puzzle. '~' marks a negative
	/// term and must touch the term. A Div puzzle is recognised by two rows that each hold two
	/// items. Terms are numbered from 0, top to bottom and left to right. Digits are numbered from
	/// right to left, except for term 3 of a Div, which runs left to right. It also states the base
	/// range, with base = 6 as an example.
	/// </summary>
	string mainHelp = @"
*  Added Div Example 32
*  that shows how to resolve
*  'Off by one' puzzles.

***
Important:

If needed translate
shifftings to zero in
quotient as shown in
Div 12 example
***


* * *
Remember if asterisk puzzle
get no solution.
Try Asterisk Free or
Alpha Free or Bothe
* * *

Note:        *****
Added explanation
for a way to resolve
Cryptic Division puzzles

See Div Example 24, 25, 26
             *****


Using Application Help
======================
      
Added solved examples
for best understanding
how using the application
     
For most reasonable hard
puzzles it's will take up to
one minute to be resolved.
For ex. For Base ex.1 Mul 12
takes one minute on my phone.
So I recommend you to wait
at least one minute.


Select Help Example
-------------------

To start select help example.
Set the suggested options
select puzzle type and
click Start.

To set fields focus double tap
the fields labels.

Also each entry field has
it's own spacial keyboard
to hide this spacial keyboard
tap the X key.

****************************
Most puzzles take short 
time to be resolved.

Some take 1 minute
and som 2 minutes.
****************************


RightToLeft
-----------

Default writing direction is
LeftToRight direction. Check
this box to change to RTL.


Check the red box to disable
enable the screen scroll



❑ Copy Puzzle
-------------

Tap ❑ to copy puzzle
to clipboard.



Puzzle Window
-------------

Here you enter your puzzle.
Choose writing direction
if needed and then type your
puzzle.
To add comment to the puzzle
start it by the mark '###'
Wrong input marked red color

Double tap 'Puzzle Window'
label to clear Puzzle Window
content.

If oOps! you can restore it
by again Double tap
 'Puzzle Window'

============================
============================


Mul  short:

      operand1
      operand2
     ---------
    finaltotal
    remainder
    (Optional)


Mul  short Example

         abcde
           fgh 
       ------- 
       hcfkkkk
            hk <- remainder
                  (Optional)


Two Mul  short:

      operand1
      operand2
     ---------
      result_1
    
   
      operand3
      operand4
     ---------
      result_2

 remainder1 (Optional)
 remainder2 (Optional)

Two Mul Example

      abrhm
        vip
      -----
      prvoooo


       abrh
        vip
     ------
     prvvvv

  po
  ah

Mul long:

      operand1
      operand2
      --------
        total1
       total2
         .
         .
    totaln
    ----------
    finaltotal


Mul long Example


       THIS
         IS 
      ----- 
      **TOO 
     HARD* 
     ------ 
     ****** 


Mul remainder:

      operand1
      operand2
      --------
        total1
       total2
         .
         .
    totaln
           rem
    ----------
    finaltotal


Mul remainder Example


        FOUR   
        NINE   
        ----   
       Y***O   
      T***V    
     T***T     
    T***V      
        FIVE   
    --------   
    FORTYONE  





MulSub  short:

      operand1
      operand2
     ---------
    mul_result
    
   
       operand3
       operand4
     ----------
    diff_result


 mul_remainder (Optional)



MulSub  short Example


        ETUE
        UTLA
    --------
    CALHYEHH
 
    
        ETUE
        UTLA
        ----
        YLAY
  
     CA 




Div long:

*  2 items in a row
** 2 items in a row

2 lines with each 2 items
  in one row.

used to identify the Div
puzzle type.



dividend | divisor    <= *
         ---------
 term      quotient  <= **
 ----
   term
   term
   ----
 remainder
 (Optional)


Div long Example


     nosgrh | moy 
            ----- 
     noas     sag 
     ---- 
       srrh 
       saag 
       ---- 
        rry <- remainder
               (Optional)


Div short:


*  2 items in a row
** 2 items in a row

2 lines with each 2 items
  in one row.
   
used to identify the Div
puzzle type.


            
 dividend | divisor  <= *
          ---------
 remainder  quotient <= **
(Optional) 



Div short Example


     nosgrh | moy 
            ----- 
        rry  sag 
         |
         ^remainder
         (Optional)

   
   
AddSub:     Sub:    
                 
    sum            
   ----             
   term     term  
   term     term   
   ----     ----  
   diff     diff 



    Add:
                 
    term
    term
    ::::
   ~term 
    term  
    ----  
    sum


Use ~ char to denote
a negatif term no space
between the ~ and the
term (~ term is wrong)




AddSub Example


      fkhde <- sum
      ----- 
      hdebc 
      khdec 
      ----- 
      jhcgb <- diff




Sub Example


     PURPLE
     YELLOW
     ------
      BROWN




Add Example


     COFFEE
     ~CREAM
     ~SUGAR
     ------
     MEAGER

 ~ denote negatif term



Two sub puzzle
in Sub puzzle type
enter 2 sub puzzles

            term
            term
            ----
            diff

            term
            term
            ----
            diff


Example

     PURPLE
     YELLOW
     ------ < Sub 1
      BROWN


      NPYUO
      WNPYO
      ----- < Sub 2
      RNOEU



Sqr short:


    root
    -------
    number
  remainder
  (Optional)




Sqr short Example

      
        abcd 
     ------- 
     aebbgef


        abcd 
     ------- 
     aebbggg
          ba  <- remainder
               (Optional)

       
Sqr long:
        
    root 
    -------
    number
    tt  
    --    
     tmb    
     ttt
     ---   
       ter 
       ttt   
       ---  
    remainder
    (Optional)


Sqr long Example


  RATS 
  ------- 
  QUARTET 
  A 
  - 
  TUA 
  TSI 
  --- 
    URT 
    AUT 
    --- 
    EANET 
    EESUB 
    ----- 
      RAR <- remainder
             (Optional)



* Note on Div type *
--------------------
This shoud be changed
like below and check
Digit itself Value

   ******* | ca
           ------
   **      ******
   --
    ***
    ***
    ---
     ***
     ***
     ---


   *****00 | ca
           ------
   **      ****00
   --
    ***
    ***
    ---
     ***
     ***
     ---
        00


This shoud be changed
like below and check
Digit itself Value

   ****** | ca
          ------
   **      *****
   --
    ***
    ***
    ---
     ***
     ***
     ---


   *****0 | ca
          ------
   **      ****0
   --
    ***
    ***
    ---
     ***
     ***
     ---
        0


*** Sqr not yet finnished ***
      
For example the following one
not work because it have less
terms then the required

***
   Currently only full
   terms supported
***


   ****
   --------
   decembre
   **
   --
     ****
     ****
     ----
      *****
      *****
      -----

it should be like this


   ****
   --------
   decembre
   **
   --
     **
     **
     --
     ****
     ****
     ----
      *****
      *****
      -----


To run this check Alpha Free
See help example Sqr 11.

============================
============================

***
Note: to prevent dot when
tapping a space you need do
it in phone setting search in
Google for
   'Double space period'
for your phone Or in
pop-up keyboard tap setting
icon then tap text correction
then turn off
   'Double space period'

***

Save
----

Check this box to save the
current puzzle in your device
in the app directory. When
you uninstall the app the
saved puzzles are removed
from your device.


Puzzle Font Size - +
--------------------

Tap - + to change font size.



Note:

If the numbers represented by
asterisks are differents from
the numbers represented by
letters.
no options are required.

See Help Example 2.
and all Feynman Puzzles.     




Terms and Digits Index Number
-----------------------------
Terms and Digits index start
from 0 from top to down and
from left to right as follows


 0  ****** | ***  1
           -----  
 2  ***      ***  3
    ---    
 4  ****    
 5  ****    
    ----    
 6    ***    
 7    ***    
      ---    



     ****   0 term index num
      ***   1 from top down
     ----      
     ****   2 
    ****    3 
   ****     4 
  ------       
  *******   5 
  6543210 <== digit index
                 number go
                 from right
               to left this
               true for all
               puzzles terms
               except term 3
               of the Div
               puzzle that is
               go from left
               to right.


 
Calculation base
----------------
   
Enter number
 (1 < base < 36).
Recommanded
 (1 < base < 17).
Base is equel or greater then
number of participant digits

Example:   
     
  
        cbc | ab 
            ----   
        ab   bc   
        --   
        bdc   
        bdc   
        --- 

Enter base = 6.
After use change it 
back to 10
  
************************ 
Note:

If number of characters
(not including *)
equals base nmber you
must check at least
one of the following

    'Asterisk Free'
Or
    'Alpha Free'

See Mul Example 19.
and Div Example 8 and 15.

Or if excceds base number
you need to change some
characters to * 
(or change base number)

See Div Example 1.

************************ 

 

Characters Amount
-----------------
* * *
strMaxLength = 5000
Characters is the default
to display more you need
to cange this number
* * *

* * *
Max amount of text
to be displayed
in the Solutions Window
is by default
equals to Characters
Amount = 5000
* * *

Sintax:  2 5000
2 = Number of solutions
sets to keep.
5000 amount of chars
for display.
use amount acording to
device power.



Open
----

Open saved puzzles list.
You can use copy paste
to copy puzzle from the list
and paste it in
the puzzle window
Double tap 'Open' label
to delete Puzzles list file


       
   
Sphinx, Nr. 50

        RIVE
       FLANC
       -----
       1**10
        *0**0 
         1***0
          ****0   
           ****0    
       ---------
       *1**0***0

Try solve This one.

If need help
See Mul example 26
";

	/// <summary>
	/// Error text listing four overflow cases. The digit-value case is worked through: with base 10
	/// a digit may be 9 but not 10, and with base 12 it may be 11 but not 12. That is, a digit
	/// value must be less than baseX. The drawing numbers the terms 0 to 5 of a long multiplication
	/// and the digit positions from right to left.
	/// </summary>
	string msgBaseGreater = @"
Possible Errors are

1. Term number excceded
   the number of terms
   in the puzzle.

2. Digit position excceded
   term digits positions
   in the term.

3. Digit value excceded
   base number digits value.

   if base = 10 digit value
   can be 9 but can't be 10.

   if base = 12 digit value
   can be 11 but can't be 12.

4. For 'Term Digit Value' options
   Term Digit Value '!7 0 1'
   digits positions of
   terms 0,1 can't exceed
   7 positions.

   210  <== term digit positions

   ***  <== term number 0
   ***  <== term number 1 
   ---  
   ***  <== term number 2
  ***   <== term number 3
 ***    <== term number 4
 -----  
 *****  <== term number 5

 43210  <== term digit positions


";

  /// <summary>
  /// Teaching case for the options. The top layout is a solved long multiplication, 615 × 354 =
  /// 217710. Its partial products are 615 × 4 = 2460, 615 × 5 = 3075 and 615 × 3 = 1845, each
  /// shifted one column left. The notes then mask digits with '*' to show a version that needs no
  /// option and a version that needs 'Asterisk Free' or 'Alpha Free'. They also describe what each
  /// of the two options allows.
  /// </summary>
  string mulExample_1tt = @"
      615 
      354 
      --- 
     2460 
    3075 
   1845 
   ------ 
   217710 
 
### 
  
To show when 
'Alpha Free' and
'Asterisk Free' are
needed and when no one
of theme is needed
   
If we change all 
positions
of 6 1 5 to * 
we get this puzzle
 
      *** 
      3*4 
      --- 
     24*0 
    307* 
   *84* 
   ------ 
   2*77*0 
   
in this puzzle we don't
need no options simply
select puzzle type
and click start
  
If in the above puzzle
we partialy change  4 
to * we get this puzzle

      *** 
      3*4 
      --- 
     2**0 
    307* 
   *8** 
   ------ 
   2*77*0 

in this puzzle we need
'Asterisk Free'
or 'Alpha Free'
  
About 'Alpha Free'
The app allows a letter
and a asterisk to use
the same digit
   
About 'Asterisk Free'
If a puzzle has 4
differnts letters 
and the rest arr *
then in regular puzzles
the app in every loop
take 4 of 10 digits 
for the letters and take
the rest 6 of 10 digits
for the asterisks
 
so in non regular puzzles
'Asterisk Free' tell 
the app to try all
digits 0 - 9

";

   /// <summary>
   /// Long multiplication in which only the letters O and D appear, in the multiplier and the
   /// second partial product; everything else is '*'. The notes after '###' repeat the drawing and
   /// name 'Asterisk Free' as the option to check.
   /// </summary>
   string mulExample_1t = @"
      ***
      ODD
      ---
      ***
     ODD
    ***
   ------
   ******

###

Enigma 777: An odd
multiplication

      ***
      ODD
      ---
      ***
     ODD
    ***
   ------
   ******

In the multiplication
above the digits have
been replaced by letters
and asterisks.
Different letters stand
for different digits but
the same letter always
stands for the same digit
whenever it appears while
an asterisk can be any
digit.

What is the numerical
result of the
multiplication?

Solution

check 'Astetisk Free'
";

	/// <summary>
	/// Long multiplication with one letter, x, among asterisks: three three-digit partial products
	/// and a six-digit total. The notes ask for 1 in 'None Participants Digits'.
	/// </summary>
	string mulExample_3 = @"
      x** 
      *xx 
      --- 
      *** 
     *** 
    *** 
    ----- 
   ****** 
 
### 
 
YA No. 2799 21Jun2024 
 
Solution 
 
Fill 1 and check 
'None Participants Digits' 
";

	/// <summary>
	/// Multiplication in the help's 'Mul remainder' form: operands AXHA and THT, then three partial
	/// products, then an extra line XHSU, then the total SIXTEEN. There is no '###' line, so the
	/// whole string is the puzzle.
	/// </summary>
	string mulExample_1ttt = @"
          AXHA 
           THT 
          ---- 
         SUIIU 
        XNHSN  
       SUIIU   
          XHSU 
       ------- 
       SIXTEEN 
";

	/// <summary>
	/// Long multiplication written in Hebrew letters: a five-letter operand times a four-letter
	/// operand, four shifted partial products, and a nine-letter total. It has no notes section.
	/// </summary>
	string hmulExample_1_x = @"
       ושמחת
       בחגך
       -----
       תמחבוג
        ובמדמו
         חגתדתש
          מדגשות
       --------
       תדדממתמגת
";

	/// <summary>
	/// Long division in Hebrew letters with a '****' remainder row. The notes keep a recorded run
	/// with three solutions. In the first, 374756 ÷ 31070 gives quotient 12. The first step is
	/// 374756 − 310700 = 64056, then 31070 × 2 = 62140, and 64056 − 62140 = 1916 is the remainder
	/// shown.
	/// </summary>
	string hmulExample_1 = @"
     שושנת | הרוחות 
     ------ 
     כנ      שושנת 
             ----- 
            הרשחה 
            שחנכה 
            ----- 
            ****   
 
### 
 
אותיות ומספרים 2818 
מתאריך 1 נובמבר 2024 
 
פתרון:   
 
בתרגיל זה נפלה שגיאה 
כדי לעלות על השגיאה 
ניסיתי את הדבר הבא 
 
 שנה הנשל ל **** 
ובחר את 
  'Asterisk Free' 
הרץ ותקבל 3 פתרונות 
אחד מהם נכון 
 
     שושנת | הרוחות 
     ------ 
     כנ      שושנת 
             ----- 
            הרשחה 
            שחנכה 
            ----- 
            הנשל  
 
תוצאת ההרצה:   
 
-------------- 
Div2 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 8 
At Loop 31084 
Time elapsed: 
00:00:00.0198828 
 
  374756 | 31070 
         ------- 
  31070    12 
  ----- 
   64056 
   62140 
   ----- 
    1916 
 
Solution 2 
NonParticipants 
Digits: 5 
At Loop 273006 
Time elapsed: 
00:00:00.0707000 
 
  374786 | 31070 
         ------- 
  31070    12 
  ----- 
   64086 
   62140 
   ----- 
    1946 
 
Solution 3 
NonParticipants 
Digits: 8 
At Loop 313326 
Time elapsed: 
00:00:00.0770040 
 
  374796 | 31070 
         ------- 
  31070    12 
  ----- 
   64096 
   62140 
   ----- 
    1956 
 
1814400 Loops 
Time elapsed: 
00:00:00.2658140 
==================== 
";

   /// <summary>
   /// Long multiplication of two three-digit operands drawn with '*' and the letter x, three
   /// partial products and a six-digit total. The notes say no option is needed.
   /// </summary>
   string mulExample_2 = @"
           **x
           **x
          ----
          *x*x
         ****
        x***
        ------
        xx***x

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Hebrew-letter long multiplication, three letters by three, with three partial products and a
	/// five-letter total; the notes say no options are needed.
	/// </summary>
	string hmulExample_2 = @"
         בכל
         לבו
         ---
         בלאי
          בוזי
           אתר
         -----
         בנוזנ 

###

Solution

No options required

";

	/// <summary>
	/// A four-letter word multiplied by itself, giving four five-digit partial products and an
	/// eight-digit total. The total ends in the same four letters as the word, as any square ending
	/// in its own root would. The notes call for 'Asterisk Free'.
	/// </summary>
	string mulExample_3t = @"
          tock 
          tock 
          ---- 
         ***** 
        *****  
       *****   
      *****    
      -------- 
      ****tock 


### 
 
Sphinx Nr. 39 
By M. Pigeolet 'Anvers'
Reconstruct the
multiplication
Solution 
Check Asterisk Free 
";

   /// <summary>
   /// Short multiplication with the given digits 1, 9, 9 and 7 among asterisks and a five-letter
   /// total. The notes require 'Digits Itself Value', 'Asterisk Free' and 'Alpha Free' all
   /// together, and say that 1 with only one of the other two fails. They also contrast a second
   /// puzzle in which 'Asterisk Free' yields four solutions and 'Alpha Free' yields one.
   /// </summary>
   string mulExample_1 = @"
     *1*
      9*
      --
    **9*
   ***7
   -----
   HAPPY

###

Happy puzzle

Solution

check the following:

1 'Digits Itself Value'
2 'Asterisk Free'
3 'Alpha Free'

Note:

checking 1 and 2 or
1 and 3 not works.
you must check
both 2 and 3.

 'Asterisk Free'

designed to allow 
asterisks characters to
use digits  
'used by alpha characters'
 
'Alpha Free'

designed to allow alpha
characters to use digits
'used by asterisks characters'

Fairly I'm always first
try 2 I await as long as 
I feel to await if not help
  
I try 3 I await as long as
I feel to await if not help
then 
finaly try both of them

This puzzle is another
example for witch check
 'Asterisk Free' 
gives 4 solutions but
the autor mean to use
 .Alpha Free' 
witch gives one solution
 
     love
       is
     ----
    *****
    ****
    -----
    blind

It was devised by the
late Japanese
cryptogramist Kyoko
Ohnishi, and praised by
puzzle maven Nob
Yoshigahara. If each
letter stands for a
unique digit, what
product is encoded here

When this appeared in 
MIT Technology Review in
November 2012, it
attracted 20 responses,
but it appears that all
of them used computers to
find the solution. If
there's a way to reason
it out, I don't think
anyone has found it yet.

If we assume that neither
of the factors has a
leading zero, and that
the partial products have
five and four digits, as
shown, then the solution
is unique. I'll put it in
the spoiler box below, in
case you want to work on
it yourself.

Solution

check 'Alpha Free'
";
 
	/// <summary>
	/// Hebrew-letter long multiplication, three by three, in which two letters also appear inside
	/// the partial products; the notes name 'Asterisk Free'.
	/// </summary>
	string hmulExample_3 = @"
           עשה
           זאת
           ---
           *ז**
            ***ת
             **ז
           ------
           זז****

###

Solution

Check Asterisk Free

";

	/// <summary>
	/// Mixes the given digits 6, 5, 4, 2 and 0 with the letter x and asterisks. The notes ask for
	/// 'Digit Itself Value' together with 'Asterisk Free', so the written digits keep their own
	/// values.
	/// </summary>
	string mulExample_4 = @"
         6** 
         xx5 
         --- 
        *x4* 
        *** 
       *** 
       ----- 
       **2*0 


### 
Check Digit Itself Value
Check Asterisk Free 
";

	/// <summary>
	/// A four-letter Hebrew word squared by long multiplication, with four five-digit partial
	/// products. The eight-digit total begins with the same word; 'Asterisk Free' is named.
	/// </summary>
	string hmulExample_4 = @"
             רבוע
             רבוע
             ----
             *****
              *****
               *****
                *****
             --------
             רבוע****

###

Solution

Check Asterisk Free

";

	/// <summary>
	/// THIS × IS with one letter row per partial product. The notes record the answer 4379 × 79.
	/// Here 4379 × 9 = 39411 and 4379 × 7 = 30653, shifted one place, and 39411 + 306530 = 345941.
	/// Either 'Asterisks Free' or 'Alpha Free' solves it. The notes compare the loop counts of the
	/// two runs, 5314410 and 1814400.
	/// </summary>
	string mulExample_5 = @"
       THIS 
         IS 
      ----- 
      **TOO 
     HARD* 
     ------ 
     ****** 
### 
Ref Joseph S. Madachy
Mathematics on 
Vacation 1966 p192 
Solution 
Check Asterisks Free. 
Or 
Check Alpha Free. 
                  
The solution is 
 
    4379 
      79 
      -- 
   39411 
  30653 
  ------ 
  345941 
  HTDSTO 
 
you can see that 345941
that was represented by
asterisks also 
represented
by HTDSTO alpha this 
because it's solved 
by alpha free option. 
Note also alpha
use 5314410
loops and asterisks use
1814400 loops to finish
";

	/// <summary>
	/// Hebrew-letter long multiplication where a repeated letter fills a whole partial product;
	/// 'Asterisk Free' is named.
	/// </summary>
	string hmulExample_5 = @"
          הרי
          פלא
          ---
          ****
           ללל
            א**
          ------
          ל*****

###

Solution

Check Asterisk Free

";

	/// <summary>
	/// All-asterisk three-by-two multiplication whose digits must all come from 2, 3, 5 and 7. The
	/// 'These Digits' entry '*4 2 3 5 7' is a '*' and a count, then exactly that many digits, here
	/// 4.
	/// </summary>
	string mulExample_6 = @"
          *** 
           ** 
          --- 
         **** 
        **** 
        ----- 
        *****

### 
 
Kordemsky's problem 273
Moscow Puzzles. 
 
to be precise. 
Each digit is a single 
digit prime 2 3 5 or 7 
 
Solution 
Type in entry field 
These Digits '*4 2 3 5 7'
Check These Digits 
";

	/// <summary>
	/// Hebrew-letter three-by-three multiplication with letters placed inside two partial products;
	/// the notes, partly in Hebrew, name 'Alpha Free'.
	/// </summary>
	string hmulExample_6 = @"
     ברק
     בקר
     ---
     ****
      ק**
       ר**
     ------
     ******

###

אותיות ומספרים מס 173
למרחב 23/6/1967

בחר 'Alpha Free'
";

	/// <summary>
	/// All-asterisk long multiplication where no digit may occur more than twice. The notes enter
	/// '= 2' in the repeat field and check 'Digit Repeat'; divExample_11 uses the same field with
	/// '&gt;2', so the entry is a comparison sign followed by a count.
	/// </summary>
	string mulExample_7 = @"
          *** 
          *** 
          --- 
          *** 
         *** 
        *** 
        ----- 
        *****

### 

A Curious Multiplication
No digit occurs more than
twice. Ref Fred. Schuh
The Master Book of
Mathematical Recreations
Dover Publ. 1968 p287-291
Ref M. Gardner's Sixth
Book of Mathematical
Games from Scientific
American 1971 Chap.
6.7 Three Cryptarithms

Solution

Enter '= 2' in the field
Use Repeat and
Check Digit Repeat 
";
 
	/// <summary>
	/// Every position is E or O. These are class marks for even and odd digits, not letters that
	/// stand for one fixed digit each, so the notes name the 'EO Evens and Odds' option.
	/// </summary>
	string mulExample_8 = @"
         EOEE 
          EOE 
         ---- 
         OOEE 
       OEOEE 
       EOOE 
       ------ 
       EOOOEE

### 
Check EO Evens and Odds 
";

   /// <summary>
   /// FOUR × NINE plus FIVE written in the help's 'Mul short' form: two operands, a rule, the final
   /// total FORTYONE, and FIVE in the optional remainder slot below it. mulExample_23 holds the
   /// same puzzle in the long form.
   /// </summary>
   string mulExample_9 = @"
        FOUR   
        NINE   
    --------   
    FORTYONE   
        FIVE   
                 
### 
 
Solution 
 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Three-digit multiplication with the letters a and b among asterisks; b reappears in the
	/// partial products and both letters reappear in the total. No options are needed.
	/// </summary>
	string mulExample_10t = @"
         *** 
         ab* 
         --- 
        **** 
       ***b 
      **** 
      ------ 
      *b**a* 

### 
 
Solution 
 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// A fifteen-letter multiplicand times the four-letter UTLA, four shifted sixteen-letter
	/// partial products, and a nineteen-letter total, which fits the at most 15 + 4 = 19 digits of
	/// such a product. The notes say no option is needed.
	/// </summary>
	string mulExample_10 = @"
       ARRYCAYLUSSETUE
                  UTLA
      ----------------
      YLUSSETUEHARRYCA
     AYLUSSETUEHARRYC
    CAYLUSSETUEHARRY
   YCAYLUSSETUEHARR
   -------------------
   YETSETUEHARRYCAYTTA

###

Sphinx No. 92

By A. Baudenne Annevoie
An extract from a
historical novel Facing
this terrible sight, the
duchess uttered a
terrifying cry
HARRY, CAYLUS SE TUE
Harry, Caylus is killing
himself and the echo
quickly repeats it
by the thousand.  
 
Solution 
 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Only the digit 7 is given. The notes add a letter z as the third multiplier digit from the
	/// right and the partial-product row zzzz under it, since multiplying by a zero digit gives an
	/// all-zero row. They then ask for 'Digit Itself Value', 'Alpha Free' and 'Remove Zero Terms
	/// &gt; 1'.
	/// </summary>
	string mulExample_12 = @"
      **** 
      *z7* 
      ---- 
     ***** 
     **** 
    zzzz 
   **** 
  -------- 
  ******** 
  
###  
  
Ref Zeit Magazin Nr 35 
22. Aug. 97 p42 Logelei 

the wrong printer 
Only digit 7 is printed 
  
       **** 
       **7* 
       ---- 
      ***** 
      **** 
    **** 
   -------- 
   ******** 
      
Solution 
              
Add z as above z = 0 
because the offset 
Remove Zero Terms > 1 
because must 1 zero term
 
Check Digit Itself Value
Check Alpha Free 
Check 
Remove Zero Terms > 1 
If you check Asterisks
instead of alpha you get
44 solution this also 
give a hint of the diff
";

	/// <summary>
	/// The total's leading 1 is written in, and the notes say it must be 1. They quote 302400000
	/// loops without 'Digit Itself Value' and 151200000 with it: 302400000 / 2 = 151200000, half
	/// the work once that digit is fixed. The drawing has four partial products, the last being the
	/// letter row mars.
	/// </summary>
	string mulExample_13 = @"
      ar** 
      ra** 
      ---- 
     ****m 
    ****a 
   ****r 
   mars 
   ------- 
  1******* 
 
### 
Sphinx Nr. 11 
 
      ar** 
      ra** 
      ---- 
     ****m 
    ****a 
   ****r 
   mars 
   ------- 
  ******** 
 
Solution 
Left digit must be 1 
Check Digit Itself Value
Check Asteris Free 
 
If you run with uncheck
Digit Itself Value it 
will take  302400000 
instead of 151200000 
2 times loops 
 
";

	/// <summary>
	/// Letters in the multiplicand and a partial product, plus given digits 2 and 1. The notes
	/// present it as a case that needs 'Alpha Free' and 'Asterisk Free' checked together, along
	/// with 'Digit Itself Value'.
	/// </summary>
	string mulExample_14 = @"
     ete 
     *** 
     --- 
    **21 
   juin 
   *** 
  ------ 
  **2**1 
 
### 
Sphinx Nr. 20 
 
By M. Pigeolet 
Reconstruct  the
multiplication
 
Solution 
 
Check Digit Itself Value
Check Alpha Free 
Check Asterisk Free 
  
This is a good example
when you must check Alpha
and Asterisk together 
 
";

	/// <summary>
	/// Five-letter by three-letter multiplication with the letters h, b and f scattered through
	/// partial products and total; 'Asterisk Free' is the option named.
	/// </summary>
	string mulExample_15 = @"
     abcde 
       fga 
     ----- 
    **h*** 
    bb*** 
  **h*** 
  -------- 
  *f***d** 
 
### 
Sphinx Nr. 27 
Page 138 
 
By M.Rose-Innes Yokohama
Reconstruct the 
multiplication.
 
Solution 
 
Check Asterisk Free 
 
";

	/// <summary>
	/// Digit 3 given in several places. The notes compare 590490 loops with 'Digit Itself Value'
	/// unchecked against 59049 with it checked, a factor of exactly 10.
	/// </summary>
	string mulExample_16 = @"
     **3* 
      **3 
     ---- 
     3*** 
   ***33 
   **** 
  ------- 
  ******* 
 
### 
 
Sphinx Nr. 49 
By Rose-Innes Yokohama 
 
Solution 
 
Check Digit Itself Value
 
Note with unchecked 
Digit Itself Value 
give 590490 Loops 
with checked give only
59049 10 time's less 
loops. 
 
";

	/// <summary>
	/// Five-digit by five-digit multiplication where every 2 of the answer is shown. The notes say
	/// it has two solutions, needs 'Digit Itself Value', and takes about 1 minute 20 seconds.
	/// mulExample_24_x24 is the same drawing with a second total line.
	/// </summary>
	string mulExample_18 = @"
       ***** 
       **2** 
       ----- 
      ****2* 
     *2**2* 
    ***2** 
   ****2* 
  2****2 
  ---------- 
  *2*22***** 
 
### 
 
Sphinx Nr. 88 
Page 185 
 
From Denksport 
1933 Amsterdam
All the digits and zero
are used in 
the multiplier and the
multiplicand 
All the 2's in the
problem are given 
Find the two solutions.
 
Solution 
 
Check Digit Itself Value
 
Take 1 minute and 20 seg
 
";

	/// <summary>
	/// The operands are given as 2386 and 274, the partial products as E/O patterns and the total
	/// as 653764. Check: 2386 × 4 = 9544 fits OOEE, 2386 × 7 = 16702 fits OEOEE, 2386 × 2 = 4772
	/// fits EOOE, and the product is 653764. The notes first check 'EO Evens and Odds', then
	/// 'Asterisk Free'.
	/// </summary>
	string mulExample_19 = @"
         2386 
          274 
         ---- 
         OOEE 
       OEOEE 
       EOOE 
       ------ 
       653764

### 

Solution
 
Firstly Check
EO Evens and Odds
and then check
Asterisk Free
Possible to check also
 'Digit Itself Value' 
 
";


	/// <summary>
	/// Five-letter by five-letter multiplication whose total ends in the letters le. The notes
	/// report five solutions, of which only solution 3 meets the prime-digit condition, which is
	/// checked by hand rather than by an option.
	/// </summary>
	string mulExample_20 = @"
       valse
       slave
       -----
      ******
     ******
    ******
    *****
   *****
   ---------
   *******le

###

Sphinx Nr. 75
Page 102
By M. Legros Jodoigne
Reconstruct the
following dance
where each letter stands
for a prime number.

       valse
       slave
       -----
      ******
     ******
    ******
    *****
   *****
   ---------
   *******le

Solution

Check Asterisk Free

You'll get 5 solutions
and only solution 3
is fit the primes issue

";

	/// <summary>
	/// Two seven-letter words multiplied, with seven asterisk partial products. The fourteen-digit
	/// total starts with N and ends with the multiplicand's last six letters, EGATIF; the notes
	/// name 'Asterisk Free'.
	/// </summary>
	string mulExample_21 = @"
           NEGATIF
           POSITIF
           -------
           *******
          *******
         *******
        *******
       *******
     ********
     *******
   --------------
   N*******EGATIF

###

Solution

check Asterisk Free.

Take 3 seconds.
";

	string mulExample_22 = @"
        NUTAC
        ERIQO
        *****
      ******
      IIIII
    ******
   ******
  ----------
  NARCOTIQUE

###

Given  puzzle

        NUTAC
        ERIQO
        -----
        *****
      ******
    ******
   ******
  ----------
  NARCOTIQUE

Solution

Add I as shown
because I=0.

check Asterisk Free
";

   /// <summary>
   /// Long form of mulExample_9: four shifted partial products, then FIVE on the extra line before
   /// the total FORTYONE. The notes show where the intermediate product line is dropped, and run it
   /// with 'Asterisk Free' under the Mul type.
   /// </summary>
   string mulExample_23 = @"
        FOUR   
        NINE   
        ----   
       Y***O   
      T***V    
     T***T     
    T***V      
        FIVE   
    --------   
    FORTYONE   

###

FOUR times NINE plus
FIVE equales FORTYONE

        FOUR   
        NINE   
        ----   
       Y***O   
      T***V    
     T***T     
    T***V      
    --------   
    ********   
        FIVE   
    --------   
    FORTYONE   

Solution

Change puzzle as above
and 
Check 'Asterisk Free'
select Mul puzzle type
and tap 'Start' button
";

	/// <summary>
	/// Operands and partial products mixing real digits with the letters a, b and c. The notes
	/// suggest running it with and without 'Digit Itself Value' to compare running times.
	/// </summary>
	string mulExample_24 = @"
      468ab 
       9c67 
       ---- 
     cb7684 
    b8087b 
   a404c6 
  4bac08 
  --------- 
  4c8488004 
 
### 
 
To see that digits are 
hiding numbers the same 
as letters hiding 
numbers. run this puzzle 
with and without 
checking 
  'Digit Itself Value'
 
and see times difference 
";

	/// <summary>
	/// Same drawing as mulExample_18, with a second possible total line in the notes. The entry
	/// '!10 0 1' in 'Terms Diff Digits' covers terms 0 and 1, two five-digit operands, so 5 + 5 =
	/// 10 positions. That matches the stated rule that all ten digits are used in multiplier and
	/// multiplicand.
	/// </summary>
	string mulExample_24_x24 = @"
        *****
        **2**
        -----
       ****2*
      *2**2*
     ***2**
    ****2*
   2****2
   ----------
   *2*22*****


###

Sphinx 88

        *****
        **2**
        -----
       ****2*
      *2**2*
     ***2**
    ****2*
   2****2
   ----------
a: *2*22*****
b: *2********

All the digits and zero
are used in the
multiplier and the
multiplicand. All the
2's in the problem are
given. Find the two
solutions. 
 
Solution

check

'Digit Itself Value'

fill '!10 0 1' and check

'Terms Diff Digits'

Take 1 minute and
30 seconds for 
for each solution 
";

	/// <summary>
	/// A two-digit number times 49 with a 7 in the product. The notes use the entry '!2 0 !3 2'
	/// with 'Digit Itself Value', 'Alpha Free' and 'Asterisk Free'. Three solutions come out: 96 ×
	/// 49 = 4704, 56 × 49 = 2744 and 35 × 49 = 1715, and the notes name 4704 as the intended one.
	/// </summary>
	string mulExample_25 = @"
       **
       49
     ----
     *7**

###

Puzzle of
Circle area formula
      
PI * R * R = AREA

Solution

R * R possibles are
16, 25, 36, 49, 64, 81

because that some of the
above digits may the same
of the digits of PI AREA
we convert them to*
and make constraints to
keep the relationship
between them.

so enter !2 0 !3 2 in
'Terms Diff Digits'
and check it.

also check
'Digit Itself Value'
'Allha Free'
'Asterisk Free'

above I showed this one
that's gives the right
solution

       **
       49
     ----
     *7** 

From the 3 solutions
this is the right one

    96
    49
  ----
  4704
  AREA

The others are

         56       35
         49       49
       ----     ----
       2744     1715
       AREA     AREA
";

	/// <summary>
	/// A four-character operand with the digit 1 in place of T, times an eight-letter operand,
	/// giving eight shifted partial products. Setting T to 1 plus 'Digit Itself Value' and
	/// 'Asterisk Free' is the suggested route.
	/// </summary>
	string mulExample_26 = @"
          VEN1
      NOVEMBRE
      --------
         N***E
        M***R
       O***B
      S***M
     N***E
    E***V
   R***O
  B***N
  ------------
  ************

###

Vent November Puzzle

          VENT
      NOVEMBRE
      --------
         N***E
        M***R
       O***B
      S***M
     N***E
    E***V
   R***O
  B***N
  ------------
  ************
T = 1

Solution

Set T to 1 and check
'Digit Itself Value'
'Asterisk Free'

Try also ignore T = 1
change 1 to T and run.
";

	/// <summary>
	/// Multiplication with x marks. The notes walk through the set workflow: set 'Terms Offsets'
	/// and 'Set' to 0 and 1 and run with 'Build Sets', then 1 and 2 and run again, then check
	/// 'Check Sets' to pair the two result sets. They report four couples, all containing solution
	/// 4.
	/// </summary>
	string mulExample_27 = @"
          *x*
          *x*
          ---
         ****
        **xx
        ***
        -----
        x****

###

Teaser 2740: X times

Sunday Times, 29th
March 2015

          *x* <= term 0
          *x* <= term 1
          ---
        ***
        **xx
         ****
        -----
        x****

Solution

Reverse term 1 and
arrange as shown above
run it and you'll get
6 solutions and only
solution 4 have terms
0 and 1 equals.
 
Note:

If you get many solutions
you need to use the tool
'Check Sets' as follows

Enter 0 in field
'Terms Offsets' and 1 in
field 'Set' and check
'Build Sets' then run to
build Set 1.

Then

Enter 1 in field
'Terms Offsets' and 2 in
field 'Set' and check
'Build Sets' then run to
build Set 2. 

Now check 'Check Sets'
and you'll get one or
more couples results but
because puzzles should
have only one solution
so it's sufficient to
check one of the couples
for the solution.

So if you run this puzzle
with 'Check Sets' method
you'll get 4 couples with
solution 4 participate
in all the couples. 
";

	/// <summary>
	/// Given as a reversed layout. The 'Term Digit Values' rows read term, digit position, digit,
	/// '='. The rows fit the drawing: term 2 is 1****0, so '2 0 0 =' fixes its rightmost digit to 0
	/// and '2 5 1 =' its leftmost to 1. Term 3 is 11***0, giving '3 0 0 =', '3 4 1 =' and '3 5 1
	/// ='.
	/// </summary>
	string mulExample_28 = @"
         BOULE
         SIDAR
         -----
        ******
       ******
      ******
      *****
     *****
     ---------
     ********* 

###

Sphinx No.34

         BOULE
         RADIS
         -----
         ****0
          **0*0
          101**0
           11***0
            1****0
         ---------
         *********

Solution

Puzzle can't be run as is
so firstly reverse RADIS
to SIDAR term as follows.

         BOULE
         SIDAR
         -----
        1****0
       11***0
      101**0
      **0*0
     ****0
     ---------
     ********* 

Note:
Because BOULE RADIS are
10 diff digits the 0's
and 1's are already used
so we need to
Change puzzle as above

Fill these values in
field 'Term Digit Values'
and check it.

Term Position
| Digit Position
| | Equale Digit
| | | Condition '='
| | | |
T D E C  

2 0 0 =
2 5 1 =
3 0 0 =
3 4 1 =
3 5 1 =
4 0 0 =
4 3 1 =
4 4 0 =
4 5 1 =
5 0 0 =
5 2 0 =
6 0 0 =

it's convenient to list
theme as above and then
copy paste theme this
way prevent mistakes.

these values are added
to keep puzzle
constraint as required

check 'Asterisk Free'
and run it.


Try solving this one

Sphinx, Nr. 50

        RIVE
       FLANC
       -----
       1**10
        *0**0
         1***0
          ****0
           ****0
       ---------
       *1**0***0
";

	/// <summary>
	/// Same reversed layout and the same twelve 'Term Digit Values' rows as mulExample_28, with
	/// different note wording and the remark that the final practice puzzle must be reversed before
	/// running.
	/// </summary>
	string mulExample_28_OLD = @"
         BOULE 
         RADIS 
         -----
        ******
       ******
      ******
      *****
     *****
     ---------
     *********  

###

Sphinx Oct 1933 No.166

         BOULE
         RADIS
         -----
        1****0
       11***0
      101**0
      **0*0
     ****0
     ---------
     *********

Note:
Because BOULE RADIS are
10 diff digits the 0's
and 1's are already used
so we need to
Change puzzle as above

Fill these values in
field 'Term Digit Values'
and check it.

Term Position
| Digit Position
| | Equale Digit
| | | Condition '=' 
| | | | 
T D E C   

2 0 0 =
2 5 1 =
3 0 0 =
3 4 1 =
3 5 1 =
4 0 0 =
4 3 1 =
4 4 0 =
4 5 1 =
5 0 0 =
5 2 0 =
6 0 0 =

these values are added
to keep puzzle
constraint as required

check 'Asterisk Free'
and run it.
 
Try solving this one
 
Sphinx, Nr. 50 
 
You can't run it as is 
you must reverse it 
 
        RIVE 
       FLANC 
       ----- 
       1**10 
        *0**0 
         1***0 
          ****0 
           ****0 
       --------- 
       *1**0***0 
";

	/// <summary>
	/// Two Mul layout. The notes solve 379 × 26 = 9854, then rearrange into two subtractions,
	/// checking 1620 − 379 = 1241 and 9854 − 1500 = 8354, with a second candidate 1620 − 349 = 1271
	/// and 9857 − 1500 = 8357.
	/// </summary>
	string mulExample_29__old = @"
         ABC 
          DE
        ----
        CFGH


         DGC
          DE
        ----
        EBAH

###

Cross Number Puzzles

    ABC * DE   = CFGH
     +     *       -   
   JDHJ + DGC  = JGKK
   ------------------
   JEDK + EBAH = FAGH
 
Solution

Arrange the two Mul as
shown above select
Two Mul puzzle type
and run.

          
This will resolve digits
from 2 to 9 as 
shown below


         ABC 379
          DE 26
        ----
        CFGH 9854

to resolve digits 0,1
arrange as below and
use two sub to resolve

   JEDK 
   ABC    
   ----
   JDHJ 


   CFGH  
   JGKK  
   ----
   FAGH  


as shown below

   JEDK  1620  1620
   ABC   379   349  
   ----
   JDHJ  1241  1271


   CFGH  9854  9857
   JGKK  1500  1500
   ----
   FAGH  8354  8357
";

   /// <summary>
   /// Two subtractions under a cross-number puzzle. The notes first solve it as Two Mul: 720 × 26 =
   /// 18720 and 26 × 328 = 8528. Those fix eight letters, and the Sub run then fixes F = 4 and G =
   /// 9. A closing note shows rewriting a Div as a Mul and an Add as a Sub.
   /// </summary>
   string mulExample_29 = @"
       ABCDE
        FGEE
        ----
       AHBDE


       AHBDE
        BKDB
        ----
        KDGD

###

Cross Number Puzzles


ABCDE - FGEE = AHBDE
:       -      -
DI * HDB = BKDB
--------------------
CDE + FKCD = KDGD 


Two Mul puzzle 1

         CDE
          DI
       -----
       ABCDE


          DI
         HDB
        ----
        BKDB


Two Sub puzzle 2

       ABCDE
        FGEE
        ----
       AHBDE


       AHBDE
        BKDB
        ----
        KDGD


Solution

Arrange the two Mul as
shown above select
Two Mul puzzle type
and run.


  CDE  720       DI  26
   DI  26       HDB  328
-----          ----
ABCDE  18720   BKDB  8528
       
This will resolve digits
as follows

E=0 A=1 D=2 H=3 K=5
I=6 C=7 B=8
 
Arrange the two Sub as
shown above select
Sub puzzle type
and run.

       ABCDE  
        FGEE   4900
        ----
       AHBDE


       AHBDE
        BKDB
        ----
        KDGD

This will resolve the
rest digits as follows

F=4  G=9

 
***** Note ****

When needed to

Convert Div to Mul

         CDE   quotient
          DI   divisor
       -----
       ABCDE   dividend

Convert Add to Sub

add     to    sub
---           ---

 CDE addend   KDGD sum
FKCD          FKCD
----     =>   ----
KDGD sum      CDE addend
";

   /// <summary>
   /// Two Mul puzzle with the two optional remainders po and ah at the end, the same drawing the
   /// help text uses for its Two Mul example.
   /// </summary>
   string mulExample_30 = @"
      abrhm 
        vip 
    ------- 
    prvoooo 
   
   
       abrh 
        vip 
     ------ 
     prvvvv 
   
   
     po 
     ah 
   
### 
   
Two Mul puzzle 
   
Solution   
 
Select Two Mul Puzzle 
and run. 
";

   /// <summary>
   /// MulSub puzzle: a multiplication and, below it, a subtraction over the same two operands, as
   /// in the help's MulSub layout. The notes repeat the Div-to-Mul and Add-to-Sub rewrites.
   /// </summary>
   string mulExample_31 = @"
       ARRYCAYLUSSETUE
                  UTLA
   -------------------
   YETSETUEHARRYCAYTTA

     
       ARRYCAYLUSSETUE
                  UTLA
       ---------------
       ARRYCAYLUSSYLAY

###

MulSub puzzle

The upper puzzle is
a mul puzzle and the
lower is Sub puzzle

Solution

Select MulSub puzzle
type and run.
 


***** Note ****

When needed to

Convert Div to Mul

         CDE   quotient
          DI   divisor
       -----
       ABCDE   dividend

Convert Add to Sub

add     to    sub
---           ---

CDE addend   KDGD sum
FKCD          FKCD
----     =>   ----
KDGD sum      CDE addend 
";

	/// <summary>
	/// Base 12 E/O puzzle. The recorded run shows 635A × 454 with digits A and B, values 10 and 11,
	/// which only exist because baseX is 12. The recorded result line reads 'baseX = 12'.
	/// </summary>
	string mulExample_32 = @"
     EOOE 
      EOE 
      --- 
    EOOOE 
   EOOOE 
  EOOOE 
  ------- 
  EOOOOOE 
 
### 
 
Base 12 Evens Odds puzzle
 
Solution 
  
check EO Evens Odds 'O '
and set base to 12 
  
-------------- 
Mul1 Results Set 1 
baseX = 12 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 0 8 9 
At Loop 31738999 
Time elapsed: 
00:00:42.0302276 
 
     635A 
      454 
      --- 
    211B4 
   27552 
  211B4 
  ------- 
  23B5B14 
 
35831808 Loops 
Time elapsed: 
00:00:47.0923286 
==================== 
";

	/// <summary>
	/// Short Mul with one '*' in the multiplicand. The recorded run gives 26484376 × 5102976 =
	/// 135149135102976; the last seven digits of that total, 5102976, repeat the multiplier,
	/// matching the INREBUS suffix in the drawing.
	/// </summary>
	string mulExample_33 = @"
            ES*MODUS 
             INREBUS 
     --------------- 
     ********INREBUS 
    
###   
 
Est modus in rebus puzzle 
 
            ESTMODUS 
             INREBUS 
            -------- 
           ********* 
          ********* 
          ******** 
        ********* 
       ********* 
      ********* 
     ********* 
     --------------- 
     ********INREBUS 
 
Each of the ten digits 
corresponds to at least 
one letter, so there is 
precisely one case where 
two different letters 
are replaced by the 
same digit. Fred. Schuh 
admits that the puzzle 
is far from easy. 
Ref: Fred. Schuh, The 
Master Book of 
Mathematical Recreations 
Dover Publ. 1968 
p315-317 
 
Solution: 
 
Use this short Mul 
 
            ESTMODUS 
             INREBUS 
     --------------- 
     ********INREBUS 
 
and each time change one 
letter to '*' and check 
'Asterisk Free' 
and run until you get 
one solution. 
 
One way to start is from 
the not repeated letters 
like D,O,T and then 2 
time repeat and so on 
this to minimize the 
number of asterisks 
 
When you change 'T' to 
'*' it's give 
one solution  
  
Run result: 
 
-------------- 
Mul0 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 19814844 
Time elapsed: 
00:00:03.3066089 
 
         26484376 
          5102976 
  --------------- 
  135149135102976 
 
36288000 Loops 
Time elapsed: 
00:00:06.0271348 
==================== 
";

	/// <summary>
	/// Seven sevens puzzle. The notes narrow the multiplier's middle digit to 8, then record two
	/// solutions. The first is 96787 × 21817 = 2111601979. In the second, 96787 × 20817 =
	/// 2014814979, with the zero digit giving the 00000 partial product.
	/// </summary>
	string mulExample_34 = @"
       **7** 
       **8** 
       ----- 
      *7**** 
      ****7 
    77**** 
    ***** 
  ****7* 
  ---------- 
  ********7* 
 
### 
 
Seven sevens puzzle 
 
       **7** 
       ***** 
       ----- 
      *7**** 
      ****7 
    77**** 
    ***** 
  ****7* 
  ---------- 
  ********7* 
 
Solution: 
 
Run it as is take long 
time so I tried this 
short mul to see if help 
 
       **7** 
           * 
       ----- 
      77**** 
 
it's take less than 
1 second and 
the results is 200 
solutions and all are 
in the forms 
 
       **7** 
           8 
       ----- 
      77**** 
and 
       **7** 
           9 
       ----- 
      77**** 
 
so I tried 9 that quickly 
gives no solution and 8 
as shown above giving 
2 solutions and it's 
take 42 second 
 
Run result: 
 
-------------- 
Mul1 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 78802311 
Time elapsed: 
00:00:33.1252529 
 
       96787 
       21817 
       ----- 
      677509 
      96787 
    774296 
    96787 
  193574 
  ---------- 
  2111601979 
 
Solution 2 
NonParticipants 
Digits: 
At Loop 79802311 
Time elapsed: 
00:00:33.5473019 
 
       96787 
       20817 
       ----- 
      677509 
      96787 
    774296 
    00000 
  193574 
  ---------- 
  2014814979 
 
100000000 Loops 
Time elapsed: 
00:00:42.0378694 
==================== 
";

	/// <summary>
	/// Contains only line breaks and a space: no drawing and no '###'.
	/// </summary>
	string separator_1000 = @"
 
";

   /// <summary>
   /// Long division with divisor 11, quotient edison and remainder 2. The letters of inventor and
   /// edison give nine distinct symbols; with 1 and 2 fixed by 'Digits Itself Value' that is 11
   /// symbols for base 10. Turning r into '*' brings it to 10, and a 'Terms Diff Digits' entry '!7
   /// 0' is added.
   /// </summary>
   string divExample_1 = @"
      invento* | 11
               ------
       **      edison
       --
        **
        **
        --
         **
         **
         --
          **
          **
          --
           **
           **
           --
             2 
###

Edison puzzle

      inventor | 11
               ------
       **      edison
       --
        **
        **
        --
         **
         **
         --
          **
          **
          --
           **
           **
           --
             2 
Solution

Because excceded base
value change r to*
and check

Digits Itself Value
Alpha Free
Asterisks Free

Because the change
r to * we need
to set and check
'Terms Diff Digits'
to '!7 0'
";

	/// <summary>
	/// Long division written in Hebrew letters with a three-step working and a one-letter
	/// remainder, with no notes section.
	/// </summary>
	string hdivExample_1 = @"
      הר | מירון
      ----
      ממו    יגן
             ---
            יכן
            ותן
            ---
           מתן
           ותן
           ---
           ן 
";

	/// <summary>
	/// Long division with the letter A among asterisks, dividend A**A**A and a three-digit divisor.
	/// The notes say no option is needed.
	/// </summary>
	string divExample_2 = @"
    A**A**A | ***
            -----
    A***     **A*
    ----
     ****
      ***
     ----
      **A*
      **A*
      ----
       ***A
       ***A
       ----

### 

Feynman Division Puzzle

No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Hebrew-letter division with a two-letter first product, a five-letter quotient and a single
	/// subtraction step.
	/// </summary>
	string hdivExample_2 = @"
     מתיא | הראשון 
     ----- 
     תר      רהרון 
             ----- 
            התיא 
";

	/// <summary>
	/// Division with a single given 7. The quotient has five digits, but there are only four
	/// products under the dividend, so one quotient digit must be 0; the drawing writes it as
	/// *7*0*. The notes then add 'Digit Itself Value' and 'Asterisk Free'.
	/// </summary>
	string divExample_3 = @"
   ******** | *** 
   ****      *7*0* 
   ---- 
     *** 
     *** 
     --- 
     **** 
      *** 
      --- 
       **** 
       **** 
       ---- 

### 
 
The lonesome 7 
      
      
   ******** | *** 
   ****      *7*** 
   ---- 
     *** 
     *** 
     --- 
     **** 
      *** 
      --- 
       **** 
       **** 
       ---- 
              
Solution: 
           
Translate shifting 
to '0' as shown above
and check 
 
 'Digit Itself Value' 
 'Asterisk Free' 
";

	/// <summary>
	/// Hebrew-letter division with a remainder line, and no '###' notes.
	/// </summary>
	string hdivExample_3 = @"
       חייו | משעממימ
       ------   
       מאד      ממשימ
                -----
              משואש
              מנפח
              ----
              אמיו

";

	/// <summary>
	/// Dividend teaser over divisor brain, with only a single letter a on the row below and no
	/// working steps. The notes say no option is needed.
	/// </summary>
	string divExample_4_tmp = @"
      teaser | brain 
             -------- 
               a 
 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Only the digit 5 is given. The quotient has seven digits but the working has four products,
	/// so three quotient digits are 0, written *00*0**. 'Digit Itself Value' and 'Asterisk Free'
	/// are named.
	/// </summary>
	string divExample_4 = @"
   5******** | ***
             --------
   ***        *00*0**
   ---
     ****
      ***
      ---
        5**
        ***
        ---
        *5**
        ****
        ----

###

Only digits '5' given

   5******** | ***
             --------
   ***        *******
   ---
     ****
      ***
      ---
        5**
        ***
        ---
        *5**
        ****
        ----

Solution:

Translate shifting to '0'
as shown above and check
      
'Digit Itself Value'
'Asterisk Free'
";

	/// <summary>
	/// Hebrew-letter division with two letters inside the working; the notes name 'Asterisk Free'.
	/// </summary>
	string hdivExample_4 = @"
 חפש | פתרון
-----
 *ש     ח**
        ---
       ****
       ח**
       ---
       *שן

###

Solution
Check Asterisk Free

";

	/// <summary>
	/// Long division with letters only, dividend nosame and divisor boy, quotient spa and remainder
	/// mmy; no options.
	/// </summary>
	string divExample_5 = @"
     nosame | boy 
            ----- 
     nops     spa 
     ---- 
       smme 
       sppa 
       ---- 
        mmy 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Hebrew-letter division whose notes ask for the one digit that does not appear, using
	/// 'Asterisk Free' plus 1 in 'None Participant'.
	/// </summary>
	string hdivExample_5 = @"
אמצ | מחשבה
-----
*צ     א***
       ----
      ****
      א**
      ---
      *צה

###

Find the none 
participant digit

Solution 

Check Asterisk Free 
Check None Participant 1

";

	/// <summary>
	/// Short form of divExample_5: the same dividend and divisor, with remainder mmy and quotient
	/// spa on one row, the help's 'Div short' layout.
	/// </summary>
	string divExample_6 = @"
     nosame | boy 
            ----- 
        mmy   spa 
### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Hebrew-letter division with asterisks; the notes name 'Alpha Free' and 'None Participant 1'.
	/// </summary>
	string hdivExample_6 = @"
    מלא | חסרים 
    -----   
    ***     ***
            ---
          **ר*
          מ***
          ----
          מא

###

אותיות ומספרים למרחב
2/4/1964

בחר 'Alpha Free'
בחר 'None Participant 1'
";

	/// <summary>
	/// Hebrew-letter long division with letters only; the notes carry only a reference line.
	/// </summary>
	string hdivExample_7 = @"
  אדמ | מאושר
  -----
  בא     ארבע 
         ----
        משדר
        עיקר
        ----
        עקר
###

אותיות ומספרים מס 99
מעיתון למרחב 24/12/1965
";

	/// <summary>
	/// Hebrew-letter long division with a single-asterisk remainder; 'Asterisk Free' is named.
	/// </summary>
	string hdivExample_8 = @"
   נא | להשלימ
  -----
   ***י    **
           --
          *** 
          ש**
          ---
         *ש*
         **
         --
        *המ
        נ**
        ---
        * 
###

אותיות ומספרים
מעיתון למרחב 11/12/1970

בחר 'Asterisk Free'
";

	/// <summary>
	/// Letters-only division with a two-letter quotient mb and remainder aybe; no options.
	/// </summary>
	string divExample_8 = @"
   nosame | aybl 
          ----- 
   nomem    mb 
   ----- 
     aybe 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Eight-digit dividend, three-digit divisor, five-digit quotient, and three products, so two
	/// quotient digits are 0, written 80*0*. The leading 8 is a choice: the notes group solutions
	/// by the first quotient digit and report one solution for 8.
	/// </summary>
	string divExample_9 = @"
    ******** | *** 
             ----- 
     ***     80*0* 
     --- 
      **** 
       *** 
       --- 
        **** 
        **** 
        ---- 

### 
Enigma 705 x's mark
the spots

I carried out a long 
division calculation and
then replaced all the 
digits with Xs as follows
The problem of course 
is to work out what the
original calculation was
though you need some more
information for that.
It would be sufficient
if I told you a certain
fact involving just one
of the digits in the 
five-figure quotient but
I won't. What was the
eight-figure dividend
 
    ******** | *** 
             ----- 
     ***     ***** 
     --- 
      **** 
       *** 
       --- 
        **** 
        **** 
        ---- 

 
Solution 
 
Translate shiffting to zero
in quotient as shown above 
     
Check Digits Itself Value
Check Asterisk Free
 
and we will Group the
solutions by the  first
digit of answer. 9 gives

no solutions 8 gives one
solution and the rest 
gives more then one 
solution 
";

	/// <summary>
	/// Divisor 28, quotient *60*0*, with the letter x turned into '*' in the second product. It
	/// runs with 'Digit Itself Value', 'Alpha Free' and 'Asterisk Free'.
	/// </summary>
	string divExample_10 = @"
     fevrier | 28 
             ---- 
     **       *60*0* 
     -- 
     *** 
     si* 
     --- 
       *** 
       *** 
       --- 
         *** 
         *** 
         --- 

### 
Sphinx Nr. 8

     fevrier | 28 
             ---- 
     **       *6**** 
     -- 
     *** 
     six 
     --- 
       *** 
       *** 
       --- 
         *** 
         *** 
         --- 


Solution

Translate shifting to '0'
change x to *

Check Digit Itself Value
Check Alpha Free 
Check Asterisk Free 
";

	/// <summary>
	/// All-asterisk division with no 0s or 1s. The 'These Digits' entry '*8 2 3 4 5 6 7 8 9' lists
	/// the eight allowed digits after the count 8, and 'Digit Repeat' uses '&gt;2'.
	/// </summary>
	string divExample_11 = @"
   ****** |** 
          ----- 
   ***     **** 
   --- 
    *** 
    *** 
    --- 
      ** 
      ** 
      -- 
       ** 
       ** 
       -- 

### 
Enigma 494 - Look blank

In the following long 
division sum I've marked
the position of each 
digit. I can tell you 
that there were no 1s 
and no 0s but that all 
other digits occurred at
least twice. 
Also although
you don't actually need 
this information 
all four digits of the 
answer were different 
 
Solution 
For 'there were no 1s and
no 0s'. Use this option 
Check These Digits  
'*8 2 3 4 5 6 7 8 9' 
For 'but that all other 
digits occurred at least
twice'. Use this option
Check Digit Repeat '>2' ";

	/// <summary>
	/// Division where every position is O or E for odd or even, with no remainder; the notes name
	/// 'EO Evens and Odds'.
	/// </summary>
	string divExample_12 = @"
      OOEOE | OO 
            ------ 
      OE     EOOE 
      -- 
      OOE 
      OEO 
      --- 
        OO 
        OO 
        -- 
        OEE 
        OEE 
        --- 

### 
Enigma 1503
Division decision 

In the long-division
sum shown 
all odd digits have
been replaced 
by O and all even 
digits by 
E. There is no remainder
What is the 5-digit
dividend

Solution 
Check EO Evens and Odds
";

	/// <summary>
	/// Letters only in dividend and divisor, asterisks elsewhere; 'Alpha Free' solves it.
	/// </summary>
	string divExample_13 = @"
     enigma | an 
            ------ 
     **      **** 
     -- 
     *** 
     *** 
     --- 
      *** 
       ** 
       -- 
       *** 
       *** 
       --- 

### 
Enigma 533 An odd enigma

In this long division
sum in the 
dividend and divisor 
I've replaced 
digits consistently 
with letters 
with different letters
for different 
digits and left gaps
in all other 
places where digits 
should be 
You don't actually
need any more 
clues but I can tell
you that this 
ENIGMA is odd. 
What is this odd ENIGMA

Solution 
Check Alpha Free 
";

	/// <summary>
	/// Division with the letters x, t and p among asterisks and remainder t; the notes name 'Alpha
	/// Free'.
	/// </summary>
	string divExample_14_old = @"
     ***** | x* 
           ------ 
     **     t*** 
     -- 
      **t 
      p*x 
      --- 
       *x* 
       x** 
       --- 
         t 

### 
Check Alpha Free 
";

	/// <summary>
	/// The original has a quotient ****.****, four digits after the point. The drawing multiplies
	/// by 10^4, appending 0000 to the dividend, so the quotient becomes eight whole digits. Zeros
	/// are placed in it where working steps are skipped, giving *0***00*. The notes say it takes
	/// about 25 seconds with 'Digit Itself Value'.
	/// </summary>
	string divExample_14 = @"
     ******0000 | ***
               ---------
     ***        *0***00*
     ---
       ***
       ***
       ---
        ***
        ***
        ---
         **0
         ***
         ---
           *000
           *000
           ----

###

Division looks hopeless

     ****** | ***
            ----------
     ***     ****.****
     ---
       ***
       ***
       ---
        ***
        ***
        ---
         ***
         ***
         ---
           ****
           ****
           ----

Does it look hopeless?
Not really, if we do not
forget about the decimal
point. Inspecting this
skeleton, we immediately
see where zeros must be:
         
Solution: 
         
Multiply to get rid
off the decimal point

Change by add zeros in
the quotient in shifted
places as shown below


     ******0000 | ***
               ---------
     ***        *0***00*
     ---|--------|   ||
       ***           ||
       ***           ||
       ---           ||
        ***          ||
        ***          ||
        ---          ||
         **0         ||
         ***         ||
         ---||-------||
           *000
           *000
           ----
check

   'Digit Itself Value'
 
Takes 25 seconds 
";

	/// <summary>
	/// Division with the given digits 6, 3 and 4; 'Digit Itself Value' and 'Asterisk Free'.
	/// </summary>
	string divExample_15 = @"
      6*** |** 
           ----- 
      **     *** 
      -- 
      *** 
      **3 
      --- 
        ** 
        *4 
        -- 
### 
Enigma 59 Division some
missing figures 

Solution 
Check Digit Itself Value
Check Asterisk Free 
";

	/// <summary>
	/// Every shown digit is wrong, so digits become '*'. Each '!' row forbids one value: '0 0 8 !'
	/// says the rightmost digit of term 0, the dividend ****8, is not 8. '1 0 1 !' and '1 1 4 !' do
	/// the same for the divisor 41.
	/// </summary>
	string divExample_16 = @"
    ***** | ** 
          ------ 
    **     **** 
    -- 
    *** 
    *** 
    --- 
     *** 
     *** 
     --- 
       ** 
       ** 
       -- 
 
### 
Enigma 331 All
change please 
In the following long 
division sum the figures
given have this
is common
they are all wrong. The
sum comes out exactly 
   
    ****8 | 41 
          ------ 
    *5     ***1 
    -- 
    2** 
    1*8 
    --- 
     3** 
     118 
     --- 
       96 
       *4 
       -- 
 
Solution 
 
convert 12345689 to* 
as shown above 
 
   
Check  
Remove Zero Terms> 0 
   
Fill Terms Digit Values
with term digit values
of the ! = conditional
value
t=term d=digit position 
c = ! or = conditional
param 
v = conditional value 
separation = ! or = 

you can use copy paste 
 
Term Position 
| Digit Position 
| | Wrong Digit 
| | | Condition ! or = 
| | | | 
T D W C 
   
0 0 8 ! 
1 0 1 ! 
1 1 4 ! 
2 0 5 ! 
3 3 1 ! 
4 2 2 ! 
5 0 8 ! 
5 2 1 ! 
6 2 3 ! 
7 0 8 ! 
7 1 1 ! 
7 2 1 ! 
8 0 6 ! 
8 1 9 ! 
9 0 4 ! 
          
Check Fill Terms 
Digit Values 
             
Note:

Unlike the add 'All digits
wrong' examples here we
need to convert to *
because the condition

the same correct digit is
always represented by the
same wrong digit.

is not required.
";

	/// <summary>
	/// Every figure of 20634 | 13 is wrong. The 22 '!' rows follow term 0 digit by digit from the
	/// right: 4, 3, 6, 0, 2 give '0 0 4 !' to '0 4 2 !'. 'Remove Zero Terms &gt;' 0 is also set,
	/// and the notes name solution 4 as correct.
	/// </summary>
	string divExample_30 = @"
       ***** | **
             -----
        **     ***
        --
        ***
        ***
        ---
          **
          **
          --

###

Division.
Figures all wrong

From New Scientist 1082,
15th December 1977

In the following,
obviously incorrect,
division sum the pattern
is correct, but every
single figure is wrong.

       20634 | 13
             -----
        80     271
        --
        263
        258
        ---
          54
          46
          --

Find the correct figures.
The correct division
comes out exactly.
All the digits in the 
answer are only 1 out,
but all the other digits
may be incorrect my any
amount.

Solution

Convert all digits to *
as shown above.

Fill 0 and check the
'Remove Zero Terms >'

fill the terms and
wrong digits positions
shown below in the field
'Tern Digit Values'
and check it's box

Term Position
| Digit Position
| | Wrong Digit
| | | Condition ! or =
| | | | 
T D W C   

0 0 4 !
0 1 3 !
0 2 6 !
0 3 0 !
0 4 2 !
1 0 3 !
1 1 1 !
2 0 0 !
2 1 8 !
3 0 2 !
3 1 7 !
3 2 1 !
4 0 3 !
4 1 6 !
4 2 2 !
5 0 8 !
5 1 5 !
5 2 2 !
6 0 4 !
6 1 5 !
7 0 6 !
7 1 4 !
             
Note:

Unlike the add 'All digits
wrong' examples here we
need to convert to *
because the condition

the same correct digit is
always represented by the
same wrong digit.

is not required.
            
Solution 4 is
the correct one 
";

	/// <summary>
	/// Division abcd | pq with quotient xyz and remainder r, ten letters for ten digits, equal to
	/// base 10; the notes name 'Asterisks Free'.
	/// </summary>
	string divExample_17 = @"
     abcd | pq
          ----
     **    xyz
     --
     ***
     ***
     ---
      ***
       **
       --
        r
###

This puzzle from
PuzzlingSite
named alphametic division
of all different digits
The ten letters 'abcd' 'pq'
'xyz' 'r' are all 
different digits.

Solution

check 'Asterisks Free'

";

	/// <summary>
	/// Hebrew-letter version of divExample_17. Because there are more symbols than base 10 allows,
	/// one letter becomes '*', and 'Terms nCommon 0 0 1 3 8' keeps terms 0, 1, 3 and 8 from sharing
	/// a digit.
	/// </summary>
	string hdivExample_17 = @"
      את | יצחק 
      ----   
      בנו    ** 
             --
            ***
            ***
            ---
           ***
           **
           --
           * 
###

This puzzle from
PuzzlingSite
named alphametic division
of all different digits
The ten letters abcd pq
xyz r are all different
digits.

      את | יצחק 
      ----   
      בנו    ** 
             --
            ***
            ***
            ---
           ***
           **
           --
           צ 

Solution

Because this a base 10
puzzle
Change צ to* and terms
0 1 3 8 should not have
a common digit.

Check Asterisk Free
Check
Terms nCommon 0 0 1 3 8

Note
If you change א to * you
need to add a constraint
that *bcd are all
differents

";

	/// <summary>
	/// A quotient ***.* is turned into whole numbers by multiplying by 10, appending 0 to the
	/// dividend. A skipped step then puts a 0 in the quotient: *0**.
	/// </summary>
	string divExample_18 = @"
    ****0 | ** 
          ---- 
    **    *0** 
    -- 
     7** 
     **4 
     --- 
      *8* 
      *** 
      --- 
### 

Enigma 280 
A division problem.
 
    ****  | ** 
          ---- 
    **    ***.* 
    -- 
     7** 
     **4 
     --- 
      *8* 
      *** 
      --- 
  
Solution 
multiply by 10 
mainly add 0 to the 
dividend and remove 
the decimal point from 
quotient as shown above.
 
Translate shifting to '0' 
 
Check Digit Itself Value
Check Asterisks Free 
 
";

	/// <summary>
	/// Given digits 7 and 0 and two A's. 'Terms nCommon' '3 1 3' is used with 'Digit Itself Value'
	/// and 'Alpha Free', and the notes report one solution whose divisor equals its quotient.
	/// </summary>
	string divExample_19 = @"
     a***7a | *** 
            ----- 
     **0*     *** 
     ---- 
      ***7 
      **** 
      ---- 
       **** 
       **** 
       ---- 
### 
Sphinx Nr. 7 
122 Page 26 
 
A printer  setting up
the following 
division found that
he had only 
type numbers 
7 and 0 which he put
in their 
respective places 
and two A's 
which he used to 
substitute for 
a certain digit that
appears twice 
in the dividend  but
this same 
digit was next 
replaced by 
asterisks in all other 
parts of the 
division. The divisor
is equal 
to the quocient 
 
Solution 
 
check 
 
 'Digit Itself Value' 
 
fill '3 1 3' and check 
  'Terms nCommon' 
 
and check 
 
  'Alpha Free' 
 
you get one solution 
with divisor equal 
to quotient. 
";

	/// <summary>
	/// Division with the letters a to f among asterisks; the notes say 'Asterisk Free' takes about
	/// two minutes and gives three solutions.
	/// </summary>
	string divExample_20 = @"
      **cd* | ab* 
            ----- 
      **ce    ** 
      ---- 
       *ff* 
       **ed 
       ---- 
        de* 
### 
Sphinx Nr. 21 
146 Page 205 
 
By M.Rose-Innes Yokohama
Japan Reconstruct
the division.
 
Solution 
 
Check Asterisk Free 
take two minutes 17 sec
Result 3 solutions.
 
";

	/// <summary>
	/// Divisor 12, remainder 2, quotient darwin with d and a turned into '*' because the symbol
	/// count exceeds the base. 'Terms Diff Digits' '!6 3' and 'Terms nCommon' '1 0 3' are added.
	/// </summary>
	string divExample_21 = @"
    species | 12
            ------
    **      **rwin
    --
     **
     **
     --
      **
      **
        **
        **
        --
         **
         **
         --
          2

###

An alphametic puzzle
about Charles Darwin

    species | 12
            ------
    **      darwin
    --
     **
     **
     --
      **
      **
        **
        **
        --
         **
         **
         --
          2

Solution

Change 'da' to * Because
excceded base value

Check Digit Itself value
Check Alpha free
Check Asterisk Free

Set and check
'Terms Diff Digits'
to !6 3 set and check
'Terms nCommon' to 1 0 3
";

	/// <summary>
	/// The notes use this to show 'Alpha Free' alone finds nothing while 'Asterisk Free' does, and
	/// that checking both gets there faster.
	/// </summary>
	string divExample_23 = @"
    g**** | **
          ----
    **    m*h*
    --
    mp*
    p**
    ---
     x**
     m**
     ---
       **
       **
       --
###

Enigma 297

Division problem

In the following division
sum some of the digits
are missing and some are
replaced by letters.
The same letter stands
for the same digit
wherever it appears and
different letters stand
for different digits.

Solution

This is an example wich
show that Alpha Free not
resolve this puzzle and
Asterisk Free resolve it
but if you check also
Alpha Free you speed up
the process of resolving

Check Asterisk Free
and run then

Check Alpha Free and
Check Asterisk Free
and run to see the
speed difference.

";

   /// <summary>
   /// Division with the letters k and m and a remainder m. The notes report 'Alpha Free' gives
   /// none, 'Asterisk Free' gives two solutions, and only one of them is right.
   /// </summary>
   string divExample_022 = @"
   *****k | **
           -----
    *k*     **mk
    ---
     *m*
     k**
     ---
       **
       *m
       --
        m
         
###         
         
Puzzle 79 Division
some letters for
digits some digits
missing
         
         
    *****k | **
           -----
    *k*     **mk
    ---
     *m*
     k**
     ---
       **
       *m
       --
        m
         
In the following division
sum most of the digits
are missing but some are
replaced by letters.
The same letters stand
for the same digit
whenever it appears
         
Solution
         
check Alpha Free
check Asterisk Free
         
Note
         
Alpha Free
give no solution
         
Asterisk Free
give 2 solutions
but only one is ok.
";

	/// <summary>
	/// Letters-only division whose divisor the notes replace with '**', since '***' did not lead to
	/// a valid puzzle; 'Asterisk Free'.
	/// </summary>
	string divExample_24 = @"
      fmwijg | **
             -----
      wgw     pqwg
      ---
       wmi
       igg
       ---
        ifj
         *q
         --
         qig
         fhp
         ---
          qw

###

Puzzle 69

      fmwijg |
             -----
      wgw     pqwg
      ---
       wmi
       igg
       ---
        ifj
         kq
         --
         qig
         fhp
         ---
          qw

Solution

Putting *** as divisor
give not correctness 
puzzle
and not working so try **

check Asterisk Free
";

	/// <summary>
	/// Same drawing as divExample_1 with 11 and 2 turned into '*'. The notes report four solutions,
	/// two of which fit, after about 2.15 minutes.
	/// </summary>
	string divExample_25xx = @"
     inventor | **
              ------
      **      edison
      --
       **
       **
       --
        **
        **
        --
         **
         **
         --
          **
          **
          --
            * 

###

Edison invertor puzzzle
     inventor | 11
              ------
      **      edison
      --
       **
       **
       --
        **
        **
        --
         **
         **
         --
          **
          **
          --
            2 
Solution

Convert 1 and 2 to *
and check Asterisk Free

you get 4 solution of
witch 2 is fits.

Take 2.15 minutes. 
";

	/// <summary>
	/// Letters-only division SOUNDS | WOW with quotient ELK and remainder OIO; no options.
	/// </summary>
	string divExample_25zz = @"

     SOUNDS | WOW
            -----
     SLIL     ELK
     ----
      NNDS
      NSOU
      ----
       OIO 
 
### 
No options setting 
required simply 
select op type and 
tap start button 
";

	/// <summary>
	/// A quotient ****.** is scaled by 100, appending 00 to the dividend. Six quotient digits
	/// against five working products leave one 0, written ****0*. The notes name 'Digit Itself
	/// Value' and 'Asterisks Free', about 4 seconds.
	/// </summary>
	string divExample_25 = @"
 ****3*00 | **
          --------
  **        ****0*
  --
  4**
  ***
  ---
    **
    **
    --
     **
     **
     --
      ***
      ***
      ---

###

Zweistein puzzle

 ****3* | **
        --------
  **      ****.**
  --
  4**
  ***
  ---
    **
    **
    --
     **
     **
     --
      ***
      ***
      ---
Solution

Translate shifting to '0'

Multiply by 100 as shown
above and checks
'Digit Itself Value'
'Asterisks Free'

Takes 4 seconds
";

	/// <summary>
	/// Division with remainder ag in which c is replaced by '*'; the notes say 'Asterisk Free'
	/// finds a solution while 'Alpha Free' does not.
	/// </summary>
	string divExample_25tt = @"

  abejj | ed 
        ----- 
  azh     bc* 
  --- 
   agj 
   afb 
   --- 
    agj 
    afb 
    --- 
     ag 
 
### 
 
Div with remainder 
problem.

  abejj | ed
        -----
  azh     bcc
  ---
   agj
   afb
   ---
    agj
    afb
    ---
     ag

when replacing c to *.

if we set to
'Asterisk Free' this
give a solution
but if set 'Alpha Free'
give no solution.
";

	/// <summary>
	/// Cryptic division whose solved tail is drawn first. The notes solve the double-subtraction
	/// tail as a Sub puzzle, put its digits back into the division, and rerun with 'Digit Itself
	/// Value' and 'Asterisk Free'.
	/// </summary>
	string divExample_27 = @"
  *****08 | ****
          ------
  54774     ***
  -----   
   23860  
   18258  
   -----  
    56028 
    54774 
     ---- 
     1254 

###

Cryptic Division Puzzle

  ******* | ****
          ------
  SUIIU     ***
  -----
   HANTE
   XNHSN
   -----
    STEHN
    SUIIU
     ----
     XHSU


Solution

If you try to solve this
puzzle as is, this can
take a long time.

Build this double sub
tail puzzle from the
Cryptic division Puzzle

See Div Example 24 

   HANTE   
   XNHSN   
   -----   
    STEH   
    STEHN  
    SUIIU  
     ----  
     XHSU  

Select Sub puzzle type
and tap 'Start' button
this will resolve the
double Sub puzzle

After solving the double
sub tail of the cryptic
division and substitute
it as shown above 
run it with checking
'Digit Itself Value'
'Asterisk Free' and
or 'Alpha Free'
tap 'Start' button  
to solve the cryptic
division puzzle
";

	/// <summary>
	/// Two-stage cryptic division. Tail subtractions check: 24077 − 20780 = 3297, which with the
	/// brought-down 8 gives 32978, and 32978 − 29092 = 3886. The notes leave the leading digit as
	/// A, 1 or 5, and run each.
	/// </summary>
	string divExample_26 = @"
*****78 | ****
        ------
12468     ***
-----     
 24077    
 20780    
 -----    
  32978   
  29092   
  -----   
   3886   

###

Cryptic division puzzle

******* | ****
        ------
ALDSE     ***
-----
 LDWNN
 LWNEW
 -----
  TLYNE
  LYWYL
   ----
   TEES

Solution

If you try to solve this
puzzle as is, this can
take a long time.

Build this double sub
tail puzzle from the
Cryptic division Puzzle

tail       tail
before     x2sub

4 LDWNN   LDWNN  4
5 LWNEW   LWNEW  5
  -----   ----- 
6  TLYNE   TLYN  6 E out
7  LYWYL    
    ----   TLYNE 6
8   TEES   LYWYL 7
           -----
            TEES 8

Select Sub puzzle type
and tap 'Start' button
this will resolve the
double Sub puzzle

After solving x2sub 
tail       tail   
before     x2sub  

4 24077   24077  4 
5 20780   20780  5 
  -----   -----   
6  32978   3297  6 E out 
7  29092           
   -----   32978 6 
8   3886   29092 7 
           -----
            3886 8 

After solving the double
sub tail of the cryptic
division and substitute
it as above you'll have
 A2468  the A can be 1 or
5 so try 1 and then 5
and run with checking
'Digit Itself Value'
'Asterisk Free' and
tap 'Start' button  
to solve the cryptic
division puzzle
";

	/// <summary>
	/// Cryptic division drawn with the tail already solved. 48408 − 47848 = 560, and with 18
	/// brought down, 56018 − 53829 = 2189. The notes build the double-tail Sub first, then run the
	/// division with 'Digit Itself Value' and 'Asterisk Free'.
	/// </summary>
	string divExample_28 = @"
  *****818 | ****
           ------
  23924      **0*
  -----
   48408
   47848
   -----
     56018
     53829
     -----
      2189


###

Cryptic division puzzle

******** | ****
         ------
PELPR      ****
-----
 RARIA
 RNARA
 -----
   SOIMA
   SEAPL
   -----
    PMAL

Solution

If you try to solve this
puzzle as is, this can
take a long time.

Build the following
double tail sub puzzle
and run to solve it.

See Div Example 24 

 RARIA
 RNARA
 -----
   SOI
   SOIMA
   SEAPL
   -----
    PMAL

translate shifting to '0'
     
Substitute as shown
above and run it by
checking
 'Digit Itself Value'
 'Asterisk Free'
";

	/// <summary>
	/// Division with only the 1s shown; the run gives three solutions. Solutions 1 and 3 have two
	/// non-participating digits and solution 2 has one, which picks solution 2.
	/// </summary>
	string divExample_29 = @"
    ****1 | **
          -----
    **     1***
    --
    *1*
    1**
    ---
     ***
     ***
     ---
      111
      111
      ---

###

Teaser 2937: Long
division Sunday Times,
6th January 2019

I wrote down a 2-digit
number and a 5-digit
number and then carried
out a long division.

I then erased all of the
digits in the
calculation, other than
the 1's, and so finished
up with the image above.

If I told you how many
different digits I had
erased, then you should
be able to work out my
two original numbers.

What were my two
original numbers?

Solution

check
  'Digit Itself Value'

and run.
You'll get 3 solutions
1 and 3 have 2
NonParticipants.

2 have 1 NonParticipants
so it's the solution.
";

	/// <summary>
	/// A quotient **.*** is scaled by 1000, appending 000 to the dividend, with zeros where steps
	/// are skipped. 'Remove Zero Terms &gt;' 0 is used alongside the two usual options.
	/// </summary>
	string divExample_31 = @"
      ****000 | **
              -------
       **       *****
       --
       ***
        **
        --
         *0
         **
         --
         **0
         ***
         ---
           *0
           **
           --

###

Completely hidden puzzle

      **** | **
           -------
       **   **.***
       --
       ***
        **
        --
         **
         **
         --
         ***
         ***
         ---
           **
           **
           --

Solution

Multiply by 1000 as
shown above.

check

'Digit Itself Velue'
'Asterisk Free'
'Remove Zero Terms >' 0
";

	/// <summary>
	/// Every shown figure is wrong. The '!' rows follow the help's term numbering: divisor 2* gives
	/// '1 1 2 !' and first product 6* gives '2 1 6 !'. The quotient is term 3, read left to right,
	/// so its first digit 1 gives '3 0 1 !'.
	/// </summary>
	string divExample_32 = @"
     **** | **
          ----
     **    ***
     --
     ***
     ***
     ---
       **
       **
       -- 

###

Puzzle 71: All wrong
all wrong From New
Scientist 1122 28th

A couple of one's, a
couple of two's and a six
All wrong, all wrong!
If only I thought that
the puzzle was one I
could fix, I'd sing a
song. But as I feel sure
that it's rather too much
for me,My voice is muted.
Uncle Bungle's my name
and I fear that you must
agree, I'm rather stupid.
So please, I implore,
Continue the fight,
With tooth and with claw,
With main and with might,
To make wrong sums right.

     **** | 2*
          ----
     6*    1**
     --
     1**
     2**
     ---
       **
       **
       -- 

The figures given are all
incorrect. Write out the
whole division sum

Solution

Change 1,2,6 to * and
fill the following
Term Position

| Digit Position
| | Wrong Digit
| | | Condition !
| | | |
T D W C
 
1 1 2 !
2 1 6 !
3 0 1 !
4 2 1 !
5 2 2 !

in the field
  'Term Digit Values'

Note that row  3 0 1 =
is in reverse to the
others in division type
term 3 digits position
goes from left to right.

and check it also check
  'Asterisk Free'

You'll get 1 solution
";

	/// <summary>
	/// Every shown digit is off by one, so rows give both neighbours. Term 2 is *5*5, so '2 0 4 6
	/// =' allows 4 or 6 at its rightmost position. The recorded solution is 58975605 ÷ 2847 =
	/// 20715, since 2847 × 20000 = 56940000 and 2847 × 715 = 2035605.
	/// </summary>
	string divExample_33 = @"
   ******** | **** 
            ------- 
   ****       *0*** 
   ---- 
    ***** 
    ***** 
    ----- 
      **** 
      **** 
      ---- 
      *****  
      ***** 
      ----- 
 
### 
 
Nov puzzle 2014 
Jane Street 
  
   ******** | **** 
            ------- 
   *5*5       ***** 
   ---- 
    1*2*5 
    2*8** 
    ----- 
      5*81 
      37** 
      ---- 
      2**2*  
      ***** 
      ----- 
 
Each digit shown is off 
by one. Given that there 
is no remainder, can you 
determine the 8-digit 
dividend? 
 
Solution: 
  
Cnvert all 'off by one' 
digits to '*' 
 
Translate shifting to 0 
as shown above and check 
 
'Digit Itself Value' 
'Asterisks Free' 
 
also copy paste these 
values to and check 
'Term Digit Values' 
 
Term Position 
| Digit Position 
| | - + 1 Correct Digit 
| | | | Condition ! or = 
| | | | | 
T D - + C   
 
2 0 4 6 = 
2 2 4 6 = 
4 0 4 6 = 
4 2 1 3 = 
4 4 0 2 = 
5 2 7 9 = 
5 4 1 3 = 
6 0 0 2 = 
6 1 7 9 = 
6 3 4 6 = 
7 2 6 8 = 
7 3 2 4 = 
8 1 1 3 = 
8 4 1 3 = 
 
Run result: 
 
-------------- 
Div3 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 59388264 
Time elapsed: 
00:00:26.3229376 
 
  58975605 | 2847 
           ------- 
  5694       20715 
  ---- 
   20356 
   19929 
   ----- 
     4270 
     2847 
     ---- 
     14235 
     14235 
     ----- 
 
100000000 Loops 
Time elapsed: 
00:00:45.9115545 
==================== 
";

	/// <summary>
	/// One letter was miscopied, so N and U are turned into '*'. The recorded solution is 6079940 ÷
	/// 325 = 18707 remainder 165: 325 × 18707 = 6079775, and 6079775 + 165 = 6079940.
	/// </summary>
	string divExample_34 = @"
BAZOOKA | G** 
         ------- 
G**       WEZAZ 
--- 
*E*O  
*BAA 
---- 
  **OO 
  **Z* 
  ---- 
    *KKA 
    **Z* 
    ---- 
     WB* 
 
### 
 
125 of 150 puzzle 
 
A puzzle correspondent 
sent me the following: 
 
BAZOOKA | GUN 
         ------- 
GUN       WEZAZ 
--- 
UENO   
UBAA 
---- 
  UUOO 
  UUZN 
  ---- 
    UKKA 
    UUZN 
    ---- 
     WBN 
 
If he had not made a 
mistake in copying the 
cryptogram, it 
would have been easy. 
Nevertheless, it is 
possible to find the 
incorrect letter, 
correct it, and solve 
the puzzle. 
 
Solution 
 
Because of the shift 
A is zero so difference 
of 
      NO 
      AA 
      -- 
be    NO  instead of UO 
 
N and U are the target 
of the uncorrect letters 
so convert N and U to 
'*' as shown above 
and run it. 
 
Run result: 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 4087107 
Time elapsed: 
00:00:00.7721978 
 
  6079940 | 325 
          ------- 
  325       18707 
  --- 
  2829 
  2600 
  ---- 
   2299 
   2275 
   ---- 
     2440 
     2275 
     ---- 
      165 
 
7257600 Loops 
Time elapsed: 
00:00:01.2497568 
==================== 
";

	/// <summary>
	/// Two digit groups become O and E, with the entry 'O 0 2 3 9' naming one group. The recorded
	/// solution is 774288 ÷ 283 = 2736: 283 × 2700 = 764100 and 283 × 36 = 10188, summing to
	/// 774288.
	/// </summary>
	string divExample_35 = @"
   EEEOEE | OEO 
          ----- 
   EEE     OEOE 
   --- 
   OOEO 
   EOEE 
   ---- 
    EOEE 
     EEO 
     --- 
     EEOE 
     EEOE 
     ---- 
 
### 
 
128 of 150 puzzle 
 
   AAABAA | BAB 
          ----- 
   AAA     BABA 
   --- 
   BBAB 
   ABAA 
   ---- 
    ABAA 
     AAB 
     --- 
     AABA 
     AABA 
     ---- 
 
The digits 0 - 9 are 
divided into two groups. 
 
Solution 
 
Convert B to O and A to 
E and entr 'O 0 2 3 9 ' 
in the EO field and 
check EO checkbox 
 
*** 
Note that I taken the 
group 0,2,3,9 from the 
puzzle answer but one 
should arrive to it by 
logic. I tried a logic 
but after a while I 
give up. 
*** 
 
A 145678 
B 0239 
  
Run result: 
    
-------------- 
Div1 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 83627707 
Time elapsed: 
00:00:25.5544740 
 
  774288 | 283 
         ------ 
  566      2736 
  --- 
  2082 
  1981 
  ---- 
   1018 
    849 
    --- 
    1698 
    1698 
    ---- 
 
100000000 Loops 
Time elapsed: 
00:00:30.5191458 
==================== 
";

   /// <summary>
   /// Long division with the letter A in dividend, quotient and working; the notes say no option is
   /// needed.
   /// </summary>
   string feynman_puzzle_0_tmp = @"
    ****A** | ***
            -----
    ****     ***A
    ----
     ***A
     ****
     ----
       ***
       **A
       ---
        A**
        A**
        ---

###

Feynman Puzzle 0

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";

	/// <summary>
	/// Division whose quotient *0*** gets one 0 for a skipped step. The notes report two solutions,
	/// and only solution 2 contains a single 7.
	/// </summary>
	string single_7 = @"
      ******* | **    
              ------  
      **       *0***  
      --  
       *** 
        ** 
        -- 
         7* 
         ** 
         -- 
         *** 
         *** 
      
### 
 
Puzzle 61: A division sum
 
Solution 
 
Translate shifting to '0'
        
Check 
 
   'Digit Itself Value' 
   'Asterisk Free' 
       
2 solutions. only 
solution 2 contains 
single '7' 
";

   /// <summary>
   /// The same drawing as divExample_2, character for character; the notes say no option is needed.
   /// </summary>
   string feynman_puzzle_1 = @"
    A**A**A | ***
            -----
    A***     **A*
    ----
     ****
      ***
     ----
      **A*
      **A*
      ----
       ***A
       ***A
       ----

###

Feynman Puzzle 1

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";
 
	/// <summary>
	/// Long division with A in the dividend, divisor, quotient and working rows; no options.
	/// </summary>
	string feynman_puzzle_2 = @"
    *****A* | A**
            -----
    ****     A***
    ----
     ****
     *A**
     ----
      **AA
      ****
      ----
       **A*
       **A*
       ----

###

Feynman Puzzle 2

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";
 
	/// <summary>
	/// Division with A only in the divisor and two working rows; no options.
	/// </summary>
	string feynman_puzzle_3 = @"
    ****** | A**
           -----
    ***     ****
    ---
    ****
    *A*A
    ----
     ****
     *A**
     ----
      ****
      ****
      ----

###

Feynman Puzzle 3

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";

   /// <summary>
   /// Division with A repeated through the working, with the same layout style as feynman_puzzle_3;
   /// no options.
   /// </summary>
   string feynman_puzzle_4_t = @"
    *A*A** | A**
           -----
    ***     ****
    ---
    A**A
    AA**
    ----
     A***
     A**A
      ---
       ***
       ***
       ---

###

Feynman Puzzle 4

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";

   /// <summary>
   /// Division with the letter x in the dividend, divisor and quotient; the notes ask for 1 in
   /// 'None Participants Digits'.
   /// </summary>
   string feynman_puzzle_4 = @"
     **x** | **x 
           ----- 
     ***x     *x 
     ---- 
      **** 
      **** 
      ---- 
 
### 
 
YA 15-11-24 No.2820 
 
Solution 
 
Check 
'None Participants Digits' 
'1' 
";

	/// <summary>
	/// Long division with A placed in the quotient and three working rows; no options.
	/// </summary>
	string feynman_puzzle_5_x = @"
    ****A** | ***
            -----
    ****     AA**
    ----
     *A*A
     ****
     ----
      *A**
      **AA
      ----
       ****
       ****
       ----

###

Feynman Puzzle 5

No options setting
required simply
select op type and
tap start button 

For more Feynman Puzzles
see this URL

http://blog.example/2008/09/?m=1
";

   /// <summary>
   /// Seven-digit ÷ three-digit = 1984 using each digit once, set with '*10 0 1 2 3 4 5 6 7 8 9'.
   /// The recorded solution checks out: 936 × 1984 = 1872000 − 14976 = 1857024. 1857024 together
   /// with 936 uses each of the ten digits once.
   /// </summary>
   string feynman_puzzle_5 = @"
   ******* | *** 
           ------ 
             1984 
 
### 
 
Year 1984 puzzle 
 
******* / *** = 1984 
Put 0-9 once each to 
make the equation 
honest. Ref: Stewart 
Metchette, Years 
Expressed as 
Distinct-digit 
Fractions, JoRM 13:1 
1980-81 26-28  
 
Solution 
 
fill 
'*10 0 1 2 3 4 5 6 7 8 9' 
in 'These Digits' and 
check it and also check 
'Digit Itself Value' 
'Asterisk Free' 
 
Run result: 
 
-------------- 
Div0 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 
At Loop 276 
Time elapsed: 
00:00:00.0181861 
 
  1857024 | 936 
          ------ 
            1984 
 
1000 Loops 
Time elapsed: 
00:00:00.0316264 
==================== 
";

	/// <summary>
	/// Only line breaks and a space, like the other separator strings.
	/// </summary>
	string separator_2000 = @"
 
";

	/// <summary>
	/// AddSub layout: sum plado on top, the terms adobe and ladoe, and their difference jaegb
	/// below, as in the help's AddSub drawing.
	/// </summary>
	string adsbExample_1 = @"
  plado 
  ----- 
  adobe 
  ladoe 
  ----- 
  jaegb 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Hebrew-letter AddSub. Its two terms and sum row are the same as in haddExample_1, and its
	/// difference row is the same as in hsubExample_1.
	/// </summary>
	string hadsbExample_1 = @"
      זוםלי
      -----
      פהזום
      פזוםל
      -----
      השפםד
";

	/// <summary>
	/// AddSub with x and asterisks. The notes get one solution by entering 1 in 'None Participants
	/// Digits'.
	/// </summary>
	string adsbExample_2 = @"
      *x*x
      ----
      x**x
      *xx*
      ----
      **xx


### 

No options setting 
required simply 
select op type and 
tap start button

To get 1 solution

Enter 1 in field
None Participants Digits
and check the box
None Participants Digits

";

	/// <summary>
	/// Hebrew-letter addition with the same two terms and sum as hadsbExample_1, drawn in the plain
	/// Add layout.
	/// </summary>
	string haddExample_1 = @"
      פהזום
      פזוםל
      -----
      זוםלי
";

	/// <summary>
	/// Addition with x and asterisks; no options.
	/// </summary>
	string addExample_2tt = @"
      x**x
      *xx*
      ----
      *x*x 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// BROWN + YELLOW = PURPLE. subExample_1 holds the same relation as PURPLE − YELLOW = BROWN.
	/// </summary>
	string addExample_2 = @"
      BROWN
     YELLOW
     ------
     PURPLE

###

Solution

Select Add puzzle type
and tap 'Start' button
";

   /// <summary>
   /// Four-term addition summing to WORKS; no options.
   /// </summary>
   string addExample_3_t = @"
        LETS 
         SEE 
          IF 
          IT 
       ----- 
       WORKS 

### 
No options setting 
required simply 
select op type and 
tap start button";
	
	/// <summary>
	/// Seven two-digit terms in an ascending arithmetic series. The recorded solution is 46 + 47 +
	/// ... + 52; seven terms averaging 49 give 7 × 49 = 343.
	/// </summary>
	string addExample_3 = @"
  46 
  4L 
  4O 
  4U  
  TD 
  TS 
  TA 
 --- 
 I4I 
 
### 
 
Sphinx No. 90 
 
The series of numbers: 
 
NC,NL,NO,NU,TD,TS,TA 
 
forms an ascending 
arithmetic progression 
and the sum of these 
numbers is: INI. 
What is the key? 
  
Solution: 
 
Change NC logically so 
to get ascending 
series of numbers
 
check 'Digit Itself Value'
 
When you change NC = 46 
you get this results 
and solution 4 is the 
correct one 
 
Run result: 
 
-------------- 
Add Results Set 1 
baseX = 10 
-------------- 
 
Solution 4 
NonParticipants 
Digits: 
At Loop 26049 
Time elapsed: 
00:00:00.0328725 
 
   46 
   47 
   48 
   49 
   50 
   51 
   52 
  --- 
  343 
 
40320 Loops 
Time elapsed: 
00:00:00.0515404 
==================== 
";
	
	/// <summary>
	/// abc + abc = abc written with asterisks. 'None Participants Digits' is 7 and 'Terms Diff
	/// Digits' is '!3 0 !3 1 !3 2', one entry per term.
	/// </summary>
	string addExample_4_t = @"
         abc 
         abc 
         --- 
         abc 


### 

Solution

Convert abc to asterisk
Set the field
None Participants Digits
to 7
Enter in field
Terms Diff Digits
!3 0 !3 1 !3 2 and check
Terms Diff Digits
 
";

   /// <summary>
   /// The recorded solutions are 459 + 495 = 954 and its swap. The non-participating digits 0 1 2 3
   /// 6 7 8 are seven, matching the 7 entered, and leave exactly 4, 5 and 9.
   /// </summary>
   string addExample_4 = @"
         *** 
         *** 
         --- 
         *** 
 
### 
 
Enigma 522: puzzle 
As easy as ABC 
 
Perhaps this puzzle will 
please, piped up the 
puzzling person from 
Pembroke. It contains 
three digits only. 
 
At first sight the sum: 
 
    ABC 
  + ABC 
    --- 
    ABC 
 
looks impossible. Until 
I tell you, that is, 
that the squiggly 
brackets signify that 
a 3-digit number is to 
be made by writing 
down the enclosed 
digits in some definite 
permutation. 
 
You mean, I asked, that 
if A, B and C happened 
to be 1, 4 and 7 then 
ABC could, in a given 
line of the sum, be 
either 147, 174, 417, 
471, 714 or 741? 
 
Yes. But that won't do, 
of course, since no 
3-digit number 
comprising a 1, 4 and 
a 7, when added to a 
3-digit number 
comprising a 1, 4 and 
a 7 will yield a 3-digit 
number comprising a 1, 
4 and a 7. You must 
find three digits A, B 
and C such that a 
3-digit number 
comprising A, B and C 
when added to a 3-digit 
number comprising A, B 
and C will give a 
3-digit number 
comprising A, B and C. 
 
Work out the answer to 
the sum in question 
 
Solution: 
 
Convert ABC to asterisk 
as shown above. 
 
Set the field of 
None Participants Digits 
to 7 and check it 
 
Enter in field 
Terms Diff Digits 
!3 0 !3 1 !3 2 and 
check it. 
 
Solution 1 and 
Solution 2 are 
the same solution 
 
Run result: 
 
-------------- 
Add Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 0 1 2 3 6 7 8 
At Loop 615652 
Time elapsed: 
00:00:00.2808229 
 
  459 
  495 
  --- 
  954 
 
Solution 2 
NonParticipants 
Digits: 0 1 2 3 6 7 8 
At Loop 651616 
Time elapsed: 
00:00:00.3018810 
 
  495 
  459 
  --- 
  954 
 
10000000 Loops 
Time elapsed: 
00:00:04.1679488 
==================== 
";

	/// <summary>
	/// Four-term word addition summing to THIRTY; no options are listed.
	/// </summary>
	string addExample_5 = @"
                 
       FIVE
       FIVE
       NINE
     ELEVEN
     ------
     THIRTY
             
###
           
what is the sum

Ref Ken Russell MENSA
Magazine Oct. 1996 p28

";

	/// <summary>
	/// Four-term word addition with the sum waster; no options are listed.
	/// </summary>
	string addExample_6 = @"
              
     this
      isa
    great
     time
    -----
   waster
             
###
             
I receive you loud and
clear
Ref Unique solulion can
be found in AMM 1965
p316 E-1681

";

   /// <summary>
   /// Add puzzle containing a negative term ~TS. The '~' must touch the term, as the help text
   /// requires.
   /// </summary>
   string addExample_7t7 = @"
        LETS 
         SEE 
          EF
          IF 
         ~TS
          IT 
       ----- 
       TWRSF 

### 
 
This is a special add
puzzle that contains
a minus term indicated
by the above character
this character should be
closed to the term with
no space between.
";
	
	/// <summary>
	/// COFFEE minus CREAM minus SUGAR equals MEAGER, with both negative terms marked by '~'
	/// directly before them.
	/// </summary>
	string addExample_7 = @"
     COFFEE 
     ~CREAM 
     ~SUGAR 
     ------ 
     MEAGER 
 
### 
 
This is a special add
puzzle that contains
a minus term indicated
by the above character
this character should be
closed to the term with
no space between.
";

   /// <summary>
   /// Add puzzle with a negative five-letter term ~WOOOO, so the result RKS is shorter than the
   /// positive terms' sum.
   /// </summary>
   string addExample_8t8 = @"
        LETS 
         SEE 
          IF 
          IT 
      ~WOOOO 
       ----- 
         RKS 

### 
 
Special add 2
";

	/// <summary>
	/// SCHEME − RHYME − REASON = MAYHEM written as an Add with two '~' terms.
	/// </summary>
	string addExample_8 = @"
      SCHEME 
      ~RHYME 
     ~REASON 
      ------ 
      MAYHEM 
 
### 
 
Special add 2
";

	/// <summary>
	/// Digits 1 to 9 once each, set by '*9 1 2 3 4 5 6 7 8 9'. The notes build Set 1 with 'Terms
	/// Offsets' 2, then switch 'Check Sets' to 'Maxi Offset' by double tapping to get the largest
	/// sum.
	/// </summary>
	string addExample_9 = @"
      ***
      ***
      ---
      ***

###

NRICH Puzzle

Is it possible for all of
the digits 1 to 9 to
appear exactly once in
the addition below?

      ***
      ***
      ---
      ***

Using each digit from 1
to 9 once, what is the
largest sum you can
obtain in the addition
above?

Solution

Fill 'These digits' with
'*9 1 2 3 4 5 6 7 8 9'
and check it.
Set Set to 1 and
'Terms Offset' to 2
check 'Build Sets' and
run to build Set 1.

Now double tap the label
  'Check Sets' until it's
change to 'Maxi Offset'
then check it to get the
maximum offset.
";
	
	/// <summary>
	/// Two-term word addition BILL + MONICA = CARNAL; no options.
	/// </summary>
	string addExample_10 = @"
       BILL 
     MONICA 
     ------ 
     CARNAL 
### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Every digit of 481 + 484 = 747 is wrong. The run gives 263 + 262 = 525 and 475 + 474 = 949,
	/// and the second is rejected because 474 keeps a 4. The '!' rows follow each term from the
	/// right: 481 gives '0 0 1 !', '0 1 8 !' and '0 2 4 !'.
	/// </summary>
	string addExample_11 = @"
      481   
      484   
      747   
            
###

Puzzle 16: Addition.
Digits all wrong

Each digit in the
addition sum below is
wrong. But the same wrong
digit stands for the same
correct digit wherever
it appears, and the same
correct digit is always
represented by the same
wrong digit.

      481
      484   
      747

Find the correct
addition sum.

Solution

Run it with no setting
options. you'll get
these two solutions.

  263
  262
  ---
  525


  475
  474<=== 4 not OK so
  ---     this solution
  949     is wrong.

Or

fill the terms and
wrong digits positions
shown below in the field
'Tern Digit Values' 
and check it's box

Term Position 
| Digit Position 
| | Wrong Digit 
| | | Condition ! or = 
| | | |  
T D W C  
         
0 0 1 !   
0 1 8 !   
0 2 4 !   
1 0 4 !   
1 1 8 !   
1 2 4 !   
2 0 7 !   
2 1 4 !   
2 2 7 !   
";

	/// <summary>
	/// Every digit wrong. The 13 '!' rows forbid each shown digit in place. The two solutions are
	/// 1672 + 8692 = 10364 and 1692 + 8672 = 10364, with digits 7 and 9 swapped between the terms.
	/// </summary>
	string addExample_12 = @"
    4751
    9731
   46072

###

All digits wrong

From New Scientist
No.1115 10th August 1978

Each digit in the
addition sum below is
wrong. But the same wrong
digit stands for the same
correct digit wherever
it appears, and the same
correct digit is always
represented by the same
wrong digit.

    4751
    9731
   46072

Find the correct
addition sum

Solution

Below all the digits
positions and there non
equals digits values.

Term Position 
| Digit Position 
| | Wrong Digit 
| | | Condition ! or = 
| | | |  
T D W C  
         
0 0 1 !
0 1 5 !
0 2 7 !
0 3 4 !
1 0 1 !
1 1 3 !
1 2 7 !
1 3 9 !
2 0 2 !
2 1 7 !
2 2 0 !
2 3 6 !
2 4 4 !

Copy them and paste 
them in the field 
  'Term Digit Values'
and check it's box.

Run to get these
two solutions

   1672    4751  
   8692    9731
  -----    ----
  10364   46072


   1692    4751
   8672    9731
  -----    ----
  10364   46072
";

	/// <summary>
	/// Four rows, no rule line. 167 + 171 + 167 is 505, not 959, as expected when every digit is
	/// wrong; twelve '!' rows forbid the shown digits.
	/// </summary>
	string addExample_13 = @"
        167
        171
        167
        959

###

Enigma 35: Digits all wrong

Each digit in the
addition sum below is
wrong. But the same wrong
digit stands for the same
correct digit wherever it
appears, and the same
correct digit is always
represented by the same
wrong digit.

        167
        171
        167
        959

What is the correct sum?

Solution

Term Position 
| Digit Position 
| | Wrong Digit 
| | | Condition ! or = 
| | | |  
T D W C  
         
0 0 7 !
0 1 6 !
0 2 1 !
1 0 1 !
1 1 7 !
1 2 1 !
2 0 7 !
2 1 6 !
2 2 1 !
3 0 9 !
3 1 5 !
3 2 9 !

Copy paste the above data
in the field
'Term Digit Values'
and check it's box. 
";

	/// <summary>
	/// PEN + INK = SIGN. 'Terms Offsets' 2 selects SIGN, and 'Maxi Offset' picks the largest value
	/// it takes among the solutions.
	/// </summary>
	string addExample_14 = @"
    PEN
    INK
   ----
   SIGN

###

Addition puzzle

In a cryptarithm, every
letter represents a
different digit.

in the cryptarithm shown,
determine the greatest
possible value of SIGN

    PEN  <- offset 0
    INK  <- offset 1
   ----
   SIGN  <- offset 2

Solution

Enter 2 in the field
'Terms Offsets'

Enter 1 in field 'Set'

check 'Build Sets'

and tap 'Start' button

you'll get many solutions

now double tap
'Check Sets' until it's
become 'Maxi Offset'

and then check it to get
the greatest possible
value.
";

	/// <summary>
	/// Letters-only subtraction; no options.
	/// </summary>
	string subExample_1tt = @"
  dekbh 
  fdekh 
  ----- 
  jdhcb 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// PURPLE − YELLOW = BROWN, the Sub form of addExample_2.
	/// </summary>
	string subExample_1 = @"
     PURPLE
     YELLOW
     ------
      BROWN

###

Solution

Select Sub puzzle type
and tap 'Start' button
";

	/// <summary>
	/// Hebrew-letter subtraction whose difference row matches hadsbExample_1's.
	/// </summary>
	string hsubExample_1 = @"
      פהזום
      פזוםל
      -----
      השפםד
";

	/// <summary>
	/// Subtraction with x and asterisks; no options.
	/// </summary>
	string subExample_2 = @"
      x**x
      *xx*
      ----
      **xx 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Two subtractions entered together under the Sub type. The notes show each addition rewritten
	/// as a subtraction: BROWN + YELLOW = PURPLE becomes PURPLE − YELLOW = BROWN.
	/// </summary>
	string subExample_3 = @"
     PURPLE
     YELLOW
     ------
      BROWN

    
      NPYUO
      WNPYO
      -----
      RNOEU

###

Double sub puzzle

Solution

Select sub puzzle type
and tap 'Start' button

Note:
Any two Add puzzles can
also be resolved as two
Sub puzzles as follows:

  Add's   =>   Sub's

  BROWN       PURPLE
 YELLOW       YELLOW
 ------   =>  ------
 PURPLE        BROWN

   
  RNOEU        NPYUO
  WNPYO        WNPYO
  -----   =>   -----
  NPYUO        RNOEU

and after solving
rearrange to Additions
";

	/// <summary>
	/// Only digits 0 to 7, set with '*8 0 1 2 3 4 5 6 7'. Recorded: 7643 − 1052 = 6591 and 7625 −
	/// 1034 = 6591; the first gives the higher WARM.
	/// </summary>
	string subExample_4 = @"
       **** 
       **** 
       ---- 
       6591 
 
### 
 
WARM-COLD=6591 puzzle 
 
How would you solve the 
cryptarithm 
     'WARM-COLD=6591. 
Using only digits 0-7 
and using each digit 
only once, what would 
the highest value 
of WARM be'? 
 
Solution: 
 
Write the puzzle as 
shown above. 
 
check 
  'Digit Itself Value' 
  'Asterisk Free' 
fill 
  '*8 0 1 2 3 4 5 6 7' 
in 'These Digits' 
and check it. 
 
Run result: 
 
-------------- 
Sub1 Results Set 1 
baseX = 10 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 8 
At Loop 9285368 
Time elapsed: 
00:00:01.6995546 
 
 
  7643 
  1052 
  ---- 
  6591 
 
Solution 2 
NonParticipants 
Digits: 8 
At Loop 9765383 
Time elapsed: 
00:00:01.7864485 
 
 
  7625 
  1034 
  ---- 
  6591 
 
100000000 Loops 
Time elapsed: 
00:00:17.9666572 
==================== 
";

   /// <summary>
   /// Only line breaks and a space.
   /// </summary>
   string separator_3000 = @"
 
";

	/// <summary>
	/// Sqr long: root DEMON over the ten-letter number STOREHOUSE, then one subtraction pair per
	/// further root digit and a remainder RRRRD. A five-digit root squares to at most ten digits.
	/// </summary>
	string sqrExample_1 = @"
     DEMON      
     ---------- 
     STOREHOUSE 
      E         
      -         
      NOR       
      NRS       
      ---       
       NSEH     
       TTUE     
       ----     
        NOTOU   
        NDTOH   
        -----   
         HEENSE 
         HMMDEN 
         ------ 
          RRRRD 
              
###           
              
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Sqr short: root abcd over the seven-letter square aebbgef; no options.
	/// </summary>
	string sqrExample_2tt = @"
        abcd 
     ------- 
     aebbgef 

### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Root **ght over a square ending in nate. The notes allow two letters to share a digit, which
	/// the asterisks permit.
	/// </summary>
	string sqrExample_2 = @"
   **ght
   ----------
   ******nate

###


   light
   ----------
   illuminated

Most usual rules of
alphametic puzzles apply
here: the same letter
always represents the
same digit, and numbers
don't start with 00s.
However, here it is
possible for two
different lettters to
represent the same digit.

Solution

Change as above
and tap 'Start' button
";

	/// <summary>
	/// Sqr long with remainder: root RATS, number QUARTET, remainder RAR; no options.
	/// </summary>
	string sqrExample_3 = @"
  RATS 
  ------- 
  QUARTET 
  A 
  - 
  TUA 
  TSI 
  --- 
    URT 
    AUT 
    --- 
    EANET 
    EESUB 
    ----- 
      RAR 
 
### 
With remainder 

No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// 6609² = 43678881. The steps are 43 − 36 = 7; 767 − 756 = 11; 1188 − 0000 for the root digit
	/// 0; and 118881 − 118881 = 0.
	/// </summary>
	string sqrExample_4 = @"
  6609 
  -------- 
  43678881 
  36 
  -- 
   767 
   756 
   --- 
    1188 
    0000 
    ---- 
    118881 
    118881 
     ----- 
### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Sqr long with every position E or O; 'EO Evens and Odds'.
	/// </summary>
	string sqrExample_5 = @"
   EO 
   ---- 
   OEEO 
   OE 
   -- 
    EEO 
    EEO 
    --- 


### 
Check EO Evens and Odds 
";

   /// <summary>
   /// Sqr long with letters r and e in the root over lapierre; 'Alpha Free'.
   /// </summary>
   string sqrExample_7 = @"
    *r*e 
    -------- 
    lapierre 
     * 
     - 
     *** 
     *** 
     --- 
      **** 
      **** 
      ---- 
       ***** 
       ***** 
       ----- 


### 

Sphinx Nr. 40

Solution

Check Alpha Free 
";

	/// <summary>
	/// Sqr long with given 5s; 'Asterisk Free'.
	/// </summary>
	string sqrExample_8 = @"
   55* 
   ------ 
   *****5 
   ** 
   -- 
    *** 
    *** 
    --- 
     **** 
     5*** 
     ---- 


### 
Check Asterisk Free 
";

	/// <summary>
	/// 143² = 20449. The steps are 2 − 1 = 1; bring down 04 to get 104; 24 × 4 = 96 and 104 − 96 =
	/// 8; bring down 49 to get 849; 283 × 3 = 849, remainder 0.
	/// </summary>
	string sqrExample_10 = @"
   143 
   ----- 
   20449 
   1 
   - 
   104 
    96 
    -- 
     849 
     849 
     --- 
### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// 908001² = 824465816001, because (908000 + 1)² = 824464000000 + 1816000 + 1. Each zero root
	/// digit gives an all-zero row, which the notes say must be kept.
	/// </summary>
	string sqrExample_11 = @"
   908001 
   ------------ 
   824465816001 
   81 
   -- 
     144 
     000 
     --- 
     14465 
     14464 
     ----- 
         181 
       00000 
       ----- 
         18160 
        000000 
        ------ 
         1816001 
         1816001 
         ------- 

### 
All zeros are required 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// 1002² = 1004004, the square of (1000 + 2) = 1000000 + 4000 + 4, with zero rows for the two
	/// zero root digits.
	/// </summary>
	string sqrExample_12 = @"
  1002 
  ------- 
  1004004 
  1 
  - 
   00 
   00 
   -- 
     40 
    000 
    --- 
     4004 
     4004 
     ---- 
### 
No options setting 
required simply 
select op type and 
tap start button";

	/// <summary>
	/// Root **** over decembre with the short step padded to full terms, as the help's Sqr note
	/// shows; 'Alpha Free'.
	/// </summary>
	string sqrExample_13 = @"
    **** 
    -------- 
    decembre 
    ** 
    -- 
      ** 
      ** 
      -- 
      **** 
      **** 
      ---- 
       ***** 
       ***** 
       ----- 

### 

Sphinx Nr. 44

Solution

Change puzzle to full
terms as above and

Check Alpha Free 
";

	/// <summary>
	/// Sqr long with a and b in the root reappearing at the start of two subtrahends; 'Alpha Free'.
	/// </summary>
	string sqrExample_14 = @"
    **ab 
    -------- 
    ******** 
    ** 
    -- 
     *** 
     a** 
     --- 
      **** 
      b*** 
      ---- 
       **** 
       **** 
       ---- 
   
### 

Sphinx Nr. 5

Solution 
   
Check Alpha Free 
";

	/// <summary>
	/// The drawing lacks one step. The notes add a three-digit pair so every root digit has its own
	/// step, meeting the help's full-terms rule; 'Alpha Free'.
	/// </summary>
	string sqrExample_15 = @"
     **** 
     ------- 
     juillet 
     * 
     - 
     *** 
     *** 
     --- 
       ***  
       *** 
       --- 
       ***** 
       ***** 
       ----- 
 
### 


Sphinx Nr. 24 

106 By M.Pigeolet 

 
     **** 
     ------- 
     juillet 
     * 
     - 
     *** 
     *** 
     --- 
       ***** 
       ***** 
       ----- 
 
Solution 
convert to full terms 
as shown above 
 
     **** 
     ------- 
     juillet 
     * 
     - 
     *** 
     *** 
     --- 
       *** <= add this term 
       *** <= add this term 
       --- <= add this term 
       ***** 
       ***** 
       ----- 
 
Check Alpha Free  
";

	/// <summary>
	/// Letters-only Sqr long, root azaf, with the last step abadf − abadf = 0; no options.
	/// </summary>
	string sqrExample_16 = @"
   azaf 
   ------- 
   azcbbdf 
   a 
   - 
    zc 
    zz 
    -- 
     cbb 
     bza 
     --- 
     abadf 
     abadf 
     ----- 
 
###
 
No options required

";

	/// <summary>
	/// A ten-letter root whose square ends in the same ten letters. The notes mark 'Allow Start
	/// With Zero Terms' red by double tap to remove leading-zero starts.
	/// </summary>
	string sqrExample_17 = @"
   LAVALSEDAN
   ----------
   **********LAVALSEDAN

###

Sphinx 63

Solution

check Asterisk Free

To remove start
with zero for sqr type
check and 
double tap label
'Allow Start With Zero
Terms' this will 
be marked by RED
color indicate removing

To return to default
double tap the RED mark
";

	/// <summary>
	/// Two puzzles solved as a pair. Set 1 comes from a long multiplication with 1s fixed, 'Terms
	/// nCommon 3 0 1' and 'Terms Offsets' 5. Set 2 comes from half × half with 'Terms Offsets' 2.
	/// The notes report two couples.
	/// </summary>
	string couple_Example_1 = @"
       ***
       ***
       ---
       ***
      ***
     1ne
     -----
     1****
          
###
          
Enigma 682 Two halves
          
Another way of expression
the statement One minus
one-half is one half is
shown in the three
multiplications below
where the product of
multiplication I minus
the product of
multiplication II equals
the product of
multiplication III.
          
The digits have all been
replaced by letters and
asterisks. Different
letters represent
different digits the
same letter represents
the same digit
throughout and the
asterisks can be any
digit
         
I can also tell you that
the six asterisks
comprising both the
multiplicand and
multiplier top and second
top line of
multiplication I
represent only three
different digits.
         
What is SINGLE
         
Solution
         
puzzle 1
         
Change o to 1. and
leftmost asterisk to 1
as shown above
          
Check Digit Itself Value
Check Asterisk Free
Check
Remove Zero Terms > 0
Set and Check
Terms nCommon 3 0 1
          
Enter 5 in Terms Offsets
Enter 1 in Set. and Check
Build Sets and run to
build set 1.
          
         
       ***
       ***
       ---
       ***
      ***
     one
     -----
     *****
         
puzzle 2
   
      half
      half
      ----
     1****  
   
build this puzzle the
leftmost digit must be 1
          
Check Digit Itself Value
Check Asterisk Free       
          
Enter 2 in Terms Offsets
Enter 2 in Set. and Check
Build Sets and run to
build set 2.
          
You'll get 2 couples
          
If you change one and
half to there values
in the below puzzle
you'll get one couple
that's fit
    
         
       one
        **
       ---
       ***
      ***
      ----
      half        
         
         
       ***
        is
       ---
       ***
      ***
      ----
      half
          
";

	/// <summary>
	/// Set 1 comes from the multiplication as drawn with 'Terms Offsets' 0. Set 2 comes from the
	/// reversed operands with offset 1. 'RversSet1', reached by double tap, pairs them into ten
	/// couples, and couple 9 is named correct.
	/// </summary>
	string couple_Example_2 = @"
         HSIX
         OIZH
         ----
         ***X
       *****
       ***X
      ****
     --------
     ********
             
###
            
Sphinx Nr. 64
           
     ********
     --------
     *****
      *****
        ****
         ****
         ----
         HSIX
         OIZH
         ----
         ***X
       *****
       ***X
      ****
     --------
     ********
          
Solution  
          
puzzle 1 taken as is
Check Asterisk Free
            
Set Set to 1 and term
offsets to 0 and check
Build Sets and run
to build set 1
        
        
         HSIX
         OIZH
         ----
         ***X
       *****
       ***X
      ****
     --------
     ********
             
puzzle 2 reversing
term 0 and term 1
Check Asterisk Free
           
Set Set to 2 and term
offsets to 1 and check
Build Sets and run
to build set 2
              
         HZIO
         XISH
         ----
         ****
        ****
      *****
     *****
     --------
     ********
             
Finally    
double tap Check Sets
to flip to RversSet1
and then check the red
RversSet1 you'll get 10
solution couples
of witch only the
couple 9 is the
correct one

";

	/// <summary>
	/// Pairs a Sqr long, with 'Terms Offsets' 1, and a multiplication, with offset 7, so Sqr term 1
	/// is compared with Mul term 7. Check Sets uses '1 2' and Number 0, and one solution remains.
	/// </summary>
	string couple_Example_3 = @"
   n*b**
   ---------
   *********
   *
   -
    **
    **
    --
     ***
     ***
     ---
     *****
     *****
     -----
       *****
       *****
       -----
###         
                    
Sphinx Nr. 45
By M. Roses-Innes
Yokoama Reconstruct the
multiplication and the
square root extraction.
The multiplier A***O
is the square of B**
            
        noel
       s***o
       -----
       *****
      *****
      ****
     ****
    ****
   ---------
   ********* | n*b**
   *
   -
    ***
    ***
    ---
    *****
    *****
    -----
      *****
      *****
      -----
            
Solution
        
Change this puzzle
as in the top
        
   n*b**
   ---------
   *********
   *
   -
    ***
    ***
    ---
    *****
    *****
    -----
      *****
      *****
      -----
            
Check Asterisk Free
Set Terms Offsets to 1
Set Set to 1
Check BuildSets
Run this to build set 1
                  
Change this puzzle
as below 
            
        noel
       s***o
       -----
       *****
      *****
      ****
     ****
    ****
   ---------
   *********
            
Check Asterisk Free
Set Terms Offsets to 7
                
because we check
equality of Sqr term 1
and Mul term 7
See terms indexes
in main help
            
Set Set to 2
Check BuildSets
Run this to build set 2
                  
This will take about
*** 6 minute ***
        
Now check equality step
                       
Enter 1 2 in Sets field
Enter 0 in Number field
and  Check
the Check Sets
              
and you'll get
one solution 
               
If after Build Sets
of step 1 you noticed
that input was wrong
you can set Set to 1
and correct the input
               
*** 
To reset Build Sets 
Double tap Build Sets 
*** 
 
";

	/// <summary>
	/// Division with 00 appended (offset 0) paired with a multiplication padded with a rrr zero row
	/// (offset 7). Five solutions come out, and only solution 5 keeps ca apart from the other
	/// letters.
	/// </summary>
	string couple_Example_4 = @"
   *****00 | ca 
           ------ 
   **      *0**00 
   -- 
    *** 
    *** 
    --- 
     *** 
     *** 
     --- 
        00 
### 
 
Sphinx Nr. 16
By M. Pigeolet
Reconstruct the
multiplication and
the division
 
 
        qui 
      prend 
      ----- 
        *** 
      **** 
      *** 
    *** 
    -------  
    ******* | ca 
            ------ 
    **       ****** 
    -- 
     *** 
     *** 
     --- 
      *** 
      *** 
      --- 
         
Solution 
 
Puzzle 1 to run. 
 
Change last two asterisks
to zero and add 00 as
shown below. 
 
Check Digit Itself Value
Check Asterisk Free
                    
Set Terms Offsets to 0
Enter 1 in Set field
Check Build Sets
Select OP type and tap
Start button. This will
build set 1. 
                
   *****00 | ca 
           ------ 
   **      *0**00 
   -- 
    *** 
    *** 
    --- 
     *** 
     *** 
     --- 
        00 
 
Puzzle 2 to run. 
                 
Because r is zero add
rrr term as shown below
                   
Check Asterisk Free
Check
Remove Zero Terms > 1 
Set Terms Offsets to 7
                
because we check
equality of Div term 0
and Mul term 7 
See terms indexes
in main help
            
Enter 2 in Set field
Check Build Sets
Select OP type and tap
Start button. This will
build set 2.
 
Note *set and **set
indicate steps done.
            
            
        qui 
      prend 
      ----- 
        *** 
      **** 
      *** 
     rrr 
    *** 
    ------- 
    *******  
         
Now check equality step
                       
Enter 1 2 in Sets field
Enter 0 in Number field
and  Check
the Check Sets
              
and you'll get 5
solutions
 
Because digits ca should
be different from digits
qui prend the right
solution is 5. 
               
If after Build Sets
of step 1 you noticed
that input was wrong
you can set Set to 1
and correct the input
               
*** 
To reset Build Sets 
Double tap Build Sets 
*** 
 
";

	/// <summary>
	/// Two divisions sharing a dividend with divisor and quotient swapped. Each uses 'Terms
	/// nCommon' '0 0 1 3' and offset 0, and Check Sets reports puzzles 9 and 14.
	/// </summary>
	string couple_Example_5 = @"
     ****** | *** 
            -----  
     ****     *** 
     ---- 
       *** 
       *** 
       --- 
        *** 
        *** 
        --- 
 
 
### 
Enigma 579 

In the two division sums
below the six-figure
dividend is the same but
the divisor and the 
answer have been
interchanged that is the
first is x div y = z 
and the second is
x div z = y No digit occurs
in both the divisor 
and the answerand no digit
in the dividend is used in
either the divisor
or the answer
 
 
      puzzle 1 
 
     ****** | *** 
            ----- 
     ****     *** 
     ---- 
       *** 
       *** 
       --- 
        *** 
        *** 
        --- 
 
 
     puzzle 2 
 
 
     ****** | *** 
            ----- 
     ***      *** 
     --- 
     **** 
     **** 
     ---- 
       *** 
       *** 
       --- 
 
 
What is the dividend 
 
Solution     
--------     
       
Enter puzzle 1
Check   
'Remove Zero Terms > 0'
Enter '0 0 1 3' in 
'Terms nCommon' field 
Check
'Terms nCommon' '0 0 1 3'
Enter 1 in 'Set' field
and 0 in 'Terms Offsets' 
field Check 'Build Sets'
select Div OP type
and click start this will
build terms set 1 for 
the 'Check Sets' step 
a mark *set 1 say done
   
Enter puzzle 2
Check   
'Remove Zero Terms > 0'
Enter '0 0 1 3' in 
'Terms nCommon' field 
Check
'Terms nCommon' '0 0 1 3'
Enter 2 in 'Set' field
and 0 in 'Terms Offsets' 
field           
                
because we check
equality of Div term 0
and second Div term 0   
See terms indexes
in main help
            
Check 'Build Sets'
select Div OP type
and click start this will
build terms set 2 for 
the 'Check Sets' step 
a mark **set 2 say done
  
if the mark is still *set 2
may be you forgot to check
'Build Sets' 
 
Now enter 1 2 in 'Sets' field 
and 0 in 'Number' field 
Check 'Check Sets' and 
you will get the 
results Pazzles 9 and 14 

               
If after Build Sets
of step 1 you noticed
that input was wrong
you can set Set to 1
and correct the input
               
*** 
To reset Build Sets 
Double tap Build Sets 
*** 
 
";

	/// <summary>
	/// Addition and subtraction over the same two terms, solved together with the AddSub type.
	/// </summary>
	string couple_Example_6 = @"
       HOEEC
       -----
       CHINE
        INDE
       -----
       COPRY

###

Sphinx Nr. 91
Page 185
By G. Cottin Brussels

Find the key of this
pair that must be
solved together

Puzzle 1 is a plus one

       CHINE
        INDE
       -----
       HOEEC

Puzzle 2 is a minus one

       CHINE
        INDE
       -----
       COPRY

Solution

Combined puzzles as
shown above and
Use AddSub puzzle type
to solve this

";

	/// <summary>
	/// Two additions, the second built from the reverse of AOUT. The notes report two couples and
	/// reject one because 31 × 67 = 2077 is not prime.
	/// </summary>
	string couple_Example_7 = @"
       AOUT
       ATAO
       ----
       TU*U


###

Sphinx Nr. 26

By R. Man. AOUT is a
prime number as well
as its reverse TUOA

Puzzle 1 is a plus one

       AOUT
       ATAO
       ----
       TU*U

Puzzle 2 is a minus one

       TUOA
       U*TT
       ----
       O*T*

Solution  
          
puzzle 1 
Check Asterisk Free
            
Set Set to 1 and term
offsets to 0 and check
Build Sets and run
to build set 1
 
puzzle 2 reversed
AOUT of term 0
Check Asterisk Free
           
Set Set to 2 and term
offsets to 0 and check
Build Sets and run
to build set 2

Finally    
double tap Check Sets
to flip to RversSet1
and then check the red
RversSet1 you'll get 2
solution couples.
because
31 times 67 = 2077
is not a prime number.
so only couple 1 is the
the right solution.

";

	/// <summary>
	/// SEPTEMBRE and ERBMETPES as both a sum and a difference, with the sum row B*RBMRREB on top;
	/// AddSub type.
	/// </summary>
	string couple_Example_8 = @"
   B*RBMRREB
   ---------
   SEPTEMBRE
   ERBMETPES
   ---------
   MPPBRPSSM

###

Sphinx Nr. 30

Which letter represents
which number

minus puzzle

   SEPTEMBRE
   ERBMETPES
   ---------
   MPPBRPSSM

plus puzzle

   SEPTEMBRE
   ERBMETPES
   ---------
   B*RBMRREB

Solution

Combine puzzles as
shown above and
Use AddSub puzzle type.
to solve this.

";

	/// <summary>
	/// One product done two ways with the operands swapped. '!6 0 1 !6 5' makes the six operand
	/// digits distinct and the six digits of term 5, the total, distinct. Offset 5 compares totals,
	/// and couple 4 of 8 fits.
	/// </summary>
	string couple_Example_9 = @"
       ***
       ***
       ---
      ****
      ***
    ****
    ------
    ******

###

Enigma 491

Puzzle 1

       ***
       ***
       ---
      ****
      ***
    ****
    ------
    ******

Puzzle 2

       ***
       ***
       ---
       ***
     ****
     ***
    ------
    ******

These are in fact the
same product done by
long multiplication in
two different ways with
the two multiplicands
simply reversed in order.
Between them those two
three-figure numbers use
six different non-zero
digits. And the final
answer which is of course
the same for both has all
the digits different and
non-zero.

What is the final answer

Solution

Set !6 0 1  !6 5 in
field Terms Diff Digits
and check
Terms Diff Digits
Check
Remove Zero Terms > 0
Set Terms Offsets to 5

Set Set to 1 and
Check Build sets and run
puzzle 1 to build terms
offsets for puzzle 1.

Set Set to 2 and
Check Build sets and run
puzzle 2 to build terms
offsets for puzzle 2.

Check Check Sets and
you'll get 8 couples
of which only couple 4
fits the conditions
no zero and same
two multiplicands

";

	/// <summary>
	/// Two additions with the same sum, one with an extra term no, so the offsets 5 and 6 both
	/// point at the sum room. The notes report 22 couples, of which six fit.
	/// </summary>
	string couple_Example_10 = @"
         move
         over
           **
         need
         more
         ----
         room

###

Enigma 693 Two addition


In the two additions
shown below you will
notice a small difference
although the sum of each
is identical. The digits
have all been replaced
by letters and question
marks. Different letters
represent different
digits and the same letter
represents the same digit
throughout

Puzzle 1

         move
         over
           **
         need
         more
         ----
         room

Puzzle 2

         move
         over
           **
         need
           no
         more
         ----
         room

I am not going to tell
you whether the number 
EVEN is even but I want
you to find the number 
VENDOR.

Solution

Puzzle 1

Check Asterisk Free
Set Set to 1 and set
Terms Offsets to 5
and run to build set 1

Puzzle 2

Check Asterisk Free
Set Set to 2 and set
Terms Offsets to 6
and run to build set 2

Check 'Check Sets' and
you'll get 22 couples
of which only couples
2 4 6 8 11 16 are fits
the same value of terms
'move' 'over' 'need' and
'more'
";

	/// <summary>
	/// Two additions with offsets 3 and 2, giving two couples.
	/// </summary>
	string couple_Example_11 = @"
          yes
         lets
        smile
        simon
            i
          see
        -----
        money

###

Enigma 702 Simple Simon

Simple Simon is not as
zany as some people
imagine especially when
it concerns wherewithal.

To illustrate consider
the following two
additions where as usual
the digits have been
replaced by letters the
same letter standing for
the same digit wherever
it appears and different
letters standing for
different digits



Puzzle 1

          yes
         lets
        smile
        simon
            i
          see
        -----
        money

Puzzle 2

          see
       simple
        simon
       smiles
       ------
       mostly

Simple Simon tells me
his middle name IS also
happens to be a two-digit
odd number.

How much is PLENTY


Solution

Puzzle 1

Set Set to 1
Set Terms Offsets to 3
run to build set 1

Puzzle 2

Set Set to 2
Set Terms Offsets to 2
run to build set 2

Check 'Check Sets' and
you'll get 2 couples.
";

	/// <summary>
	/// Two additions with one misprinted letter turned into '*'. Offsets 2 and 0 point at drei in
	/// each, and couple 2 of 10 fits.
	/// </summary>
	string couple_Example_12 = @"
        one
       *eux
       ----
       *rei

###

Enigma 867 Eurosums

        one
       deux
       ----
       drei
        one
       ----
       vier

In this problem in
decimal addition digits
have been replaced by
letters different letters
representing different
digits and the same
letter representing the
same digit throughout
except for the misprint
of one letter in the
first thousands column.
No number starts with a
zero.

Find the value of your
EUROBOND.

Solution

Separate the puzzle to
two puzzles as follows

Puzzle 1

        one
       deux
       ----
       drei

replace to * for the
misprint of one letter

        one
       *eux
       ----
       *rei

Puzzle 2


       drei
        one
       ----
       vier

replace to * for the
misprint of one letter

       *rei
        one
       ----
       *ier

 
now set 'Set' to 1
and 'Terms Offsets' to 2
check 'Build Sets'
and run to build set 1

now for puzzle 2
set 'Set' to 2
and 'Terms Offsets' to 0
check 'Build Sets'
and run to build set 2

Finally
check 'Check Sets'
and you get 10 couples
of witch only couple 2
fits the 'one' term.
";

	/// <summary>
	/// one × 4 = four is written as four copies of one (offset 4), paired with four + one = five
	/// (offset 0); couple 1 of 6 fits.
	/// </summary>
	string couple_Example_13 = @"
       one
       one
       one
       one
       ---
      four

###

Enigma 920 Simple sums

In this problem each
letter stands for a
different digit and the
same letter represents
the same digit wherever
it appears.

What is the value
of OVERFINE


       one
         4
       ---
      four
       one
      ----
      five


Solution

Separate the puzzle
to two puzzles.

Puzzle 1

       one
         4
       ---
      four

Puzzle 1
the above puzzle gives
no couple solution so
I go in following trick.

Puzzle 1

       one
       one
       one
       one
       ---
      four

Puzzle 2

      four
       one
      ----
      five
 
now set 'Set' to 1
and 'Terms Offsets' to 4
check 'Build Sets'
and run to build set 1

now for puzzle 2
set 'Set' to 2
and 'Terms Offsets' to 0
check 'Build Sets'
and run to build set 2

Finally
check 'Check Sets'
and you get 6 couples
of witch only couple 1
fits the 'one' term.
";

	/// <summary>
	/// Long division solved first, then a multiplication built from its result with T = 0, run with
	/// 'Alpha Free' and 'Asterisk Free'.
	/// </summary>
	string couple_Example_14 = @"
      OAHNRRT | LAPIN
              -------
      OPNIEL    RN  
      ------
       ELTLLT
       EEETRH
       ------
         ELPL

###

Sphinx 52

          RAT
        -----
       LTHLRT
       OPHPL
      -------
      OAHNRRT | LAPIN
               ------
      OPNIEL    RN 
      ------
       ELTLLT
       EEETRH
       ------
         ELPL

Solution
 
Puzzle 1

      OAHNRRT | LAPIN
              -------
      OPNIEL    RN  
      ------
       ELTLLT
       EEETRH
       ------
         ELPL
            
Puzzle 2

 
         ****
           RA
        -----
        LTHLR
       OPHPL
      -------
       OAHNRR

After solving puzzle 1
you can build the above
puzzle. T = 0

use

Alpha Free
Asterisk Free

to solve it 
";

	/// <summary>
	/// Recorded couple: 100007892 ÷ 333 = 300324 and 300324 ÷ 29 = 10356. 333 × 300324 = 90097200 +
	/// 9910692 = 100007892, and 29 × 10356 = 300324. The first quotient is the second dividend, as
	/// the puzzle asks.
	/// </summary>
	string couple_Example_15 = @"
********* | *** 
          -------- 
 ***        *00*** 
 --- 
   **** 
    *** 
    --- 
     *** 
     *** 
      -- 
     **** 
     **** 
     ---- 
 
### 
 
the complete ghost 
 
Puzzle 1 
 
********* | *** 
          -------- 
 ***        ****** 
 --- 
   **** 
    *** 
    --- 
     *** 
     *** 
      -- 
     **** 
     **** 
     ---- 
 
 
Puzzle 2 
 
****** | ** 
        ------- 
**        ***** 
-- 
 *** 
  ** 
  -- 
  *** 
  *** 
  --- 
   *** 
   *** 
   --- 
 
 
The si*-digit quotient 
of the first must be 
equal the dividend of 
the second. Ref: H. E. 
Dudeney, Puzzles and 
Curious Problems, 1931, 
36-37, 141. Ref: 
Geoffrey Mott-Smith, 
Mathematical Puzzles, 
1954, Problem 122 
 
Solution: 
 
Change puzzle 1 as 
shown above 
 
check 'Digit Itself Value' 
check 'Asterisk Free' 
 
Set Set to 1 and Terms 
Offsets to 3 check 
Build Sets and run 
to build set 1 
 
Change puzzle 2 as 
shown below 
 
Puzzle 2 
 
****** | ** 
        ------- 
**       *0*** 
-- 
 *** 
  ** 
  -- 
  *** 
  *** 
  --- 
   *** 
   *** 
   --- 
 
check 'Digit Itself Value' 
check 'Asterisk Free' 
 
Set Set to 2 and Terms 
Offsets to 0 check 
Build Sets and run 
to build set 2 
 
This take 32 minutes 
 
Finally set Sets to 1 2 
and Number to 0 and 
check Check Sets. 
 
Run result: 
 
There are 1 Couples 
 
Equality Results 
 
***  1 Couple match 300324 
 
Solution 22 
 
  100007892 | 333 
            -------- 
   999        300324 
   --- 
     1078 
      999 
      --- 
       799 
       666 
       --- 
       1332 
       1332 
       ---- 
 
Solution 2727 
 
  300324 | 29 
         ------- 
  29       10356 
  -- 
   103 
    87 
    -- 
    162 
    145 
    --- 
     174 
     174 
     --- 
 
Equality Couples = 1 
";

	/// <summary>
	/// Base 12 long multiplication, four letters times three; the notes estimate about one minute.
	/// </summary>
	string base_Example_1 = @"
          YOUR 
           TAB 
          ---- 
         IYATR 
        UOYLN 
       PYPRR 
       ------- 
       YCRORTR 


### 
Type 12 in Base Number 
Approximate process 
time is one minute. 
";

	/// <summary>
	/// Base 12 division with a two-letter quotient CC; about one minute.
	/// </summary>
	string base_Example_2 = @"
      BRIDGE | CLUBS 
             ------- 
      DUHRE    CC 
      ----- 
       BRHEE 
       DUHRE 
       ----- 
        BOLO 
 
### 
Type 12 in Base Number 
Approximate process 
time is one minute. 
";

	/// <summary>
	/// Base 8 multiplication, letters and asterisks; 'Asterisk Free'.
	/// </summary>
	string base_Example_3 = @"
       loti 
       ra*i 
       ---- 
      ****t 
      l*** 
    ****i 
  o**** 
  -------- 
  l***e*ot 
 
### 
 
Sphinx Nr. 71 
Page 92 By R. Man Brussels 
 
A well known French name is the 
key of this multiplication to be 
solved to the base 8 system 
 
Solution 
 
Check Asterisk Free 
Enter 8 in 
Calculation Base Number 
 
";

    /// <summary>
    /// Base 12 division with given digits 9 and 0 in the quotient, a zero added for a skipped step;
    /// the given 9 is a valid digit since 9 &lt; 12.
    /// </summary>
    string base_Example_4 = @"
      ******** | *** 
               ----- 
      ****     *9*0* 
      ---- 
        *** 
        *** 
        --- 
        ****
         *** 
         --- 
          **** 
          **** 
          ---- 
               
### 
              
150 PUZZLES IN 
Crypt-Arithmetic 
book by Maxey 
           
problem 91 
           
Solution       
              
Translate shifting to '0'
Check         
 
Digits Itself Value
Check Asterisk Free
Enter Calc Base 12
Select Div click Start
             
";

	/// <summary>
	/// Base 12 Sqr long with mixed-case letters. Lowercase and uppercase letters are different
	/// characters, so B and b count as two symbols.
	/// </summary>
	string base_Example_5 = @"
   Beh 
   ------ 
   BzAjgh 
   Ag 
   -- 
    BAj 
    Bkz 
    --- 
     djgh 
     djgh 
     ---- 


### 
Enter 12 in base field  
";
	
	/// <summary>
	/// Base 7 puzzle two, two, four. In base 7 every digit must be between 0 and 6.
	/// </summary>
	string base_Example_6 = @"
     two 
     two 
     --- 
    four 


### 
This is base 7 puzzle 

";

	/// <summary>
	/// Base 8 Sqr long: root bg, number azba.
	/// </summary>
	string base_Example_7 = @"
   bg 
   ---- 
   azba 
    d 
    - 
    dba 
    dba 
    --- 


### 
Enter 8 in base field  
";

	/// <summary>
	/// Base 12 Sqr long with a three-letter root; about one minute.
	/// </summary>
	string base_Example_8 = @"
    NNC
    ------
    ONLYIF
    CT
    --
    IALY
    IBTT
    ----
     ISLIF
     IRBOT
     -----
      IISC
           
###
          
Enter base 12
Take about 1 minute.
";
	
	/// <summary>
	/// Base 6 Sqr short: fee squared gives fares, each letter a digit 0 to 5.
	/// </summary>
	string base_Example_9 = @"
      fee
      -----
      fares
            
###
           
Enter base 6 
";

	/// <summary>
	/// Base 8 addition mosh + mosh = amuse.
	/// </summary>
	string base_Example_10 = @"
     mosh
     mosh
    -----
    amuse
          
###
           
Enter base 8 
";

	/// <summary>
	/// Base 16, with 'ali' turned into '*' and 'These Digits' 'b7 0 3 4 5 9 12 14', a count of 7
	/// and then seven values. 12 and 14 are digits C and E, which exist only once the base passes
	/// 14, so the base must be set first.
	/// </summary>
	string base_Example_11 = @"
       alien
          an
      ------
      planet
         
###         
         
Enigma 686 An alien planet
         
Go Kiburi the well known
adventurer was sitting
in his cabin
contemplating the
following cryptic product
when his first mate Iki
Jibiki entered
         
AN * ALIEN = PLANET
         
After a few minutes Iki
spoke up. Go he said that
problem does not have a
solution
         
Oh yes it does Iki said
Go A unique one. It was
given to me by one of the
natives of that last
planet we visited Drax
you remember the one
where the inhabitants
were crazy for puzzles.
I was just reflecting
that some things are the
same all over the
universe counting system
are always based on the
number of digits or in
this case pseudopods  an
entity possesses.
         
The Draxans follow the
same rules that we do for
cryptic maths each letter
represents a distinct
digit with a given letter
representing the same
value throughout.
         
I can tell you that a
Draxan has fewer than 20
pseudopods and that he
has I pseudopods on each
pseudomitt and more than
A pseudomitts.
         
How many pseudopods does
a Draxan have

Solution
         
Try base 19 18 17 not
help and so
Enter base 16

*** These Digits ***

Convert 'ali' to *

       ***en
          *n
      ------
      p**net

Note:
Before field fill you
need to set base number.

Set base to 16.

Fill 'These Digits' with
'b7 0 3 4 5 9 12 14'

Check 'These Digits'.
";

	/// <summary>
	/// Base 12 division with divisor 23 and remainder 1. i becomes 0 and v becomes '*' because the
	/// fixed digits 1, 2 and 3 plus the letters exceed the base.
	/// </summary>
	string base_Example_12 = @"
    h0lbert | 23 
             ----- 
     **      da*0d 
     -- 
     *** 
     *** 
     --- 
       ** 
       ** 
       -- 
         ** 
         ** 
         -- 
          1 
 
### 
Celebrate David Hilbert
birthday January 23 

 
    hilbert | 23 
             ----- 
     **      david 
     -- 
     *** 
     *** 
     --- 
       ** 
       ** 
       -- 
         ** 
         ** 
         -- 
          1 
 
Solution 
 
Change v to * because 
digits 1,2,3 are set to 
itself value and cause 
excceed base value 
 
Translate shifting to '0' 
i = 0 change i to 0 
 
Check Digit Itself Value
Check Alpha Free 
Check Asterisk Free 
Set base to 12 
 
";
	
	/// <summary>
	/// Base 14 multiplication with given digits 3, 4, 2, 6 and A (value 10, valid below 14); 'Digit
	/// Itself Value'.
	/// </summary>
	string base_Example_13 = @"
      342A  
      VOW6 
      ---- 
     YMI24 
    2IO4O 
   YWMNA  
  2YVA6 
  -------- 
  23ILTIA4 
 
### 
 
Base 14 with 4 digits 
known data values. 
 
Solution 
 
Firstly set base to 14 
 
then check 
 'Digit Itself Value' 
";

	/// <summary>
	/// Base 12 square of CDEF. The recorded run gives 6789 × 6789 = 38188A69 with the 'baseX = 12'
	/// header; the A is digit value 10.
	/// </summary>
	string base_Example_14 = @"
        CDEF 
        CDEF 
        ---- 
       G**CF 
      G***H 
     ****L 
    ***** 
    -------- 
    ******C* 
 
### 
 
137 of 150 puzzle base 12 
 
Solution: 
 
Set base to 12 
 
check 'Asterisk Free' 
 
Run result: 
 
-------------- 
Mul1 Results Set 1 
baseX = 12 
-------------- 
 
Solution 1 
NonParticipants 
Digits: 2 
At Loop 2010362 
Time elapsed: 
00:00:00.2984427 
 
      6789 
      6789 
      ---- 
     4B969 
    451A0 
   3A613 
  33A46 
  -------- 
  38188A69 
 
3991680 Loops 
Time elapsed: 
00:00:00.5434036 
==================== 
";

	/// <summary>
	/// Base 13 multiplication with a series of changes. Each change fixes more digits or letters,
	/// and the loop counts fall from 6227020800 to 435456000, 304819200, 203212800, 25401600 and
	/// finally 144, while the same 13A × 49 = 608C answer comes out every time.
	/// </summary>
	string base_Example_13_x = @"
     13A             
      **
      --             
     ***             
    5*1
    ----             
    6***


###

Mul base 13 puzzle


No change


     DRY             
      FT
      --             
     HIS             
    GOD
    ----             
    NEWS


No change run result


--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 3611520558
Time elapsed:
00:05:24.4161847

   13A
    49
    --
   B7C
  521
  ----
  608C

6227020800 Loops
Time elapsed:
00:09:19.1757505
====================
 

Change 1

     
     13A             
      FT
      --             
     ***             
    GO1
    ----             
    NEW*


Change 1 run result


--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 16879922
Time elapsed:
00:00:02.6154229

   13A
    49
    --
   B7C
  521
  ----
  608C

435456000 Loops
Time elapsed:
00:01:03.8931898
====================

Change 2


     13A             
      FT
      --             
     ***             
    5O1
    ----             
    NEW*

Change 2 run result

--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 17211242
Time elapsed:
00:00:02.5579923

   13A
    49
    --
   B7C
  521
  ----
  608C

304819200 Loops
Time elapsed:
00:00:44.5482454
====================


Change 3


     13A             
      FT
      --             
     ***             
    5O1
    ----             
    6EW*


Change 3 run result


--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 16566122
Time elapsed:
00:00:02.4598460

   13A
    49
    --
   B7C
  521
  ----
  608C

203212800 Loops
Time elapsed:
00:00:29.6411350
====================


Change 4


     13A             
      FT
      --             
     ***             
    5*1
    ----             
    6EW*


Change 4 run result


--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 7121450
Time elapsed:
00:00:01.1415868

   13A
    49
    --
   B7C
  521
  ----
  608C

25401600 Loops
Time elapsed:
00:00:03.9586123
====================


Change 5


    13A             
      **
      --             
     ***             
    5*1
    ----             
    6***


Change 5 run result


--------------
Mul1 Results Set 1
baseX = 13
--------------

Solution 1
NonParticipants
Digits:
At Loop 115
Time elapsed:
00:00:00.0028281

   13A
    49
    --
   B7C
  521
  ----
  608C

144 Loops
Time elapsed:
00:00:00.0031836
====================
";

} // EOClass
