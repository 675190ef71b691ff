/*
 * Prepares each cell editor just before it appears in the panel's grids. The main handler formats
 * numeric editors and loads any stored formula, shown with a leading "=", into the editor for a
 * fixed set of calculation columns. It also turns a fixed set of text columns into multiline
 * editors with a line limit. That limit comes from a chain of getMaxLineInString overloads: a row
 * index or kanriNo is resolved to a view model, then a start category is read from it, then tekiyo
 * lines are counted. The handler cancels the edit while IsTreeChanging is set, consumes
 * isDecimalKeyPressed and always clears isEditWithoutChar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;

using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;

using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;

using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Common;

using K_ESCOMPASS_CLIENT.Model;
using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid.Data;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {

        /// <summary>
        /// Runs as the main grid's editor is about to show. Everything below keys off the active
        /// cell's column header rather than the event arguments.
        /// </summary>
        private void spread_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            KSpreadGrid grid = (KSpreadGrid)sender;
            // While IsTreeChanging is set, the edit is cancelled in the else branch instead of
            // preparing the editor.
            if (!IsTreeChanging)
            {
                // The try/finally clears isEditWithoutChar after every showing, including the
                // early returns inside the switch, so the flag only affects one edit.
                try
                {

                    int rowIdx;
                    int columnIdx;
                    DObjMitsumoriColumnHeader itemInfo;

                    rowIdx = grid.ActiveCellPosition.Row;
                    columnIdx = grid.ActiveCellPosition.Column;
                    itemInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(grid.ActiveCellPosition.ColumnName);

                    // These are fields, not locals, so they keep the editor from the most recent
                    // showing; textEditElem is null when the editor is numeric.
                    textEditElem = e.EditElement as TextEditElement;
                    if ((numEditElem = e.EditElement as NumberEditElement) != null)
                    {
                        // A null value leaves the editor text exactly as the grid supplied it.
                        if (numEditElem.Value != null)
                        {
                            // For NEBIKI_KG a typed "-0" is kept as is, and the one character at
                            // index 1 (the zero) is selected so the next key replaces it while the
                            // minus stays.
                            if (itemInfo.ItemName == "NEBIKI_KG") //-0
                            {
                                if (numEditElem.Text == "-0")
                                {
                                    numEditElem.Select(1, 1);
                                }
                                else
                                {
                                    // The format adds group separators and keeps up to four
                                    // decimals without trailing zeros, e.g. 1234567.891 becomes
                                    // "1,234,567.891" and 5 becomes "5".
                                    numEditElem.Text = numEditElem.Value.Value.ToString("###,###,###,##0.####");
                                }
                            }
                            else
                            {
                                numEditElem.Text = numEditElem.Value.Value.ToString("###,###,###,##0.####");
                            }
                        }
                    }

                    else
                    {
                        // Multiline starts enabled only for the UCHIWAKE and MEISAI view types;
                        // every other view type is single-line.
                        bool isMultiline = true;

                        switch (ViewModel.ViewType)
                        {
                            case (int)E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE:
                            case (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI:
                                break;

                            default:
                                isMultiline = false;
                                break;
                        }

                        // Columns fall into three groups: calculation columns are handled here and
                        // return, text columns fall through to the multiline block, and any other
                        // column returns with the editor untouched.
                        switch (itemInfo.ItemName)
                        {
                            // TEKIYO_NM reaches the multiline block, but in the MEISAI view it
                            // stays single-line.
                            case "TEKIYO_NM":
                                if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI)
                                {
                                    isMultiline = false;
                                }
                                break;

                            case "UCHIWAKE_SU":
                            case "UCHIWAKE_TN":

                            case "SEKEI_SU":
                            case "MEISAI_SU":
                            case "MEISAI_TN":
                            case "SATEI_TN":
                            case "TEIKA_KG":
                            case "BUGAKARI":
                                // CustomReserveList is emptied each time one of these columns
                                // starts editing.
                                DataControl.CustomReserveList.Clear();
                                TextEditElement kingakuTextEditElem;
                                kingakuTextEditElem = (TextEditElement)e.EditElement;

                                //キーハンドラで処理するため、EditElementShowingで文字キー入力を抑制した場合には、
                                //EditElementShowing中に値を再設定し、表示されるようにする
                                string keisanshikiString = this.getKeisanshikiString(rowIdx, itemInfo);

                                // Only the BUGAKARI decimal path below clears this, because it
                                // places the caret itself.
                                bool isRegistCaretIndex = true;

                                // isDecimalKeyPressed is consumed here and reset at the end of
                                // this branch whether or not the text is accepted.
                                if (itemInfo.ItemName == "BUGAKARI" && this.isDecimalKeyPressed)
                                {
                                    double temp = 0.00;
                                    string textTrim = kingakuTextEditElem.Text.Trim();
                                    // A lone "." is accepted; TryParse is not run for it, so temp
                                    // stays 0 and the text becomes "0.0000".
                                    bool isDecimalOrNumber = textTrim == "." || double.TryParse(textTrim, out temp);
                                    // True when the text contains at most one '.'; text with two
                                    // or more dots is left unchanged.
                                    bool isContainsDecimal = textTrim.Count(x => x == '.') < 2;
                                    if (isDecimalOrNumber && isContainsDecimal)
                                    {
                                        isRegistCaretIndex = false;

                                        // Four fixed decimals are shown, e.g. 12.5 gives "12.5000"
                                        // and 1234 gives "1,234.0000".
                                        kingakuTextEditElem.Text = temp.ToString("###,###,###,##0.0000");

                                        // decimalIndex is incremented once per character and once
                                        // more on the dot, so the caret lands just after the first
                                        // '.'. For "1,234.0000" the dot is at 5 and the caret at
                                        // 6; the format always yields a dot, so the loop always
                                        // breaks.
                                        int decimalIndex = 0;
                                        string num = kingakuTextEditElem.Text;
                                        for (int j = 0; j < num.Length; j++)
                                        {
                                            char x = num[j];
                                            if (x == '.')
                                            {
                                                decimalIndex++;
                                                kingakuTextEditElem.CaretIndex = decimalIndex;
                                                break;
                                            }

                                            decimalIndex++;
                                        }
                                    }

                                    isDecimalKeyPressed = false;
                                }

                                else if (keisanshikiString != null)
                                {
                                    // With a stored formula, the App's option code decides whether
                                    // the editor shows that formula.
                                    ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                                    if (optCode == ClientConstant.OPT_CODE.KENTETSU_VELVIVEX)
                                    {
                                        // Under KENTETSU_VELVIVEX the formula always replaces the
                                        // text, and the selection length is set to cover the full
                                        // text.
                                        kingakuTextEditElem.Text = keisanshikiString;
                                        kingakuTextEditElem.SelectionLength = kingakuTextEditElem.Text.Length;
                                    }
                                    else if (isEditWithoutChar)
                                    {
                                        // Otherwise the formula is shown only when
                                        // isEditWithoutChar is set; if not, the typed text is
                                        // kept, trimmed.
                                        kingakuTextEditElem.Text = keisanshikiString;
                                    }
                                    else
                                    {
                                        kingakuTextEditElem.Text = kingakuTextEditElem.Text.Trim();
                                    }
                                }
                                else
                                {
                                    kingakuTextEditElem.Text = kingakuTextEditElem.Text.Trim();
                                }

                                if (isRegistCaretIndex)
                                {
                                    // The caret goes to the end of the text, e.g. after "=A*2" it
                                    // sits at index 4.
                                    kingakuTextEditElem.CaretIndex = kingakuTextEditElem.Text.Length;
                                }

                                // Calculation columns never reach the multiline block; the finally
                                // still runs.
                                return;

                            case "UCHIWAKE_NM":
                            case "UCHIWAKE_BIKO":
                            case "MEISAI_NM":
                            case "MEISAI_BIKO":
                            case "UCHIWAKE_COMMENT":
                            case "UCHIWAKE_COMMENT_2":
                            case "MEISAI_COMMENT":
                            case "MEISAI_COMMENT_2":
                            case "SEKISAN_BIKO":
                                break;

                            default:

                                // Any column not listed leaves the editor as the grid supplied it.
                                return;
                        }

                        if (isMultiline)
                        {
                            // Both the column's TextCellType and the live editor element get the
                            // multiline settings. The unlimited MaxLength is narrowed below for
                            // the listed comment columns.
                            TextCellType type = (TextCellType)grid.ActiveColumn.CellType;
                            type.AcceptsReturn = true;
                            type.Multiline = true;
                            type.MaxLength = Int32.MaxValue;


                            TextEditElement elem = (TextEditElement)e.EditElement;
                            elem.AcceptsReturn = true;
                            elem.Multiline = true;
                            elem.MaxLength = Int32.MaxValue;

                            if (itemInfo.ItemName == "TEKIYO_NM")
                            {
                                // TEKIYO_NM gets a MaxLineCount of 0 and its text is not split or
                                // trimmed.
                                elem.MaxLineCount = 0;
                            }
                            else
                            {
                                // CRLF is normalized to LF before splitting so each part is one
                                // line, e.g. "a\r\nb\nc" gives three parts.
                                string str = elem.Text.Replace("\r\n", "\n");
                                string[] strarr = str.ToString().Split('\n');

                                switch (itemInfo.ItemName)
                                {
                                    case "UCHIWAKE_BIKO":
                                    case "MEISAI_BIKO":
                                    case "UCHIWAKE_COMMENT":
                                    case "UCHIWAKE_COMMENT_2":
                                    case "MEISAI_COMMENT":
                                    case "MEISAI_COMMENT_2":
                                    case "SEKISAN_BIKO":

                                        // When there are more than two lines, the text is rebuilt
                                        // from every part joined with CRLF, so lone LF breaks
                                        // become CRLF and no line is dropped.
                                        if (strarr.Count() > 2)
                                        {
                                            elem.Text = strarr[0];
                                            for (int i = 1; i < strarr.Count(); i++)
                                            {
                                                elem.Text = elem.Text + "\r\n" + strarr[i];
                                            }
                                        }

                                        // The line limit comes from the row's tekiyo data for this
                                        // column's MototeiKbn, with a total length cap of 1024.
                                        int maxLine = getMaxLineInString(rowIdx, itemInfo.MototeiKbn);
                                        int maxLengthAll = 1024;

                                        // Existing text with more lines than the limit raises the
                                        // limit to its own line count and lifts the length cap, so
                                        // the text fits. For example, a limit of 4 with 6 lines
                                        // gives MaxLineCount 6 and MaxLength Int32.MaxValue.
                                        if (strarr.Count() > maxLine)
                                        {
                                            maxLine = strarr.Count();
                                            maxLengthAll = Int32.MaxValue;
                                        }

                                        elem.MaxLineCount = maxLine;
                                        elem.MaxLength = maxLengthAll;
                                        break;

                                    default:

                                        // The remaining text columns keep only the first two
                                        // lines, e.g. "a\nb\nc" becomes "a\r\nb", and are limited
                                        // to two lines.
                                        if (strarr.Count() > 2)
                                        {
                                            elem.Text = strarr[0] + "\r\n" + strarr[1];
                                        }

                                        elem.MaxLineCount = 2;
                                        break;
                                }
                            }


                        }



                }
            }
            finally 
            {
                    isEditWithoutChar = false;
            }
            }
            else
            {
                // Reached only while IsTreeChanging is set.
                grid.EditCommands.CancelCellEdit.Execute(null);
            }
        }

        /// <summary>
        /// Resolves a row of the main grid to its main view, then defers to the view-based
        /// overload.
        /// </summary>
        public int getMaxLineInString(int rowIdx, int? mototei)
        {
            KSpreadGrid grid = this.spread;

            bool mainOnly = true;
            var vmView = this.DataControl.GetMainViewByRowIdx(grid, rowIdx, mainOnly);

            return getMaxLineInString(vmView, mototei);
        }

        /// <summary>
        /// Same as the row overload but looks the view up by kanriNo, on spreadMeisho when
        /// IsMeisaiIchiran is set and on the main grid otherwise.
        /// </summary>
        private int getMaxLineInString(long? kanriNo, int? mototei)
        {
            KSpreadGrid grid = this.spread;

            if (this.IsMeisaiIchiran)
            {
                grid = this.spreadMeisho;
            }

            bool mainOnly = true;
            var vmView = this.DataControl.GetMainViewByKanriNo(grid, kanriNo, mainOnly);

            return getMaxLineInString(vmView, mototei);

        }

        /// <summary>
        /// A mototei of -1 is treated as index 0. Under the SELVIRIO option, a login branch code
        /// that matches the general-name entry with category 8810 forces index 1.
        /// </summary>
        private int getMaxLineInString(VmSpreadViewBase vmView, int? mototei)
        {
            // 2 is returned when the view is not of the type DataKbn expects; for other DataKbn
            // values kaishiKbn stays null and is still passed on.
            int maxLine = 2;
            int? kaishiKbn = default(int?);

            // -1 is mapped to 0 so it can index the detail lists.
            if (mototei == -1)
            {
                mototei = 0;
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELVIRIO)
            {
                string tenpoCode = ((App)Application.Current).loginInfo.shitenCode;
                if (tenpoCode != null)
                {
                    tenpoCode = tenpoCode.Trim();
                }
                // The first matching HANYO_NM is used, or null when there is none. If the login
                // code is also null, the two compare equal and mototei is forced to 1.
                string selvirioTenpoCode = this.MitsumoriInitData.HanyoNameList
                    .Where(A => A.CATEGORY_NO == 8810 && A.HANYO_MEISHO_KBN == 0)
                    .Select(A => A.HANYO_NM)
                    .FirstOrDefault();

                if (tenpoCode == selvirioTenpoCode)
                {
                    mototei = 1;
                }
            }
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    VmUchiwakeView uchiwakeView = vmView as VmUchiwakeView;

                    if (uchiwakeView == null)
                    {
                        return maxLine;
                    }

                    // TEKIYO_KAISHI_KBN is read from the detail entry at index mototei and passed
                    // to the next overload.
                    var uchiwakeDetail = uchiwakeView.UchiwakeDetail[(int)mototei];
                    kaishiKbn = uchiwakeDetail.TEKIYO_KAISHI_KBN;
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView meisaiView = vmView as VmMeisaiView;

                    if (meisaiView == null)
                    {
                        return maxLine;
                    }

                    var meisaiDetail = meisaiView.MeisaiDetail[(int)mototei];
                    kaishiKbn = meisaiDetail.TEKIYO_KAISHI_KBN;
                    break;
            }

            // The final overload repeats the -1 mapping and type checks, so it can also be called
            // directly.
            return getMaxLineInString(vmView, mototei, kaishiKbn);

        }

        private int getMaxLineInString(VmSpreadViewBase vmView, int? mototei, int? kaishiKbn)
        {
            // 2 is the result whenever no tekiyo lines are found or the view is of an unexpected
            // type.
            int maxLine = 2;
            int adjLine = 0;
            int tekiyoCount = 0;

            if (mototei == -1)
            {
                mototei = 0;
            }

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                    VmUchiwakeView uchiwakeView = vmView as VmUchiwakeView;

                    if (uchiwakeView == null)
                    {
                        return maxLine;
                    }

                    var uchiwakeDetail = uchiwakeView.UchiwakeDetail[(int)mototei];

                    adjLine = GetAdjustTekiyo(kaishiKbn);
                    // Counts tekiyo rows whose three keys match this detail, skipping rows whose
                    // UPDATE_CD is "D".
                    tekiyoCount = this.UchiwakeData.UchiwakeTekiyoList
                        .Where(A => A.UCHIWAKE_NO == uchiwakeDetail.UCHIWAKE_NO
                        && A.KARI_UCHIWAKE_NO == uchiwakeDetail.KARI_UCHIWAKE_NO
                        && A.MOTO_TEI_KBN == uchiwakeDetail.MOTO_TEI_KBN
                        && A.UPDATE_CD != "D")
                        .Count();
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView meisaiView = vmView as VmMeisaiView;

                    if (meisaiView == null)
                    {
                        return maxLine;
                    }

                    var meisaiDetail = meisaiView.MeisaiDetail[(int)mototei];
                    adjLine = GetAdjustTekiyo(kaishiKbn);

                    //  明細一覧より呼ばれてない場合
                    if (!this.Win.ActivePanel.IsMeisaiIchiran)
                    {
                        tekiyoCount = this.MeisaiData.MeisaiTekiyoList.
                            Where(A => A.MEISAI_NO == meisaiDetail.MEISAI_NO
                            && A.KARI_MEISAI_NO == meisaiDetail.KARI_MEISAI_NO
                            && A.MOTO_TEI_KBN == meisaiDetail.MOTO_TEI_KBN
                            && A.UPDATE_CD != "D")
                            .Count();
                    }

                    //  明細一覧より呼んでる場合
                    else
                    {
                        // Lines of the TEKIYO_NM_0 cell in the active spreadMeisho row are counted
                        // with the same CRLF-to-LF split, e.g. "x\r\ny" gives 2. An empty cell
                        // value leaves the count at 0.
                        int activeRow = this.spreadMeisho.ActiveRowIndex;
                        var strText = this.spreadMeisho.Rows[activeRow].Cells[this.spreadMeisho.Columns.First(A => A.Name == "TEKIYO_NM_0").Index].Value;
                        if (strText != null)
                        {
                            var str = strText.ToString();
                            str = str.Replace("\r\n", "\n");
                            string[] strarr = str.ToString().Split('\n');
                            tekiyoCount = strarr.Count();
                        }
                    }
                    break;
            }

            if (tekiyoCount > 0)
            {
                // The adjustment plus one is added to the count, then rounded up to an even
                // number. For example, 3 lines with adjLine 1 gives 5, and (2*2)+(1*2)=6; 2 lines
                // with adjLine 1 gives 4, and 4 stays 4.
                maxLine = tekiyoCount + (adjLine + 1);
                maxLine = ((maxLine / 2) * 2) + ((maxLine % 2) * 2);
            }

            return maxLine;

        }


        /// <summary>
        /// The lower grid's handler only reformats numeric editors with the same format as the main
        /// grid; it has no tree check, flags or formula handling.
        /// </summary>
        private void shitaSpread_EditElementShowing(object sender, EditElementShowingEventArgs e)
        {
            KSpreadGrid grid = (KSpreadGrid)sender;
            NumberEditElement numElem;
            if ((numElem = e.EditElement as NumberEditElement) != null)
            {
                if (numElem.Value != null)
                {
                    numElem.Text = numElem.Value.Value.ToString("###,###,###,##0.####");
                }
            }
        }

        /// <summary>
        /// Returns the stored formula for one calculation column, prefixed with "=", or null when
        /// none is stored. Each of the eight columns the caller sends here has a case below. Three
        /// of them read from MeisaiKihon; the rest read from the detail entry at the header's
        /// MototeiKbn.
        /// </summary>
        private string getKeisanshikiString(int rowIdx, DObjMitsumoriColumnHeader header)
        {
            string strFormula = null;
            VmUchiwakeView uchiwakeView = null;
            VmMeisaiView meisaiView = null;

            object objKeisanshiki = null;
            string propName = null;
            switch (header.ItemName)
            {
                case "UCHIWAKE_SU":
                    uchiwakeView = this.DataControl.GetUchiwakeViewByRowNo(rowIdx);
                    objKeisanshiki = uchiwakeView.UchiwakeDetail[(int)header.MototeiKbn];
                    propName = "UCHIWAKE_SU_KEISANSHIKI";
                    break;
                case "UCHIWAKE_TN":
                    uchiwakeView = this.DataControl.GetUchiwakeViewByRowNo(rowIdx);
                    objKeisanshiki = uchiwakeView.UchiwakeDetail[(int)header.MototeiKbn];
                    propName = "UCHIWAKE_TN_KEISANSHIKI";
                    break;

                case "SEKEI_SU":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiKihon;
                    propName = "SEKEI_SU_KEISANSHIKI";
                    break;

                case "MEISAI_SU":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiDetail[(int)header.MototeiKbn];
                    propName = "MEISAI_SU_KEISANSHIKI";
                    break;

                case "MEISAI_TN":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiDetail[(int)header.MototeiKbn];
                    propName = "MEISAI_TN_KEISANSHIKI";
                    break;

                case "SATEI_TN":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiKihon;
                    propName = "KIJUNTANKA_KEISANSHIKI";
                    break;

                case "TEIKA_KG":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiKihon;
                    propName = "TEIKA_KEISANSHIKI";
                    break;

                case "BUGAKARI":
                    meisaiView = this.DataControl.GetMeisaiViewByRowNo(rowIdx);
                    objKeisanshiki = meisaiView.MeisaiDetail[(int)header.MototeiKbn];
                    propName = "BUGAKARI_KEISANSHIKI";
                    break;

            }

            // The property is looked up by name through reflection on the object's runtime type,
            // so each propName must match a public property of that object.
            var itemKeisanshiki = objKeisanshiki.GetType().GetProperty(propName).GetValue(objKeisanshiki);

            // A null or empty formula yields null, e.g. "A*2" becomes "=A*2" but "" gives null and
            // the caller then keeps the trimmed text.
            if (itemKeisanshiki != null && !string.IsNullOrEmpty(itemKeisanshiki.ToString()))
            {
                strFormula = "=" + itemKeisanshiki.ToString();
            }

            return strFormula;
        }


    }
}
