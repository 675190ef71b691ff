/*
 * Handles clipboard pasting into this panel's spread. MakeTankaInfoList snapshots, for each
 * selected row and MOTO_TEI_KBN, the TANI_CD, TANI_NM, tanka, keisanshiki and KinUchiKbn values of
 * the detail objects behind the selected unlocked tanka columns into TankaInfoList.
 * PastedTankaAction later walks that list and writes the snapshot back into the same objects, so
 * MakeTankaInfoList must run first. spread_ClipboardPasting, the grid's pasting handler, unlocks
 * YAKAN_NM cells only when every clipboard line matches a YAKAN_NM in BukenInitData, and stores
 * the target range in preSelectRangeValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// TankaInfoList is cleared before anything else, so the early returns below leave it empty
        /// and no entry from an earlier selection survives.
        /// </summary>
        public void MakeTankaInfoList(KSpreadGrid kSpread, CellRange range)
        {
            //  選択範囲内の単価要素抽出
            TankaInfoList.Clear();

            // When this setting is on, nothing is captured, and PastedTankaAction then has nothing
            // to write back.
            if (Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL) return;

            //  対象キー検索名抽出
            string keyTanka = null;
            // The two keys depend on DataKbn. Columns are matched by substring, so any column
            // whose name contains either key is a candidate.
            string keyKeisan = null;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    keyTanka = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA;
                    keyKeisan = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA_KEISANSHIKI;
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    keyTanka = E010_MitsumoriCommon.KEY_MEISAI_TANKA;
                    keyKeisan = E010_MitsumoriCommon.KEY_MEISAI_TANKA_KEISANSHIKI;
                    break;

                default: break;
            }

            //  指定キーカラム抽出
            E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(kSpread, range);
            // Keeps only unlocked columns inside the selection's column span. Example: ColumnIndex
            // 4 and ColumnCount 3 admit indexes 4, 5 and 6, and only those whose names contain a
            // key are kept.
            var columnArray = kSpread.Columns
                .Where(A => (A.Index >= spIdx.ColumnIndex) && (A.Index < (spIdx.ColumnIndex + spIdx.ColumnCount)) &&
                            (A.Name.Contains(keyTanka) || A.Name.Contains(keyKeisan)) &&
                            (A.Locked == false))
                .OrderBy(A => A.Index).ToArray();
            // With no candidate column, the paste touches no tanka value and the list stays empty.
            if (columnArray.Count() == 0) return;

            //  対象内訳明細の抽出
            //  テンプレート折込は pasterange が削除行＋１から始まるのでデータ削除行検索
            Dictionary<int, VmSpreadViewBase> vmDict = null;
            // For ViewType 3 with an UpperMototeiKbn, rows come straight from the grid's row tags.
            // Only rows inside the selected row span that have KanriRowState "D" and a
            // KanriRowType other than "T" are kept, and the key is the spread row index. All other
            // views use GetMainViewByRange.
            if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
            {
                var brwRows = kSpread.Rows.Where(A => A.Tag is VmSpreadViewBase).ToDictionary(A => A.Index, A => A.Tag as VmSpreadViewBase);
                var iovB = brwRows.Where(A => (A.Key >= spIdx.RowIndex) && A.Key < (spIdx.RowIndex + spIdx.RowCount) &&
                                                A.Value.KanriRowState == "D" &&
                                                A.Value.KanriRowType != "T");
                vmDict = iovB.ToDictionary(A => A.Key, A => A.Value);
            }
            else
            {
                vmDict = DataControl.GetMainViewByRange(kSpread, range, true);
            }

            //  単価有り行のDataListから単価情報抽出
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    VmUchiwakeView udtUchiwakeView = null;
                    foreach (var vmBase in vmDict)
                    {
                        foreach (var colInfo in columnArray)
                        {
                            // The column's header info decides which MototeiKbn slot of the row's
                            // detail array is read.
                            DObjMitsumoriColumnHeader colInfoDObj = E010_MitsumoriCommon.GetColumnHeaderInfo(colInfo.Name);
                            UdtIOUchiwakeDetail udtDetail = null;
                            if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
                            {
                                // A row with KanriRowEdaban 0 fetches its detail from DataControl
                                // by KanriNo and UpperMototeiKbn, so every selected column of that
                                // row resolves to the same detail.
                                if (vmBase.Value.KanriRowEdaban == 0)
                                {
                                    udtDetail = DataControl.GetUchiwakeDetail(vmBase.Value.KanriNo.Value, UpperMototeiKbn.Value);
                                }
                                else
                                {
                                    udtUchiwakeView = vmBase.Value as VmUchiwakeView;
                                    // Other rows index UchiwakeDetail by the column's MototeiKbn,
                                    // so columns of different MototeiKbn on one row yield
                                    // different details.
                                    udtDetail = udtUchiwakeView.UchiwakeDetail[(int)colInfoDObj.MototeiKbn];
                                }
                            }
                            else
                            {
                                udtUchiwakeView = vmBase.Value as VmUchiwakeView;
                                udtDetail = udtUchiwakeView.UchiwakeDetail[(int)colInfoDObj.MototeiKbn];
                            }

                            //  取得済元邸区分があるか
                            int rowCount = TankaInfoList.Where(A => A.RowIndex == vmBase.Key && A.MototeiKbn == udtDetail.MOTO_TEI_KBN).Count();
                            if (rowCount <= 0)
                            {
                                //  元邸区分で重複単価が有れば登録しない。
                                TankaInfo info = new TankaInfo();
                                info.RowIndex = vmBase.Key;
                                info.MototeiKbn = udtDetail.MOTO_TEI_KBN;
                                info.TaniCode = udtDetail.TANI_CD;
                                info.TaniName = udtDetail.TANI_NM;
                                info.Tanka = udtDetail.UCHIWAKE_TN;
                                info.Keisanshiki = udtDetail.UCHIWAKE_TN_KEISANSHIKI;
                                info.KinUchiKbn = udtDetail.UCHIWAKE_KIN_UCHI_KBN;
                                // UdtObject holds the detail object itself, which
                                // PastedTankaAction checks and writes into. The other fields keep
                                // the values as they stand at this call.
                                info.UdtObject = udtDetail;

                                TankaInfoList.Add(info);
                            }
                        }
                    }
                    break;

                // Same steps as the UCHIWAKE case, reading MeisaiDetail, MEISAI_TN,
                // MEISAI_TN_KEISANSHIKI and MEISAI_KIN_UCHI_KBN instead.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView udtMeisaiView = null;
                    foreach (var vmBase in vmDict)
                    {
                        foreach (var colInfo in columnArray)
                        {
                            DObjMitsumoriColumnHeader colInfoDObj = E010_MitsumoriCommon.GetColumnHeaderInfo(colInfo.Name);
                            UdtIOMeisaiDetail udtDetail = null;
                            if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
                            {
                                if (vmBase.Value.KanriRowEdaban == 0)
                                {
                                    udtDetail = DataControl.GetMeisaiDetail(vmBase.Value.KanriNo.Value, UpperMototeiKbn.Value);
                                }
                                else
                                {
                                    udtMeisaiView = vmBase.Value as VmMeisaiView;
                                    udtDetail = udtMeisaiView.MeisaiDetail[(int)colInfoDObj.MototeiKbn];
                                }
                            }
                            else
                            {
                                udtMeisaiView = vmBase.Value as VmMeisaiView;
                                udtDetail = udtMeisaiView.MeisaiDetail[(int)colInfoDObj.MototeiKbn];
                            }

                            //  取得済元邸区分があるか
                            int rowCount = TankaInfoList.Where(A => A.RowIndex == vmBase.Key && A.MototeiKbn == udtDetail.MOTO_TEI_KBN).Count();
                            if (rowCount <= 0)
                            {
                                //  元邸区分で重複単価が有れば登録しない。
                                TankaInfo info = new TankaInfo();
                                info.RowIndex = vmBase.Key;
                                info.MototeiKbn = udtDetail.MOTO_TEI_KBN;
                                info.TaniCode = udtDetail.TANI_CD;
                                info.TaniName = udtDetail.TANI_NM;
                                info.Tanka = udtDetail.MEISAI_TN;
                                info.Keisanshiki = udtDetail.MEISAI_TN_KEISANSHIKI;
                                info.KinUchiKbn = udtDetail.MEISAI_KIN_UCHI_KBN;
                                info.UdtObject = udtDetail;

                                TankaInfoList.Add(info);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 単価情報の貼り付け
        /// </summary>
        public bool PastedTankaAction()
        {
            //  ここまで来たなら貼り付け対象。

            bool pasteOK = true;

            //  内訳貼り付け
            UdtIOUchiwakeDetail udtUchiwake;
            UdtIOMeisaiDetail udtMeisai;
            // The result is true when no entry is written back, including when TankaInfoList is
            // empty. It becomes false once any detail is restored, but the loop still goes on
            // through every entry.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    udtUchiwake = null;
                    foreach (var info in TankaInfoList)
                    {
                        udtUchiwake = info.UdtObject as UdtIOUchiwakeDetail;
                        // A detail is restored only when TANI_CD and TANI_NM are both empty now
                        // while UCHIWAKE_TN has a value or UCHIWAKE_TN_KEISANSHIKI is non-null.
                        // Details that still have a unit code or name, or that have neither tanka
                        // nor keisanshiki, stay as they are.
                        if (string.IsNullOrEmpty(udtUchiwake.TANI_CD) && string.IsNullOrEmpty(udtUchiwake.TANI_NM))
                        {
                            if (udtUchiwake.UCHIWAKE_TN.HasValue == true || udtUchiwake.UCHIWAKE_TN_KEISANSHIKI != null)
                            {
                                //貼付セルが空の場合(初期値)のみ項目更新
                                udtUchiwake.TANI_CD = info.TaniCode;
                                udtUchiwake.TANI_NM = info.TaniName;
                                // Every captured field is written back from the snapshot,
                                // including the tanka, keisanshiki and KinUchiKbn, not only the
                                // two unit fields.
                                udtUchiwake.UCHIWAKE_TN_KEISANSHIKI = info.Keisanshiki;
                                udtUchiwake.UCHIWAKE_TN = info.Tanka;
                                udtUchiwake.UCHIWAKE_KIN_UCHI_KBN = info.KinUchiKbn;
                                //メッセージ表示は行わない
                                pasteOK = false;
                            }
                        }
                    }
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    udtMeisai = null;
                    foreach (var info in TankaInfoList)
                    {
                        udtMeisai = info.UdtObject as UdtIOMeisaiDetail;
                        // The same restore rule as the UCHIWAKE case, tested on the MEISAI fields.
                        if (string.IsNullOrEmpty(udtMeisai.TANI_CD) && string.IsNullOrEmpty(udtMeisai.TANI_NM))
                        {
                            if (udtMeisai.MEISAI_TN.HasValue == true || udtMeisai.MEISAI_TN_KEISANSHIKI != null)
                            {
                                //貼付セルが空の場合(初期値)のみ項目更新
                                udtMeisai.TANI_CD = info.TaniCode;
                                udtMeisai.TANI_NM = info.TaniName;
                                udtMeisai.MEISAI_TN_KEISANSHIKI = info.Keisanshiki;
                                udtMeisai.MEISAI_TN = info.Tanka;
                                // A missing KinUchiKbn in the snapshot is written as 0 here,
                                // whereas the UCHIWAKE case copies a null as it is.
                                if (info.KinUchiKbn.HasValue)
                                {
                                    udtMeisai.MEISAI_KIN_UCHI_KBN = info.KinUchiKbn;
                                }
                                else
                                {
                                    udtMeisai.MEISAI_KIN_UCHI_KBN = 0;
                                }
                                //メッセージ表示は行わない
                                pasteOK = false;
                            }
                        }
                    }
                    break;

                default: break;
            }
            return pasteOK;
        }


        /// <summary>
        /// Returns true only when every non-empty line of the clipboard text equals some YAKAN_NM
        /// in BukenInitData.YakanKbnList. Example: lines "A" and "B" with both names in the list
        /// give a count of 2 of 2 and true. If one line is unknown, the count is 1 of 2 and the
        /// result is false.
        /// </summary>
        private bool check_CopyData()
        {
            //クリップボードのデータ取得。
            string copyStr = System.Windows.Clipboard.GetText();
            string[] copyStr_split = null;
            //改行で分割。
            copyStr_split = copyStr.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if (copyStr != null)
            {
                int cntStr = 0;
                //貼り付けるデータが矢覚名かを調べる。
                foreach (string str in copyStr_split)
                {
                    
                    // DefaultIfEmpty().First() yields null when no name matches, so each line adds
                    // at most one to cntStr however many list entries share that name. The
                    // comparison is exact and covers the whole line, so a line holding several
                    // tab-separated cells or extra spaces does not match.
                    var bukenShoojun = this.BukenInitData.YakanKbnList.Where(A => A.YAKAN_NM == str).DefaultIfEmpty().First() as UdtYakanKbnB;
                    if (bukenShoojun!=null)
                    {
                        cntStr++;
                    }
                }
                //貼り付けるデータが全て矢覚名の場合
                if (cntStr == copyStr_split.Count())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only when ColumnName maps through GetItemName to "YAKAN_NM" and the clipboard
        /// passes check_CopyData. Any other column gives false without reading the clipboard.
        /// </summary>
        private bool yakanCanPaste(string ColumnName)
        {
            bool tmp_cell = false;
            //アクティブセル取得によるコピー。
            string tmp_SelectedCellPosition = ColumnName;
            //セルのItem名取得。
            string tmp_StrVal = E010_MitsumoriCommon.GetItemName(tmp_SelectedCellPosition);


            if (tmp_StrVal == "YAKAN_NM")
            {
                if (!check_CopyData())
                {
                    //貼り付け不許可に。(矢覚区分以外のコピーの場合は貼り付けさせない)
                    return false;
                }
                //貼り付け許可に。
                tmp_cell = true;
            }
            return tmp_cell;
        }


        /// <summary>
        /// Unlocks a block of range.RowCount by range.ColumnCount cells anchored at the active
        /// cell, not at the range's own first row and column. Example: with the active cell at row
        /// 5, column 2, a 3-row, 2-column range unlocks rows 5 to 7 in columns 2 and 3.
        /// </summary>
        private void unlockYakanCells(CellRange range, KSpreadGrid targetSpread)
        {
            int colIndex = targetSpread.ActiveColumnIndex;
            int rowIndex = targetSpread.ActiveRowIndex;

            // A single-cell range unlocks only the active cell.
            if (range.ColumnCount > 1 || range.RowCount > 1)
            {
                for (int col_index = 0; col_index < range.ColumnCount; col_index++)
                {
                    colIndex = targetSpread.ActiveColumnIndex + col_index;


                    for (int row_index = 0; row_index < range.RowCount; row_index++)
                    {
                        //行を移動。
                        rowIndex = targetSpread.ActiveRowIndex + row_index;

                        //１行ロック解除。
                        targetSpread.Rows[rowIndex].Cells[colIndex].Locked = false;
                    }
                }
            }
            else
            {
                //１行ロック解除。
                targetSpread.ActiveCell.Locked = false;
            }
        }

        /// <summary>
        /// 矢覚区分列の貼り付けを禁止にする。
        /// </summary>
        /// <param name="range"></param>
        /// <param name="targetSpread"></param>
        private void lockYakanCells(CellRange range, KSpreadGrid targetSpread)
        {
            // Uses the same anchoring as unlockYakanCells, so it covers the same block only if the
            // active cell and range are unchanged.
            int colIndex = targetSpread.ActiveColumnIndex;
            int rowIndex = targetSpread.ActiveRowIndex;

            if (range.ColumnCount > 1 || range.RowCount > 1)
            {
                for (int col_index = 0; col_index < range.ColumnCount; col_index++)
                {
                    colIndex = targetSpread.ActiveColumnIndex + col_index;


                    for (int row_index = 0; row_index < range.RowCount; row_index++)
                    {
                        //行を移動。
                        rowIndex = targetSpread.ActiveRowIndex + row_index;

                        //１行ロック。
                        targetSpread.Rows[rowIndex].Cells[colIndex].Locked = true;
                    }
                }
            }
            else
            {
                //１行ロック。
                targetSpread.ActiveCell.Locked = true;
            }

        }

        #region spread_ClipboardPastingCore(貼り付け制御。)
        /// <summary>
        /// ユニットプライシング金額内訳用に書き換えたスプレッド貼り付け制御。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ClipboardPasting(object sender, GrapeCity.Windows.SpreadGrid.ClipboardPastingEventArgs e)
        {
            // In the BH option, the handler first resets four message flags to true, unlocks every
            // column whose name contains "TANI_NM", and runs settingRow on every row. All of this
            // happens before any YAKAN_NM handling.
            GC_CLIENT_CUSTOM.KSpreadGrid targetSpread = this.spread;

            // Branching depends only on the active column, not on the columns of the whole
            // selection.
            string tmp_SelectedCellPosition = this.spread.ActiveColumn.Name;
            string tmp_StrVal = E010_MitsumoriCommon.GetItemName(tmp_SelectedCellPosition);
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BH)
            {
                //メッセージを表示するかのフラグ初期化
                Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = true;
                Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = true;
                Z006_LanranorCustomCommon.KG_MESSAGE_FLG = true;
                Z006_LanranorCustomCommon.TANI_MESSAGE_FLG = true;
                
                foreach (Column c in this.spread.Columns)
                {
                    if (c.Name.Contains("TANI_NM"))
                    {
                        c.Locked = false;
                    }
                }

                
                targetSpread = this.spread;
                // The column array from getLockColForKei is computed once and passed to settingRow
                // for each row.
                var colary = getLockColForKei(targetSpread);

                //1行ずつ処理
                foreach (Row row in this.spread.Rows)
                {
                    this.settingRow(row.Index, colary);
                }

                //矢覚区分列の場合に処理を行う。
                if (tmp_StrVal == "YAKAN_NM")
                {
                    bool tmp_res = yakanCanPaste(this.spread.ActiveCellPosition.ColumnName);

                    if (tmp_res == true && Win.selectedScope != null)
                    {
                        //選択されたセルが一個の時
                        if (Win.selectedScope.RowCount == 1 && targetSpread.SelectedRanges[0].RowCount > Win.selectedScope.RowCount)
                        {
                            unlockYakanCells(targetSpread.SelectedRanges[0], targetSpread);
                            this.preSelectRangeValue = rangeToString(targetSpread.SelectedRanges);
                        }
                        else
                        {
                            unlockYakanCells(Win.selectedScope, targetSpread);
                            this.preSelectRangeValue = rangeToString(Win.selectedScope_Range);
                        }
                    }
                    return;
                }
            }
            else if (tmp_StrVal == "YAKAN_NM")
            {
                // Outside the BH option, the same YAKAN_NM rule applies without the flag resets,
                // TANI_NM unlocking or settingRow pass.
                bool tmp_res = yakanCanPaste(this.spread.ActiveCellPosition.ColumnName);

                if (tmp_res)
                {
                    if (Win.selectedScope != null)
                    {
                       //選択されたセルが一個の時
                        //ワーク変数に現在の範囲を代入。
                        if (Win.selectedScope.RowCount == 1 && targetSpread.SelectedRanges[0].RowCount > this.Win.selectedScope.RowCount)
                        {
                            unlockYakanCells(targetSpread.SelectedRanges[0], targetSpread);
                            preSelectRangeValue = rangeToString(targetSpread.SelectedRanges);
                        }
                        else
                        {

                            unlockYakanCells(Win.selectedScope, targetSpread);
                            preSelectRangeValue = rangeToString(Win.selectedScope_Range);
                        }
                    }
                }
                // A YAKAN_NM paste always leaves here. Only other columns, in either option, reach
                // the final step, which stores the grid's current SelectedRanges in
                // preSelectRangeValue.
                return;
            }
            
            //それ以外
            preSelectRangeValue = rangeToString(targetSpread.SelectedRanges);
        }

        #endregion
    }

}
