/*
 * Maps the index chosen in a glass colour grid to two results: a cell position, with the column
 * value in temp6 and the row value in temp5, and one red, green and blue triple passed channel by
 * channel to Blackbox's three glass colour setters. Indices 0 to 79 form sixteen rows of five
 * cells, so index equals row times five plus column. The mapping reads only selectionGridInt and
 * keeps no state of its own, so it must run after that field has been set. A second, one-line
 * setter copies a bool into carSkinIsEdited.
 */
using UnityEngine;

public partial class customize_menu_camera : MonoBehaviour
{
    /// <summary>
    /// Runs eighty independent if tests with no else, so every test is checked on each call, and at
    /// most one block matches because nothing in the method writes selectionGridInt. For a value
    /// below 0 or above 79 no block runs: temp5 and temp6 keep whatever they held before, and none
    /// of the Blackbox setters is called. Worked example for index 37: row 37 / 5 = 7 and column 37
    /// % 5 = 2, which gives temp5 217, temp6 135 and channels 0, 214, 0.
    /// </summary>
    public virtual void imagepositionGlass()
    {
        // The five column values are 55, 96, 135, 174 and 212. Their gaps are 41, 39, 39 and 38,
        // so no single step multiplied by the column gives them, and they are listed by hand.
        // Moving one column means changing only its constant, because every block refers to the
        // constants rather than to literals.
        int secondColumnX = 96;
        int thirdColumnX = 135;
        int fourthColumnX = 174;
        int fifthColumnX = 212;
        // firstColumnX is declared last, but it is the leftmost value and is used by indices 0, 5,
        // 10 and every further multiple of five.
        int firstColumnX = 55;
        // Row 0, indices 0 to 4, uses temp5 45, and each cell passes the same number to all three
        // channels: 16, 66, 115, 181 and 214, rising from left to right.
        if (selectionGridInt == 0)
        {
            // In this first row temp6 is assigned before temp5, while later rows assign temp5
            // first. The two writes are independent, so their order has no effect.
            temp6 = firstColumnX;
            temp5 = 45;
            // In every block the three setters are called in the same order, red, then green, then
            // blue. Any change to one colour has to keep all three calls together so the triple
            // stays matched.
            Blackbox.setChosenCarGlassColorRed(16);
            Blackbox.setChosenCarGlassColorGreen(16);
            Blackbox.setChosenCarGlassColorBlue(16);
        }
        if (selectionGridInt == 1)
        {
            temp6 = secondColumnX;
            temp5 = 45;
            Blackbox.setChosenCarGlassColorRed(66);
            Blackbox.setChosenCarGlassColorGreen(66);
            Blackbox.setChosenCarGlassColorBlue(66);
        }
        if (selectionGridInt == 2)
        {
            temp6 = thirdColumnX;
            temp5 = 45;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(115);
            Blackbox.setChosenCarGlassColorBlue(115);
        }
        if (selectionGridInt == 3)
        {
            temp6 = fourthColumnX;
            temp5 = 45;
            Blackbox.setChosenCarGlassColorRed(181);
            Blackbox.setChosenCarGlassColorGreen(181);
            Blackbox.setChosenCarGlassColorBlue(181);
        }
        if (selectionGridInt == 4)
        {
            temp6 = fifthColumnX;
            temp5 = 45;
            Blackbox.setChosenCarGlassColorRed(214);
            Blackbox.setChosenCarGlassColorGreen(214);
            Blackbox.setChosenCarGlassColorBlue(214);
        }
        // Row 1, indices 5 to 9, moves temp5 to 71, which is 26 below row 0. Red rises 82, 148,
        // 255 across the first three cells while green and blue stay 0; the last two cells hold
        // red at 255 and raise green and blue together to 66 and then 132.
        if (selectionGridInt == 5)
        {
            temp5 = 71;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 6)
        {
            temp5 = 71;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(148);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 7)
        {
            temp5 = 71;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 8)
        {
            temp5 = 71;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(66);
            Blackbox.setChosenCarGlassColorBlue(66);
        }
        if (selectionGridInt == 9)
        {
            temp5 = 71;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(132);
        }
        // Row 2, indices 10 to 14, uses temp5 95, a step of 24. The row steps are uneven (26, 24,
        // 25, 25, 23, ...), so the row values cannot be computed from the row number. Each row's
        // five blocks have to be edited together.
        if (selectionGridInt == 10)
        {
            temp5 = 95;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(16);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 11)
        {
            temp5 = 95;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(148);
            Blackbox.setChosenCarGlassColorGreen(33);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 12)
        {
            temp5 = 95;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(198);
            Blackbox.setChosenCarGlassColorGreen(49);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 13)
        {
            temp5 = 95;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(90);
            Blackbox.setChosenCarGlassColorBlue(33);
        }
        if (selectionGridInt == 14)
        {
            temp5 = 95;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(148);
            Blackbox.setChosenCarGlassColorBlue(115);
        }
        // Row 3, indices 15 to 19, uses temp5 120. Blue is 0 in the first three cells and rises to
        // 49 and then 99 in the last two, while red reaches 255 at column 3.
        if (selectionGridInt == 15)
        {
            temp5 = 120;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(41);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 16)
        {
            temp5 = 120;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(132);
            Blackbox.setChosenCarGlassColorGreen(66);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 17)
        {
            temp5 = 120;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(214);
            Blackbox.setChosenCarGlassColorGreen(107);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 18)
        {
            temp5 = 120;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(150);
            Blackbox.setChosenCarGlassColorBlue(49);
        }
        if (selectionGridInt == 19)
        {
            temp5 = 120;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(181);
            Blackbox.setChosenCarGlassColorBlue(99);
        }
        // Row 4, indices 20 to 24, uses temp5 145. Green rises 57, 99, 148, 181, 222 across the
        // row, and blue stays 0 until the last cell, which passes 99.
        if (selectionGridInt == 20)
        {
            temp5 = 145;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(57);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 21)
        {
            temp5 = 145;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(132);
            Blackbox.setChosenCarGlassColorGreen(99);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 22)
        {
            temp5 = 145;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(198);
            Blackbox.setChosenCarGlassColorGreen(148);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 23)
        {
            temp5 = 145;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(247);
            Blackbox.setChosenCarGlassColorGreen(181);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 24)
        {
            temp5 = 145;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(222);
            Blackbox.setChosenCarGlassColorBlue(99);
        }
        // Row 5, indices 25 to 29, uses temp5 168, the only row step of 23. Red and green are
        // equal in every cell (82, 115, 181, 231, 255), and blue is 0 except for 66 in the last
        // cell.
        if (selectionGridInt == 25)
        {
            temp5 = 168;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 26)
        {
            temp5 = 168;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(115);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 27)
        {
            temp5 = 168;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(181);
            Blackbox.setChosenCarGlassColorGreen(181);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 28)
        {
            temp5 = 168;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(231);
            Blackbox.setChosenCarGlassColorGreen(231);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 29)
        {
            temp5 = 168;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(66);
        }
        // Row 6, indices 30 to 34, uses temp5 193. Green is now the largest channel in every cell,
        // and blue stays 0 until column 4.
        if (selectionGridInt == 30)
        {
            temp5 = 193;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(49);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 31)
        {
            temp5 = 193;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(90);
            Blackbox.setChosenCarGlassColorGreen(148);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 32)
        {
            temp5 = 193;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(198);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 33)
        {
            temp5 = 193;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(148);
            Blackbox.setChosenCarGlassColorGreen(247);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 34)
        {
            temp5 = 193;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(198);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(99);
        }
        // Row 7, indices 35 to 39, uses temp5 217, as in the index 37 example. Red and blue are 0
        // in the first three cells; columns 3 and 4 raise both of them together to 82 and then 115
        // while green is 255.
        if (selectionGridInt == 35)
        {
            temp5 = 217;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 36)
        {
            temp5 = 217;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 37)
        {
            temp5 = 217;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(214);
            Blackbox.setChosenCarGlassColorBlue(0);
        }
        if (selectionGridInt == 38)
        {
            temp5 = 217;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 39)
        {
            temp5 = 217;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(115);
        }
        // Row 8, indices 40 to 44, uses temp5 243, a step of 26. Red is 0 in the first three
        // cells, and blue stays about half of green or more (41 with 82, 82 with 165, 115 with
        // 231).
        if (selectionGridInt == 40)
        {
            temp5 = 243;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(41);
        }
        if (selectionGridInt == 41)
        {
            temp5 = 243;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(165);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 42)
        {
            temp5 = 243;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(231);
            Blackbox.setChosenCarGlassColorBlue(115);
        }
        if (selectionGridInt == 43)
        {
            temp5 = 243;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(173);
        }
        if (selectionGridInt == 44)
        {
            temp5 = 243;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(189);
        }
        // Row 9, indices 45 to 49, uses temp5 267. Green and blue are equal in every cell (82,
        // 132, 198, 247, 255) while red is 0 until the last cell, which passes 115.
        if (selectionGridInt == 45)
        {
            temp5 = 267;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 46)
        {
            temp5 = 267;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(132);
        }
        if (selectionGridInt == 47)
        {
            temp5 = 267;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(198);
            Blackbox.setChosenCarGlassColorBlue(198);
        }
        if (selectionGridInt == 48)
        {
            temp5 = 267;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(247);
            Blackbox.setChosenCarGlassColorBlue(247);
        }
        if (selectionGridInt == 49)
        {
            temp5 = 267;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(255);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 10, indices 50 to 54, uses temp5 291. Blue is the largest channel here, and green
        // follows below it (49, 99, 148, 198, 214).
        if (selectionGridInt == 50)
        {
            temp5 = 291;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(49);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 51)
        {
            temp5 = 291;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(99);
            Blackbox.setChosenCarGlassColorBlue(148);
        }
        if (selectionGridInt == 52)
        {
            temp5 = 291;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(148);
            Blackbox.setChosenCarGlassColorBlue(231);
        }
        if (selectionGridInt == 53)
        {
            temp5 = 291;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(198);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 54)
        {
            temp5 = 291;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(132);
            Blackbox.setChosenCarGlassColorGreen(214);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 11, indices 55 to 59, uses temp5 317, a step of 26. Blue reaches 255 at column 2,
        // and the last two cells lift red to 82 and then 132.
        if (selectionGridInt == 55)
        {
            temp5 = 317;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(24);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 56)
        {
            temp5 = 317;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(49);
            Blackbox.setChosenCarGlassColorBlue(148);
        }
        if (selectionGridInt == 57)
        {
            temp5 = 317;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 58)
        {
            temp5 = 317;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(140);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 59)
        {
            temp5 = 317;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(132);
            Blackbox.setChosenCarGlassColorGreen(173);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 12, indices 60 to 64, uses temp5 342. The first two cells have blue alone (82, then
        // 165); from column 2 on, red and green are equal (33, 99, 132) with blue at 255.
        if (selectionGridInt == 60)
        {
            temp5 = 342;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 61)
        {
            temp5 = 342;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(0);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(165);
        }
        if (selectionGridInt == 62)
        {
            temp5 = 342;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(33);
            Blackbox.setChosenCarGlassColorGreen(33);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 63)
        {
            temp5 = 342;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(99);
            Blackbox.setChosenCarGlassColorGreen(99);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 64)
        {
            temp5 = 342;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(132);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 13, indices 65 to 69, uses temp5 366. Red is roughly half of blue in the first three
        // cells, with green 0 until column 3.
        if (selectionGridInt == 65)
        {
            temp5 = 366;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(41);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 66)
        {
            temp5 = 366;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(74);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(148);
        }
        if (selectionGridInt == 67)
        {
            temp5 = 366;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(115);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(231);
        }
        if (selectionGridInt == 68)
        {
            temp5 = 366;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(165);
            Blackbox.setChosenCarGlassColorGreen(66);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 69)
        {
            temp5 = 366;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(198);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 14, indices 70 to 74, uses temp5 390. Red and blue are equal in every cell (82, 148,
        // 231, 255, 255), and green stays 0 until column 3.
        if (selectionGridInt == 70)
        {
            temp5 = 390;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(82);
        }
        if (selectionGridInt == 71)
        {
            temp5 = 390;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(148);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(148);
        }
        if (selectionGridInt == 72)
        {
            temp5 = 390;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(231);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(231);
        }
        if (selectionGridInt == 73)
        {
            temp5 = 390;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(66);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        if (selectionGridInt == 74)
        {
            temp5 = 390;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(115);
            Blackbox.setChosenCarGlassColorBlue(255);
        }
        // Row 15, indices 75 to 79, uses temp5 415, the bottom row and the largest temp5 this
        // method sets. Red is the largest channel, and blue stays at or above green in every cell.
        if (selectionGridInt == 75)
        {
            temp5 = 415;
            temp6 = firstColumnX;
            Blackbox.setChosenCarGlassColorRed(82);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(41);
        }
        if (selectionGridInt == 76)
        {
            temp5 = 415;
            temp6 = secondColumnX;
            Blackbox.setChosenCarGlassColorRed(198);
            Blackbox.setChosenCarGlassColorGreen(0);
            Blackbox.setChosenCarGlassColorBlue(99);
        }
        if (selectionGridInt == 77)
        {
            temp5 = 415;
            temp6 = thirdColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(33);
            Blackbox.setChosenCarGlassColorBlue(148);
        }
        if (selectionGridInt == 78)
        {
            temp5 = 415;
            temp6 = fourthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(82);
            Blackbox.setChosenCarGlassColorBlue(173);
        }
        // Index 79 is the last value any block tests, so it fixes the upper end of the valid
        // range. Adding cells beyond it needs new blocks here; otherwise those indices leave
        // temp5, temp6 and the Blackbox colour as they were.
        if (selectionGridInt == 79)
        {
            temp5 = 415;
            temp6 = fifthColumnX;
            Blackbox.setChosenCarGlassColorRed(255);
            Blackbox.setChosenCarGlassColorGreen(132);
            Blackbox.setChosenCarGlassColorBlue(198);
        }
    }

    /// <summary>
    /// Takes no other action than copying the argument. Passing false clears carSkinIsEdited and
    /// passing true sets it, and a repeated call with the same value leaves it unchanged.
    /// </summary>
    public virtual void triggerUpdatingSkin(bool shouldUpdateIt)
    {
        carSkinIsEdited = shouldUpdateIt;
    }
}
