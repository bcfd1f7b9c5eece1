/*
 * Turns a colour-grid selection into a pair of position values (temp6, temp5) and a car body
 * colour stored in Blackbox, and defines the enumerator that fetches a news line. imageposition
 * reads selectionGridInt and, for a listed index, writes all five values in one call. The news
 * enumerator is a small state machine. Its first MoveNext either finishes at once with offline or
 * saved text, or starts a WWW request and yields it. The following MoveNext parses the reply into
 * newsText and newsTextTargetURL and stores it in PlayerPrefsEvolved.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using System.Collections;
using System.Collections.Generic;
using Extensions = UnityScript.Lang.Extensions;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;

public partial class customize_menu_camera : MonoBehaviour
{
    /// <summary>
    /// Indices 0 to 79 form 16 rows of 5. The index divided by 5 picks the row and so temp5, and
    /// the remainder picks the column and so temp6. For example, index 13 is row 2, column 3, which
    /// gives temp5 95, temp6 fourthColumn (174) and colour 255, 90, 33. Any other index matches no
    /// branch and leaves temp5, temp6 and the stored colour as they were. Within each row, no
    /// colour component decreases from one column to the next.
    /// </summary>
    public virtual void imageposition()
    {
        // These are the five values temp6 can take, one per column. They are declared out of
        // order, and the gaps from firstColumn upward are 41, 39, 39 and 38.
        int secondColumn = 96;
        int thirdColumn = 135;
        int fourthColumn = 174;
        int fifthColumn = 212;
        int firstColumn = 55;
        // Row 0 covers indices 0 to 4, with temp5 at 45. It is the only row where red, green and
        // blue are always equal, rising through 10, 66, 115, 181 and 214 across the columns.
        if (this.selectionGridInt == 0)
        {
            temp6 = firstColumn;
            temp5 = 45;
            Blackbox.setChosenCarBodyColorRed(10);
            Blackbox.setChosenCarBodyColorGreen(10);
            Blackbox.setChosenCarBodyColorBlue(10);
        }

        if (this.selectionGridInt == 1)
        {
            temp6 = secondColumn;
            temp5 = 45;
            Blackbox.setChosenCarBodyColorRed(66);
            Blackbox.setChosenCarBodyColorGreen(66);
            Blackbox.setChosenCarBodyColorBlue(66);
        }

        if (this.selectionGridInt == 2)
        {
            temp6 = thirdColumn;
            temp5 = 45;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(115);
            Blackbox.setChosenCarBodyColorBlue(115);
        }

        if (this.selectionGridInt == 3)
        {
            temp6 = fourthColumn;
            temp5 = 45;
            Blackbox.setChosenCarBodyColorRed(181);
            Blackbox.setChosenCarBodyColorGreen(181);
            Blackbox.setChosenCarBodyColorBlue(181);
        }

        if (this.selectionGridInt == 4)
        {
            temp6 = fifthColumn;
            temp5 = 45;
            Blackbox.setChosenCarBodyColorRed(214);
            Blackbox.setChosenCarBodyColorGreen(214);
            Blackbox.setChosenCarBodyColorBlue(214);
        }

        // Row 1 covers indices 5 to 9, with temp5 at 71, which is 26 more than row 0. Green and
        // blue are equal in every column, and red reaches 255 from index 7 on. In this and every
        // later row, the first column has 82 as its largest component.
        if (this.selectionGridInt == 5)
        {
            temp5 = 71;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 6)
        {
            temp5 = 71;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(148);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 7)
        {
            temp5 = 71;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 8)
        {
            temp5 = 71;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(66);
            Blackbox.setChosenCarBodyColorBlue(66);
        }

        if (this.selectionGridInt == 9)
        {
            temp5 = 71;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(132);
        }

        // Row 2 covers indices 10 to 14, with temp5 at 95 (a step of 24). Blue stays 0 for the
        // first three columns, and red reaches 255 at index 13.
        if (this.selectionGridInt == 10)
        {
            temp5 = 95;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(16);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 11)
        {
            temp5 = 95;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(148);
            Blackbox.setChosenCarBodyColorGreen(33);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 12)
        {
            temp5 = 95;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(198);
            Blackbox.setChosenCarBodyColorGreen(49);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 13)
        {
            temp5 = 95;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(90);
            Blackbox.setChosenCarBodyColorBlue(33);
        }

        if (this.selectionGridInt == 14)
        {
            temp5 = 95;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(148);
            Blackbox.setChosenCarBodyColorBlue(115);
        }

        // Row 3 covers indices 15 to 19, with temp5 at 120 (a step of 25). Blue stays 0 for the
        // first three columns. Red starts at 82 and ends at 255 in the last two columns.
        if (this.selectionGridInt == 15)
        {
            temp5 = 120;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(41);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 16)
        {
            temp5 = 120;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(132);
            Blackbox.setChosenCarBodyColorGreen(66);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 17)
        {
            temp5 = 120;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(214);
            Blackbox.setChosenCarBodyColorGreen(107);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 18)
        {
            temp5 = 120;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(150);
            Blackbox.setChosenCarBodyColorBlue(49);
        }

        if (this.selectionGridInt == 19)
        {
            temp5 = 120;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(181);
            Blackbox.setChosenCarBodyColorBlue(99);
        }

        // Row 4 covers indices 20 to 24, with temp5 at 145. Blue stays 0 for the first four
        // columns; for example, index 23 gives 247, 181, 0, and only index 24 adds blue (99).
        if (this.selectionGridInt == 20)
        {
            temp5 = 145;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(57);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 21)
        {
            temp5 = 145;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(132);
            Blackbox.setChosenCarBodyColorGreen(99);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 22)
        {
            temp5 = 145;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(198);
            Blackbox.setChosenCarBodyColorGreen(148);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 23)
        {
            temp5 = 145;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(247);
            Blackbox.setChosenCarBodyColorGreen(181);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 24)
        {
            temp5 = 145;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(222);
            Blackbox.setChosenCarBodyColorBlue(99);
        }

        // Row 5 covers indices 25 to 29, with temp5 at 168, the smallest row step (23). Red equals
        // green in every column, and blue is 0 except at index 29.
        if (this.selectionGridInt == 25)
        {
            temp5 = 168;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 26)
        {
            temp5 = 168;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(115);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 27)
        {
            temp5 = 168;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(181);
            Blackbox.setChosenCarBodyColorGreen(181);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 28)
        {
            temp5 = 168;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(231);
            Blackbox.setChosenCarBodyColorGreen(231);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 29)
        {
            temp5 = 168;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(66);
        }

        // Row 6 covers indices 30 to 34, with temp5 at 193. Green is the largest component in
        // every column, and blue is 0 except at index 34.
        if (this.selectionGridInt == 30)
        {
            temp5 = 193;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(49);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 31)
        {
            temp5 = 193;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(90);
            Blackbox.setChosenCarBodyColorGreen(148);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 32)
        {
            temp5 = 193;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(198);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 33)
        {
            temp5 = 193;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(148);
            Blackbox.setChosenCarBodyColorGreen(247);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 34)
        {
            temp5 = 193;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(198);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(99);
        }

        // Row 7 covers indices 35 to 39, with temp5 at 217. Red and blue are equal in every column
        // and stay 0 for the first three, while green climbs from 82 to 255.
        if (this.selectionGridInt == 35)
        {
            temp5 = 217;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 36)
        {
            temp5 = 217;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 37)
        {
            temp5 = 217;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(214);
            Blackbox.setChosenCarBodyColorBlue(0);
        }

        if (this.selectionGridInt == 38)
        {
            temp5 = 217;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 39)
        {
            temp5 = 217;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(115);
        }

        // Row 8 covers indices 40 to 44, with temp5 at 243 (a step of 26). Red is 0 for the first
        // three columns, and green reaches 255 at index 43.
        if (this.selectionGridInt == 40)
        {
            temp5 = 243;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(41);
        }

        if (this.selectionGridInt == 41)
        {
            temp5 = 243;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(165);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 42)
        {
            temp5 = 243;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(231);
            Blackbox.setChosenCarBodyColorBlue(115);
        }

        if (this.selectionGridInt == 43)
        {
            temp5 = 243;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(173);
        }

        if (this.selectionGridInt == 44)
        {
            temp5 = 243;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(189);
        }

        // Row 9 covers indices 45 to 49, with temp5 at 267. Green equals blue in every column, and
        // red is 0 except at index 49 (115).
        if (this.selectionGridInt == 45)
        {
            temp5 = 267;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 46)
        {
            temp5 = 267;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(132);
        }

        if (this.selectionGridInt == 47)
        {
            temp5 = 267;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(198);
            Blackbox.setChosenCarBodyColorBlue(198);
        }

        if (this.selectionGridInt == 48)
        {
            temp5 = 267;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(247);
            Blackbox.setChosenCarBodyColorBlue(247);
        }

        if (this.selectionGridInt == 49)
        {
            temp5 = 267;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(255);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 10 covers indices 50 to 54, with temp5 at 291. Blue is the largest component in
        // every column and reaches 255 at index 53.
        if (this.selectionGridInt == 50)
        {
            temp5 = 291;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(49);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 51)
        {
            temp5 = 291;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(99);
            Blackbox.setChosenCarBodyColorBlue(148);
        }

        if (this.selectionGridInt == 52)
        {
            temp5 = 291;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(148);
            Blackbox.setChosenCarBodyColorBlue(231);
        }

        if (this.selectionGridInt == 53)
        {
            temp5 = 291;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(198);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 54)
        {
            temp5 = 291;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(132);
            Blackbox.setChosenCarBodyColorGreen(214);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 11 covers indices 55 to 59, with temp5 at 317 (a step of 26). Blue reaches 255 from
        // index 57 on, and red is 0 for the first three columns.
        if (this.selectionGridInt == 55)
        {
            temp5 = 317;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(24);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 56)
        {
            temp5 = 317;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(49);
            Blackbox.setChosenCarBodyColorBlue(148);
        }

        if (this.selectionGridInt == 57)
        {
            temp5 = 317;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 58)
        {
            temp5 = 317;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(140);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 59)
        {
            temp5 = 317;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(132);
            Blackbox.setChosenCarBodyColorGreen(173);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 12 covers indices 60 to 64, with temp5 at 342. Red equals green in every column, and
        // blue is the largest component, reaching 255 from index 62 on.
        if (this.selectionGridInt == 60)
        {
            temp5 = 342;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 61)
        {
            temp5 = 342;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(0);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(165);
        }

        if (this.selectionGridInt == 62)
        {
            temp5 = 342;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(33);
            Blackbox.setChosenCarBodyColorGreen(33);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 63)
        {
            temp5 = 342;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(99);
            Blackbox.setChosenCarBodyColorGreen(99);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 64)
        {
            temp5 = 342;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(132);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 13 covers indices 65 to 69, with temp5 at 366. Green is 0 for the first three
        // columns, and blue reaches 255 at index 68.
        if (this.selectionGridInt == 65)
        {
            temp5 = 366;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(41);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 66)
        {
            temp5 = 366;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(74);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(148);
        }

        if (this.selectionGridInt == 67)
        {
            temp5 = 366;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(115);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(231);
        }

        if (this.selectionGridInt == 68)
        {
            temp5 = 366;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(165);
            Blackbox.setChosenCarBodyColorGreen(66);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 69)
        {
            temp5 = 366;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(198);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 14 covers indices 70 to 74, with temp5 at 390. Red equals blue in every column, and
        // green is 0 for the first three columns.
        if (this.selectionGridInt == 70)
        {
            temp5 = 390;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(82);
        }

        if (this.selectionGridInt == 71)
        {
            temp5 = 390;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(148);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(148);
        }

        if (this.selectionGridInt == 72)
        {
            temp5 = 390;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(231);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(231);
        }

        if (this.selectionGridInt == 73)
        {
            temp5 = 390;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(66);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        if (this.selectionGridInt == 74)
        {
            temp5 = 390;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(115);
            Blackbox.setChosenCarBodyColorBlue(255);
        }

        // Row 15 covers indices 75 to 79, with temp5 at 415, and is the last row. Index 79 is the
        // highest index with a branch, so anything above it changes nothing.
        if (this.selectionGridInt == 75)
        {
            temp5 = 415;
            temp6 = firstColumn;
            Blackbox.setChosenCarBodyColorRed(82);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(41);
        }

        if (this.selectionGridInt == 76)
        {
            temp5 = 415;
            temp6 = secondColumn;
            Blackbox.setChosenCarBodyColorRed(198);
            Blackbox.setChosenCarBodyColorGreen(0);
            Blackbox.setChosenCarBodyColorBlue(99);
        }

        if (this.selectionGridInt == 77)
        {
            temp5 = 415;
            temp6 = thirdColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(33);
            Blackbox.setChosenCarBodyColorBlue(148);
        }

        if (this.selectionGridInt == 78)
        {
            temp5 = 415;
            temp6 = fourthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(82);
            Blackbox.setChosenCarBodyColorBlue(173);
        }

        if (this.selectionGridInt == 79)
        {
            temp5 = 415;
            temp6 = fifthColumn;
            Blackbox.setChosenCarBodyColorRed(255);
            Blackbox.setChosenCarBodyColorGreen(132);
            Blackbox.setChosenCarBodyColorBlue(198);
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Enumerable wrapper for the news fetch, holding the flag and owner that each new
    /// NewsFetchEnumerator receives.
    /// </summary>
    [Serializable]
    internal sealed class NewsFetchGenerator : Boo.Lang.GenericGenerator<WWW>
    {
        /// <summary>
        /// When false, the enumerator makes no request and shows Owner.newsTextIfOffline instead.
        /// </summary>
        internal bool IsEnabled;

        /// <summary>
        /// Menu whose newsURL and newsTextIfOffline are read, and whose newsText and
        /// newsTextTargetURL are written by the fetch.
        /// </summary>
        internal customize_menu_camera Owner;

        public NewsFetchGenerator(bool isEnabled, customize_menu_camera owner)
        {
            IsEnabled = isEnabled;
            Owner = owner;
        }

        /// <summary>
        /// Each enumeration gets a new enumerator starting in state 0, so iterating this generator
        /// again goes through the whole fetch again.
        /// </summary>
        public override IEnumerator<WWW> GetEnumerator()
        {
            return new NewsFetchEnumerator(IsEnabled, Owner);
        }

        /// <summary>
        /// State 0 is the first MoveNext. It ends at once or calls Yield(2, Request), which records
        /// state 2 and hands the request out as Current. State 2 parses the reply, and state 1
        /// marks the end, after which MoveNext returns false.
        /// </summary>
        [Serializable]
        internal sealed class NewsFetchEnumerator : Boo.Lang.GenericGeneratorEnumerator<WWW>, IEnumerator
        {
            /// <summary>
            /// Number sent as the pf query value; it stays 0 for any platform not matched below.
            /// </summary>
            internal int PlatformCode;

            internal string RequestUrl;

            internal WWW Request;

            internal float StartTime;

            internal float Timeout;

            /// <summary>
            /// The reply split on '|'. The first part is the news text or one of the markers "x" or
            /// "Error", and the second is a target URL or, after "Error", the message to show.
            /// </summary>
            internal string[] Parts;

            internal bool IsEnabled;

            internal customize_menu_camera Owner;

            public NewsFetchEnumerator(bool isEnabled, customize_menu_camera owner)
            {
                this.IsEnabled = isEnabled;
                this.Owner = owner;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is set by every finishing path, so once the fetch has ended, further
                    // calls stop the enumeration.
                    case 1:
                        return false;

                    // Runs on the MoveNext after the request was yielded.
                    case 2:
                    {
                        // An error is logged here and, because the check below needs an empty
                        // error, it also leads to the offline message.
                        if (Request.error != null)
                        {
                            Debug.Log(Request.error);
                        }

                        // A request that is not yet done also falls through to the offline
                        // message.
                        if (Request.isDone && string.IsNullOrEmpty(Request.error))
                        {
                            // A reply of one character or less changes nothing, so newsText keeps
                            // the loading message set in state 0.
                            if (Extensions.get_length(Request.text) > 1)
                            {
                                // A reply starting with '<' is logged as an error, and newsText is
                                // cleared.
                                if (Request.text.Substring(0, 1) == "<")
                                {
                                    print(RuntimeServices.op_Addition("Looks like an Error: ", Request.text));
                                    Owner.newsText = string.Empty;
                                }
                                else
                                {
                                    // For example, the reply "Hello|target" gives Parts "Hello"
                                    // and "target", so newsText becomes "Hello" and
                                    // newsTextTargetURL becomes "target", and both are saved.
                                    Parts = Request.text.Split(new[] { char.Parse("|") });
                                    // A reply without '|' gives a single part and is shown whole
                                    // in the else branch below.
                                    if (Extensions.get_length(Parts) > 1)
                                    {
                                        // Parts[0] equal to "x" or "Error" is a marker rather than
                                        // news text.
                                        if (Parts[0] != "x" && Parts[0] != "Error")
                                        {
                                            Owner.newsText = Parts[0];
                                            PlayerPrefsEvolved.SetString("News", Owner.newsText);
                                            // Parts has at least two entries here, so only an
                                            // empty second part skips this, which leaves
                                            // newsTextTargetURL and the saved NewsLink as they
                                            // were.
                                            if (Extensions.get_length(Parts) >= 2 && Parts[1] != string.Empty)
                                            {
                                                Owner.newsTextTargetURL = Parts[1];
                                                PlayerPrefsEvolved.SetString("NewsLink", Owner.newsTextTargetURL);
                                            }
                                        }
                                        else
                                        {
                                            // An "Error" marker shows the second part without
                                            // saving it, so a copy saved earlier stays in
                                            // PlayerPrefsEvolved. An "x" marker clears newsText.
                                            if (Parts[0] == "Error")
                                            {
                                                Owner.newsText = Parts[1];
                                            }
                                            else
                                            {
                                                Owner.newsText = string.Empty;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A reply without '|' is shown and saved as it is, and
                                        // newsTextTargetURL is left unchanged.
                                        Owner.newsText = Request.text;
                                        PlayerPrefsEvolved.SetString("News", Owner.newsText);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Owner.newsText = "No News, you're offline...\n\n\n\n\n";
                        }

                        // Every path through state 2 ends here in state 1, so the enumeration
                        // stops.
                        YieldDefault(1);
                        return false;
                    }
                }

                // State 0 begins here. Without the flag, or with an empty newsURL, no request is
                // made: the offline text is shown and the target link is cleared.
                if (!IsEnabled || !(Owner.newsURL != string.Empty))
                {
                    Owner.newsText = Owner.newsTextIfOffline;
                    Owner.newsTextTargetURL = string.Empty;
                    YieldDefault(1);
                    return false;
                }

                PlatformCode = 0;
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    PlatformCode = 1;
                }
                else
                {
                    if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
                    {
                        PlatformCode = 2;
                    }
                    else
                    {
                        if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor)
                        {
                            PlatformCode = 3;
                        }
                        else
                        {
                            if (Application.platform == RuntimePlatform.Android)
                            {
                                PlatformCode = 4;
                            }
                            else
                            {
                                if (Application.platform == RuntimePlatform.WindowsWebPlayer)
                                {
                                    PlatformCode = 5;
                                }
                                else
                                {
                                    if (Application.platform == RuntimePlatform.OSXWebPlayer)
                                    {
                                        PlatformCode = 6;
                                    }
                                    else
                                    {
                                        if (Application.platform == RuntimePlatform.OSXDashboardPlayer)
                                        {
                                            PlatformCode = 7;
                                        }
                                        else
                                        {
                                            if (Application.platform == RuntimePlatform.XBOX360)
                                            {
                                                PlatformCode = 8;
                                            }
                                            else
                                            {
                                                if (Application.platform == RuntimePlatform.PS3)
                                                {
                                                    PlatformCode = 9;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                RequestUrl = Owner.newsURL;
                // Appends gid, v, pf, l and isDemoMode as query parameters in that order. For
                // example, on a Windows player the pf part reads "&pf=2", and isDemoMode appears
                // as True or False.
                RequestUrl = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RequestUrl, "?gid="), Blackbox.gameID), "&v="), Blackbox.gameVersion), "&pf="), PlatformCode), "&l="), Blackbox.playStatsLaunchCount), "&isDemoMode="), Blackbox.isDemoMode.ToString());
                // More than 20 seconds after startup, news saved under "News" is used instead of
                // downloading. Within the first 20 seconds, the request is always made even when a
                // saved copy exists.
                if (!(Time.realtimeSinceStartup <= 20) && PlayerPrefsEvolved.HasKey("News"))
                {
                    Owner.newsText = PlayerPrefsEvolved.GetString("News");
                    Owner.newsTextTargetURL = PlayerPrefsEvolved.GetString("NewsLink");
                    print("News Loaded from PlayerPrefsEvolved, since they have been downloaded once already this session!");
                    YieldDefault(1);
                    return false;
                }

                // This stays visible until state 2 replaces it, and it remains if the reply is one
                // character or shorter.
                Owner.newsText = "Loading News...\n\n\n\n\n";
                Request = new WWW(RequestUrl);
                StartTime = Time.realtimeSinceStartup;
                Timeout = 10f;
                // The next MoveNext, in state 2, reads Request, so Request must stay assigned
                // until then.
                return Yield(2, Request);
            }
        }
    }
}
