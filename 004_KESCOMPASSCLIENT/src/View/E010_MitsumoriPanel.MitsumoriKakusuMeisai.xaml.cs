/*
 * Applies the checked entries of ViewModel.MitsumoriHideSettings to detail rows of the
 * spreadMeisho grid and recolours those rows to match. mitsumoriKakusuMeisaiSpread is the entry
 * point. It can push an undo snapshot, then writes the flag columns on the selected row through
 * mitsumoriKakusuMeisaiColor. After that it hides rows, posts a message when no visible detail row
 * is left with retsuHaijoFlg1 false, and renumbers the display column.
 * initialMitsumoriKakusuMeisaiColor and initialMitsumoriKakusuMeisaiColorRow only recolour
 * existing rows, painting rows without a detail number with the daikei colour and locking them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using SYMETEC_COMMON_LIB;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl,INotifyPropertyChanged
    {

        /// <summary>
        /// Returns the decimal parsed from value's text, or null when value is null or its text
        /// does not parse; for example "12.5" gives 12.5 and "abc" gives null.
        /// </summary>
        private decimal? convToNum(object value)
        {
            decimal? result = null;
            decimal dd = 0.0M;
            if (value != null && decimal.TryParse(value.ToString(), out dd)) result = dd;
            return result;
        }

        /// <summary>
        /// Returns true when value is null or its ToString() is the empty string; text made only of
        /// spaces counts as not empty.
        /// </summary>
        private bool checkIfNullOrEmpty(object value)
        {
            bool result = true;
            if (value != null && value.ToString() != string.Empty) result = false;
            return result;
        }

        /// <summary>
        /// 見積明細の明細非表示列で輝度を変更する
        /// </summary>
        /// <param name="pushUndoFlg">undo用に変更前の値を保持するかどうか</param>
        public async Task<bool> mitsumoriKakusuMeisaiSpread(bool pushUndoFlg)
        {
            // On an empty grid nothing is changed and the method still returns true.
            if (spreadMeisho.Rows.Count > 0)
            {
                //選択中の明細行
                int idx = spreadMeisho.SelectedRanges[0].Row;
                //明細番号区分列。明細行以外ではnull
                int meisaiZokusei = 0;
                // The row of the first selected range is the target. A null attribute cell leaves
                // meisaiZokusei at 0, which turns off the stop-at-attribute-0 rule in the hiding
                // loop below.
                if (spreadMeisho.Cells[idx, retsuMeisaiZokuseiKbn.Index].Value != null)
                {
                    meisaiZokusei = (int)spreadMeisho.Cells[idx, retsuMeisaiZokuseiKbn.Index].Value;
                }
                //詳細を非表示行内に持っているかどうか
                bool hasMeisai = false;
                // hasMeisai is decided before any flag is written, so it reflects the
                // retsuHijoFlg90 values of visible detail rows at or below the selection as they
                // were on entry.
                for (int i = 0; i < spreadMeisho.Rows.Count; i++)
                {
                    if (i >= idx && spreadMeisho.Cells[i, retsuMeisaiNo.Index].Value != null && spreadMeisho.Rows[i].IsVisible)
                    {
                        if (spreadMeisho.Cells[i, retsuHijoFlg90.Index].Value != null && (bool)spreadMeisho.Cells[i, retsuHijoFlg90.Index].Value)
                        {
                            hasMeisai = true;
                        }
                    }
                }
                //見積削除適用前の見積削除フラグをundo用に保持
                if (pushUndoFlg)
                {
                    var retuList = new List<String>
                    {
                        retsuHaijoFlg1.Name
                        , retsuHaijoFlg1Yobi1.Name
                        , retsuHaijoFlg1Yobi2.Name
                        , retsuHaijoFlg1Yobi3.Name
                        , retsuHaijoFlg1Yobi4.Name
                        , retsuHaijoFlg1Yobi51.Name
                        , retsuHaijoFlg1Yobi6.Name
                        , retsuHaijoFlg1Yobi7.Name
                        , retsuHaijoFlg1Yobi8.Name
                        , retsuHijoFlg90.Name
                        , retsuUpdateCd.Name
                    };
                    var retuMetaList = new List<String> { nameof(UdtReadMeisaiAll.HaijoFlg0) };
                    if (idx < 0) idx = 0;
                    // Taken before any cell changes, so the undo snapshot holds the values from
                    // before the exclusion.
                    this.PushUndo(true);
                }
                //表示非表示列輝度変更。trueで見積削除に輝度を変更
                mitsumoriKakusuMeisaiColor(true, idx, 1, spreadMeisho);
                //以下は見積削除を行った場合に考慮する下層子層は非表示にするロジック
                if (hasMeisai)
                {
                    //選択した行から最終行までループ
                    for (int i = 0; i < spreadMeisho.Rows.Count; i++)
                    {
                        // Only detail rows after the selected row are hidden. When the selected
                        // row's attribute is 1 or 2, the walk stops at the first later row whose
                        // attribute is 0, so only that block is hidden; for any other attribute
                        // every later detail row is hidden. Example: selection at row 3 with
                        // attribute 1, rows 4 and 5 with attribute 2 and row 6 with attribute 0
                        // leaves rows 4 and 5 hidden and ends the loop at 6.
                        if (i > idx && spreadMeisho.Cells[i, retsuMeisaiNo.Index].Value != null)
                        {
                            //見積削除の場合は下層見積削除のみ考慮する。
                            if (meisaiZokusei == 1 || meisaiZokusei == 2)
                            {
                                if ((int)spreadMeisho.Cells[i, retsuMeisaiZokuseiKbn.Index].Value == 0) break;
                            }
                            //見積削除を行った下層行は非表示にする
                            if (spreadMeisho.Rows[i].IsVisible) spreadMeisho.Rows[i].IsVisible = false;
                        }
                    }
                }
                //見積削除のみ、削除、一時を含んでいたら。
                bool deleteSw = false;
                // Second pass over the whole grid. Each visible detail row whose retsuHaijoFlg1 is
                // true is hidden, and deleteSw records whether at least one visible detail row
                // with that flag false remains.
                for (int i = 0; i < spreadMeisho.Rows.Count; i++)
                {
                    if (spreadMeisho.Cells[i, retsuMeisaiNo.Index].Value != null)
                    {
                        if (spreadMeisho.Rows[i].IsVisible) 
                        {
                            if ((bool)spreadMeisho.Cells[i, retsuHaijoFlg1.Index].Value)
                            {
                                spreadMeisho.Rows[i].IsVisible = false;
                            }
                            else
                            {
                                deleteSw = true;
                            }
                        }
                    }
                }
                //見積削除、削除、一時を含んでいたら「選択しているの見積は全て表示非表示になる可能性があります」と表示する？
                if (!deleteSw)
                {
                    // Posted at ContextIdle priority, so the message and result text are set once
                    // the dispatcher has finished its higher-priority work, not inside this call.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Win.MitViewModel.Message = Resource.Message.IDS_ItsumoekiAllHide;
                        Win.MitViewModel.ResultMessage = MessageResultShow((int)MessageResult.SYORI_SEIKO).Message;
                    }),System.Windows.Threading.DispatcherPriority.ContextIdle);
                }
                // Renumbering runs after every visibility change in this method, and is given the
                // display-number and retsuHaijoFlg1 column indexes.
                CmnFunction.SetRowNoForMitsumoriDisplay(spreadMeisho, retsuHyoJNo.Index, retsuHaijoFlg1.Index); // 明細番号採番
            }
            // Every path that completes returns true.
            return true;
        }

        /// <summary>
        /// 見積明細の見積削除列で輝度を変更する
        /// </summary>
        /// <param name="valSet">見積削除列にセットするbool値</param>
        /// <param name="rowIdx">見積削除の調整を行う行のインデックス</param>
        /// <param name="rowCnt">見積削除の調整を行う行数</param>
        private void mitsumoriKakusuMeisaiColor(bool valSet, int rowIdx,int rowCnt,GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            //明細番号区分列。明細行以外ではnull
            int meisaiZokusei = -1;
            // The attribute is read once from rowIdx and reused for every row in the range; it
            // stays -1 when that cell is null.
            if (kSpread.Cells[rowIdx, this.retsuMeisaiZokuseiKbn.Index].Value != null)
            {
                meisaiZokusei = (int)kSpread.Cells[rowIdx, this.retsuMeisaiZokuseiKbn.Index].Value; 
            }
            for (int i = 0; i < rowCnt; i++)
            {
                // The range is rowIdx through rowIdx + rowCnt - 1. Rows without a detail number,
                // or already hidden, are skipped untouched.
                if (kSpread.Cells[i + rowIdx, this.retsuMeisaiNo.Index].Value != null 
                && kSpread.Rows[i + rowIdx].IsVisible)
                {
                    bool bo = false;
                    if (kSpread.Cells[i + rowIdx, this.retsuHijoFlg90.Index].Value != null) bo = (bool)kSpread.Cells[i + rowIdx, this.retsuHijoFlg90.Index].Value;
                    // Each flag comes from the hide setting with the matching Kbn. Kbn 0 through 9
                    // map in order to retsuHaijoFlg0 through retsuHaijoFlg1Yobi8, and 90 maps to
                    // retsuHijoFlg90. An unset IsChecked counts as false, and the settings are
                    // read again for each row.
                    bool haijoFlg0 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 0).IsChecked ?? false;
                    bool haijoFlg1 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 1).IsChecked ?? false;
                    bool haijoFlg1Yobi1 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 2).IsChecked ?? false;
                    bool haijoFlg1Yobi2 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 3).IsChecked ?? false;
                    bool haijoFlg1Yobi3 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 4).IsChecked ?? false;
                    bool haijoFlg1Yobi4 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 5).IsChecked ?? false;
                    bool haijoFlg1Yobi51 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 6).IsChecked ?? false;
                    bool haijoFlg1Yobi6 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 7).IsChecked ?? false;
                    bool haijoFlg1Yobi7 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 8).IsChecked ?? false;
                    bool haijoFlg1Yobi8 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 9).IsChecked ?? false;
                    bool haijoFlg90 = ViewModel.MitsumoriHideSettings.FirstOrDefault(haijo => haijo.Kbn == 90).IsChecked ?? false;

                    // With valSet true, the eleven flag columns copy the current settings; with
                    // false, all of them are cleared whatever the settings say.
                    if (valSet)
                    {
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg0.Index].Value = haijoFlg0;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1.Index].Value = haijoFlg1;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi1.Index].Value = haijoFlg1Yobi1;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi2.Index].Value = haijoFlg1Yobi2;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi3.Index].Value = haijoFlg1Yobi3;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi4.Index].Value = haijoFlg1Yobi4;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi51.Index].Value = haijoFlg1Yobi51;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi6.Index].Value = haijoFlg1Yobi6;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi7.Index].Value = haijoFlg1Yobi7;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi8.Index].Value = haijoFlg1Yobi8;
                        kSpread.Cells[i + rowIdx, this.retsuHijoFlg90.Index].Value = haijoFlg90;
                    }
                    else
                    {
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg0.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi1.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi2.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi3.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi4.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi51.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi6.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi7.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHaijoFlg1Yobi8.Index].Value = valSet;
                        kSpread.Cells[i + rowIdx, this.retsuHijoFlg90.Index].Value = valSet;
                    }
                    // Every processed row gets update code "U". IsHaijo is set true here and reset
                    // to false in the clearing branch, so after the loop it follows the last
                    // valSet.
                    kSpread.Cells[i + rowIdx, this.retsuUpdateCd.Index].Value = "U";
                    IsHaijo = true;
                    //非表示行の色を店舗カラーに変更する
                    if (valSet)
                    {
                        // retsuMitsumoriKakusuFlg and the colour calls write to spreadMeisho at
                        // the same index, so they land on the processed row when kSpread is
                        // spreadMeisho, as in mitsumoriKakusuMeisaiSpread. The flag value is 1
                        // after setting and -1 after clearing.
                        spreadMeisho.Cells[i + rowIdx, this.retsuMitsumoriKakusuFlg.Index].Value = 1;
                        setRowDefMeisaiSpreadColor(i + rowIdx);
                        setRowMeisaiSpreadColor(i + rowIdx);
                        Win.setMeishoMasterDiffColor(
                              spreadMeisho
                            , i + rowIdx
                            , this.retsuMeisaiNm0.Name
                            , true
                        );
                        // In this branch the colours are applied in a fixed order: default, row,
                        // master difference, then setRowHaijoMeisaiSpreadColor last; the clearing
                        // branch never calls that last one.
                        setRowHaijoMeisaiSpreadColor(i + rowIdx);
                    }
                    else
                    {
                        spreadMeisho.Cells[i + rowIdx, this.retsuMitsumoriKakusuFlg.Index].Value = -1;
                        setRowDefMeisaiSpreadColor(i + rowIdx);
                        IsHaijo = false;
                        //非表示行の色を見積削除者色にする
                        if (meisaiZokusei == 1 || meisaiZokusei == 2)
                        {
                            // For attribute 1 or 2, taken from rowIdx, ten named columns are
                            // painted with commentcolor instead of the normal row colour.
                            kSpread.Cells[i + rowIdx, retsuTeiKakeritsuCd.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuKohiShubetsuCd0.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuBugakari0Disp.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuMeisaiNm0.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuTekiyoNm0.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuMeisaiSu0.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuMeisaiSu0Disp.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuTaniNm0.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuKijunTNDisp.Index].Background = commentcolor;
                            kSpread.Cells[i + rowIdx, retsuTeikaKgDisp.Index].Background = commentcolor;
                        }
                        else
                        {
                            setRowMeisaiSpreadColor(i + rowIdx);
                        }
                        Win.setMeishoMasterDiffColor(
                              spreadMeisho
                            , i + rowIdx
                            , this.retsuMeisaiNm0.Name
                            , true
                        );
                    }
                    // The bound item at the same index is fetched by turning ItemsSource into a
                    // list of UdtReadMeisaiAll for each row. This relies on grid rows and source
                    // items lining up index for index.
                    SetCommentFusenColor((from v in spreadMeisho.ItemsSource.Cast<UdtReadMeisaiAll>() select v).ToList()[i + rowIdx], i + rowIdx);
                }
            }
        }

        /// <summary>
        /// 見積明細の明細検索後に見積削除行を輝度を変更する
        /// </summary>
        /// <param name="rowIdx">見積削除の調整を行う開始行のインデックス</param>
        /// <param name="rowCnt">見積削除の調整を行う行数</param>
        /// <param name="kSpread">見積削除の調整を行う見積用スプレッド</param>
        public void initialMitsumoriKakusuMeisaiColor(int rowIdx, int rowCnt, GC_CLIENT_CUSTOM.KSpreadGrid kSpread)
        {
            // Returns before PrmHaijo is touched when rowCnt is zero or negative.
            if (rowCnt < 1) return;
            var haijoRow = Win.MitViewModel.PrmHaijo;
            var backgroundColorWhite = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.White);
            var haijoColor = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            var daikeiColor = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.DAIKEI_COLOR));
            // hideSw is read from row 0's retsuHaijoFlg0 cell, not from rowIdx, and is stored in
            // Win.MitViewModel.PrmHaijo before any row is recoloured.
            bool hideSw = (bool)kSpread.Cells[0, retsuHaijoFlg0.Index].Value;
            Win.MitViewModel.PrmHaijo = hideSw;
            for (int i = 0; i < rowCnt; i++)
            {
                // Non-detail rows get daikeiColor, built from
                // Properties.Settings.Default.DAIKEI_COLOR, and are locked against editing.
                if (kSpread.Cells[i + rowIdx, this.retsuMeisaiNo.Index].Value == null)
                {
                    //明細番号がnull（明細行以外）は台形色にする
                    kSpread.Rows[i + rowIdx].Background = daikeiColor;
                    kSpread.Rows[i + rowIdx].Locked = true;
                }
                else
                {
                    //行全体のカラーを店舗カラーにする
                    setRowDefMeisaiSpreadColor(i + rowIdx);
                    setRowMeisaiSpreadColor(i + rowIdx);
                    // Unlike mitsumoriKakusuMeisaiColor, the column passed for the master
                    // difference colour is the active cell's column name rather than
                    // retsuMeisaiNm0.
                    Win.setMeishoMasterDiffColor(
                          spreadMeisho
                        , i + rowIdx
                        , kSpread.ActiveCellPosition.ColumnName
                        , true
                    );
                    setRowHaijoMeisaiSpreadColor(i + rowIdx);
                    // The comment fusen colour is applied last, using the bound item at the same
                    // row index, as in mitsumoriKakusuMeisaiColor.
                    SetCommentFusenColor((from v in spreadMeisho.ItemsSource.Cast<UdtReadMeisaiAll>() select v).ToList()[i + rowIdx], i + rowIdx);
                }

            }
        }
        /// <summary>
        /// Recolours one row of spreadMeisho using the zokuseiKbn passed by the caller instead of
        /// the grid's attribute cell. Here daikeiColor refers to a class member, not to the local
        /// brush built in initialMitsumoriKakusuMeisaiColor.
        /// </summary>
        private void initialMitsumoriKakusuMeisaiColorRow(int rowIdx, bool? haijo90Flg,int? zokuseiKbn)
        {
            var haijoRow = Win.MitViewModel.PrmHaijo;
            if (spreadMeisho.Cells[rowIdx, this.retsuMeisaiNo.Index].Value == null)
            {
                //明細番号がnull（明細行以外）は台形色にする
                spreadMeisho.Rows[rowIdx].Background = daikeiColor;
                spreadMeisho.Rows[rowIdx].Locked = true;
            }
            else
            {
                // A null zokuseiKbn is unequal to both 1 and 2, so it falls through to
                // setRowMeisaiSpreadColor. Attribute 1 or 2 paints the whole row with
                // commentcolor, rather than only ten columns.
                if (zokuseiKbn == 1 || zokuseiKbn == 2)
                {
                    spreadMeisho.Rows[rowIdx].Background = commentcolor;
                }
                else
                {
                    setRowMeisaiSpreadColor(rowIdx);
                }
                Win.setMeishoMasterDiffColor(
                      spreadMeisho
                    , rowIdx
                    , retsuMeisaiNm0.Name
                    , true
                );
                // The exclusion colouring is applied after the master difference colour on every
                // detail row, whatever its attribute.
                setRowHaijoMeisaiSpreadColor(rowIdx);
            }
        }
    }
}
