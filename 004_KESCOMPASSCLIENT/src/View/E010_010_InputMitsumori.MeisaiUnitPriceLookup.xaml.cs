/*
 * Handles a click on a cell of the detail grid. Clicks are dropped when the panel is not editable,
 * the row is locked or the selection is empty, and in system type 1 a click may go to
 * WinBuzaiSelect instead. Otherwise the column name picks either a pick-list opened under the cell
 * or a color dialog, and the choice is written back into that row, sometimes with a recomputed
 * unit price and amount. A finished edit marks the row's update column "U" and mostly records an
 * undo step. The colorDialog field and two flags are state shared with the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 明細セルの選択窓表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="oneData"></param>
        public async void Meisai_UnitPrice_lookup(object sender, CellMouseEventArgs e, E010_010_InputMitsumori oneData)
        {
            //マウス位置からセル情報を取得する
            var sg = (KSpreadGrid)sender;
            // Set on every call before any check, so it stays set even when the click is then
            // ignored.
            this.isSpreadMeisho = true;
            // Cleared for the whole call and set back to true only at the end of the hit-test
            // branch. Every early return below leaves it false, and it stays false while any
            // awaited step below is pending.
            this.isEditWithoutChar = false;
            // HitTest maps the mouse point, taken relative to the grid, to the grid area, row and
            // column under it.
            CellHitTestInfo spreadCellInfo = sg.HitTest(e.GetPosition(sg));
            // The type test also fails for null, so a click that hits nothing skips everything,
            // including the flag reset at the end.
            if (spreadCellInfo is CellHitTestInfo)
            {
                CellHitTestInfo cellHitTestInfo = (CellHitTestInfo)spreadCellInfo;
                // Only clicks in the data cell area go on. Headers and other areas fall through to
                // the end, which still sets isEditWithoutChar back to true.
                if(cellHitTestInfo.Area == SpreadArea.Cells)
                {
                    // Any one of these three panel states blocks the lookup, and the event is
                    // marked handled before returning.
                    if(!ActivePanel.EditMode || ActivePanel.IsReadOnly || !ActivePanel.IsHaitaOn)
                    {
                        e.Handled = true;
                        return;
                    }

                    // A locked row returns without touching e.Handled, unlike the panel check
                    // above. Locked is nullable, and a null counts as unlocked.
                    bool? locked = sg.Rows[cellHitTestInfo.RowIndex].Locked;
                    if (locked.HasValue && (bool)locked == true)
                    {
                        return;
                    }

                    // A first selected range with no rows ends the call. With no selected ranges
                    // at all, the check is skipped and processing goes on.
                    if(sg.SelectedRanges.Count > 0 && sg.SelectedRanges[0].RowCount < 1)
                    {
                        return;
                    }

                    // In system type 1, while WinBuzaiSelect is open, a click can insert detail
                    // data from that window instead of opening a column lookup. Other system types
                    // skip this block.
                    if(SystemType == 1)
                    {
                        // When the mode is not 2 and insert mode is 0, the window's selection is
                        // inserted and the click ends here. When the mode is not 2 and the window
                        // is hidden, minimized or insert mode is non-zero, the click falls through
                        // to the column lookups.
                        if (ActivePanel.WinBuzaiSelect.IsVisible && ActivePanel.WinBuzaiSelect.WindowState != WindowState.Minimized
                            && MitViewModel.SelectedUwagakiMode != 2 && MitViewModel.IsBuzaiInsertMode == 0)
                        {
                            ActivePanel.WinBuzaiSelect.InsertDetailData();
                            e.Handled = true;
                            return;
                        }
                        else if (MitViewModel.SelectedUwagakiMode == 2)
                        {
                            // In mode 2 the click always ends in this block. With the window shown
                            // and insert mode 0, a selected item is inserted with the true
                            // argument, or Haijo(true) runs when nothing is selected. With the
                            // window hidden or minimized, or insert mode non-zero, Haijo(true)
                            // runs directly.
                            if (ActivePanel.WinBuzaiSelect.IsVisible && ActivePanel.WinBuzaiSelect.WindowState != WindowState.Minimized
                            && MitViewModel.IsBuzaiInsertMode == 0)
                            {
                                if (ActivePanel.WinBuzaiSelect.SelectedItem != null)
                                    ActivePanel.WinBuzaiSelect.InsertDetailData(true);
                                else
                                    Haijo(true);
                                e.Handled = true;
                                return;
                            }
                            else
                            {
                                Haijo(true);
                                e.Handled = true;
                                return;
                            }
                        }
                    }

                    // This is the clicked cell. The two comment color branches below reassign this
                    // variable to the color column of the same row.
                    var cell = sg.Rows[cellHitTestInfo.RowIndex].Cells[cellHitTestInfo.ColumnIndex];

                    // Each branch below matches the clicked column by its Name, and at most one
                    // runs. A column matching none leaves the row unchanged but still reaches the
                    // flag reset at the end.
                    if (cellHitTestInfo.ColumnName == ActivePanel.retsuTeiKakeritsuNm.Name)
                    {
                        // ColumnInf is keyed by the data column name. Its RifferItem is passed to
                        // the dialog together with the current cell value.
                        var rifferItem = this.ColumnInf["TEI_KAKERITSU_NM"];

                        // The window comes from ShowHanyoWindow, and a null result ends the call
                        // with nothing changed. This branch neither awaits the undo check nor
                        // records an undo step.
                        var win = await ShowHanyoWindow(cell, rifferItem);

                        if (win == null)
                        {
                            return;
                        }

                        var val = cell.Value;
                        if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                        {
                            // SelectedValue is cast to UdtMstTeiKakeritsu, so the list behind the
                            // window must hold items of that type or the cast throws.
                            var selectedItem = (UdtMstTeiKakeritsu)win.SelectedValue;

                            cell.Value = selectedItem.TEI_KAKERITSU_NM;
                            // The name goes into the clicked cell and the code into the sibling
                            // code column, with an empty or null code stored as an empty string.
                            // After either case, the row's update column is set to "U".
                            if (string.IsNullOrEmpty(selectedItem.TEI_KAKERITSU_CD))
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTeiKakeritsuCd.Index].Value = string.Empty;
                            }
                            else
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTeiKakeritsuCd.Index].Value = selectedItem.TEI_KAKERITSU_CD;
                            }

                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuMeisaiComment.Name)
                    {
                        // One KColorDialog is created on first use and kept in the colorDialog
                        // field. Both comment columns and every later click share that instance.
                        if (colorDialog == null)
                            colorDialog = new KColorDialog();

                        // Cancelling returns before the isEditWithoutChar reset at the end, and
                        // nothing in the row changes.
                        if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // checkUndoRedoMidMeisaiSpread is awaited before the first write and
                            // addUndoRedoMeisaiSpread after the last, so the two undo calls
                            // bracket the color change.
                            await ActivePanel.checkUndoRedoMidMeisaiSpread();

                            // The color number is stored in the row's comment color column. The
                            // comment cell itself gets a brush built from the same number through
                            // Int2Color, so the stored value and the shown background match.
                            cell = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiCommentColor.Index];
                            cell.Value = colorDialog.ColorARGB;

                            ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiComment.Name]).Background = new SolidColorBrush(CommonUtility.Int2Color((int)colorDialog.ColorARGB));
                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";
                            await ActivePanel.addUndoRedoMeisaiSpread();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuMeisaiComment2.Name)
		            {
                        // These are the same steps as the first comment column, but the number
                        // goes to the second color column and the brush to the second comment
                        // cell.
                        if (colorDialog == null)
                            colorDialog = new KColorDialog();

                        if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            await ActivePanel.checkUndoRedoMidMeisaiSpread();

                            cell = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiCommentColor2.Index];
                            cell.Value = colorDialog.ColorARGB;

                            
                            ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiComment2.Name]).Background =
                                new SolidColorBrush(CommonUtility.Int2Color((int)colorDialog.ColorARGB));

                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";
                            await ActivePanel.addUndoRedoMeisaiSpread();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuTaniNm0.Name || (cellHitTestInfo.ColumnName == ActivePanel.retsuTaniNm90.Name && MitViewModel.IsGaibuEdit == true))
                    {
                        var rifferItem = this.ColumnInf["TANI_NM"];

                        var val = cell.Value;
                        var udtTani = new UdtMstTani();
                        // GetPropertyName turns each lambda into the property's name, which the
                        // pick-list receives as the name and code property names of the list
                        // items.
                        var propNm = CommonUtility.GetPropertyName(() => udtTani.TANI_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtTani.TANI_CD);
                        var win = new E010_020_SelectHanyo(ActivePanel.BukenInitData.TaniList, propNm, propCd)
                        {
                            Owner = this
                        };

                        // retNm and retCd are the column indexes to fill. They start at 0, and one
                        // of the two branches below replaces them, since the outer condition
                        // admits only these two columns.
                        var retNm = 0;
                        var retCd = 0;
                        if (cellHitTestInfo.ColumnName == ActivePanel.retsuTaniNm0.Name)
                        {
                            retNm = ActivePanel.retsuTaniNm0.Index;
                            retCd = ActivePanel.retsuTaniCd0.Index;
                        }
                        else if (cellHitTestInfo.ColumnName == ActivePanel.retsuTaniNm90.Name)
                        {
                            retNm = ActivePanel.retsuTaniNm90.Index;
                            retCd = ActivePanel.retsuTaniCd90.Index;
                        }

                        // The pick-list gets the cell's screen position and the cell's displayed
                        // width, measured on ActivePanel.spreadMeisho.
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);
                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                        {
                            // The undo check runs only after the user confirms, so a cancelled
                            // pick-list records nothing and writes nothing.
                            await ActivePanel.checkUndoRedoMidMeisaiSpread();

                            var selectedItem = (UdtMstTani)win.SelectedValue;

                            cell.Value = selectedItem.TANI_NM;
                            // Unlike the other lookups, emptiness is tested on the name, not the
                            // code. An empty name clears both the name and code cells of the
                            // chosen side.
                            if (string.IsNullOrEmpty(selectedItem.TANI_NM))
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[retNm].Value = string.Empty;
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[retCd].Value = string.Empty;
                            }
                            else
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[retNm].Value = selectedItem.TANI_NM;
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[retCd].Value = selectedItem.TANI_CD;
                            }

                            // A choice on the first unit column is also copied to the side 1 unit
                            // name and code unconditionally. An empty choice therefore copies the
                            // raw, possibly null, values there.
                            if (cellHitTestInfo.ColumnName == ActivePanel.retsuTaniNm0.Name)
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaniNm1.Index].Value = selectedItem.TANI_NM;
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaniCd1.Index].Value = selectedItem.TANI_CD;
                            }

                            // spreadMeisaiUpdate is awaited after the name and code cells hold the
                            // new values and before the row is marked. It receives the clicked
                            // column name and row index.
                            await spreadMeisaiUpdate(sg, cellHitTestInfo.ColumnName, cellHitTestInfo.RowIndex);
                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";
                            await ActivePanel.addUndoRedoMeisaiSpread();
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuYakanKubun.Name)
                    {
                        // The YAKAN lookup records an undo step at the end. Unlike the unit
                        // lookup, it does not await the undo check before writing.
                        var rifferItem = this.ColumnInf["YAKAN_NM"];

                        var val = cell.Value;
                        var udtYakan = new UdtYakanKbnB();
                        var propNm = CommonUtility.GetPropertyName(() => udtYakan.YAKAN_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtYakan.YAKAN_CD);
                        var win = new E010_020_SelectHanyo(ActivePanel.BukenInitData.YakanKbnList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                        {
                            var selectedItem = (UdtYakanKbnB)win.SelectedValue;
                            cell.Value = selectedItem.YAKAN_NM;
                            // An empty code clears both the code cell and the rate cell. Otherwise
                            // the code is stored trimmed of surrounding spaces, and
                            // YAKAN_WARIMASHI_RT is copied as is.
                            if (string.IsNullOrEmpty(selectedItem.YAKAN_CD))
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYakanCd.Index].Value = string.Empty;
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYakanWariMashiRitsu.Index].Value = string.Empty;
                            }
                            else
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYakanCd.Index].Value = selectedItem.YAKAN_CD.Trim();
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYakanWariMashiRitsu.Index].Value = selectedItem.YAKAN_WARIMASHI_RT;
                            }

                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";
                            await ActivePanel.addUndoRedoMeisaiSpread();
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuKingakuTaishougaiMeisho.Name)
                    {
                        // A choice on the side 0 KINGAKU_TAISHOGAI name resets or fills both side
                        // 0 and side 1 of the row. The side 1 column further down changes side 1
                        // only.
                        var rifferItem = this.ColumnInf["KINGAKU_TAISHOGAI_NM"];

                        var val = cell.Value;
                        var udtTaishogai = new UdtMstKigakuTaishogaiB();
                        var propNm = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_CD);
                        var win = new E010_020_SelectHanyo(ActivePanel.BukenInitData.KingakuTaishogaiList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win != null)
                        {
                            if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                            {
                                var selectedItem = (UdtMstKigakuTaishogaiB)win.SelectedValue;
                                cell.Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                // An empty code puts side 0 back to kind 1 and side 1 to kind 2.
                                // It clears the codes and the side 1 name; side 0's coefficient
                                // becomes null while side 1's becomes an empty string. Both unit
                                // price cells are then recomputed from the row's own figures.
                                if (string.IsNullOrEmpty(selectedItem.KINGAKU_TAISHOGAI_CD))
                                {
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoCd0.Index].Value = null;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 1;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu0.Index].Value = null;

                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoNm1.Index].Value = null;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = null;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 2;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu1.Index].Value = string.Empty;

                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN0.Name]).HorizontalAlignment = CellHorizontalAlignment.Right;
                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN1.Name]).HorizontalAlignment = CellHorizontalAlignment.Right;
                                    

                                    #region 制御系

                                    // Each of sts, sbt and zt starts at zero but is overwritten
                                    // from the row below. The casts need each cell to hold a
                                    // decimal or null; any other boxed type throws
                                    // InvalidCastException.
                                    decimal? calcVal = decimal.Zero;
                                    decimal? sts = decimal.Zero;
                                    decimal? sbt = decimal.Zero;
                                    decimal? zt = decimal.Zero;
                                    // tms is the rounding code text handed to AdjustNumeric. tfk
                                    // and tfk1 are the decimal places for each side and read as
                                    // null when the cell holds anything but an int.
                                    string tms = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuHasuChoseiCd.Name].Text;
                                    var tfk = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTNShosuKeta0.Name].Value as int?;
                                    var tfk1 = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiShosuKeta1.Name].Value as int?;
                                    sts = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuKijunTN.Name].Value;
                                    sbt = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTeikaKg.Name].Value;
                                    zt = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTeikaRT0.Name].Value;

                                    // With both the list price and the rate present, the price is
                                    // the list price times the rate read as a percentage, adjusted
                                    // by AdjustNumeric and then rounded to a multiple of 1000. If
                                    // either is missing, the base price sts is used unchanged,
                                    // which may be null.
                                    if (sbt.HasValue && zt.HasValue)
                                    {
                                        calcVal = decimal.Parse(sbt.ToString()) * (decimal.Parse(zt.ToString()) / 100);
                                        calcVal = ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(calcVal, tms);

                                        // Remainders above 500 round up, and remainders of 500 or
                                        // less round down. For example, 250000 at 37 percent gives
                                        // 92500; if AdjustNumeric leaves it, the remainder is 500
                                        // and the result is 92000, while 92600 would become 93000.
                                        // Decimal % keeps the sign, so -1700 gives a remainder of
                                        // -700 and ends at -1000.
                                        const decimal chouseiTan = 1000;
                                        var kouji = calcVal % chouseiTan;
                                        if (kouji > chouseiTan / 2)
                                        {
                                            calcVal = calcVal - kouji + chouseiTan;
                                        }
                                        else
                                        {
                                            calcVal = calcVal - kouji;
                                        }
                                    }
                                    else
                                    {
                                        calcVal = sts;
                                    }

                                    // Both unit price cells get the same calcVal as text formatted
                                    // by ToStringByDigit with that side's decimal places.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN0.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk);
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk1);

                                    // The side 0 quantity drives both amount cells, computed from
                                    // the unformatted calcVal. With quantity 3 and a price of
                                    // 92000, KG0 and KG1 both get 276000. A null price makes both
                                    // products null, and a null quantity sets both amounts to
                                    // null.
                                    var meisaiKtBk = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiSu0.Index].Value;

                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN0.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk);
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk1);
                                    if (meisaiKtBk.HasValue)
                                    {
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiKG0.Index].Value = (calcVal * meisaiKtBk);
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiKG1.Index].Value = (calcVal * meisaiKtBk);
                                    }
                                    else
                                    {
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiKG0.Index].Value = null;
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiKG1.Index].Value = null;
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // A real code marks both sides with kind 9, takes the MOTO
                                    // coefficient for side 0 and the TEI coefficient for side 1,
                                    // and copies the chosen name and code to side 1.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoCd0.Index].Value = selectedItem.KINGAKU_TAISHOGAI_CD;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 9;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu0.Index].Value = selectedItem.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;

                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoNm1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_CD;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 9;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu1.Index].Value = selectedItem.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;

                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN0.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN1.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;

                                    // In this case the unit price cells show the chosen name text
                                    // instead of a number, and both amounts become a decimal zero.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN0.Index].Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKG0.Index].Value = 0m;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTNMeisaiKG1.Index].Value = 0m;
                                }

                                ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";

                                // Both the empty and the filled case reach the update mark and the
                                // undo step. The undo check is not awaited before the writes in
                                // this branch.
                                await ActivePanel.addUndoRedoMeisaiSpread();
                            }
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuSekoMeisho.Name)
                    {
                        // The SEKO list comes from selectSekoRec_MeisaiMode, which receives the
                        // clicked cell, rather than from the panel's initial data.
                        var rifferItem = this.ColumnInf["SEKO_NM"];

                        var val = cell.Value;
                        var udtSeko = new UdtReadSekoListRet();
                        var propNm = CommonUtility.GetPropertyName(() => udtSeko.SEKO_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtSeko.SEKO_CD);

                        var sekoList = selectSekoRec_MeisaiMode(cell);

                        var win = new E010_020_SelectHanyo(sekoList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win != null)
                        {
                            var res = win.ShowDialog(rifferItem.RifferItem, val);
                            if (res == true)
                            {
                                var selectedItem = (UdtReadSekoListRet)win.SelectedValue;
                                cell.Value = selectedItem.SEKO_NM;
                                // An empty code stores an empty string; otherwise the code is
                                // stored trimmed.
                                if (string.IsNullOrEmpty(selectedItem.SEKO_CD))
                                {
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuSekoCd.Index].Value = string.Empty;
                                }
                                else
                                {
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuSekoCd.Index].Value = selectedItem.SEKO_CD.Trim();
                                }

                                // getKohiInit gets the chosen SEKO row with null in the YOTO slot.
                                // It is awaited before the row is marked and the undo step is
                                // taken. The YOTO branch below passes its arguments the other way
                                // round.
                                await getKohiInit(selectedItem, null, cellHitTestInfo.RowIndex);

                                ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";

                                await ActivePanel.addUndoRedoMeisaiSpread();
                            }
                        }
                    }

                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuYotoMeisho.Name)
                    {
                        var rifferItem = this.ColumnInf["YOTO_NM"];

                        var val = cell.Value;
                        var udtYoto = new UdtReadYotoListRet();
                        var propNm = CommonUtility.GetPropertyName(() => udtYoto.YOTO_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtYoto.YOTO_CD);

                        // The YOTO list comes from selectYotoRec_MeisaiMode for the clicked cell,
                        // in the same way the SEKO list is built above.
                        var yotoList = selectYotoRec_MeisaiMode(cell);

                        var win = new E010_020_SelectHanyo(yotoList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win != null)
                        {
                            var res = win.ShowDialog(rifferItem.RifferItem, val);
                            if (res == true)
                            {
                                var selectedItem = (UdtReadYotoListRet)win.SelectedValue;
                                cell.Value = selectedItem.YOTO_NM;
                                if (string.IsNullOrEmpty(selectedItem.YOTO_CD))
                                {
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYotoCd.Index].Value = string.Empty;
                                }
                                else
                                {
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuYotoCd.Index].Value = selectedItem.YOTO_CD.Trim();
                                }

                                await getKohiInit(null, selectedItem, cellHitTestInfo.RowIndex);

                                ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";

                                await ActivePanel.addUndoRedoMeisaiSpread();
                            }
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuKinTaishoNm1.Name)
                    {
                        // This lookup shares the KINGAKU_TAISHOGAI list and dialog key with the
                        // side 0 column, but it writes only side 1 cells.
                        var rifferItem = this.ColumnInf["KINGAKU_TAISHOGAI_NM"];

                        var val = cell.Value;
                        var udtTaishogai = new UdtMstKigakuTaishogaiB();
                        var propNm = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udtTaishogai.KINGAKU_TAISHOGAI_CD);
                        var win = new E010_020_SelectHanyo(ActivePanel.BukenInitData.KingakuTaishogaiList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win != null)
                        {
                            if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                            {
                                var selectedItem = (UdtMstKigakuTaishogaiB)win.SelectedValue;
                                cell.Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                if (string.IsNullOrEmpty(selectedItem.KINGAKU_TAISHOGAI_CD))
                                {
                                    // Clearing here sets the clicked side 1 name cell back to
                                    // null, replacing the name written a few lines above.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoNm1.Index].Value = null;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = null;
                                    // An empty choice here sets side 1's inclusion kind to 2. The
                                    // side 0 branch above sets 2 for the same case.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 2;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu1.Index].Value = string.Empty;
                                    #region 制御系

                                    // The recompute mirrors the side 0 one but reads the rate from
                                    // TeikaRT1. It uses the same base price, list price and
                                    // rounding code, and writes only the side 1 unit price and
                                    // amount.
                                    decimal? calcVal = decimal.Zero;
                                    decimal? sts = decimal.Zero;
                                    decimal? sbt = decimal.Zero;
                                    decimal? zt = decimal.Zero;
                                    string tms = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuHasuChoseiCd.Name].Text;
                                    var tfk = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTNShosuKeta0.Name].Value;
                                    var tfk1 = ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiShosuKeta1.Name].Value as int?;
                                    sts = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuKijunTN.Name].Value;
                                    sbt = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTeikaKg.Name].Value;
                                    zt = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTeikaRT1.Name].Value;

                                    if (sbt.HasValue && zt.HasValue)
                                    {
                                        calcVal = decimal.Parse(sbt.ToString()) * (decimal.Parse(zt.ToString()) / 100);
                                        calcVal = ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(calcVal, tms);

                                        const decimal chouseiTan = 1000;
                                        var kouji = calcVal % chouseiTan;
                                        if (kouji > chouseiTan / 2)
                                        {
                                            calcVal = calcVal - kouji + chouseiTan;
                                        }
                                        else
                                        {
                                            calcVal = calcVal - kouji;
                                        }
                                    }
                                    else
                                    {
                                        calcVal = sts;
                                    }

                                    // Side 1's unit price is formatted with its own decimal places
                                    // in tfk1.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk1);

                                    // Side 1's own quantity is used here. A price of 93000 and
                                    // quantity 2 gives 186000 in KG1, and a null quantity sets KG1
                                    // to null.
                                    var meisaiSu1 = (decimal?)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiSu1.Index].Value;

                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = ActivePanel.ToStringByDigit(calcVal, tfk1);
                                    if (meisaiSu1.HasValue)
                                    {
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiKG1.Index].Value = calcVal * meisaiSu1;
                                    }
                                    else
                                    {
                                        ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuTNMeisaiKG1.Index].Value = null;
                                    }

                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN1.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;
                                    #endregion
                                }
                                else
                                {
                                    // A real code sets side 1 to kind 9 with the TEI coefficient.
                                    // The side 1 unit price shows the name text and its amount
                                    // becomes zero, while side 0 is left as it was.
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKinTaishoNm1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_CD;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 9;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTaishoBugaKeisu1.Index].Value = selectedItem.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;

                                    ((SpreadElement)((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuMeisaiTN1.Index]).HorizontalAlignment = CellHorizontalAlignment.Right;

                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuMeisaiTN1.Index].Value = selectedItem.KINGAKU_TAISHOGAI_NM;
                                    sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuTNMeisaiKG1.Index].Value = 0m;
                                }

                                ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";

                                await ActivePanel.addUndoRedoMeisaiSpread();
                            }
                        }
                    }
                    else if (cellHitTestInfo.ColumnName == ActivePanel.retsuKyouryokuGyoushaNm.Name)
                    {
                        // The KYOURYOKU_GYOUSHA lookup uses the number, not a code, as the second
                        // property. It records an undo step after writing, without the earlier
                        // undo check.
                        var rifferItem = this.ColumnInf["KYOURYOKU_GYOUSHA_NM"];

                        var val = cell.Value;
                        var udt = new UdtMstKyouryokuGyousha();
                        var propNm = CommonUtility.GetPropertyName(() => udt.KYOURYOKU_GYOUSHA_NM);
                        var propCd = CommonUtility.GetPropertyName(() => udt.KYOURYOKU_GYOUSHA_NO);
                        var win = new E010_020_SelectHanyo(ActivePanel.BukenInitData.KyouryokuGyoushaList, propNm, propCd)
                        {
                            Owner = this
                        };
                        win.TargetPoint = getMeisaiCellScreenPosition(cell);

                        win.TargetWidth = ActivePanel.spreadMeisho.GetCellDisplayBounds(cell.Position.Row, cell.Position.Column).Width;

                        if (win.ShowDialog(rifferItem.RifferItem, val) == true)
                        {
                            var selectedItem = (UdtMstKyouryokuGyousha)win.SelectedValue;
                            cell.Value = selectedItem.KYOURYOKU_GYOUSHA_NM;
                            // The number is tested through its string form. An empty form clears
                            // the number cell to an empty string; otherwise the number is stored
                            // without conversion.
                            if (string.IsNullOrEmpty(selectedItem.KYOURYOKU_GYOUSHA_NO.ToString()))
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKyouryokuGyoushaNo.Index].Value = string.Empty;
                            }
                            else
                            {
                                sg.Rows[cellHitTestInfo.RowIndex].Cells[ActivePanel.retsuKyouryokuGyoushaNo.Index].Value = selectedItem.KYOURYOKU_GYOUSHA_NO;
                            }

                            ((SpreadGridArea)sg.Cells)[cellHitTestInfo.RowIndex, ActivePanel.retsuUpdateCd.Index].Value = "U";

                            await ActivePanel.addUndoRedoMeisaiSpread();
                        }
                    }
                }

                // This is reached only when the hit test returned a result and no branch returned
                // early. That includes clicks outside the cell area and cells whose column matched
                // no lookup.
                this.isEditWithoutChar = true;
            }
        }
    }
}
