/*
 * Handles the active panel's estimate-detail spread (spreadMeisho) inside the quote-entry window,
 * covering the quantity and unit-price columns. splitPane_ActiveCheck recolours tab headers so
 * only the tab group showing the chosen panel keeps the highlight brushes. TankaCellSetting
 * switches the two detail unit-price columns between numeric and text cell types, row by row.
 * meisaiSuCalc and tankaCalc share one flow: they read the trimmed text from the in-cell editor,
 * or the pasted value when no editor is active. They evaluate it as a number or as an expression
 * through calculateString and reject results outside ±999999999999.9999. They then write the
 * display text, the value and the related hidden cells, or restore the old text and cancel the
 * edit through failAct. The decMultiplication overloads multiply nullable decimals and keep four
 * decimal places.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Model;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 積算入力のxaml.csクラス
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 選択したTabPaneのHeaderとBackGroundの色が同じになるように設定する
        /// </summary>
        /// <param name="selectedPane">選択したTabPane</param>
        private void splitPane_ActiveCheck(E010_MitsumoriPanel selectedPane)
        {
            // Holds the content of each tab group's selected pane while the loop below runs, so
            // that it can be compared with selectedPane.
            E010_MitsumoriPanel mitsumoriPanelActive = null;

            // CanEdit picks which of the two brushes goes on the selected panel's own tabPane.
            // Clear runs before the three Add calls because ResourceDictionary.Add throws on a key
            // that already exists, and this method runs again on every activation.
            if (selectedPane.CanEdit)
            {
                string colorWhite = "#FFFFFF";
                BrushConverter bc = new BrushConverter();
                Brush whiteBrush = (Brush)bc.ConvertFromString(colorWhite);

                // comViewTypeGroup is made visible in both branches, so CanEdit only affects the
                // colour.
                selectedPane.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                selectedPane.Win.tabPane.Resources.Clear();
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, whiteBrush);
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, whiteBrush);
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, whiteBrush);
            }
            else
            {
                string colorGray = "#D1D1D1";
                BrushConverter bc = new BrushConverter();
                Brush grayBrush = (Brush)bc.ConvertFromString(colorGray);

                selectedPane.Win.comViewTypeGroup.Visibility = Visibility.Visible;
                selectedPane.Win.tabPane.Resources.Clear();
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, grayBrush);
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, grayBrush);
                selectedPane.Win.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, grayBrush);
            }
            TabGroupPane tabPaneChildren = null;

            // Only TabGroupPane children of splitPane are handled. A group with no selected
            // ContentPane is left as it is.
            foreach (FrameworkElement panes in splitPane.Panes)
            {
                if (panes is TabGroupPane)
                {
                    tabPaneChildren = (TabGroupPane)panes;

                    ContentPane selectedTbPane = ((Selector)tabPaneChildren).SelectedItem as ContentPane;
                    if (selectedTbPane != null)
                    {
                        mitsumoriPanelActive = selectedTbPane.Content as E010_MitsumoriPanel;
                        if (mitsumoriPanelActive == selectedPane)
                        {
                            string colorAqua = "#FFFFFF";
                            // The brush colour is replaced only when OptionCode is ID and
                            // SystemType is SEKISAN together.
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ID && ((App)System.Windows.Application.Current).SystemType == (int)ClientConstant.SYSTEM_TYPE.SEKISAN)
                            {
                                colorAqua = "#FFDD99";
                            }
                            BrushConverter bc = new BrushConverter();
                            Brush aquaBrush = (Brush)bc.ConvertFromString(colorAqua);

                            // Brushes are added only to a group that has no resources at all,
                            // which keeps repeated activation from adding duplicate keys. A group
                            // that already holds any other resource gets no brushes, and none are
                            // added when OptionCode is VMware.
                            if (tabPaneChildren.Resources.Count < 1 && ((App)System.Windows.Application.Current).OptionCode != ClientConstant.OPT_CODE.VMware)
                            {
                                tabPaneChildren.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, aquaBrush);
                                tabPaneChildren.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, aquaBrush);
                                tabPaneChildren.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, aquaBrush);
                            }
                        }
                        else
                        {
                            // A group whose selected pane is another panel loses the three
                            // highlight keys. The net effect is that only the group showing
                            // selectedPane keeps them.
                            tabPaneChildren.Resources.Remove(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey);
                            tabPaneChildren.Resources.Remove(DockManagerBrushKeys.PaneHeaderActiveTextFillKey);
                            tabPaneChildren.Resources.Remove(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 単価セル設定
        /// 単価Dをコピペした時にそのセルが見積明細Spreadの単価TNだったら数値入力に変える
        /// </summary>
        private void TankaCellSetting()
        {
            // Works over every row of the active panel's spreadMeisho, including rows whose price
            // cells are empty.
            KSpreadGrid YourSpreadName = ActivePanel.spreadMeisho;

            // The three cell-type objects are created once and assigned to every matching cell in
            // the loop, so all those cells share the same instances.
            NumberCellType tankaCellType = new NumberCellType();
            TextCellType cellType = new TextCellType();
            // This initial NumberCellType is never assigned; the loop overwrites validator before
            // each use.
            CellTypeBase validator = new NumberCellType();

            // The edit pattern and the display pattern are the same, so a value keeps one format
            // while editing and while shown.
            tankaCellType.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,");
            tankaCellType.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
            tankaCellType.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;
            // With AllowDeleteToNull off, deleting the content of a numeric price cell does not
            // turn it into null.
            tankaCellType.AllowDeleteToNull = false;

            cellType.Format = null;
            cellType.ImeState = System.Windows.Input.InputMethodState.Off;
            // Text-typed price cells are limited to DISP_WIDTH characters with the IME off, which
            // suits non-numeric input such as formula text.
            cellType.MaxLength = DISP_WIDTH;

            foreach (Row remRow in YourSpreadName.Rows)
            {
                // tanka0 and tanka1 only receive the TryParse output; their values are not read
                // later.
                decimal tanka0 = 0, tanka1 = 0;
                // A null TN0 keeps whatever cell type it already has. Text that parses as a
                // decimal (for example "1200") gets the numeric type, and anything else (for
                // example "=2*3") gets the text type; both are right-aligned.
                if (remRow.Cells[ActivePanel.retsuMeisaiTN0.Index].Value != null)
                {
                    if (decimal.TryParse(remRow.Cells[ActivePanel.retsuMeisaiTN0.Index].Value.ToString(), out tanka0))
                    {
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN0.Index]).CellType = tankaCellType;
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN0.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                    else
                    {
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN0.Index]).CellType = cellType;
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN0.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }

                if (remRow.Cells[ActivePanel.retsuMeisaiTN1.Index].Value != null)
                {
                    // When TN1 parses as a decimal, it takes the cell type currently set on the
                    // same row's retsuMeisaiSu1 cell rather than tankaCellType. Text that does not
                    // parse falls back to the shared text type.
                    if (decimal.TryParse(remRow.Cells[ActivePanel.retsuMeisaiTN1.Index].Value.ToString(), out tanka1))
                    {
                        validator = YourSpreadName.Cells[remRow.Index, ActivePanel.retsuMeisaiSu1.Name].CellType;
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN1.Index]).CellType = validator;
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN1.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                    else
                    {
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN1.Index]).CellType = cellType;
                        ((SpreadElement)remRow.Cells[ActivePanel.retsuMeisaiTN1.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }
            }
        }


        /// <summary>
        /// 掛率コードの指定チェック
        /// </summary>
        private IEnumerable<UdtMstTeiKakeritsuB> getTeikakeCode(IEnumerable<UdtMstTeiKakeritsuB> teikakeList, string teikakeCD, int rowIdx)
        {
            KSpreadGrid spreadMeisho = ActivePanel.spreadMeisho;

            // teikakeCD must not be null because Trim is called on it. A code with no surrounding
            // whitespace gets six spaces appended before matching, so "A1" is compared as "A1
            // ". A code that already has surrounding whitespace is compared exactly as given.
            if (teikakeCD == teikakeCD.Trim())
            {
                teikakeCD += "      ";
            }
            // An exact string match on TEI_KAKERITSU_CD. Where is deferred, so the filter runs
            // only when the caller enumerates the result.
            IEnumerable<UdtMstTeiKakeritsuB> getData = teikakeList.Where(cd => cd.TEI_KAKERITSU_CD == teikakeCD);

            return getData;
        }

        /// <summary>
        /// 数量欄にセルが変更された際に呼ばれ、数量計算式・補正オーバー工法区分・数量端数金額・数量の更新を行う
        /// </summary>
        /// <param name="e">E010_010_InputMitsumori_EndEditイベント引数</param>
        /// <param name="cause">編集終了時の種別（直接セルを編集した場合に指定する）</param>
        /// <param name="row">編集終了した行</param>
        /// <param name="column">編集終了した列</param>
        /// <param name="name">編集終了した列の列名</param>
        /// <param name="pastedValue">設定する値</param>
        public bool meisaiSuCalc(Boolean isLoading, SpreadCellEditEndingEventArgs e, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI cause, int row, int column, string name, string pastedValue = null, string previousValue = null)
        {

            // The computed quantity. It stays null until parsing or calculation succeeds, and a
            // null at the range check counts as failure.
            decimal? outVal = null;

            string strAct = null;
            // The number of decimal places used for the display text. It starts from the stored
            // ShosuKeta cell and is recomputed from the result only when not loading.
            int? currentPoint = null;
            CalculationValue calcVal = null;
            // Keeps the stored decimal-place count so that the cell is rewritten only when the
            // count actually changes.
            int? oldShumToku = null;

            Cell meisaiSuShosuKetaCell = null;
            Cell meisaiSuUchiKbnCell = null;
            Cell meisaiSuKeisaiShikiCell = null;
            Cell meisaiSuCell = null;
            Cell taniCodeCell = null;
            Cell meisaiSuDispCell = null;
            // The in-cell text editor while a cell is being edited. When it is null, as in the
            // paste path, pastedValue is used instead.
            var element = ((GcSpreadGrid)ActivePanel.spreadMeisho).EditElement as GrapeCity.Windows.SpreadGrid.Editors.TextEditElement;

            //数量端数、　数量入力先、　数量計算式、　数量表記、　数量隠し列を設定する
            if (column == ActivePanel.retsuMeisaiSu0Disp.Index)
            {
                // Column set 0 is chosen by column index. The later steps dereference these cells
                // directly, so column or name must point to one of the two quantity display
                // columns.
                currentPoint = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSuShosuKeta0.Name].Value as int?;
                oldShumToku = currentPoint;
                meisaiSuShosuKetaCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSuShosuKeta0.Name];
                meisaiSuUchiKbnCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSuUchiKbn.Name];
                meisaiSuKeisaiShikiCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSuKeisanShiki0.Name];
                meisaiSuCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSu0.Name];
                taniCodeCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuTaniNm0.Name];
                meisaiSuDispCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSu0Disp.Index];
            }
            else if (name == ActivePanel.retsuMeisaiSu1Disp.Name)
            {
                // Column set 1 is matched by name and uses the parallel set of hidden columns:
                // decimal places, correction kind, formula, value and unit name.
                currentPoint = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuSuShosuKeta1.Name].Value as int?;
                oldShumToku = currentPoint;
                meisaiSuShosuKetaCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuSuShosuKeta1.Name];
                meisaiSuUchiKbnCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSuUchiKbn1.Name];
                meisaiSuKeisaiShikiCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuKeisanShiki1.Name];
                meisaiSuCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSu1.Name];
                taniCodeCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuTaniNm1.Name];
                meisaiSuDispCell = ActivePanel.spreadMeisho.Cells[row, ActivePanel.retsuMeisaiSu1Disp.Name];
            }
            //数量表記のフォントを太字解除、前景色を黒にする
            meisaiSuDispCell.FontWeight = FontWeights.Normal;
            // Bold text and colour from an earlier state are reset on every call, before any
            // validation runs.
            meisaiSuDispCell.Foreground = new SolidColorBrush(Colors.Black);

            // Restores the previous state after a failure. With an editor, the text becomes "="
            // plus the stored formula (for example "=2*3"), or null if no formula is stored.
            // Without an editor, the display cell gets previousValue back. The row is then
            // refreshed.
            Action failAct = () =>
            {
                if (element != null)
                {
                    element.Text = string.IsNullOrWhiteSpace(meisaiSuKeisaiShikiCell.Value as string) ? null : "=" + (meisaiSuKeisaiShikiCell.Value as string);
                }
                else
                {
                    meisaiSuDispCell.Value = previousValue;
                }
                ActivePanel.SetCellSpreadMeisho(name, row);
            };

            if (element != null)
            {
                strAct = element.Text == null ? null : (element.Text).Trim();
            }
            else
            {
                // A null paste is treated as empty text, so it takes the clearing path below.
                strAct = (pastedValue ?? String.Empty).Trim();
            }
            //数量セルのテキストが空なら
            if (string.IsNullOrEmpty(strAct))
            {
                //数量計算式、　数量、　数量表記、　コンボボックスをNULLにして数量補正区分を0にする
                meisaiSuKeisaiShikiCell.Value = null;
                // Empty input clears the formula, value and display cells. The correction kind is
                // reset to 0 only for user edits, and the method returns true without refreshing
                // through SetCellSpreadMeisho.
                meisaiSuCell.Value = null;
                meisaiSuDispCell.Value = null;
                if (element != null)
                {
                    element.Text = null;
                }
                if (!isLoading) { meisaiSuUchiKbnCell.Value = 0; }
                return true;
            }

            //頭が＋もしくは＝で使われている場合、それを判定して除去
            string firstChar = strAct[0].ToString();

            // Text rejected by CheckCalcString restores the old state and, when event args exist,
            // cancels the grid edit. The false return tells the caller the input was not applied.
            if (!E010_MitsumoriCommon.CheckCalcString(strAct))
            {
                failAct();
                if (e != null) { e.Cancel = true; }
                return false;
            }
            Regex Reg = null;

            // Only the first character is tested against this pattern: a digit, a minus sign or a
            // period.
            Reg = new Regex("([0-9]|-|[.])");

            // This is the plain-value path. It is taken for user input that starts with a digit,
            // "-" or ".", and while loading when no formula is stored. "12.5" parses directly,
            // while "3*4" or "-5+2" fails TryParse and is evaluated, giving 12 or -3.
            if ((Reg.IsMatch(firstChar.ToString()) && !isLoading) || (isLoading && String.IsNullOrEmpty(meisaiSuKeisaiShikiCell.Value as string)))
            {

                decimal num2 = 0;

                if (decimal.TryParse(strAct, out num2))
                {
                    outVal = num2;
                    // A value flagged by IsDigitOver is cut with EffectiveDigit at 4 before the
                    // shared range check below.
                    if (E010_MitsumoriCommon.IsDigitOver(outVal))
                    {
                        outVal = CommonUtility.EffectiveDigit(outVal, 4);
                    }
                }
                else
                {
                    // A null result from calculateString is treated as an invalid expression.
                    calcVal = calculateString(strAct);
                    if (calcVal == null)
                    {
                        failAct();
                        if (e != null) { e.Cancel = true; }
                        return false;
                    }
                    outVal = calcVal.ToDecimal();
                    if (E010_MitsumoriCommon.IsDigitOver(outVal))
                    {
                        outVal = CommonUtility.EffectiveDigit(outVal, 4);
                    }
                }
            }
            else
            {
                // This is the formula path. It is taken when the user types a leading "=", or
                // while loading when a formula is stored, since an empty stored formula during
                // loading already went to the branch above.
                if (firstChar == "=" || isLoading)
                {
                    if (!isLoading)
                    {
                        // Only the leading "=" is removed, so "=2*3.5" becomes "2*3.5" and is
                        // evaluated to 7.0.
                        strAct = strAct.Substring(1, strAct.Length - 1);
                    }
                    else
                    {
                        // While loading, the stored formula replaces the editor or pasted text, so
                        // the value is rebuilt from the formula.
                        string temp = meisaiSuKeisaiShikiCell.Value as string;
                        if (!String.IsNullOrEmpty(temp))
                        {
                            strAct = temp;
                        }
                    }
                    calcVal = calculateString(strAct);
                    if (calcVal == null)
                    {
                        failAct();
                        if (e != null) { e.Cancel = true; }
                        return false;
                    }
                    outVal = calcVal.ToDecimal();
                    // The evaluated result is passed through MitsumoriCalc.marumeSuryo together
                    // with the row and the unit-name cell before the range check.
                    outVal = ActivePanel.MitsumoriCalc.marumeSuryo(row, outVal, taniCodeCell);
                    // This path runs its own range check because it returns early and never
                    // reaches the shared check further down.
                    if (outVal > 999999999999.9999m || outVal < -999999999999.9999m || outVal == null)
                    {
                        failAct();
                        if (e != null) { e.Cancel = true; }
                        return false;
                    }
                    if (outVal != null && (!isLoading))
                    {
                        // User edits derive the decimal places from the result text. While
                        // loading, the stored count is kept.
                        currentPoint = ActivePanel.DataControl.GetShosuKeta(outVal.ToString());
                    }
                    if (oldShumToku != currentPoint && !isLoading)
                    {
                        meisaiSuShosuKetaCell.Value = currentPoint;
                    }
                    //補正オーバー工法区分(数量補正区分)を2
                    if (!isLoading) { meisaiSuUchiKbnCell.Value = (int)ClientConstant.SURYO_HOSEI_KBN.HOSEI_OVER; }
                    //数量計算式
                    meisaiSuKeisaiShikiCell.Value = strAct;
                    //数量
                    meisaiSuCell.Value = outVal;
                    //数量表記
                    meisaiSuDispCell.Value = ActivePanel.ToStringByDigit(outVal, currentPoint);
                    // The editor shows the formatted result instead of the formula, while the
                    // formula itself stays in the hidden formula cell.
                    if (element != null)
                    {
                        element.Text = meisaiSuDispCell.Value as string;
                    }

                    ActivePanel.SetCellSpreadMeisho(name, row);


                    // The formula path returns here, so the PASTE handling and the JOGAI
                    // correction kind below apply only to plain values.
                    return true;
                }
                else
                {
                    // A leading "+", "*" or "/" continues from the current display text: with
                    // display "10", input "*3" becomes "10 *3" and evaluates to 30. A leading "-"
                    // never reaches this point because the first branch handles it as a literal or
                    // expression.
                    if (firstChar == "+" || firstChar == "*" || firstChar == "/")
                    {
                        strAct = string.Format("{0} {1}", meisaiSuDispCell.Value as string, strAct);
                    }
                    calcVal = calculateString(strAct);
                    if (calcVal == null)
                    {
                        failAct();
                        if (e != null) { e.Cancel = true; }
                        return false;
                    }
                    outVal = calcVal.ToDecimal();
                    if (E010_MitsumoriCommon.IsDigitOver(outVal))
                    {
                        outVal = CommonUtility.EffectiveDigit(outVal, 4);
                    }
                }
            }
            // The shared range check for the plain-value and continuation paths. A null or
            // out-of-range result is rejected and the edit is cancelled.
            if (outVal > 999999999999.9999m || outVal < -999999999999.9999m || outVal == null)
            {
                failAct();
                if (e != null) { e.Cancel = true; }
                return false;
            }
            if (outVal != null && (!isLoading))
            {
                currentPoint = ActivePanel.DataControl.GetShosuKeta(outVal.ToString());
            }
            // The decimal-place cell is written only for user edits and only when the count
            // changed.
            if (oldShumToku != currentPoint && !isLoading)
            {
                meisaiSuShosuKetaCell.Value = currentPoint;
            }
            //補正オーバー工法区分(数量補正区分)を0
            if (!isLoading) { meisaiSuUchiKbnCell.Value = (int)ClientConstant.SURYO_HOSEI_KBN.JOGAI; }
            //数量計算式
            meisaiSuKeisaiShikiCell.Value = null;
            //数量表記
            meisaiSuDispCell.Value = ActivePanel.ToStringByDigit(outVal, currentPoint);
            if (element != null)
            {
                element.Text = meisaiSuDispCell.Value as string;
            }
            // On paste, the display text is put into the value cell's Text before Value is
            // assigned.
            if (cause == SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE)
            {
                //数量に貼り付けられた場合は数量表記を数量にセットする
                meisaiSuCell.Text = meisaiSuDispCell.Value as string;
            }
            //数量は入力そのまま
            meisaiSuCell.Value = outVal;

            ActivePanel.SetCellSpreadMeisho(name, row);

            return true;
        }

        /// <summary>
        /// 乗算（どちらかがnullならnull、小数第4位まで）
        /// </summary>
        internal decimal? decMultiplication(decimal? val1, decimal? val2)
        {
            // A null in either operand yields null, so a missing quantity or price leaves the
            // product empty and does not become zero.
            if (val1 == null || val2 == null)
            {
                return null;
            }
            // decimal multiplication throws OverflowException when the product exceeds the decimal
            // range.
            decimal val3 = (decimal)val1 * (decimal)val2;
            // The product is reduced to four decimal places; for example 1.23456 × 2 = 2.46912
            // becomes 2.4691.
            return CommonUtility.EffectiveDigit(val3, 4, CommonUtility.EFFECTIVE_TYPE.Roundoff).Value;
        }

        /// <summary>
        /// 端数調整コードで丸めた乗算（どちらかがnullならnull、小数第4位まで）
        /// </summary>
        internal decimal? decMultiplication(decimal? val1, decimal? val2, string hasuCode)
        {
            if (val1 == null || val2 == null)
            {
                return null;
            }
            decimal val3 = (decimal)val1 * (decimal)val2;
            // The raw product is first adjusted by HasuKeisan.AdjustNumeric according to hasuCode,
            // and only then reduced to four decimal places.
            val3 = (decimal)this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(val3, hasuCode);
            return CommonUtility.EffectiveDigit(val3, 4, CommonUtility.EFFECTIVE_TYPE.Roundoff).Value;
        }

        /// <summary>
        /// 単価欄（基準単価・定価(kg)・歩掛・明細単価）が変更された際に呼ばれ、入力値・計算式から単価と単価表記の更新を行う
        /// </summary>
        /// <param name="e">E010_010_InputMitsumori_EndEditイベント引数</param>
        /// <param name="cause">編集終了時の種別（直接セルを編集した場合に指定する）</param>
        /// <param name="row">編集終了した行</param>
        /// <param name="column">編集終了した列</param>
        /// <param name="name">編集終了した列の列名</param>
        /// <param name="pastedValue">設定する値</param>
        public bool tankaCalc(Boolean isLoading, SpreadCellEditEndingEventArgs e, SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI cause, int row, int column, string name, string pastedValue = null, string previousValue = null)
        {
            decimal? outVal = null;
            string strAct = null;
            // Maps the edited display column to its hidden value column. The TN0 and TN1 columns
            // are themselves the display columns, paired with TN0Su and TN1Su.
            string valueName = null;

            //単価表記の列に対応する単価の列
            if (name == ActivePanel.retsuKijunTNDisp.Name)
            {
                valueName = ActivePanel.retsuKijunTN.Name;
            }
            else if (name == ActivePanel.retsuTeikaKgDisp.Name)
            {
                valueName = ActivePanel.retsuTeikaKg.Name;
            }
            else if (name == ActivePanel.retsuBugakari0Disp.Name)
            {
                valueName = ActivePanel.retsuBugakari0.Name;
            }
            else if (name == ActivePanel.retsuMeisaiTN0.Name)
            {
                valueName = ActivePanel.retsuMeisaiTN0Su.Name;
            }
            else if (name == ActivePanel.retsuMeisaiTN1.Name)
            {
                valueName = ActivePanel.retsuMeisaiTN1Su.Name;
            }
            else
            {
                // Any other column returns false without changing cells or cancelling the edit.
                return false;
            }

            Cell tankaDispCell = ActivePanel.spreadMeisho.Cells[row, name];
            Cell tankaCell = ActivePanel.spreadMeisho.Cells[row, valueName];
            var element = ((GcSpreadGrid)ActivePanel.spreadMeisho).EditElement as GrapeCity.Windows.SpreadGrid.Editors.TextEditElement;

            //入力不可の場合は元の表記に戻す
            Action failAct = () =>
            {
                // Nothing has been written yet when this runs, so the editor gets back the display
                // cell's current value. Without an editor, previousValue is restored to the
                // display cell.
                if (element != null)
                {
                    element.Text = tankaDispCell.Value as string;
                }
                else
                {
                    tankaDispCell.Value = previousValue;
                }
                ActivePanel.SetCellSpreadMeisho(name, row);
            };

            if (element != null)
            {
                strAct = element.Text == null ? null : (element.Text).Trim();
            }
            else
            {
                strAct = (pastedValue ?? String.Empty).Trim();
            }
            //単価セルのテキストが空なら単価と単価表記をNULLにする
            if (string.IsNullOrEmpty(strAct))
            {
                // Empty input clears the value and display cells and returns true without
                // refreshing the row.
                tankaCell.Value = null;
                tankaDispCell.Value = null;
                if (element != null)
                {
                    element.Text = null;
                }
                return true;
            }

            if (!E010_MitsumoriCommon.CheckCalcString(strAct))
            {
                failAct();
                if (e != null) { e.Cancel = true; }
                return false;
            }

            // Unlike the quantity path, no formula is stored: a leading "=" is simply removed.
            // With display "500", input "*2" becomes "500 *2" and evaluates to 1000.
            string firstChar = strAct[0].ToString();
            //頭の＝は除去し、＋＊／は表記中の単価に続けて計算する
            if (firstChar == "=")
            {
                strAct = strAct.Substring(1, strAct.Length - 1);
            }
            else if (firstChar == "+" || firstChar == "*" || firstChar == "/")
            {
                strAct = string.Format("{0} {1}", tankaDispCell.Value as string, strAct);
            }

            decimal num = 0;
            // Text that parses as a decimal is used as is. Anything else must evaluate through
            // calculateString or the edit fails.
            if (decimal.TryParse(strAct, out num))
            {
                outVal = num;
            }
            else
            {
                CalculationValue calcVal = calculateString(strAct);
                if (calcVal == null)
                {
                    failAct();
                    if (e != null) { e.Cancel = true; }
                    return false;
                }
                outVal = calcVal.ToDecimal();
            }
            // The digit check runs for both the parsed and the calculated result, before the range
            // check.
            if (E010_MitsumoriCommon.IsDigitOver(outVal))
            {
                outVal = CommonUtility.EffectiveDigit(outVal, 4);
            }
            if (outVal > 999999999999.9999m || outVal < -999999999999.9999m || outVal == null)
            {
                failAct();
                if (e != null) { e.Cancel = true; }
                return false;
            }

            // There is no loading mode here, so the decimal places are always recomputed from the
            // result text.
            int? currentPoint = ActivePanel.DataControl.GetShosuKeta(outVal.ToString());
            //単価表記
            tankaDispCell.Value = ActivePanel.ToStringByDigit(outVal, currentPoint);
            if (element != null)
            {
                element.Text = tankaDispCell.Value as string;
            }
            // On paste, the display text is put into the value cell's Text before Value is
            // assigned.
            if (cause == SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI.PASTE)
            {
                //単価に貼り付けられた場合は単価表記を単価にセットする
                tankaCell.Text = tankaDispCell.Value as string;
            }
            tankaCell.Value = outVal;

            // The row is refreshed only on a successful non-empty edit; the empty path returns
            // before this point.
            ActivePanel.SetCellSpreadMeisho(name, row);

            return true;
        }
    }
}
