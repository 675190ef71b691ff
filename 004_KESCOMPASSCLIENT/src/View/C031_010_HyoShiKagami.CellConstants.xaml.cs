/*
 * Sets up, for a cover-sheet window, the grid coordinates its code refers to by name, along with
 * two lookup tables and a default settings object, and then builds the window. Every CELL_* and
 * COLUMN_* value is a System.Drawing.Point holding a zero-based (column, row) pair. Columns A to G
 * each get a run of cells, and one cell sits far to the right. One table maps bracketed marker
 * strings to field-name strings, and the other maps template names to a last-cell point. Both
 * tables are built with collection initializers, so the keys within each table must stay distinct.
 * The constructor creates the XAML controls, stores the project and property information it is
 * given, and only then sets up tab visibility, so that step can rely on both.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Drawing;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View {
  /// <summary>
  /// 鑑出力
  /// </summary>
  public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow {
    #region インスタンス変数
    /// <summary>
    /// 見出し列用の定数
    /// </summary>
    private readonly Point COLUMN_A = new Point(0, -1);
    /// <summary>
    /// Each cell constant is a zero-based (column, row) pair: X is the column index and Y is the
    /// row index. So CELL_A1 is (0, 0) and CELL_A63 is (0, 62). The digit in the name is always one
    /// more than Y.
    /// </summary>
    private readonly System.Drawing.Point CELL_A1 = new System.Drawing.Point(0, 0);
    /// <summary>
    /// CELL_A2 traced: the name digit is 2, so Y = 2 - 1 = 1, and column A gives X = 0. Point is a
    /// mutable struct, but these fields are readonly, so an assignment such as CELL_A2.Y = 5 is
    /// rejected at compile time.
    /// </summary>
    private readonly System.Drawing.Point CELL_A2 = new System.Drawing.Point(0, 1);
    /// <summary>
    /// Copying a constant into a local, as in var p = CELL_A3; p.Y++;, changes only the local copy.
    /// p becomes (0, 3), the spot CELL_A4 names, while CELL_A3 stays (0, 2).
    /// </summary>
    private readonly System.Drawing.Point CELL_A3 = new System.Drawing.Point(0, 2);
    private readonly System.Drawing.Point CELL_A4 = new System.Drawing.Point(0, 3);
    private readonly System.Drawing.Point CELL_A5 = new System.Drawing.Point(0, 4);
    private readonly System.Drawing.Point CELL_A6 = new System.Drawing.Point(0, 5);
    private readonly System.Drawing.Point CELL_A7 = new System.Drawing.Point(0, 6);
    private readonly System.Drawing.Point CELL_A8 = new System.Drawing.Point(0, 7);
    private readonly System.Drawing.Point CELL_A9 = new System.Drawing.Point(0, 8);
    private readonly System.Drawing.Point CELL_A10 = new System.Drawing.Point(0, 9);
    private readonly System.Drawing.Point CELL_A11 = new System.Drawing.Point(0, 10);
    /// <summary>
    /// Point compares by value, so new Point(0, 11) == CELL_A12 is true. A coordinate built from
    /// numbers can therefore be matched against these fields with == or Equals.
    /// </summary>
    private readonly System.Drawing.Point CELL_A12 = new System.Drawing.Point(0, 11);
    private readonly System.Drawing.Point CELL_A13 = new System.Drawing.Point(0, 12);
    private readonly System.Drawing.Point CELL_A14 = new System.Drawing.Point(0, 13);
    private readonly System.Drawing.Point CELL_A15 = new System.Drawing.Point(0, 14);
    private readonly System.Drawing.Point CELL_A16 = new System.Drawing.Point(0, 15);
    private readonly System.Drawing.Point CELL_A17 = new System.Drawing.Point(0, 16);
    private readonly System.Drawing.Point CELL_A18 = new System.Drawing.Point(0, 17);
    private readonly System.Drawing.Point CELL_A19 = new System.Drawing.Point(0, 18);
    private readonly System.Drawing.Point CELL_A20 = new System.Drawing.Point(0, 19);
    private readonly System.Drawing.Point CELL_A21 = new System.Drawing.Point(0, 20);
    /// <summary>
    /// Halfway down column A, CELL_A22 is (0, 21). Each entry is exactly one row below the one
    /// before it, with no gaps.
    /// </summary>
    private readonly System.Drawing.Point CELL_A22 = new System.Drawing.Point(0, 21);
    private readonly System.Drawing.Point CELL_A23 = new System.Drawing.Point(0, 22);
    private readonly System.Drawing.Point CELL_A24 = new System.Drawing.Point(0, 23);
    private readonly System.Drawing.Point CELL_A25 = new System.Drawing.Point(0, 24);
    private readonly System.Drawing.Point CELL_A26 = new System.Drawing.Point(0, 25);
    private readonly System.Drawing.Point CELL_A27 = new System.Drawing.Point(0, 26);
    private readonly System.Drawing.Point CELL_A28 = new System.Drawing.Point(0, 27);
    private readonly System.Drawing.Point CELL_A29 = new System.Drawing.Point(0, 28);
    private readonly System.Drawing.Point CELL_A30 = new System.Drawing.Point(0, 29);
    private readonly System.Drawing.Point CELL_A31 = new System.Drawing.Point(0, 30);
    /// <summary>
    /// CELL_A32 traced: 32 - 1 = 31, giving (0, 31).
    /// </summary>
    private readonly System.Drawing.Point CELL_A32 = new System.Drawing.Point(0, 31);
    private readonly System.Drawing.Point CELL_A33 = new System.Drawing.Point(0, 32);
    private readonly System.Drawing.Point CELL_A34 = new System.Drawing.Point(0, 33);
    private readonly System.Drawing.Point CELL_A35 = new System.Drawing.Point(0, 34);
    private readonly System.Drawing.Point CELL_A36 = new System.Drawing.Point(0, 35);
    private readonly System.Drawing.Point CELL_A37 = new System.Drawing.Point(0, 36);
    private readonly System.Drawing.Point CELL_A38 = new System.Drawing.Point(0, 37);
    private readonly System.Drawing.Point CELL_A39 = new System.Drawing.Point(0, 38);
    private readonly System.Drawing.Point CELL_A40 = new System.Drawing.Point(0, 39);
    private readonly System.Drawing.Point CELL_A41 = new System.Drawing.Point(0, 40);
    /// <summary>
    /// CELL_A42 is (0, 41). It shares its row index with CELL_D42, CELL_E42, CELL_F42 and CELL_G42,
    /// which differ only in X.
    /// </summary>
    private readonly System.Drawing.Point CELL_A42 = new System.Drawing.Point(0, 41);
    private readonly System.Drawing.Point CELL_A43 = new System.Drawing.Point(0, 42);
    private readonly System.Drawing.Point CELL_A44 = new System.Drawing.Point(0, 43);
    private readonly System.Drawing.Point CELL_A45 = new System.Drawing.Point(0, 44);
    private readonly System.Drawing.Point CELL_A46 = new System.Drawing.Point(0, 45);
    private readonly System.Drawing.Point CELL_A47 = new System.Drawing.Point(0, 46);
    private readonly System.Drawing.Point CELL_A48 = new System.Drawing.Point(0, 47);
    private readonly System.Drawing.Point CELL_A49 = new System.Drawing.Point(0, 48);
    private readonly System.Drawing.Point CELL_A50 = new System.Drawing.Point(0, 49);
    private readonly System.Drawing.Point CELL_A51 = new System.Drawing.Point(0, 50);
    /// <summary>
    /// CELL_A52 is (0, 51). Moving one column right keeps Y and adds 1 to X, so the cell to its
    /// right is (1, 51). Column B has no field that far down.
    /// </summary>
    private readonly System.Drawing.Point CELL_A52 = new System.Drawing.Point(0, 51);
    private readonly System.Drawing.Point CELL_A53 = new System.Drawing.Point(0, 52);
    private readonly System.Drawing.Point CELL_A54 = new System.Drawing.Point(0, 53);
    private readonly System.Drawing.Point CELL_A55 = new System.Drawing.Point(0, 54);
    private readonly System.Drawing.Point CELL_A56 = new System.Drawing.Point(0, 55);
    private readonly System.Drawing.Point CELL_A57 = new System.Drawing.Point(0, 56);
    private readonly System.Drawing.Point CELL_A58 = new System.Drawing.Point(0, 57);
    private readonly System.Drawing.Point CELL_A59 = new System.Drawing.Point(0, 58);
    private readonly System.Drawing.Point CELL_A60 = new System.Drawing.Point(0, 59);
    private readonly System.Drawing.Point CELL_A61 = new System.Drawing.Point(0, 60);
    private readonly System.Drawing.Point CELL_A62 = new System.Drawing.Point(0, 61);
    /// <summary>
    /// CELL_A63, (0, 62), is the lowest named cell in column A, which has 63 constants in all, Y 0
    /// through 62. A cell at row 64 would be new Point(0, 63) and has no field.
    /// </summary>
    private readonly System.Drawing.Point CELL_A63 = new System.Drawing.Point(0, 62);
    /// <summary>
    /// The COLUMN_* constants use row -1 to mean the whole column rather than a single cell. A real
    /// cell never has a negative row, so -1 cannot be mistaken for one of the CELL_* entries.
    /// </summary>
    private readonly Point COLUMN_B = new Point(1, -1);
    /// <summary>
    /// Column B opens here with X = 1. It shares Y values with column A, so CELL_B1 (1, 0) sits
    /// directly right of CELL_A1 (0, 0).
    /// </summary>
    private readonly System.Drawing.Point CELL_B1 = new System.Drawing.Point(1, 0);
    private readonly System.Drawing.Point CELL_B2 = new System.Drawing.Point(1, 1);
    private readonly System.Drawing.Point CELL_B3 = new System.Drawing.Point(1, 2);
    private readonly System.Drawing.Point CELL_B4 = new System.Drawing.Point(1, 3);
    /// <summary>
    /// CELL_B5 traced: column B is X = 1 and 5 - 1 = 4, giving (1, 4).
    /// </summary>
    private readonly System.Drawing.Point CELL_B5 = new System.Drawing.Point(1, 4);
    private readonly System.Drawing.Point CELL_B6 = new System.Drawing.Point(1, 5);
    private readonly System.Drawing.Point CELL_B7 = new System.Drawing.Point(1, 6);
    /// <summary>
    /// CELL_B8, (1, 7), ends column B, so only eight B cells have names, against 63 in column A.
    /// COLUMN_B's X of 1 matches every one of them.
    /// </summary>
    private readonly System.Drawing.Point CELL_B8 = new System.Drawing.Point(1, 7);
    /// <summary>
    /// Column C defines only the rows that are named here (1, 2, 9, 58 and 59). Any other C cell
    /// has no constant and would have to be built as new Point(2, row - 1).
    /// </summary>
    private readonly System.Drawing.Point CELL_C1 = new System.Drawing.Point(2, 0);
    /// <summary>
    /// CELL_C2 is (2, 1). X = 2 because C is the third letter, counted from zero.
    /// </summary>
    private readonly System.Drawing.Point CELL_C2 = new System.Drawing.Point(2, 1);
    /// <summary>
    /// CELL_C9 jumps from Y = 1 to Y = 8, so rows 3 to 8 of column C (Y 2 to 7) have no constant.
    /// Its Y of 8 matches CELL_A9, CELL_D9 and CELL_E9, so all of them sit on one row.
    /// </summary>
    private readonly System.Drawing.Point CELL_C9 = new System.Drawing.Point(2, 8);
    /// <summary>
    /// CELL_C58 traced: 58 - 1 = 57, giving (2, 57). The same row index appears in CELL_A58 and
    /// CELL_D58.
    /// </summary>
    private readonly System.Drawing.Point CELL_C58 = new System.Drawing.Point(2, 57);
    /// <summary>
    /// CELL_C59, (2, 58), is the last column C constant, one row below CELL_C58. No COLUMN_C is
    /// declared; whole-column values exist only for A, B, D, E, F and G.
    /// </summary>
    private readonly System.Drawing.Point CELL_C59 = new System.Drawing.Point(2, 58);
    /// <summary>
    /// Point here is the alias declared among the usings, so COLUMN_D has the same type as the
    /// CELL_* fields spelled System.Drawing.Point. The alias is needed because System.Windows is
    /// also imported and declares its own Point, which would make a bare Point ambiguous. COLUMN_D
    /// == CELL_D1 is false because their Y values, -1 and 0, differ.
    /// </summary>
    private readonly Point COLUMN_D = new Point(3, -1);
    /// <summary>
    /// Column D covers rows 1 to 102, so Y runs from 0 to 101.
    /// </summary>
    private readonly System.Drawing.Point CELL_D1 = new System.Drawing.Point(3, 0);
    /// <summary>
    /// CELL_D2 traced: D gives X = 3, and 2 - 1 = 1, giving (3, 1).
    /// </summary>
    private readonly System.Drawing.Point CELL_D2 = new System.Drawing.Point(3, 1);
    private readonly System.Drawing.Point CELL_D3 = new System.Drawing.Point(3, 2);
    private readonly System.Drawing.Point CELL_D4 = new System.Drawing.Point(3, 3);
    private readonly System.Drawing.Point CELL_D5 = new System.Drawing.Point(3, 4);
    private readonly System.Drawing.Point CELL_D6 = new System.Drawing.Point(3, 5);
    private readonly System.Drawing.Point CELL_D7 = new System.Drawing.Point(3, 6);
    private readonly System.Drawing.Point CELL_D8 = new System.Drawing.Point(3, 7);
    private readonly System.Drawing.Point CELL_D9 = new System.Drawing.Point(3, 8);
    private readonly System.Drawing.Point CELL_D10 = new System.Drawing.Point(3, 9);
    private readonly System.Drawing.Point CELL_D11 = new System.Drawing.Point(3, 10);
    private readonly System.Drawing.Point CELL_D12 = new System.Drawing.Point(3, 11);
    /// <summary>
    /// CELL_D13 is (3, 12). It sits one column left of CELL_E13 (4, 12) on the same row.
    /// </summary>
    private readonly System.Drawing.Point CELL_D13 = new System.Drawing.Point(3, 12);
    private readonly System.Drawing.Point CELL_D14 = new System.Drawing.Point(3, 13);
    private readonly System.Drawing.Point CELL_D15 = new System.Drawing.Point(3, 14);
    private readonly System.Drawing.Point CELL_D16 = new System.Drawing.Point(3, 15);
    private readonly System.Drawing.Point CELL_D17 = new System.Drawing.Point(3, 16);
    private readonly System.Drawing.Point CELL_D18 = new System.Drawing.Point(3, 17);
    private readonly System.Drawing.Point CELL_D19 = new System.Drawing.Point(3, 18);
    private readonly System.Drawing.Point CELL_D20 = new System.Drawing.Point(3, 19);
    private readonly System.Drawing.Point CELL_D21 = new System.Drawing.Point(3, 20);
    private readonly System.Drawing.Point CELL_D22 = new System.Drawing.Point(3, 21);
    private readonly System.Drawing.Point CELL_D23 = new System.Drawing.Point(3, 22);
    private readonly System.Drawing.Point CELL_D24 = new System.Drawing.Point(3, 23);
    private readonly System.Drawing.Point CELL_D25 = new System.Drawing.Point(3, 24);
    private readonly System.Drawing.Point CELL_D26 = new System.Drawing.Point(3, 25);
    private readonly System.Drawing.Point CELL_D27 = new System.Drawing.Point(3, 26);
    private readonly System.Drawing.Point CELL_D28 = new System.Drawing.Point(3, 27);
    private readonly System.Drawing.Point CELL_D29 = new System.Drawing.Point(3, 28);
    private readonly System.Drawing.Point CELL_D30 = new System.Drawing.Point(3, 29);
    private readonly System.Drawing.Point CELL_D31 = new System.Drawing.Point(3, 30);
    private readonly System.Drawing.Point CELL_D32 = new System.Drawing.Point(3, 31);
    /// <summary>
    /// CELL_D33 traced: 33 - 1 = 32, giving (3, 32).
    /// </summary>
    private readonly System.Drawing.Point CELL_D33 = new System.Drawing.Point(3, 32);
    private readonly System.Drawing.Point CELL_D34 = new System.Drawing.Point(3, 33);
    private readonly System.Drawing.Point CELL_D35 = new System.Drawing.Point(3, 34);
    private readonly System.Drawing.Point CELL_D36 = new System.Drawing.Point(3, 35);
    private readonly System.Drawing.Point CELL_D37 = new System.Drawing.Point(3, 36);
    private readonly System.Drawing.Point CELL_D38 = new System.Drawing.Point(3, 37);
    private readonly System.Drawing.Point CELL_D39 = new System.Drawing.Point(3, 38);
    private readonly System.Drawing.Point CELL_D40 = new System.Drawing.Point(3, 39);
    private readonly System.Drawing.Point CELL_D41 = new System.Drawing.Point(3, 40);
    private readonly System.Drawing.Point CELL_D42 = new System.Drawing.Point(3, 41);
    private readonly System.Drawing.Point CELL_D43 = new System.Drawing.Point(3, 42);
    private readonly System.Drawing.Point CELL_D44 = new System.Drawing.Point(3, 43);
    private readonly System.Drawing.Point CELL_D45 = new System.Drawing.Point(3, 44);
    private readonly System.Drawing.Point CELL_D46 = new System.Drawing.Point(3, 45);
    private readonly System.Drawing.Point CELL_D47 = new System.Drawing.Point(3, 46);
    private readonly System.Drawing.Point CELL_D48 = new System.Drawing.Point(3, 47);
    private readonly System.Drawing.Point CELL_D49 = new System.Drawing.Point(3, 48);
    private readonly System.Drawing.Point CELL_D50 = new System.Drawing.Point(3, 49);
    private readonly System.Drawing.Point CELL_D51 = new System.Drawing.Point(3, 50);
    private readonly System.Drawing.Point CELL_D52 = new System.Drawing.Point(3, 51);
    /// <summary>
    /// CELL_D53 is (3, 52). Column A also names this row, as CELL_A53 (0, 52).
    /// </summary>
    private readonly System.Drawing.Point CELL_D53 = new System.Drawing.Point(3, 52);
    private readonly System.Drawing.Point CELL_D54 = new System.Drawing.Point(3, 53);
    private readonly System.Drawing.Point CELL_D55 = new System.Drawing.Point(3, 54);
    private readonly System.Drawing.Point CELL_D56 = new System.Drawing.Point(3, 55);
    private readonly System.Drawing.Point CELL_D57 = new System.Drawing.Point(3, 56);
    private readonly System.Drawing.Point CELL_D58 = new System.Drawing.Point(3, 57);
    private readonly System.Drawing.Point CELL_D59 = new System.Drawing.Point(3, 58);
    private readonly System.Drawing.Point CELL_D60 = new System.Drawing.Point(3, 59);
    private readonly System.Drawing.Point CELL_D61 = new System.Drawing.Point(3, 60);
    private readonly System.Drawing.Point CELL_D62 = new System.Drawing.Point(3, 61);
    /// <summary>
    /// CELL_D63, (3, 62), is the last D row that column A also reaches. From CELL_D64 on, column A
    /// has no constant on the same row.
    /// </summary>
    private readonly System.Drawing.Point CELL_D63 = new System.Drawing.Point(3, 62);
    /// <summary>
    /// CELL_D64 is (3, 63). Y = 63 is one past the largest Y used in column A.
    /// </summary>
    private readonly System.Drawing.Point CELL_D64 = new System.Drawing.Point(3, 63);
    private readonly System.Drawing.Point CELL_D65 = new System.Drawing.Point(3, 64);
    private readonly System.Drawing.Point CELL_D66 = new System.Drawing.Point(3, 65);
    private readonly System.Drawing.Point CELL_D67 = new System.Drawing.Point(3, 66);
    private readonly System.Drawing.Point CELL_D68 = new System.Drawing.Point(3, 67);
    private readonly System.Drawing.Point CELL_D69 = new System.Drawing.Point(3, 68);
    private readonly System.Drawing.Point CELL_D70 = new System.Drawing.Point(3, 69);
    private readonly System.Drawing.Point CELL_D71 = new System.Drawing.Point(3, 70);
    private readonly System.Drawing.Point CELL_D72 = new System.Drawing.Point(3, 71);
    private readonly System.Drawing.Point CELL_D73 = new System.Drawing.Point(3, 72);
    private readonly System.Drawing.Point CELL_D74 = new System.Drawing.Point(3, 73);
    private readonly System.Drawing.Point CELL_D75 = new System.Drawing.Point(3, 74);
    private readonly System.Drawing.Point CELL_D76 = new System.Drawing.Point(3, 75);
    private readonly System.Drawing.Point CELL_D77 = new System.Drawing.Point(3, 76);
    private readonly System.Drawing.Point CELL_D78 = new System.Drawing.Point(3, 77);
    private readonly System.Drawing.Point CELL_D79 = new System.Drawing.Point(3, 78);
    private readonly System.Drawing.Point CELL_D80 = new System.Drawing.Point(3, 79);
    private readonly System.Drawing.Point CELL_D81 = new System.Drawing.Point(3, 80);
    private readonly System.Drawing.Point CELL_D82 = new System.Drawing.Point(3, 81);
    /// <summary>
    /// CELL_D83 traced: 83 - 1 = 82, giving (3, 82).
    /// </summary>
    private readonly System.Drawing.Point CELL_D83 = new System.Drawing.Point(3, 82);
    private readonly System.Drawing.Point CELL_D84 = new System.Drawing.Point(3, 83);
    private readonly System.Drawing.Point CELL_D85 = new System.Drawing.Point(3, 84);
    private readonly System.Drawing.Point CELL_D86 = new System.Drawing.Point(3, 85);
    private readonly System.Drawing.Point CELL_D87 = new System.Drawing.Point(3, 86);
    private readonly System.Drawing.Point CELL_D88 = new System.Drawing.Point(3, 87);
    private readonly System.Drawing.Point CELL_D89 = new System.Drawing.Point(3, 88);
    private readonly System.Drawing.Point CELL_D90 = new System.Drawing.Point(3, 89);
    private readonly System.Drawing.Point CELL_D91 = new System.Drawing.Point(3, 90);
    private readonly System.Drawing.Point CELL_D92 = new System.Drawing.Point(3, 91);
    private readonly System.Drawing.Point CELL_D93 = new System.Drawing.Point(3, 92);
    private readonly System.Drawing.Point CELL_D94 = new System.Drawing.Point(3, 93);
    private readonly System.Drawing.Point CELL_D95 = new System.Drawing.Point(3, 94);
    private readonly System.Drawing.Point CELL_D96 = new System.Drawing.Point(3, 95);
    private readonly System.Drawing.Point CELL_D97 = new System.Drawing.Point(3, 96);
    private readonly System.Drawing.Point CELL_D98 = new System.Drawing.Point(3, 97);
    private readonly System.Drawing.Point CELL_D99 = new System.Drawing.Point(3, 98);
    /// <summary>
    /// CELL_D100 is (3, 99). Once the name reaches three digits the rule still holds: 100 - 1 = 99.
    /// </summary>
    private readonly System.Drawing.Point CELL_D100 = new System.Drawing.Point(3, 99);
    private readonly System.Drawing.Point CELL_D101 = new System.Drawing.Point(3, 100);
    /// <summary>
    /// CELL_D102, (3, 101), closes column D. Its 102 constants cover Y 0 through 101 with no gaps.
    /// </summary>
    private readonly System.Drawing.Point CELL_D102 = new System.Drawing.Point(3, 101);
    /// <summary>
    /// COLUMN_E, with X = 4, matches the X of every CELL_E* field below it.
    /// </summary>
    private readonly Point COLUMN_E = new Point(4, -1);
    /// <summary>
    /// Column E also stops at row 102 (Y = 101). Columns F and G go on to row 105 (Y = 104).
    /// </summary>
    private readonly System.Drawing.Point CELL_E1 = new System.Drawing.Point(4, 0);
    /// <summary>
    /// CELL_E2 traced: E gives X = 4, and 2 - 1 = 1, giving (4, 1).
    /// </summary>
    private readonly System.Drawing.Point CELL_E2 = new System.Drawing.Point(4, 1);
    private readonly System.Drawing.Point CELL_E3 = new System.Drawing.Point(4, 2);
    private readonly System.Drawing.Point CELL_E4 = new System.Drawing.Point(4, 3);
    private readonly System.Drawing.Point CELL_E5 = new System.Drawing.Point(4, 4);
    private readonly System.Drawing.Point CELL_E6 = new System.Drawing.Point(4, 5);
    private readonly System.Drawing.Point CELL_E7 = new System.Drawing.Point(4, 6);
    private readonly System.Drawing.Point CELL_E8 = new System.Drawing.Point(4, 7);
    private readonly System.Drawing.Point CELL_E9 = new System.Drawing.Point(4, 8);
    private readonly System.Drawing.Point CELL_E10 = new System.Drawing.Point(4, 9);
    private readonly System.Drawing.Point CELL_E11 = new System.Drawing.Point(4, 10);
    private readonly System.Drawing.Point CELL_E12 = new System.Drawing.Point(4, 11);
    private readonly System.Drawing.Point CELL_E13 = new System.Drawing.Point(4, 12);
    private readonly System.Drawing.Point CELL_E14 = new System.Drawing.Point(4, 13);
    private readonly System.Drawing.Point CELL_E15 = new System.Drawing.Point(4, 14);
    private readonly System.Drawing.Point CELL_E16 = new System.Drawing.Point(4, 15);
    /// <summary>
    /// CELL_E17 is (4, 16), and row 17 in column D is (3, 16). The two columns differ only by one
    /// in X.
    /// </summary>
    private readonly System.Drawing.Point CELL_E17 = new System.Drawing.Point(4, 16);
    private readonly System.Drawing.Point CELL_E18 = new System.Drawing.Point(4, 17);
    private readonly System.Drawing.Point CELL_E19 = new System.Drawing.Point(4, 18);
    private readonly System.Drawing.Point CELL_E20 = new System.Drawing.Point(4, 19);
    private readonly System.Drawing.Point CELL_E21 = new System.Drawing.Point(4, 20);
    private readonly System.Drawing.Point CELL_E22 = new System.Drawing.Point(4, 21);
    private readonly System.Drawing.Point CELL_E23 = new System.Drawing.Point(4, 22);
    private readonly System.Drawing.Point CELL_E24 = new System.Drawing.Point(4, 23);
    private readonly System.Drawing.Point CELL_E25 = new System.Drawing.Point(4, 24);
    private readonly System.Drawing.Point CELL_E26 = new System.Drawing.Point(4, 25);
    private readonly System.Drawing.Point CELL_E27 = new System.Drawing.Point(4, 26);
    private readonly System.Drawing.Point CELL_E28 = new System.Drawing.Point(4, 27);
    private readonly System.Drawing.Point CELL_E29 = new System.Drawing.Point(4, 28);
    private readonly System.Drawing.Point CELL_E30 = new System.Drawing.Point(4, 29);
    private readonly System.Drawing.Point CELL_E31 = new System.Drawing.Point(4, 30);
    private readonly System.Drawing.Point CELL_E32 = new System.Drawing.Point(4, 31);
    private readonly System.Drawing.Point CELL_E33 = new System.Drawing.Point(4, 32);
    private readonly System.Drawing.Point CELL_E34 = new System.Drawing.Point(4, 33);
    private readonly System.Drawing.Point CELL_E35 = new System.Drawing.Point(4, 34);
    private readonly System.Drawing.Point CELL_E36 = new System.Drawing.Point(4, 35);
    /// <summary>
    /// CELL_E37 traced: 37 - 1 = 36, giving (4, 36).
    /// </summary>
    private readonly System.Drawing.Point CELL_E37 = new System.Drawing.Point(4, 36);
    private readonly System.Drawing.Point CELL_E38 = new System.Drawing.Point(4, 37);
    private readonly System.Drawing.Point CELL_E39 = new System.Drawing.Point(4, 38);
    private readonly System.Drawing.Point CELL_E40 = new System.Drawing.Point(4, 39);
    private readonly System.Drawing.Point CELL_E41 = new System.Drawing.Point(4, 40);
    private readonly System.Drawing.Point CELL_E42 = new System.Drawing.Point(4, 41);
    private readonly System.Drawing.Point CELL_E43 = new System.Drawing.Point(4, 42);
    private readonly System.Drawing.Point CELL_E44 = new System.Drawing.Point(4, 43);
    private readonly System.Drawing.Point CELL_E45 = new System.Drawing.Point(4, 44);
    private readonly System.Drawing.Point CELL_E46 = new System.Drawing.Point(4, 45);
    private readonly System.Drawing.Point CELL_E47 = new System.Drawing.Point(4, 46);
    private readonly System.Drawing.Point CELL_E48 = new System.Drawing.Point(4, 47);
    private readonly System.Drawing.Point CELL_E49 = new System.Drawing.Point(4, 48);
    private readonly System.Drawing.Point CELL_E50 = new System.Drawing.Point(4, 49);
    private readonly System.Drawing.Point CELL_E51 = new System.Drawing.Point(4, 50);
    private readonly System.Drawing.Point CELL_E52 = new System.Drawing.Point(4, 51);
    private readonly System.Drawing.Point CELL_E53 = new System.Drawing.Point(4, 52);
    private readonly System.Drawing.Point CELL_E54 = new System.Drawing.Point(4, 53);
    private readonly System.Drawing.Point CELL_E55 = new System.Drawing.Point(4, 54);
    private readonly System.Drawing.Point CELL_E56 = new System.Drawing.Point(4, 55);
    /// <summary>
    /// CELL_E57 is (4, 56). It shares Y = 56 with CELL_A57, CELL_D57, CELL_F57 and CELL_G57.
    /// </summary>
    private readonly System.Drawing.Point CELL_E57 = new System.Drawing.Point(4, 56);
    private readonly System.Drawing.Point CELL_E58 = new System.Drawing.Point(4, 57);
    /// <summary>
    /// CELL_E59 is (4, 58), the same row as CELL_C59 (2, 58). Column C's named rows all line up
    /// with rows that E also names.
    /// </summary>
    private readonly System.Drawing.Point CELL_E59 = new System.Drawing.Point(4, 58);
    private readonly System.Drawing.Point CELL_E60 = new System.Drawing.Point(4, 59);
    private readonly System.Drawing.Point CELL_E61 = new System.Drawing.Point(4, 60);
    private readonly System.Drawing.Point CELL_E62 = new System.Drawing.Point(4, 61);
    private readonly System.Drawing.Point CELL_E63 = new System.Drawing.Point(4, 62);
    private readonly System.Drawing.Point CELL_E64 = new System.Drawing.Point(4, 63);
    private readonly System.Drawing.Point CELL_E65 = new System.Drawing.Point(4, 64);
    private readonly System.Drawing.Point CELL_E66 = new System.Drawing.Point(4, 65);
    private readonly System.Drawing.Point CELL_E67 = new System.Drawing.Point(4, 66);
    private readonly System.Drawing.Point CELL_E68 = new System.Drawing.Point(4, 67);
    private readonly System.Drawing.Point CELL_E69 = new System.Drawing.Point(4, 68);
    private readonly System.Drawing.Point CELL_E70 = new System.Drawing.Point(4, 69);
    private readonly System.Drawing.Point CELL_E71 = new System.Drawing.Point(4, 70);
    private readonly System.Drawing.Point CELL_E72 = new System.Drawing.Point(4, 71);
    private readonly System.Drawing.Point CELL_E73 = new System.Drawing.Point(4, 72);
    private readonly System.Drawing.Point CELL_E74 = new System.Drawing.Point(4, 73);
    private readonly System.Drawing.Point CELL_E75 = new System.Drawing.Point(4, 74);
    private readonly System.Drawing.Point CELL_E76 = new System.Drawing.Point(4, 75);
    /// <summary>
    /// CELL_E77 traced: 77 - 1 = 76, giving (4, 76).
    /// </summary>
    private readonly System.Drawing.Point CELL_E77 = new System.Drawing.Point(4, 76);
    private readonly System.Drawing.Point CELL_E78 = new System.Drawing.Point(4, 77);
    private readonly System.Drawing.Point CELL_E79 = new System.Drawing.Point(4, 78);
    private readonly System.Drawing.Point CELL_E80 = new System.Drawing.Point(4, 79);
    private readonly System.Drawing.Point CELL_E81 = new System.Drawing.Point(4, 80);
    private readonly System.Drawing.Point CELL_E82 = new System.Drawing.Point(4, 81);
    private readonly System.Drawing.Point CELL_E83 = new System.Drawing.Point(4, 82);
    private readonly System.Drawing.Point CELL_E84 = new System.Drawing.Point(4, 83);
    private readonly System.Drawing.Point CELL_E85 = new System.Drawing.Point(4, 84);
    private readonly System.Drawing.Point CELL_E86 = new System.Drawing.Point(4, 85);
    private readonly System.Drawing.Point CELL_E87 = new System.Drawing.Point(4, 86);
    private readonly System.Drawing.Point CELL_E88 = new System.Drawing.Point(4, 87);
    private readonly System.Drawing.Point CELL_E89 = new System.Drawing.Point(4, 88);
    private readonly System.Drawing.Point CELL_E90 = new System.Drawing.Point(4, 89);
    private readonly System.Drawing.Point CELL_E91 = new System.Drawing.Point(4, 90);
    private readonly System.Drawing.Point CELL_E92 = new System.Drawing.Point(4, 91);
    private readonly System.Drawing.Point CELL_E93 = new System.Drawing.Point(4, 92);
    private readonly System.Drawing.Point CELL_E94 = new System.Drawing.Point(4, 93);
    private readonly System.Drawing.Point CELL_E95 = new System.Drawing.Point(4, 94);
    private readonly System.Drawing.Point CELL_E96 = new System.Drawing.Point(4, 95);
    private readonly System.Drawing.Point CELL_E97 = new System.Drawing.Point(4, 96);
    private readonly System.Drawing.Point CELL_E98 = new System.Drawing.Point(4, 97);
    private readonly System.Drawing.Point CELL_E99 = new System.Drawing.Point(4, 98);
    /// <summary>
    /// CELL_E100 is (4, 99), beside CELL_D100 (3, 99) on the same row.
    /// </summary>
    private readonly System.Drawing.Point CELL_E100 = new System.Drawing.Point(4, 99);
    private readonly System.Drawing.Point CELL_E101 = new System.Drawing.Point(4, 100);
    /// <summary>
    /// CELL_E102, (4, 101), is the last E field and lines up with CELL_D102 on the same row.
    /// </summary>
    private readonly System.Drawing.Point CELL_E102 = new System.Drawing.Point(4, 101);
    /// <summary>
    /// COLUMN_F has X = 5 because F is the sixth letter, counted from zero as 5.
    /// </summary>
    private readonly Point COLUMN_F = new Point(5, -1);
    /// <summary>
    /// Column F runs through CELL_F105, which is (5, 104). That is three rows further down than
    /// columns D and E.
    /// </summary>
    private readonly System.Drawing.Point CELL_F1 = new System.Drawing.Point(5, 0);
    /// <summary>
    /// These fields are per instance, not static. Each window object holds its own copies, and C#
    /// runs their initializers before any constructor code, so InitializeComponent and
    /// TabVisibility already see them filled.
    /// </summary>
    private readonly System.Drawing.Point CELL_F2 = new System.Drawing.Point(5, 1);
    private readonly System.Drawing.Point CELL_F3 = new System.Drawing.Point(5, 2);
    private readonly System.Drawing.Point CELL_F4 = new System.Drawing.Point(5, 3);
    private readonly System.Drawing.Point CELL_F5 = new System.Drawing.Point(5, 4);
    private readonly System.Drawing.Point CELL_F6 = new System.Drawing.Point(5, 5);
    private readonly System.Drawing.Point CELL_F7 = new System.Drawing.Point(5, 6);
    private readonly System.Drawing.Point CELL_F8 = new System.Drawing.Point(5, 7);
    private readonly System.Drawing.Point CELL_F9 = new System.Drawing.Point(5, 8);
    private readonly System.Drawing.Point CELL_F10 = new System.Drawing.Point(5, 9);
    private readonly System.Drawing.Point CELL_F11 = new System.Drawing.Point(5, 10);
    private readonly System.Drawing.Point CELL_F12 = new System.Drawing.Point(5, 11);
    private readonly System.Drawing.Point CELL_F13 = new System.Drawing.Point(5, 12);
    private readonly System.Drawing.Point CELL_F14 = new System.Drawing.Point(5, 13);
    private readonly System.Drawing.Point CELL_F15 = new System.Drawing.Point(5, 14);
    private readonly System.Drawing.Point CELL_F16 = new System.Drawing.Point(5, 15);
    private readonly System.Drawing.Point CELL_F17 = new System.Drawing.Point(5, 16);
    private readonly System.Drawing.Point CELL_F18 = new System.Drawing.Point(5, 17);
    private readonly System.Drawing.Point CELL_F19 = new System.Drawing.Point(5, 18);
    /// <summary>
    /// CELL_F20 traced: 20 - 1 = 19, giving (5, 19).
    /// </summary>
    private readonly System.Drawing.Point CELL_F20 = new System.Drawing.Point(5, 19);
    private readonly System.Drawing.Point CELL_F21 = new System.Drawing.Point(5, 20);
    private readonly System.Drawing.Point CELL_F22 = new System.Drawing.Point(5, 21);
    private readonly System.Drawing.Point CELL_F23 = new System.Drawing.Point(5, 22);
    private readonly System.Drawing.Point CELL_F24 = new System.Drawing.Point(5, 23);
    private readonly System.Drawing.Point CELL_F25 = new System.Drawing.Point(5, 24);
    private readonly System.Drawing.Point CELL_F26 = new System.Drawing.Point(5, 25);
    private readonly System.Drawing.Point CELL_F27 = new System.Drawing.Point(5, 26);
    private readonly System.Drawing.Point CELL_F28 = new System.Drawing.Point(5, 27);
    private readonly System.Drawing.Point CELL_F29 = new System.Drawing.Point(5, 28);
    private readonly System.Drawing.Point CELL_F30 = new System.Drawing.Point(5, 29);
    private readonly System.Drawing.Point CELL_F31 = new System.Drawing.Point(5, 30);
    private readonly System.Drawing.Point CELL_F32 = new System.Drawing.Point(5, 31);
    private readonly System.Drawing.Point CELL_F33 = new System.Drawing.Point(5, 32);
    private readonly System.Drawing.Point CELL_F34 = new System.Drawing.Point(5, 33);
    private readonly System.Drawing.Point CELL_F35 = new System.Drawing.Point(5, 34);
    private readonly System.Drawing.Point CELL_F36 = new System.Drawing.Point(5, 35);
    private readonly System.Drawing.Point CELL_F37 = new System.Drawing.Point(5, 36);
    private readonly System.Drawing.Point CELL_F38 = new System.Drawing.Point(5, 37);
    private readonly System.Drawing.Point CELL_F39 = new System.Drawing.Point(5, 38);
    /// <summary>
    /// CELL_F40 is (5, 39). The cell one column right is CELL_G40 (6, 39).
    /// </summary>
    private readonly System.Drawing.Point CELL_F40 = new System.Drawing.Point(5, 39);
    private readonly System.Drawing.Point CELL_F41 = new System.Drawing.Point(5, 40);
    private readonly System.Drawing.Point CELL_F42 = new System.Drawing.Point(5, 41);
    private readonly System.Drawing.Point CELL_F43 = new System.Drawing.Point(5, 42);
    private readonly System.Drawing.Point CELL_F44 = new System.Drawing.Point(5, 43);
    private readonly System.Drawing.Point CELL_F45 = new System.Drawing.Point(5, 44);
    private readonly System.Drawing.Point CELL_F46 = new System.Drawing.Point(5, 45);
    private readonly System.Drawing.Point CELL_F47 = new System.Drawing.Point(5, 46);
    private readonly System.Drawing.Point CELL_F48 = new System.Drawing.Point(5, 47);
    private readonly System.Drawing.Point CELL_F49 = new System.Drawing.Point(5, 48);
    private readonly System.Drawing.Point CELL_F50 = new System.Drawing.Point(5, 49);
    private readonly System.Drawing.Point CELL_F51 = new System.Drawing.Point(5, 50);
    private readonly System.Drawing.Point CELL_F52 = new System.Drawing.Point(5, 51);
    private readonly System.Drawing.Point CELL_F53 = new System.Drawing.Point(5, 52);
    private readonly System.Drawing.Point CELL_F54 = new System.Drawing.Point(5, 53);
    private readonly System.Drawing.Point CELL_F55 = new System.Drawing.Point(5, 54);
    private readonly System.Drawing.Point CELL_F56 = new System.Drawing.Point(5, 55);
    private readonly System.Drawing.Point CELL_F57 = new System.Drawing.Point(5, 56);
    private readonly System.Drawing.Point CELL_F58 = new System.Drawing.Point(5, 57);
    private readonly System.Drawing.Point CELL_F59 = new System.Drawing.Point(5, 58);
    /// <summary>
    /// CELL_F60 traced: 60 - 1 = 59, giving (5, 59). Column A stops three rows above this, at Y =
    /// 62 being its last... so A has a field on this row as CELL_A60 (0, 59).
    /// </summary>
    private readonly System.Drawing.Point CELL_F60 = new System.Drawing.Point(5, 59);
    private readonly System.Drawing.Point CELL_F61 = new System.Drawing.Point(5, 60);
    private readonly System.Drawing.Point CELL_F62 = new System.Drawing.Point(5, 61);
    private readonly System.Drawing.Point CELL_F63 = new System.Drawing.Point(5, 62);
    private readonly System.Drawing.Point CELL_F64 = new System.Drawing.Point(5, 63);
    private readonly System.Drawing.Point CELL_F65 = new System.Drawing.Point(5, 64);
    private readonly System.Drawing.Point CELL_F66 = new System.Drawing.Point(5, 65);
    private readonly System.Drawing.Point CELL_F67 = new System.Drawing.Point(5, 66);
    private readonly System.Drawing.Point CELL_F68 = new System.Drawing.Point(5, 67);
    private readonly System.Drawing.Point CELL_F69 = new System.Drawing.Point(5, 68);
    private readonly System.Drawing.Point CELL_F70 = new System.Drawing.Point(5, 69);
    private readonly System.Drawing.Point CELL_F71 = new System.Drawing.Point(5, 70);
    private readonly System.Drawing.Point CELL_F72 = new System.Drawing.Point(5, 71);
    private readonly System.Drawing.Point CELL_F73 = new System.Drawing.Point(5, 72);
    private readonly System.Drawing.Point CELL_F74 = new System.Drawing.Point(5, 73);
    private readonly System.Drawing.Point CELL_F75 = new System.Drawing.Point(5, 74);
    private readonly System.Drawing.Point CELL_F76 = new System.Drawing.Point(5, 75);
    private readonly System.Drawing.Point CELL_F77 = new System.Drawing.Point(5, 76);
    private readonly System.Drawing.Point CELL_F78 = new System.Drawing.Point(5, 77);
    private readonly System.Drawing.Point CELL_F79 = new System.Drawing.Point(5, 78);
    /// <summary>
    /// CELL_F80 is (5, 79), on the same row as CELL_D80 and CELL_E80.
    /// </summary>
    private readonly System.Drawing.Point CELL_F80 = new System.Drawing.Point(5, 79);
    private readonly System.Drawing.Point CELL_F81 = new System.Drawing.Point(5, 80);
    private readonly System.Drawing.Point CELL_F82 = new System.Drawing.Point(5, 81);
    private readonly System.Drawing.Point CELL_F83 = new System.Drawing.Point(5, 82);
    private readonly System.Drawing.Point CELL_F84 = new System.Drawing.Point(5, 83);
    private readonly System.Drawing.Point CELL_F85 = new System.Drawing.Point(5, 84);
    private readonly System.Drawing.Point CELL_F86 = new System.Drawing.Point(5, 85);
    private readonly System.Drawing.Point CELL_F87 = new System.Drawing.Point(5, 86);
    private readonly System.Drawing.Point CELL_F88 = new System.Drawing.Point(5, 87);
    private readonly System.Drawing.Point CELL_F89 = new System.Drawing.Point(5, 88);
    private readonly System.Drawing.Point CELL_F90 = new System.Drawing.Point(5, 89);
    private readonly System.Drawing.Point CELL_F91 = new System.Drawing.Point(5, 90);
    private readonly System.Drawing.Point CELL_F92 = new System.Drawing.Point(5, 91);
    private readonly System.Drawing.Point CELL_F93 = new System.Drawing.Point(5, 92);
    private readonly System.Drawing.Point CELL_F94 = new System.Drawing.Point(5, 93);
    private readonly System.Drawing.Point CELL_F95 = new System.Drawing.Point(5, 94);
    private readonly System.Drawing.Point CELL_F96 = new System.Drawing.Point(5, 95);
    private readonly System.Drawing.Point CELL_F97 = new System.Drawing.Point(5, 96);
    private readonly System.Drawing.Point CELL_F98 = new System.Drawing.Point(5, 97);
    private readonly System.Drawing.Point CELL_F99 = new System.Drawing.Point(5, 98);
    /// <summary>
    /// CELL_F100 traced: 100 - 1 = 99, giving (5, 99).
    /// </summary>
    private readonly System.Drawing.Point CELL_F100 = new System.Drawing.Point(5, 99);
    private readonly System.Drawing.Point CELL_F101 = new System.Drawing.Point(5, 100);
    private readonly System.Drawing.Point CELL_F102 = new System.Drawing.Point(5, 101);
    /// <summary>
    /// CELL_F103, (5, 102), is the first F row with no D or E field on the same row. From here down
    /// only columns F and G have names.
    /// </summary>
    private readonly System.Drawing.Point CELL_F103 = new System.Drawing.Point(5, 102);
    private readonly System.Drawing.Point CELL_F104 = new System.Drawing.Point(5, 103);
    /// <summary>
    /// CELL_F105, (5, 104), is the last F field. Its 105 constants cover Y 0 through 104.
    /// </summary>
    private readonly System.Drawing.Point CELL_F105 = new System.Drawing.Point(5, 104);
    /// <summary>
    /// COLUMN_G, with X = 6, pairs with the CELL_G* fields below it.
    /// </summary>
    private readonly Point COLUMN_G = new Point(6, -1);
    /// <summary>
    /// Column G has the same range as F, from row 1 to row 105 (Y = 0 to 104).
    /// </summary>
    private readonly System.Drawing.Point CELL_G1 = new System.Drawing.Point(6, 0);
    /// <summary>
    /// CELL_G2 traced: G gives X = 6, and 2 - 1 = 1, giving (6, 1).
    /// </summary>
    private readonly System.Drawing.Point CELL_G2 = new System.Drawing.Point(6, 1);
    private readonly System.Drawing.Point CELL_G3 = new System.Drawing.Point(6, 2);
    private readonly System.Drawing.Point CELL_G4 = new System.Drawing.Point(6, 3);
    private readonly System.Drawing.Point CELL_G5 = new System.Drawing.Point(6, 4);
    private readonly System.Drawing.Point CELL_G6 = new System.Drawing.Point(6, 5);
    private readonly System.Drawing.Point CELL_G7 = new System.Drawing.Point(6, 6);
    private readonly System.Drawing.Point CELL_G8 = new System.Drawing.Point(6, 7);
    private readonly System.Drawing.Point CELL_G9 = new System.Drawing.Point(6, 8);
    private readonly System.Drawing.Point CELL_G10 = new System.Drawing.Point(6, 9);
    private readonly System.Drawing.Point CELL_G11 = new System.Drawing.Point(6, 10);
    private readonly System.Drawing.Point CELL_G12 = new System.Drawing.Point(6, 11);
    private readonly System.Drawing.Point CELL_G13 = new System.Drawing.Point(6, 12);
    private readonly System.Drawing.Point CELL_G14 = new System.Drawing.Point(6, 13);
    private readonly System.Drawing.Point CELL_G15 = new System.Drawing.Point(6, 14);
    private readonly System.Drawing.Point CELL_G16 = new System.Drawing.Point(6, 15);
    private readonly System.Drawing.Point CELL_G17 = new System.Drawing.Point(6, 16);
    private readonly System.Drawing.Point CELL_G18 = new System.Drawing.Point(6, 17);
    private readonly System.Drawing.Point CELL_G19 = new System.Drawing.Point(6, 18);
    private readonly System.Drawing.Point CELL_G20 = new System.Drawing.Point(6, 19);
    /// <summary>
    /// CELL_G21 is (6, 20). Stepping left one column gives CELL_F21 (5, 20).
    /// </summary>
    private readonly System.Drawing.Point CELL_G21 = new System.Drawing.Point(6, 20);
    private readonly System.Drawing.Point CELL_G22 = new System.Drawing.Point(6, 21);
    private readonly System.Drawing.Point CELL_G23 = new System.Drawing.Point(6, 22);
    private readonly System.Drawing.Point CELL_G24 = new System.Drawing.Point(6, 23);
    private readonly System.Drawing.Point CELL_G25 = new System.Drawing.Point(6, 24);
    private readonly System.Drawing.Point CELL_G26 = new System.Drawing.Point(6, 25);
    private readonly System.Drawing.Point CELL_G27 = new System.Drawing.Point(6, 26);
    private readonly System.Drawing.Point CELL_G28 = new System.Drawing.Point(6, 27);
    private readonly System.Drawing.Point CELL_G29 = new System.Drawing.Point(6, 28);
    private readonly System.Drawing.Point CELL_G30 = new System.Drawing.Point(6, 29);
    private readonly System.Drawing.Point CELL_G31 = new System.Drawing.Point(6, 30);
    private readonly System.Drawing.Point CELL_G32 = new System.Drawing.Point(6, 31);
    private readonly System.Drawing.Point CELL_G33 = new System.Drawing.Point(6, 32);
    private readonly System.Drawing.Point CELL_G34 = new System.Drawing.Point(6, 33);
    private readonly System.Drawing.Point CELL_G35 = new System.Drawing.Point(6, 34);
    private readonly System.Drawing.Point CELL_G36 = new System.Drawing.Point(6, 35);
    private readonly System.Drawing.Point CELL_G37 = new System.Drawing.Point(6, 36);
    private readonly System.Drawing.Point CELL_G38 = new System.Drawing.Point(6, 37);
    private readonly System.Drawing.Point CELL_G39 = new System.Drawing.Point(6, 38);
    private readonly System.Drawing.Point CELL_G40 = new System.Drawing.Point(6, 39);
    /// <summary>
    /// CELL_G41 traced: 41 - 1 = 40, giving (6, 40).
    /// </summary>
    private readonly System.Drawing.Point CELL_G41 = new System.Drawing.Point(6, 40);
    private readonly System.Drawing.Point CELL_G42 = new System.Drawing.Point(6, 41);
    private readonly System.Drawing.Point CELL_G43 = new System.Drawing.Point(6, 42);
    private readonly System.Drawing.Point CELL_G44 = new System.Drawing.Point(6, 43);
    private readonly System.Drawing.Point CELL_G45 = new System.Drawing.Point(6, 44);
    private readonly System.Drawing.Point CELL_G46 = new System.Drawing.Point(6, 45);
    private readonly System.Drawing.Point CELL_G47 = new System.Drawing.Point(6, 46);
    private readonly System.Drawing.Point CELL_G48 = new System.Drawing.Point(6, 47);
    private readonly System.Drawing.Point CELL_G49 = new System.Drawing.Point(6, 48);
    private readonly System.Drawing.Point CELL_G50 = new System.Drawing.Point(6, 49);
    private readonly System.Drawing.Point CELL_G51 = new System.Drawing.Point(6, 50);
    private readonly System.Drawing.Point CELL_G52 = new System.Drawing.Point(6, 51);
    private readonly System.Drawing.Point CELL_G53 = new System.Drawing.Point(6, 52);
    private readonly System.Drawing.Point CELL_G54 = new System.Drawing.Point(6, 53);
    private readonly System.Drawing.Point CELL_G55 = new System.Drawing.Point(6, 54);
    private readonly System.Drawing.Point CELL_G56 = new System.Drawing.Point(6, 55);
    private readonly System.Drawing.Point CELL_G57 = new System.Drawing.Point(6, 56);
    private readonly System.Drawing.Point CELL_G58 = new System.Drawing.Point(6, 57);
    private readonly System.Drawing.Point CELL_G59 = new System.Drawing.Point(6, 58);
    private readonly System.Drawing.Point CELL_G60 = new System.Drawing.Point(6, 59);
    /// <summary>
    /// CELL_G61 is (6, 60), on the same row as CELL_A61 (0, 60).
    /// </summary>
    private readonly System.Drawing.Point CELL_G61 = new System.Drawing.Point(6, 60);
    private readonly System.Drawing.Point CELL_G62 = new System.Drawing.Point(6, 61);
    private readonly System.Drawing.Point CELL_G63 = new System.Drawing.Point(6, 62);
    private readonly System.Drawing.Point CELL_G64 = new System.Drawing.Point(6, 63);
    private readonly System.Drawing.Point CELL_G65 = new System.Drawing.Point(6, 64);
    private readonly System.Drawing.Point CELL_G66 = new System.Drawing.Point(6, 65);
    private readonly System.Drawing.Point CELL_G67 = new System.Drawing.Point(6, 66);
    private readonly System.Drawing.Point CELL_G68 = new System.Drawing.Point(6, 67);
    private readonly System.Drawing.Point CELL_G69 = new System.Drawing.Point(6, 68);
    private readonly System.Drawing.Point CELL_G70 = new System.Drawing.Point(6, 69);
    private readonly System.Drawing.Point CELL_G71 = new System.Drawing.Point(6, 70);
    private readonly System.Drawing.Point CELL_G72 = new System.Drawing.Point(6, 71);
    private readonly System.Drawing.Point CELL_G73 = new System.Drawing.Point(6, 72);
    private readonly System.Drawing.Point CELL_G74 = new System.Drawing.Point(6, 73);
    private readonly System.Drawing.Point CELL_G75 = new System.Drawing.Point(6, 74);
    private readonly System.Drawing.Point CELL_G76 = new System.Drawing.Point(6, 75);
    private readonly System.Drawing.Point CELL_G77 = new System.Drawing.Point(6, 76);
    private readonly System.Drawing.Point CELL_G78 = new System.Drawing.Point(6, 77);
    private readonly System.Drawing.Point CELL_G79 = new System.Drawing.Point(6, 78);
    private readonly System.Drawing.Point CELL_G80 = new System.Drawing.Point(6, 79);
    /// <summary>
    /// CELL_G81 traced: 81 - 1 = 80, giving (6, 80).
    /// </summary>
    private readonly System.Drawing.Point CELL_G81 = new System.Drawing.Point(6, 80);
    private readonly System.Drawing.Point CELL_G82 = new System.Drawing.Point(6, 81);
    private readonly System.Drawing.Point CELL_G83 = new System.Drawing.Point(6, 82);
    private readonly System.Drawing.Point CELL_G84 = new System.Drawing.Point(6, 83);
    private readonly System.Drawing.Point CELL_G85 = new System.Drawing.Point(6, 84);
    private readonly System.Drawing.Point CELL_G86 = new System.Drawing.Point(6, 85);
    private readonly System.Drawing.Point CELL_G87 = new System.Drawing.Point(6, 86);
    private readonly System.Drawing.Point CELL_G88 = new System.Drawing.Point(6, 87);
    private readonly System.Drawing.Point CELL_G89 = new System.Drawing.Point(6, 88);
    private readonly System.Drawing.Point CELL_G90 = new System.Drawing.Point(6, 89);
    private readonly System.Drawing.Point CELL_G91 = new System.Drawing.Point(6, 90);
    private readonly System.Drawing.Point CELL_G92 = new System.Drawing.Point(6, 91);
    private readonly System.Drawing.Point CELL_G93 = new System.Drawing.Point(6, 92);
    private readonly System.Drawing.Point CELL_G94 = new System.Drawing.Point(6, 93);
    private readonly System.Drawing.Point CELL_G95 = new System.Drawing.Point(6, 94);
    private readonly System.Drawing.Point CELL_G96 = new System.Drawing.Point(6, 95);
    private readonly System.Drawing.Point CELL_G97 = new System.Drawing.Point(6, 96);
    private readonly System.Drawing.Point CELL_G98 = new System.Drawing.Point(6, 97);
    private readonly System.Drawing.Point CELL_G99 = new System.Drawing.Point(6, 98);
    private readonly System.Drawing.Point CELL_G100 = new System.Drawing.Point(6, 99);
    /// <summary>
    /// CELL_G101 is (6, 100), on the same row as CELL_D101, CELL_E101 and CELL_F101.
    /// </summary>
    private readonly System.Drawing.Point CELL_G101 = new System.Drawing.Point(6, 100);
    private readonly System.Drawing.Point CELL_G102 = new System.Drawing.Point(6, 101);
    /// <summary>
    /// CELL_G103, (6, 102), shares its row only with CELL_F103, since D and E stop at Y = 101.
    /// </summary>
    private readonly System.Drawing.Point CELL_G103 = new System.Drawing.Point(6, 102);
    private readonly System.Drawing.Point CELL_G104 = new System.Drawing.Point(6, 103);
    /// <summary>
    /// CELL_G105, (6, 104), ends the run of lettered columns A to G. The next cell constant jumps
    /// to X = 82, and nothing is declared for X 7 through 81.
    /// </summary>
    private readonly System.Drawing.Point CELL_G105 = new System.Drawing.Point(6, 104);
    /// <summary>
    /// X = 82 is column CE under the usual spreadsheet lettering. A to Z are 0 to 25, AA to AZ are
    /// 26 to 51, BA to BZ are 52 to 77, and CA is 78, so CE is 78 + 4 = 82. This is the only
    /// constant this far to the right.
    /// </summary>
    private readonly System.Drawing.Point CELL_CE1 = new System.Drawing.Point(82, 0);

    //この中から自動で値がはいる
    private readonly Dictionary<String, String> keywordSSN = new Dictionary<String, String> {
      {"**[物件Ｎｏ]", "BUKEN_NO"},
      {"**[鑑タイトル]", "KAGAMI_TITLE"},
      {"**[工事名称１]", "KOJI_1_NM"},
      {"**[工事名称２]", "KOJI_2_NM"},
      {"**[工事名称３]", "KOJI_3_NM"},
      {"**[見積Ｎｏ]", "MITSUMORI_NO"},
      {"**[提出先１]", "TEISHUTSUSAKI_1"},
      {"**[提出先２]", "TEISHUTSUSAKI_2"},
      {"**[提出先３]", "TEISHUTSUSAKI_3"},
      {"**[提出先殿]", "TEISHUTSUSAKI_DONO"},
      {"**[提出先殿２]", "TEISHUTSUSAKI_DONO_2"},
      {"**[提出先殿３]", "TEISHUTSUSAKI_DONO_3"},
      {"**[提出日付]", "TEISHUTSU_HIZUKE"},
      {"**[見積金額見出し]", "MITSUMORI_KG_NM"},
      {"**[見積金額]", "MITSUMORI_KG"},
      {"**[工事価格見出し]", "KOJI_KG_NM"},
      {"**[工事価格]", "KOJI_KG"},
      {"**[消費税額見出し]", "SHOHIZEI_KG_NM"},
      {"**[消費税額]", "SHOHIZEI_KG"},
      {"**[見積金額手入力フラグ]", "KG_TENYURYOKU_FLG"},
      {"**[工事価格手入力フラグ]", "KOJI_TENYURYOKU_FLG"},
      {"**[消費税額手入力フラグ]", "SHOHIZEI_TENYURYOKU_FLG"},
      {"**[但]", "TADASHI_NM"},
      {"**[貴社]", "KISHA_NM"},
      {"**[費１]", "HI_1_NM"},
      {"**[費２]", "HI_2_NM"},
      {"**[見積コメント]", "MITSUMORI_COMMENT"},
      {"**[有効期間見出し]", "YUKO_KIKAN_NM"},
      {"**[有効期間]", "YUKO_KIKAN"},
      {"**[有効期間単位]", "LIMIT_UNIT"},
      {"**[選択支社]", "SELECT_SISHA_KBN"},
      {"**[請負者１]", "UKEOISHA_1"},
      {"**[請負者２]", "UKEOISHA_2"},
      {"**[請負者３]", "UKEOISHA_3"},
      {"**[請負者４]", "UKEOISHA_4"},
      {"**[請負者５]", "UKEOISHA_5"},
      {"**[請負者６]", "UKEOISHA_6"},
      {"**[工事概要１]", "KOJI_GAIYO_1"},
      {"**[工事概要２]", "KOJI_GAIYO_2"},
      {"**[工事概要３]", "KOJI_GAIYO_3"},
      {"**[工事概要４]", "KOJI_GAIYO_4"},
      {"**[工事概要５]", "KOJI_GAIYO_5"},
      {"**[工事概要６]", "KOJI_GAIYO_6"},
      {"**[工期１]", "KOKI_1"},
      {"**[工期２]", "KOKI_2"},
      {"**[工期３]", "KOKI_3"},
      {"**[工期４]", "KOKI_4"},
      {"**[工期５]", "KOKI_5"},
      {"**[契約１]", "KEIYAKU_1"},
      {"**[契約２]", "KEIYAKU_2"},
      {"**[契約３]", "KEIYAKU_3"},
      {"**[契約４]", "KEIYAKU_4"},
      {"**[契約５]", "KEIYAKU_5"}
    };
    /// <summary>
    /// Maps each cover-sheet template name to the last used cell of that template. The points read
    /// as (column, row), like the cell constants above. The collection initializer calls Add for
    /// every entry, so two equal keys throw ArgumentException while the window is being built. That
    /// includes a Files constant whose value equals one of the literal names at the end. Several
    /// templates share the same point, for example (7, 9) and (7, 12). Changing one of those shared
    /// points changes only that template's entry.
    /// </summary>
    private readonly IDictionary<String, Point> LAST_CELL_DICTIONARY = new Dictionary<String, Point> {
      {Files.SHEET_KAGAMI_YOKO, new Point(28,26)},
      {Files.SHEET_KAGAMI_TATE, new Point(24,49)},
      {Files.SHEET_YOKOSHO_1_YOKO, new Point(28,23)},
      {Files.SHEET_YOKOSHO_1_TATE, new Point(23,25)},
      {Files.SHEET_KAGAMI_UCHIWAKE_YOKO, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_17, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_19, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_17, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_19, new Point(7, 9)},
      {Files.SHEET_KAGAMI_UCHIWAKE_TATE, new Point(7 ,12)},
      {Files.SHEET_KAGAMI_UCHI_A4_TATE_24, new Point(7 ,12)},
      {Files.SHEET_KAGAMI_UCHI_A4_TATE_25, new Point(7 ,12)},
      {Files.SHEET_KAGAMI_UCHI_A4_TATE_26, new Point(7 ,12)},
      {Files.SHEET_KAGAMI_UCHI_YOKO_SHANAI_KANRI, new Point(34 ,55)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_1_18_KAGAMI_TYPE_2, new Point(7, 3)},
      {Files.SHEET_KAGAMI_UCHI_A4_YOKO_2_18_KAGAMI_TYPE_2, new Point(7, 3)},
      {"鑑A4横_見積", new Point(23, 25)},
      {"鑑A4横_内訳", new Point(23, 25)},
      {"鑑A4縦_見積", new Point(9, 47)},
      {"鑑A4縦_内訳", new Point(9, 47)}
    };

    // 鑑設定本間の値を初期値としてセット
    public DObjKagamiSetei_Priroza KagamiSetei_Priroza = new DObjKagamiSetei_Priroza { kagamiSentakuFLG_priroza = true, shachoMeiInjiFLG_priroza = true, shohizeiFLG_priroza = true };
    #endregion

    #region カスタムヘルパ
    // BIZハート-ES互換モジュールを初期化
    private K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon bizCommom = new K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon();
    #endregion

    #region コンストラクタ
    /// <summary>
    /// The project and property information passed in is kept on the window. The tab visibility set
    /// up below is worked out while that value is in place.
    /// </summary>
    public C031_010_HyoShiKagami(UdtIOProjectBukenInf ioProjectBukenInf) {
      // InitializeComponent has to run first. Until it runs, the controls declared in XAML do not
      // exist, so anything that touches them would fail.
      InitializeComponent();

      // The field is assigned before TabVisibility is called. This way the tab setup sees the
      // information passed in for this window, not a default left over from field initialization.
      this.ioProjectBukenInf = ioProjectBukenInf;

      // Runs last in the constructor, after the controls are created and the property information
      // is stored.
      this.TabVisibility();
    }
    #endregion
  }
}
