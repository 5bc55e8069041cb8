/*
 * Holds the tap handlers that show the solver's help texts for its option check boxes and input
 * fields. Each handler ignores its sender and event arguments and builds one fixed multi-line text
 * in a raw string literal. It then passes that text to ShowMessagePopup, which is the handler's
 * only action, so no page state is read or changed and the handlers can fire in any order or
 * repeatedly. Several texts describe field syntax such as 'b5 2 3 4 5 6' or '4 0 2 5 =', but
 * nothing here parses or checks that syntax.
 */
namespace ElraVel;

public partial class MainPage : ContentPage
{
	
/// <summary>
/// Handles a tap on the Alpha Free help target; the TappedEventArgs signature fits a MAUI tap
/// gesture's Tapped event, and neither argument is read, so the same text appears whichever element
/// raised the tap.
/// </summary>
void OnAlphaFreeHelp(object sender, TappedEventArgs e)
{
// A raw string literal drops only the line break after the opening quotes and the one before the
// closing quotes. The extra blank lines stay as top and bottom padding. Because the closing quotes
// sit at column 0, no indentation is stripped, so the aligned multiplication diagram keeps its
// columns exactly as typed.
var alphaHelp = """


* * *
Remember if asterisk puzzle
get no solution.
Try Asterisk Free or
Alpha Free or Bothe
* * *


Alpha Free Help
---------------

By default alpha values are
differents from asterisk
values Check this box to break
this restriction 
See Div Example 11


*** Note:
In most cases settings
Digit Itself Value

with Asterisks Free
or
with Alpha Pure

gives the same time of
speediest but there are
cases when settings it
with Alpha Pure is
more speediest for
example this one:

      *****
       ****
       ----
     327684
    280872
   140436
  421308
  ---------
  438488004

For with Alpha Pure
take 46 seconds and for
with Asterisks Free
1 minute and 57 seconds.

To set Alpha Pure double
tap Alpha Free.
and leave it unchecked.  


""";
// The popup call is the handler's only effect, so showing the help leaves the Alpha Free setting
// and any puzzle input unchanged.
ShowMessagePopup(alphaHelp);
}

	
/// <summary>
/// Handles a tap on the Asterisk Free help target with the same ignore-the-arguments pattern as the
/// Alpha Free handler.
/// </summary>
void OnAsteriskFreeHelp(object sender, TappedEventArgs e)
{
// The text opens with the same starred reminder as the Alpha Free help; the two copies are
// separate literals, so editing one does not change the other.
var asteriskHelp = """


* * *
Remember if asterisk puzzle
get no solution.
Try Asterisk Free or
Alpha Free or Bothe
* * *


Asterisk Free Help
------------------

By default asterisk values
are differents from alpha
values Check this box to
break this restriction 
  
   
Alpha Free Asterisk Free use
----------------------------

Using rule try alpha or
asterisk if not help try both

Note that if the values
represented by alpha
characters are different
from the values represented
by the asterisks characters
no options settings needed

see Mul example 2



""";
// Shows the Asterisk Free text; nothing is cached, so the literal is passed again on every tap.
ShowMessagePopup(asteriskHelp);
}
	
/// <summary>
/// Handles a tap on the Evens and Odds help target.
/// </summary>
void OnEvensandOddsHelp(object sender, TappedEventArgs e)
{
		// The text tells the user to set the base number before checking the Evens and Odds box.
		// It also describes the extra digit-group field syntax 'O 0 2 3 9 '. Both are instructions
		// only and are not checked by this handler.
		var evensOddsHelp = """

*** 
    Added field for other
    digits groups. The syntax
    is 'O 0 2 3 9 '.

    For the odds digits group
    use 'O ' because odds
    (EO) is the default group.

    see Div Example 34


*** Note
Because of a relationship 
between the base number
and (EO) Evens and Odds
setting.

You need to
first set base number
and then check the
 (EO) Evens and Odds
***

(EO) Evens and Odds Help
------------------------

Use odds(O) and evens(E)
digits in the puzzle.
   
Example: full (EO).
To resolve it check the
'(EO) Evens and Odds' box


    EOEE 
     EOE 
    ---- 
    OOEE 
  OEOEE 
  EOOE 
  ------ 
  EOOOEE 


See Mul Example 8



Example: partial (EO)

To resolve this first 
Check '(EO) Odds And Evens' 
and then check the
'Asterisk Free' box
this because the digit 2 is
also represented by 
one of the E's


    2386 
     274 
    ---- 
    OOEE 
  OEOEE 
  EOOE 
  ------ 
  653764 


See Mul Example 17

""";
// Displays the Evens and Odds text with no precondition on the current base or check box state.
ShowMessagePopup(evensOddsHelp);
}

/// <summary>
/// Handles a tap on the Terms Shiftings help target.
/// </summary>
void OnTermsShiftingsHelp(object sender, TappedEventArgs e)
{
	// Inside a raw string literal the pipe in the division layout and the single quotes need no
	// escaping. The diagram's spacing shows which term keeps shifting, so trailing and leading
	// spaces in these lines carry meaning.
	var termsShiftingsHelp = """


Terms Shiftings Help
--------------------

Apply to div puzzle with one
or more zeros in its quotient

Note:
Please before checking
Terms Shiftings 
Validate puzzle shiftings
are correct

For example runnig this
without 'Terms Shiftings'
give more then one
solution. To see this run Div
Example 3 with & without
shiftting to reduce solutions
check this box

  ******** | *** 
  ****      *7*0* 
  ----               
    ***       
    ***       
    ---               
    ****        
     ***         
     ---          
      ****  <== keep shifting
      **** 
      ---- 
***
'Terms Shiftings' canceled
instead put 0 in quotient
***
See Div Example 2.


""";
	// Shows the Terms Shiftings text.
	ShowMessagePopup(termsShiftingsHelp);
}

/// <summary>
/// Handles a tap on the Allow Start With Zero Terms help target.
/// </summary>
void OnAllowStartWithZeroTermsHelp(object sender, TappedEventArgs e)
{
	// The text describes a default that differs by puzzle type. Leading-zero terms are removed
	// except for Sqr puzzles, where the user double taps the label to switch removal on and sees a
	// red mark.
	var allowStartWithZeroTermsHelp = """


Allow Start With Zero Terms Help
--------------------------------

By default terms that start
with zero (00123) are removed

***
For Sqr puzzle type the default
start with zero (00123) are
not removed.

To remove start
with zero for sqr type
check and double tap label
Allow Start With Zero Terms
this will be marked by RED
color indicate removing.

To return to default uncheck
Allow Start With Zero Terms
and double tap the RED mark
***



""";
	// Shows the leading-zero text unchanged regardless of the selected puzzle type.
	ShowMessagePopup(allowStartWithZeroTermsHelp);
}

/// <summary>
/// Handles a tap on the Remove Zero Terms help target.
/// </summary>
void OnRemoveZeroTermsHelp(object sender, TappedEventArgs e)
{
	// The two FIND diagrams are meant to be compared line by line: the second adds an NNNN row to
	// model the offset with N=0. Keeping both aligned matters more than wrapping the prose.
	var removeZeroTermsHelp = """


Remove Zero Terms Help
----------------------

Zero therm are therms that
are all zero (0000)
The > indicate greater then
a num of zero terms 
in a solution.
this for puzzles like this.

        FIND     
        FIND     
        ----     
        ****     
      ****     
     ****     
     ------    
    ********  
  
Change it to this
(N=0) because of the 
offset and the 3 terms 
instead of 4 terms
Check Asterisk Free.
Remove Zeros Terms > 1

        FIND     
        FIND     
        ----     
        ****     
       NNNN     
      ****     
     ****     
     ------    
    ******** 
   
See Help Mul Example 11.


""";
	// Shows the Remove Zero Terms text.
	ShowMessagePopup(removeZeroTermsHelp);
}

	
	/// <summary>
	/// Handles a tap on the These Digits help target.
	/// </summary>
	void OnUseFromDigitsHelp(object sender, TappedEventArgs e)
	{
		// This method is indented with tabs, but the literal's content lines start at column 0 to
		// match the closing quotes. Every content line must begin with the closing delimiter's
		// whitespace. Indenting the closing quotes without indenting every line would therefore
		// not compile.
		var useFromDigitsHelp = """

***
To clear field scroll to
the end of entry field
and tap the x button.

If field is accidentally
cleared you can restore
it by long press 
and tap 'Paste'
***


***
This option works for
asterisks puzzles only
***


These Digits Help
-----------------

Note:

For digits > 9 type in
10 for A, 11 for B 
12 = C, 13 = D, . . .
and so on

These Digits
Syntax '*n 0 3 2 1 . . .'
b = in both alpha and 
    asterisk positions.
* = in asterisk positions
a = in alpha positions
n = items to use from
    the specified digits
n   less or equale the
    specified digits

Examples:
  
'b5  2 3 4 5 6'
All 5 items 2,3,4,5,6
must take part in solution
in both alpha positions
and asterisk positions.

'*3  2 3 4 5 6'
Only 3 items from 2,3,4,5,6
must take part in solution
in asterisk positions.

'a4  2 3 4 5 6'
Only 4 items from 2,3,4,5,6
must take part in solution
in alpha positions.

See Help Mul Example 6.

*****************************
 
Be sure to set
base number before fill
digits values in the field

Example for this Mul puzzle
of base 16

         ***en
            *n
        ------
        p**net
                        C  E
use this 'b7 0 3 4 5 9 12 14'
                   
See at the bottom of
Base Example 11

*****************************

""";
		// Shows the These Digits text, including the base 16 example that maps 12 to C and 14 to E
		// in the 'b7 0 3 4 5 9 12 14' entry.
		ShowMessagePopup(useFromDigitsHelp);
	}

	
	/// <summary>
	/// Handles a tap on the Digit Repeat help target.
	/// </summary>
	void OnDigitRepeatHelp(object sender, TappedEventArgs e)
	{
		// The text documents three prefixes for the repeat field: =n for exactly n, >n for at
		// least n, and <n for at most n. Each prefix applies per digit in the solution.
		var digitRepeatHelp = """

***
This option works for
asterisks puzzles only
***


Digit Repeat Help
-----------------

Enter =n or = n.
= n each digit in solution
must repeat exactly n times
Example  '=2' 
Each digit in solution
must repeat exactly 2 times

Enter >n or > n. 
> n each digit in solution
must repeat at least n times
Example  '>4'    
Each digit in solution
must repeat at least 4 times

Enter <n or < n. 
< n each digit in solution
must repeat at most n times
Example  '<3'     
Each digit in solution 
must repeat at most 3 times

See Mul Example 7



""";
		// Shows the Digit Repeat text.
		ShowMessagePopup(digitRepeatHelp);
	}

/// <summary>
/// Handles a tap on the Terms Diff Digits help target.
/// </summary>
void OnTermsDiffDigitsHelp(object sender, TappedEventArgs e)
{
	// The text's patterns chain groups in the form =n1 or !n2 followed by term indexes, for
	// example '!2 0 1 =2 1 2 3'. It also notes that red text marks an unfinished pattern until a
	// trailing space is typed.
	var termsDiffDigitsHelp = """


***
To clear field scroll to
the end of entry field
and tap the x button.

If field is accidentally
cleared you can restore
it by long press 
and tap 'Paste'
***


***
This option works for
asterisks puzzles only
***


Terms Diff Digits Help
----------------------

=n1 t1 t2 t3 !n2 t1 t2 =n3 t1
  
TAP SPACE AFTER THE LAST ITEM
Example:  '=2 0'    
2 equals digits in term 0 

Example:  '!2 3'     
2 unequals digits in term 3

Example:  '!2 1 =2 3'  
2 unequals digits in term 1
and 2 equals digits in term 3
Example:  '=2 0 1 2'     
2 equal digits in terms 0,1,2
Example: '!2 1 2 3' 
2 unequal digit in terms 1,2,3

Example:  '!2 0 1 =2 1 2 3'
2 unequals digits in term 0,1
2 equal digits in terms 1,2,3

Note: 
* * * 
When you enter a pattern like 
=n1 t1 red text indicate that
pattern is not finished.
when pattern is finished the
text color will back to black
Tap space after the last item
* * * 

See Div Example 1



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



""";
	// Shows the Terms Diff Digits text.
	ShowMessagePopup(termsDiffDigitsHelp);
}

/// <summary>
/// Handles a tap on the Terms nCommon help target.
/// </summary>
void OnTermsnCommonHelp(object sender, TappedEventArgs e)
{
	// The index numbering section at the end of this text is repeated verbatim in the Terms Diff
	// Digits, Term Digit Values and Couple Cryptarithm texts. A change to how terms or digits are
	// numbered must be made in all four literals.
	var termsnCommonHelp = """

***
To clear field scroll to
the end of entry field
and tap the x button.

If field is accidentally
cleared you can restore
it by long press 
and tap 'Paste'
***


***
This option works for
asterisks puzzles only
***


Terms nCommon help
------------------

Sintax:
Number of nCommon digits
a space
an applied term
a space
an applied term
a space and so on.
   
Example: 
0 0 3
0 = number of nCommon digits
0 3 applied terms.
The result is there is no
common digits in terms 0 3.
 
See Div Example 19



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



""";
	// Shows the Terms nCommon text.
	ShowMessagePopup(termsnCommonHelp);
}

/// <summary>
/// Handles a tap on the Term Digit Values help target.
/// </summary>
void OnTermDigitValuesHelp(object sender, TappedEventArgs e)
{
	// The example '3 0 1 6 ! 4 0 2 5 =' reads as term 3, digit 0, values 1 and 6, closed by !. It
	// is then followed by term 4, digit 0, values 2 and 5, closed by =. The ! or = both sets the
	// condition and ends the group.
	var termDigitValuesHelp = """

***
To clear field scroll to
the end of entry field
and tap the x button.

If field is accidentally
cleared you can restore
it by long press 
and tap 'Paste'
***



Term Digit Values help
----------------------

Note:

For digits > 9 type in
10 for A, 11 for B 
12 = C, 13 = D, . . .
and so on

   
Sintax:
1 Term position index Number
  a space
2 Term digit pos index number
  a space
3 Digit value
  a space
4 digit value. and so on
  a space
5 a conditional '! or =' also
  as separator
You can repeat 1-5 for
next term set if required 
Example: '4 0 2 5 = '
means that digit 0 of term 4
should equal to 2 or 5 only
Example: '3 0 1 6 ! '
means that digit 0 of term 3
should be unequal 1 or 6 only
Example '3 0 1 6 ! 4 0 2 5 ='
means that digit 0 of term 3
should be unequal 1 or 6 only
and also
means that digit 0 of term 4
should be equal 2 or 5 only
! and = also serves 
as separators 

See Div Example 14


*****************************
 
Be sure to set
base number before fill
digits values in the field


*****************************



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





""";
	// Shows the Term Digit Values text.
	ShowMessagePopup(termDigitValuesHelp);
}

/// <summary>
/// Handles a tap on the help target for the couple-cryptarithm Build Sets and Check Sets tools.
/// </summary>
void OnCheckSetsHelp(object sender, TappedEventArgs e)
{
	// The longest text here describes a two-puzzle workflow: build set 1, build set 2, then
	// compare them or compare set 1 with a number. It also describes a double-tap cycle through
	// Check Sets, ReversSet1, Mini Offset and Maxi Offset. The cycle is described only as text and
	// is not driven by this handler.
	var checkSetsHelp = """

Couple Cryptarithm help
-----------------------

This section is about
resolving 2 puzzles that
have a relationship between
their terms mainly one
term of puzzle 1 is related
to one term of puzzle 2.

The process is as follows

1. you build a set of terms
   of puzzle 1 and indicate
   wich term to be compared.
   Using 'Build Sets'.

2. you build a set of terms
   of puzzle 2 and indicate
   wich term to be compared.
   Using 'Build Sets'.

3. you compare the 2 sets
   or compare set 1 against
   a number.
   Using 'Check Sets'.

Build Sets - Check Sets
-----------------------

Thes two tools target is for
Search terms equality between
two puzzle that have more 
then one solution its work
like this


Build Sets
----------
you enter puzzle 1 and
set its options
then you type 1 in 'Set' 
field and type a value in
Terms Offsets field
and then check 'Build Sets'
and tap 'Start' button
this build terms set 1
with entered terms offsets
for the 'Check Sets' step

repeat above to build set 2

*Set 1 and **Set 2 mark that
the sets are build

Check Sets
----------
Now you go to the step
'Check Sets'
in this step you type 1 2
in 'Sets' field
and 0 in 'Number' field 

(if you set Number field
To a value greater them zero
then you can check aquality
between set 1 and
the Number value)

and to apply checking
you check the 'Check Sets'
and the results will shown
if there exist one

See Example Cpl Examples

************************

Note:

Double tap 'Check Sets'
flip to 'ReversSet1'

Double tap 'ReversSet1'
flip to 'Mini Offset'

Double tap 'Mini Offset'
flip to 'Maxi Offset'

Double tap 'Maxi Offset'
flip to 'Check Sets'

check 'Check Sets' to
checks Set1 and a number
or checks Set1 and Set2

check 'ReversSet1' to do
the above checks with
reversing set 1 before
the checking.

check 'Mini Offset' or
'Maxi Offset' to get
minimum offset or to get
maximum offset of Set1.

See Add Example 8.
and Cpl Example 2.

************************

If after Build Sets
you noticed that input
was wrong

you can set again
*Set to 1 correct input
and run to rpeat build
Set 1.

Or set again
**Set to 2 correct input
and run to rpeat build
Set 2

* * *
If the process take long
UnCheck 'Check Sets' to
cancel the process

* * *

* * *
To reset Build Sets
Double tap Build Sets
* * *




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




""";
	// Shows the couple-cryptarithm text, the last of these help popups.
	ShowMessagePopup(checkSetsHelp);
}
}
