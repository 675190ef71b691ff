/*
 * Runs the spread grid's clear command over the current selection of the estimate panel while
 * MitsumoriCalc is switched into its paste-or-clear mode, then re-derives the values that depend
 * on it. Under the KJKS option it first finds selected columns holding a quantity rate or
 * unit-price rate with MototeiKbn 1. It then gathers the uchiwake or meisai view models in those
 * ranges, and when any sits at level 4 it fills Win.SuryoRendoClearPrm, asks
 * JudgeTnRtHasuChoseiIkatsuChange for approval and locks the level-4 quantity cells. After the
 * clear it adjusts row heights and design, resets unit-price kinds, unlocks those cells and
 * recalculates fractional quantities. The flags and price-cell locks set at the start are undone
 * in the finally block once the try is entered.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infragistics.Controls.Charts;
using Infragistics.Windows.Ribbon.Events;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.Controls.Events;
using System.Windows.Threading;
using System.Threading.Tasks;
using System.Data;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    #region MemberList
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    { 
        #region Event
        /// <summary>
        /// The event args are not read; everything is driven by the grid's SelectedRanges and the
        /// panel's ViewType, DataKbn and isCutAndPaste state.
        /// </summary>
        private async Task TaskProc(object sender, GrapeCity.Windows.SpreadGrid.CellValueChangedEventArgs e)
        {
            var kSpread = this.spread;
            // Called before the try block, so an exception here leaves the calculator flags and
            // price locks untouched.
            this.InitUndo();

            try
            {
                // 積算項目を計算修正中フラグ
                this.MitsumoriCalc.IsClearOnly = true;
                // These three flags stay true for the whole clear and the follow-up recalculation,
                // and the finally block sets them back to false on every exit, including the early
                // returns.
                this.MitsumoriCalc.IsPasteOrClear = true;
                this.MitsumoriCalc.showConfirmWindow = true;

                // Paired with UnLockCellForTanka in the finally block.
                this.LockCellForTankaByRange(kSpread, false);

                // These stay null unless KJKS is active and a matching rate column is selected,
                // and in that case null arrays reach changeUnderLevelTnRtHasuChosei.
                UdtKeyBukenUchiwakeMeisaiPrm[] udtKeyBukenUchiwakeMeisaiParam = null;
                VmUchiwakeView[] vmUchiwakeAry = null;
                VmMeisaiView[] vmMeisaiAry = null;

                // -1 means no such column was selected; when several selected columns match, the
                // last one scanned wins.
                int newUchiwakeSuCol = -1;
                int newTankaSuCol = -1;
                int[] targetRowIndices = null;
                // Only selected ranges that touch a quantity-rate or unit-price-rate column end up
                // here.
                List<CellRange> selectionRangeList = new List<CellRange>();
                // 貼り付けと切り取りの場合判断cellRangeが複数ある場合判断できない
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.KJKS)
                {
                    // Both flags are declared outside the range loop, so once one is set, the
                    // check after each later range also passes.
                    bool isUchiwakeSu = false;
                    bool isTankaSu = false;
                    foreach (CellRange c in ((GcSpreadGrid)kSpread).SelectedRanges)
                    {
                        for (int col = c.Column; col < c.Column + c.ColumnCount; col++)
                        {
                            // Column kind is decided by header metadata looked up from the column
                            // name, not by the column's position.
                            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader tempColumnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(((GcSpreadGrid)kSpread).Columns[col].Name);
                            if (tempColumnHeader.MototeiKbn == 1 && tempColumnHeader.MototeiKbn != null)
                            {
                                if (tempColumnHeader.ItemName == "UCHIWAKE_SU_RT" || tempColumnHeader.ItemName == "MEISAI_SU_RT")
                                {
                                    isUchiwakeSu = true;
                                    newUchiwakeSuCol = col;
                                }
                                if (tempColumnHeader.ItemName == "UCHIWAKE_TN_RT" || tempColumnHeader.ItemName == "TNKA_KAKE_RT")
                                {
                                    isTankaSu = true;
                                    newTankaSuCol = col;
                                }
                            }
                        }
                        if (isUchiwakeSu || isTankaSu)
                        {
                            selectionRangeList.Add(c);
                        }
                    }

                    // Nothing in this block runs unless a rate column with MototeiKbn 1 lies in
                    // the selection.
                    if (isUchiwakeSu || isTankaSu)
                    {
                        // 見積画面かつメニュー階層画面
                        if (this.ViewModel.ViewType == 2 || this.ViewModel.ViewType == 3)
                        {
                            // メニュー階層のスプレッドにいない場合は処理しない
                            selectionRangeList = selectionRangeList.Where(range => range.Row >= 0 && range.Row < ((GcSpreadGrid)kSpread).RowCount).ToList();
                        }

                        // ※税抜表示時の税額列入力も判定に含める
                        int?[] meisaiKinUchiKbnWithUnderLevel = new int?[] { 3, ELLEZA_COL_SAGAKU_NUMBER, WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO, 12, 13, ELLEZA_COL_COLOR_2_NUMBER };


                        // 内訳単位数量・数量
                        // 工事と大項目は本処理を通らないので、内訳単位数量・数量と単価だけの変更なら下の階層を見る必要はない。
                        bool underLevelCheck = false;

                        // 作業区分クリアとする
                        int sagyo = 1;
                        // 内訳データ表示時
                        if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                        {
                            // The uchiwake and meisai branches are mirror images; only the key
                            // built differs, with MEISAI_NO added for meisai rows.
                            vmUchiwakeAry = selectionRangeList.SelectMany
                                (range => GetUchiwakeViewModelInRange(kSpread, range.Row, range.RowCount, true)).ToArray();

                            // One key per view model, in the same order as vmUchiwakeAry.
                            udtKeyBukenUchiwakeMeisaiParam = vmUchiwakeAry.Select(vmUchiwake =>
                            {
                                return new UdtKeyBukenUchiwakeMeisaiPrm
                                {
                                    BUKEN_NO = vmUchiwake.UchiwakeKihon.BUKEN_NO,
                                    UCHIWAKE_NO = vmUchiwake.UchiwakeKihon.UCHIWAKE_NO
                                };
                            }).ToArray();

                            // Only level-4 rows need the lower-level handling; if none is selected
                            // the whole block below is skipped and the clear proceeds without
                            // confirmation.
                            if (vmUchiwakeAry.Any(vmUchiwake => vmUchiwake.UchiwakeKihon.LEVEL_NO == 4))
                            {
                                underLevelCheck = true;
                            }
                            
                        }
                        else
                        {
                            vmMeisaiAry = selectionRangeList.SelectMany
                                (range => GetMeisaiViewModelInRange(kSpread, range.Row, range.RowCount, true)).ToArray();

                            udtKeyBukenUchiwakeMeisaiParam = vmMeisaiAry.Select(vmMeisai =>
                            {
                                return new UdtKeyBukenUchiwakeMeisaiPrm
                                {
                                    BUKEN_NO = vmMeisai.MeisaiKihon.BUKEN_NO,
                                    UCHIWAKE_NO = vmMeisai.MeisaiKihon.UCHIWAKE_NO,
                                    MEISAI_NO = vmMeisai.MeisaiKihon.MEISAI_NO
                                };
                            }).ToArray();

                            if (vmMeisaiAry.Any(vmMeisai => vmMeisai.MeisaiKihon.LEVEL_NO == 4))
                            {
                                underLevelCheck = true;
                            }
                        }

                        // Level-4 rows exist: prepare the link-clear parameters, ask for approval
                        // and lock the quantity cells before the clear runs.
                        if (underLevelCheck)
                        {
                            if (isCutAndPaste)
                            {
                                this.prmWhenCutAndPaste = udtKeyBukenUchiwakeMeisaiParam;
                            }

                            // 数量連動クリア用のパラメータを作成する
                            if (isUchiwakeSu)
                            {
                                if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                                {
                                    // View models are matched to grid rows through Row.Tag to
                                    // recover each row's index; a view model with no matching row
                                    // is dropped.
                                    var targetUchiwakeRows = vmUchiwakeAry.Join(((GcSpreadGrid)kSpread).Rows, uchiwakeView => (object)uchiwakeView, row => row.Tag, (uchiwakeView, row) => new { uchiwakeView, row })
                                        .Where(a => a.uchiwakeView.UchiwakeKihon.LEVEL_NO == 4)
                                        .Select(a => new { Index = a.row.Index, uchiwakeView = a.uchiwakeView })
                                        .ToArray();

                                    targetRowIndices = targetUchiwakeRows.Select(item => item.Index).ToArray();

                                    // Each entry switches the row's quantity link from moto-tei
                                    // kind 1 to 2 with no rate, carrying the row's own rounding
                                    // digit and rounding mode.
                                    this.Win.SuryoRendoClearPrm = targetUchiwakeRows.Select(item => new UdtChangeWarikakePrm
                                    {
                                        BUKEN_NO = item.uchiwakeView.UchiwakeKihon.BUKEN_NO,
                                        UCHIWAKE_NO = item.uchiwakeView.UchiwakeKihon.UCHIWAKE_NO,
                                        OUT_MOTO_TEI_KBN = 1,
                                        IN_MOTO_TEI_KBN = 2,
                                        FRM_KAKE_RT = null,
                                        MARUME_SHOSU_KETA_KBN = item.uchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN,
                                        MARUME_KBN = item.uchiwakeView.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN
                                    }).ToArray();
                                }
                                else
                                {
                                    var targetMeisaiRows = vmMeisaiAry.Join(((GcSpreadGrid)kSpread).Rows, meisaiView => (object)meisaiView, row => row.Tag, (meisaiView, row) => new { meisaiView, row })
                                        .Where(a => a.meisaiView.MeisaiKihon.LEVEL_NO == 4)
                                        .Select(a => new { Index = a.row.Index, meisaiView = a.meisaiView })
                                        .ToArray();

                                    targetRowIndices = targetMeisaiRows.Select(item => item.Index).ToArray();

                                    this.Win.SuryoRendoClearPrm = targetMeisaiRows.Select(item => new UdtChangeWarikakePrm
                                    {
                                        BUKEN_NO = item.meisaiView.MeisaiKihon.BUKEN_NO,
                                        MEISAI_NO = item.meisaiView.MeisaiKihon.MEISAI_NO,
                                        OUT_MOTO_TEI_KBN = 1,
                                        IN_MOTO_TEI_KBN = 2,
                                        FRM_KAKE_RT = null,
                                        MARUME_SHOSU_KETA_KBN = item.meisaiView.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN,
                                        MARUME_KBN = item.meisaiView.MeisaiKihon.MEISAI_SU_MARUME_KBN
                                    }).ToArray();
                                }
                            }

                            // Derives which of quantity and unit price are affected, e.g. quantity
                            // column 5 and price column 7 gives EACH and SURYO, while price column
                            // 4 with quantity column 9 gives EACH and TANKA.
                            E010_010_InputMitsumori.SURYO_TANKA_KBN? tempSuyouTanka_CODE = null;
                            E010_010_InputMitsumori.SURYO_TANKA_KBN? tempSuyouTanka_CODE2 = null;
                            if (newUchiwakeSuCol != -1 && newTankaSuCol != -1)
                            {
                                tempSuyouTanka_CODE = E010_010_InputMitsumori.SURYO_TANKA_KBN.EACH;
                                if (newUchiwakeSuCol < newTankaSuCol)
                                {
                                    tempSuyouTanka_CODE2 = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                                }
                                else
                                {
                                    tempSuyouTanka_CODE2 = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                                }
                            }
                            else if (newUchiwakeSuCol != -1)
                            {
                                tempSuyouTanka_CODE = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                            }
                            else if (newTankaSuCol != -1)
                            {
                                tempSuyouTanka_CODE = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                            }

                            // When the bulk-change judgement was already made for this paste, the
                            // dialog is skipped and only the locking is done.
                            if (this.Win.IkatsuChangeJudgedFlgForPaste)
                            {
                                // 貼り付け時にロックがかかっていないかったので、手動でロックをかける
                                if (newUchiwakeSuCol != -1)
                                {
                                    foreach (int row in targetRowIndices)
                                    {
                                        ((GcSpreadGrid)kSpread).Cells[row, newUchiwakeSuCol].Locked = true;
                                    }
                                }
                            }
                            else
                            {
                                // Passes whichever of the uchiwake and meisai arrays was filled;
                                // the other is null.
                                if (this.JudgeTnRtHasuChoseiIkatsuChange(vmUchiwakeAry, vmMeisaiAry, true, tempSuyouTanka_CODE, tempSuyouTanka_CODE2, true) == false)
                                {
                                    // Declined: the clear command is never run, and the finally
                                    // block still resets the flags, unlocks price cells and
                                    // refreshes the grid.
                                    return;
                                }

                                // 貼り付け時にロックがかかっていないかったので、手動でロックをかける
                                if (newUchiwakeSuCol != -1)
                                {
                                    foreach (int row in targetRowIndices)
                                    {
                                        ((GcSpreadGrid)kSpread).Cells[row, newUchiwakeSuCol].Locked = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // 編集を解除
                ((GcSpreadGrid)kSpread).EditCommands.Clear.Execute(null);
                // Only view types 0 and 1 get row-height and design adjustment; 2 and 3 go
                // straight on.
                switch (this.ViewModel.ViewType)
                {
                    case 0:
                    case 1:
                        {
                            // 内訳・明細の行編集後、高さ調整を行う(貼り付け時)
                            this.RowHeightAdjust(((GcSpreadGrid)kSpread).SelectedRanges);
                            // The design refresh depends only on the active cell's column, not on
                            // every column in the selection.
                            CellPosition nowPosition = ((GcSpreadGrid)kSpread).ActiveCellPosition;
                            String nowColName = nowPosition.ColumnName;
                            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnHeader columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(nowColName);
                            switch (columnInfo.ItemName)
                            {
                                case "TEKIYO_NM":
                                    // 貼り付け操作を行ったセルの項目が「摘要」項目の場合
                                    this.SetSpreadDesign();

                                    break;
                            }
                        }
                        break;
                }

                // 貼り付け後の単価区分設定
                this.setTankaKbnToDirect();

                // Non-KJKS panels stop after the clear and unit-price kind reset, so none of the
                // rate handling below applies.
                if (((App)System.Windows.Application.Current).OptionCode != ClientConstant.OPT_CODE.KJKS)
                {
                    return;
                }

                // The null check covers the cases where the quantity column was selected but no
                // level-4 row was found.
                if (newUchiwakeSuCol != -1 && targetRowIndices != null)
                {
                    foreach (int row in targetRowIndices)
                    {
                        ((GcSpreadGrid)kSpread).Cells[row, newUchiwakeSuCol].Locked = false;
                    }
                }

                // 戻すやりなおす対応
                if (isCutAndPaste)
                {
                    // Cut-and-paste stops here with the cells already unlocked; the keys saved in
                    // prmWhenCutAndPaste cover those rows.
                    return;
                }

                // 小数点設定ウィンドウを閉じる
                if (this.HasuWindow_Cell != null && this.HasuWindow_Cell.IsLoaded)
                    this.HasuWindow_Cell.Close();

                // 数量端数数量から端数数量を再計算
                await changeUnderLevelTnRtHasuChosei(vmUchiwakeAry, vmMeisaiAry, null);
            }
            finally
            {

                // 積算項目を計算修正中フラグをOFF
                this.MitsumoriCalc.IsClearOnly = false;
                // Reset unconditionally, including after the early returns above.
                this.MitsumoriCalc.IsPasteOrClear = false;
                this.MitsumoriCalc.showConfirmWindow = false;

                this.UnLockCellForTanka();
                // 貼り付け中を見えるようにするために画面を再描画
                ((GcSpreadGrid)kSpread).RefreshCellValue();
            }
        }
        #endregion
    }
    #endregion
}
