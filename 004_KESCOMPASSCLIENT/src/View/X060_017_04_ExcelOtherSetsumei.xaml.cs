/*
 * Shows a help window whose title comes from a resource string and whose SpreadGrid controls hold
 * fixed sample cells in before and after pairs, so each pair shows one reshaping of a sheet side
 * by side. The constructor only builds the XAML tree. setWindowText, an override of the
 * KXamRibbonWindow hook, hides the row headers and writes every cell, so it needs the grid fields
 * that InitializeComponent creates. No input is read and nothing is computed; every value is a
 * literal.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_017_04_ExcelOtherSetsumei.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_017_04_ExcelOtherSetsumei : KXamRibbonWindow
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public X060_017_04_ExcelOtherSetsumei()
        {
            // Creates the named grids declared in the XAML; every grid reference in setWindowText
            // is null until this has run.
            InitializeComponent();
        }

        #endregion

        #region 共通クラスオーバーライド

        /// <summary>
        /// WindowのTitleを設定
        /// </summary>
        public override void setWindowText()
        {
            // Besides setting the title, this override fills all the sample grids below. The title
            // text comes from the Display resource class, not a literal.
            base.Title = Display.BTN_SETSUMEI; ;


            // Row headers are hidden in each grid so only the sample cells show. This grid has
            // five letters in column 0, with 1 beside the first letter in column 2.
            this.kuchomae.RowHeader.IsVisible = false;
            this.kuchomae.Cells[0, 0].Value = "a";
            // Empty strings write blank cells, which the samples use to show gaps.
            this.kuchomae.Cells[0, 1].Value = "";
            this.kuchomae.Cells[0, 2].Value = "1";
            this.kuchomae.Cells[1, 0].Value = "b";
            this.kuchomae.Cells[1, 1].Value = "";
            this.kuchomae.Cells[1, 2].Value = "";
            this.kuchomae.Cells[2, 0].Value = "c";
            this.kuchomae.Cells[2, 1].Value = "";
            this.kuchomae.Cells[2, 2].Value = "";
            this.kuchomae.Cells[3, 0].Value = "d";
            this.kuchomae.Cells[3, 1].Value = "";
            this.kuchomae.Cells[3, 2].Value = "";
            this.kuchomae.Cells[4, 0].Value = "e";
            this.kuchomae.Cells[4, 1].Value = "";
            this.kuchomae.Cells[4, 2].Value = "";
            this.kuchogo.RowHeader.IsVisible = false;
            // The after grid keeps a and b on row 0 with 1, and moves c, d and e into column 1 of
            // the following rows, so the five rows of kuchomae become four.
            this.kuchogo.Cells[0, 0].Value = "a";
            this.kuchogo.Cells[0, 1].Value = "b";
            this.kuchogo.Cells[0, 2].Value = "1";
            this.kuchogo.Cells[1, 0].Value = "";
            this.kuchogo.Cells[1, 1].Value = "c";
            this.kuchogo.Cells[1, 2].Value = "";
            this.kuchogo.Cells[2, 0].Value = "";
            this.kuchogo.Cells[2, 1].Value = "d";
            this.kuchogo.Cells[2, 2].Value = "";
            this.kuchogo.Cells[3, 0].Value = "";
            this.kuchogo.Cells[3, 1].Value = "e";
            this.kuchogo.Cells[3, 2].Value = "";
            this.haikanmae.RowHeader.IsVisible = false;
            // Here a stands alone on row 0, and b to e carry the numbers 1 to 4 in column 2.
            this.haikanmae.Cells[0, 0].Value = "a";
            this.haikanmae.Cells[0, 1].Value = "";
            this.haikanmae.Cells[0, 2].Value = "";
            this.haikanmae.Cells[1, 0].Value = "b";
            this.haikanmae.Cells[1, 1].Value = "";
            this.haikanmae.Cells[1, 2].Value = "1";
            this.haikanmae.Cells[2, 0].Value = "c";
            this.haikanmae.Cells[2, 1].Value = "";
            this.haikanmae.Cells[2, 2].Value = "2";
            this.haikanmae.Cells[3, 0].Value = "d";
            this.haikanmae.Cells[3, 1].Value = "";
            this.haikanmae.Cells[3, 2].Value = "3";
            this.haikanmae.Cells[4, 0].Value = "e";
            this.haikanmae.Cells[4, 1].Value = "";
            this.haikanmae.Cells[4, 2].Value = "4";
            this.haikanmae2.RowHeader.IsVisible = false;
            // Same values as haikanmae, but b to e are shifted one column right, leaving column 0
            // blank below a.
            this.haikanmae2.Cells[0, 0].Value = "a";
            this.haikanmae2.Cells[0, 1].Value = "";
            this.haikanmae2.Cells[0, 2].Value = "";
            this.haikanmae2.Cells[1, 0].Value = "";
            this.haikanmae2.Cells[1, 1].Value = "b";
            this.haikanmae2.Cells[1, 2].Value = "1";
            this.haikanmae2.Cells[2, 0].Value = "";
            this.haikanmae2.Cells[2, 1].Value = "c";
            this.haikanmae2.Cells[2, 2].Value = "2";
            this.haikanmae2.Cells[3, 0].Value = "";
            this.haikanmae2.Cells[3, 1].Value = "d";
            this.haikanmae2.Cells[3, 2].Value = "3";
            this.haikanmae2.Cells[4, 0].Value = "";
            this.haikanmae2.Cells[4, 1].Value = "e";
            this.haikanmae2.Cells[4, 2].Value = "4";
            this.haikango.RowHeader.IsVisible = false;
            // Here a is repeated in column 0 of every row and paired with b to e and the numbers 1
            // to 4, so no numbered row leaves column 0 blank.
            this.haikango.Cells[0, 0].Value = "a";
            this.haikango.Cells[0, 1].Value = "b";
            this.haikango.Cells[0, 2].Value = "1";
            this.haikango.Cells[1, 0].Value = "a";
            this.haikango.Cells[1, 1].Value = "c";
            this.haikango.Cells[1, 2].Value = "2";
            this.haikango.Cells[2, 0].Value = "a";
            this.haikango.Cells[2, 1].Value = "d";
            this.haikango.Cells[2, 2].Value = "3";
            this.haikango.Cells[3, 0].Value = "a";
            this.haikango.Cells[3, 1].Value = "e";
            this.haikango.Cells[3, 2].Value = "4";
            this.bunkaimae.RowHeader.IsVisible = false;
            // Each cell holds two parts separated by a space, for example f ai.
            this.bunkaimae.Cells[0, 0].Value = "f ai";
            this.bunkaimae.Cells[1, 0].Value = "e ai";
            this.bunkaimae.Cells[2, 0].Value = "k ai";
            this.bunkaigo.RowHeader.IsVisible = false;
            // The same three values split at the space, so f ai becomes f in column 0 and ai in
            // column 1.
            this.bunkaigo.Cells[0, 0].Value = "f";
            this.bunkaigo.Cells[0, 1].Value = "ai";
            this.bunkaigo.Cells[1, 0].Value = "e";
            this.bunkaigo.Cells[1, 1].Value = "ai";
            this.bunkaigo.Cells[2, 0].Value = "k";
            this.bunkaigo.Cells[2, 1].Value = "ai";
            this.ketsugomae.RowHeader.IsVisible = false;
            // Two columns of single letters, with blanks in column 1 of row 0 and column 0 of row
            // 3.
            this.ketsugomae.Cells[0, 0].Value = "f";
            this.ketsugomae.Cells[0, 1].Value = "";
            this.ketsugomae.Cells[1, 0].Value = "a";
            this.ketsugomae.Cells[1, 1].Value = "i";
            this.ketsugomae.Cells[2, 0].Value = "h";
            this.ketsugomae.Cells[2, 1].Value = "e";
            this.ketsugomae.Cells[3, 0].Value = "";
            this.ketsugomae.Cells[3, 1].Value = "k";
            this.ketsugogo.RowHeader.IsVisible = false;
            // Each row's two cells are joined with a space, so a and i give a i. A row with one
            // blank side keeps just the other value, as with f and k.
            this.ketsugogo.Cells[0, 0].Value = "f";
            this.ketsugogo.Cells[1, 0].Value = "a i";
            this.ketsugogo.Cells[2, 0].Value = "h e";
            this.ketsugogo.Cells[3, 0].Value = "k";
            this.tokuteimae.RowHeader.IsVisible = false;
            // Rows below the first end in the ditto mark 〃 instead of repeating ai.
            this.tokuteimae.Cells[0, 0].Value = "fai";
            this.tokuteimae.Cells[1, 0].Value = "e〃";
            this.tokuteimae.Cells[2, 0].Value = "k〃";
            this.tokuteigo.RowHeader.IsVisible = false;
            // The ditto mark is replaced by the text it stands for, so e〃 becomes eai and k〃
            // becomes kai.
            this.tokuteigo.Cells[0, 0].Value = "fai";
            this.tokuteigo.Cells[1, 0].Value = "eai";
            this.tokuteigo.Cells[2, 0].Value = "kai";

        }
        #endregion

    }
}
