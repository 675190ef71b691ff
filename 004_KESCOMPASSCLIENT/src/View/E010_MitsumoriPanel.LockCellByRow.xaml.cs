/*
 * Sets the locked or unlocked state of one estimate row's calculation-related grid cells.
 * lockCellByRow(no, kariNo) finds the row's view model and grid row, then builds the column set:
 * getTankaCol's key-matched columns plus the HAIJO flag columns, minus any whose name contains
 * "_90". It then hands off by view-model type to the uchiwake or meisai handler. Each handler
 * locks every listed cell for attribute kinds 3 and 4. Otherwise it may unlock them, then relocks
 * the tax column and the formula columns whose detail marks them GENKA_KOJOKEI. Which columns
 * qualify depends on DataKbn, the settings, App.Current.OptionCode, SystemType and
 * ViewModel.ViewType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Name fragment of columns that getLockColForKei drops from the lock set and that
        /// lockCellByMeisaiRow never unlocks.
        /// </summary>
        private const string GAIBU_SUFFIX = "_90";

        /// <summary>
        /// Collects every grid column whose name contains any key in a key set. The match is by
        /// substring, so one key can pick up several columns, such as the same item repeated per
        /// MototeiKbn. The key set is chosen from DataKbn, the ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO
        /// setting and whether the option code is CAREC.
        /// </summary>
        private IEnumerable<Column> getTankaCol(KSpreadGrid kSpread)
        {
            IEnumerable<Column> targetCol = null;
            string key1 = null;
            string key2 = null;
            // The nebiki key is part of every key set, whatever the DataKbn.
            string key3 = E010_MitsumoriCommon.KEY_NEBIKI;

            // key1 and key2 take their unit-price and unit-price-formula keys only for the
            // UCHIWAKE and MEISAI kinds.
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    key1 = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA;
                    key2 = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA_KEISANSHIKI;
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    key1 = E010_MitsumoriCommon.KEY_MEISAI_TANKA;
                    key2 = E010_MitsumoriCommon.KEY_MEISAI_TANKA_KEISANSHIKI;
                    break;
            }

            // With this setting on, the set holds only price, formula and nebiki columns, plus
            // four extra text columns for CAREC. With it off, unit, quantity and linkage columns
            // are added as well.
            if (Properties.Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO)
            {
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CAREC)
                {
                    string key4 = E010_MitsumoriCommon.KEY_GYOSHA_TN_DALRIVO_TXT;
                    string key6 = E010_MitsumoriCommon.KEY_GYOSHA_NM_TXT;
                    string key7 = E010_MitsumoriCommon.KEY_KIHI_RITSU_TXT;
                    string key8 = E010_MitsumoriCommon.KEY_SATEI_RITSU_TXT;
                    // ToArray fixes the result, so the captured keys are matched once rather than
                    // on every later enumeration.
                    targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                        A.Name.Contains(key3) || A.Name.Contains(key4) || A.Name.Contains(key6) || A.Name.Contains(key7) || A.Name.Contains(key8)).ToArray();
                }
                else
                {
                    targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                        A.Name.Contains(key3)).ToArray();
                }
            }
            else
            {
                // Unit name and unit code go into both DataKbn cases of this branch, for every
                // option code.
                string key4 = E010_MitsumoriCommon.KEY_TANI_NAME;
                string key5 = E010_MitsumoriCommon.KEY_TANI_CODE;
                string key6 = null;
                string key7 = null;
                string key8 = null;
                string key9 = null;
                string key10 = null;
                string key11 = null;

                // Within this branch, targetCol is assigned only inside the UCHIWAKE and MEISAI
                // cases of the switches below.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.CAREC)
                {
                    switch (DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            key6 = E010_MitsumoriCommon.KEY_UCHIWAKE_TANI_RENDO_KBN;
                            key7 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU;
                            key8 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_KEISANSHIKI;
                            key9 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RENDO_KBN;
                            key10 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_UCHI_KBN;
                            key11 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_UCHI_KBN_NM;
                            targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                                A.Name.Contains(key3) || A.Name.Contains(key4) || A.Name.Contains(key5) || A.Name.Contains(key6) || A.Name.Contains(key7) ||
                                A.Name.Contains(key8) || A.Name.Contains(key9) || A.Name.Contains(key10) || A.Name.Contains(key11)).ToArray();
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            key6 = E010_MitsumoriCommon.KEY_MEISAI_TANI_RENDO_KBN;
                            key7 = E010_MitsumoriCommon.KEY_MEISAI_SU;
                            key8 = E010_MitsumoriCommon.KEY_MEISAI_SU_KEISANSHIKI;
                            key9 = E010_MitsumoriCommon.KEY_MEISAI_SU_RENDO_KBN;
                            key10 = E010_MitsumoriCommon.KEY_MEISAI_SU_UCHI_KBN;
                            key11 = E010_MitsumoriCommon.KEY_MEISAI_SU_UCHI_KBN_NM;
                            // MEISAI rows also take the SEKEI quantity and its formula column;
                            // CAREC adds the same four text columns used in the setting-on branch.
                            string key12 = E010_MitsumoriCommon.KEY_SEKEI_SU;
                            string key13 = E010_MitsumoriCommon.KEY_SEKEI_SU_KEISANSHIKI;
                            string key14 = E010_MitsumoriCommon.KEY_GYOSHA_TN_DALRIVO_TXT;
                            string key16 = E010_MitsumoriCommon.KEY_GYOSHA_NM_TXT;
                            string key17 = E010_MitsumoriCommon.KEY_KIHI_RITSU_TXT;
                            string key18 = E010_MitsumoriCommon.KEY_SATEI_RITSU_TXT;
                            targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                                A.Name.Contains(key3) || A.Name.Contains(key4) || A.Name.Contains(key5) || A.Name.Contains(key6) || A.Name.Contains(key7) ||
                                A.Name.Contains(key8) || A.Name.Contains(key9) || A.Name.Contains(key10) || A.Name.Contains(key11) || A.Name.Contains(key12) ||
                                A.Name.Contains(key13) || A.Name.Contains(key14) || A.Name.Contains(key16) ||
                                A.Name.Contains(key17) || A.Name.Contains(key18)).ToArray();
                            break;
                    }
                }
                else
                {
                    switch (DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            key6 = E010_MitsumoriCommon.KEY_UCHIWAKE_TANI_RENDO_KBN;
                            key7 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU;
                            key8 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_KEISANSHIKI;
                            key9 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RENDO_KBN;
                            key10 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_UCHI_KBN;
                            key11 = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_UCHI_KBN_NM;
                            targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                                A.Name.Contains(key3) || A.Name.Contains(key4) || A.Name.Contains(key5) || A.Name.Contains(key6) || A.Name.Contains(key7) ||
                                A.Name.Contains(key8) || A.Name.Contains(key9) || A.Name.Contains(key10) || A.Name.Contains(key11)).ToArray();
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            key6 = E010_MitsumoriCommon.KEY_MEISAI_TANI_RENDO_KBN;
                            key7 = E010_MitsumoriCommon.KEY_MEISAI_SU;
                            key8 = E010_MitsumoriCommon.KEY_MEISAI_SU_KEISANSHIKI;
                            key9 = E010_MitsumoriCommon.KEY_MEISAI_SU_RENDO_KBN;
                            key10 = E010_MitsumoriCommon.KEY_MEISAI_SU_UCHI_KBN;
                            key11 = E010_MitsumoriCommon.KEY_MEISAI_SU_UCHI_KBN_NM;
                            string key12 = E010_MitsumoriCommon.KEY_SEKEI_SU;
                            string key13 = E010_MitsumoriCommon.KEY_SEKEI_SU_KEISANSHIKI;
                            targetCol = kSpread.Columns.Where(A => A.Name.Contains(key1) || A.Name.Contains(key2) ||
                                A.Name.Contains(key3) || A.Name.Contains(key4) || A.Name.Contains(key5) || A.Name.Contains(key6) || A.Name.Contains(key7) ||
                                A.Name.Contains(key8) || A.Name.Contains(key9) || A.Name.Contains(key10) || A.Name.Contains(key11) || A.Name.Contains(key12) || A.Name.Contains(key13)).ToArray();
                            break;
                    }
                }

            }
            // The returned array holds each matching grid column once, in grid column order.
            return targetCol;
        }

        /// <summary>
        /// Builds the column set that the row handlers lock or unlock: getTankaCol's result, then
        /// the HAIJO flag columns, then any column whose name contains GAIBU_SUFFIX removed.
        /// </summary>
        private IEnumerable<Column> getLockColForKei(KSpreadGrid kSpread)
        {
            // 単価・数量列を取得
            IEnumerable<Column> tankaCol = getTankaCol(kSpread);

            // 削除フラグ
            IEnumerable<Column> haijoCol = kSpread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_HAIJO_FLG)).ToArray();

            // ToArray fixes the combined list. A HAIJO column that also matched a getTankaCol key
            // appears twice here until Except below.
            tankaCol = tankaCol.Concat(haijoCol).ToArray();

            // 外部列を取得
            IEnumerable<Column> gaibuCol = tankaCol.Where(i => i.Name.Contains(GAIBU_SUFFIX));

            // 外部単価・数量計算以外の単価・数量列のみにしたい
            tankaCol = tankaCol.Except(gaibuCol);

            // Except is lazy and yields distinct elements, so a duplicated column is visited only
            // once. The filter re-runs each time a handler enumerates the result.
            return tankaCol;
        }
        /// <summary>
        /// Returns the first column of the panel's spread whose name ends with "__SHOHIZEI_FLG", or
        /// null when there is none.
        /// </summary>
        private Column getShohizeiCol(KSpreadGrid kSpread)
        {
            string keyShohizei = "__SHOHIZEI_FLG";
            // DefaultIfEmpty(null) makes First return null instead of throwing when no column
            // matches.
            var targetCol = spread.Columns.Where(A => A.Name.EndsWith(keyShohizei)).DefaultIfEmpty(null).First();

            return targetCol;
        }

        /// <summary>
        /// Entry point for one row: resolves the row by number, builds the lock column set once and
        /// applies it to that grid row, and in one view mode also to the row above it.
        /// </summary>
        private void lockCellByRow(long? no, long? kariNo)
        {
            KSpreadGrid kSpread = this.spread;

            // The regular number wins when present; kariNo is used only when no is null. For
            // example, no = null and kariNo = 5 gives targetNo = 5.
            long? targetNo = no == null ? kariNo : no;

            // その行のビューモデルの取得
            VmSpreadViewBase vmRow = DataControl.GetMainViewByKanriNo(kSpread, targetNo, true);
            // Without a view model for that number, no cell state changes.
            if (vmRow == null)
                return;

            //View上の行取得
            Row row = kSpread.Rows.Where(A => A.Tag.Equals(vmRow)).DefaultIfEmpty(null).First();
            // Grid rows are matched by calling Equals on each row's Tag with the view model, so a
            // row whose Tag is null cannot be searched past.
            if (row == null)
                return;

            // 計算列の取得
            IEnumerable<Column> colForKei = getLockColForKei(kSpread);
            // 行を無効化
            lockCellByRow(row.Index, vmRow, colForKei);

            // In view type 3, when UpperMototeiKbn is set, the row just above is handled with the
            // same view model and column set. For example, a row at index 7 also updates row 6.
            if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
                lockCellByRow(row.Index - 1, vmRow, colForKei);

        }

        /// <summary>
        /// Chooses the handler from the runtime type of the view model; a view model of any other
        /// type leaves the cells unchanged.
        /// </summary>
        private void lockCellByRow(int idx, VmSpreadViewBase vmRow, IEnumerable<Column> colList)
        {
            if (vmRow is VmUchiwakeView)
            { 
                var VmRow = 		vmRow as VmUchiwakeView;
                lockCellByUchiwakeRow(idx, VmRow, colList);
            }
            else if (vmRow is VmMeisaiView)
            {
                var VmRow = 		vmRow as VmMeisaiView;
                lockCellByMeisaiRow(idx, VmRow, colList);
            }
        }
        /// <summary>
        /// Applies the lock rules for an uchiwake row. The attribute kind comes first, then the tax
        /// flag, then the LOCK_TANKA setting. The tax column and formula columns are relocked last,
        /// so those relocks win over the unlocks above.
        /// </summary>
        private void lockCellByUchiwakeRow(int idx, VmUchiwakeView vmRow, IEnumerable<Column> colList)
        {
            UdtIOUchiwakeInf uchiwakeKihon = vmRow.UchiwakeKihon;

            //内訳属性区分が２つ目以降の場合にすべてロック
            switch (uchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN)
            {
                // Kinds 3 and 4 disable every cell in colList, with no later unlocking for this
                // row.
                case 3:
                case 4:  //同上
                    foreach (Column col in colList)
                    {
                        cellDisable(spread.Rows[idx].Cells[col.Index]);
                    }
                    break;
                default:
                    // A row flagged for consumption tax is fully locked as well, and skips the
                    // tax-column and formula checks below.
                    if (uchiwakeKihon.SHOHIZEI_FLG == true)
                    {
                        foreach (Column col in colList)
                        {
                            cellDisable(spread.Rows[idx].Cells[col.Index]);
                        }
                    }
                    else
                    {
                        // 単価はロック解除候補と判定。各行ごとの状況によりロックする
                        if (!Properties.Settings.Default.LOCK_TANKA)
                        {
                            // Each listed cell is enabled first; under SystemType 1 it may then be
                            // disabled again. When LOCK_TANKA is on, this loop is skipped and the
                            // cells keep whatever state they already had.
                            foreach (Column col in colList)
                            {
                                cellEnable(spread.Rows[idx].Cells[col.Index]);
                                switch (SystemType)
                                {
                                    case 1:
                                        // The header info is derived from the column name; its
                                        // ItemName and MototeiKbn drive the relock check.
                                        DObjMitsumoriColumnHeader ocolInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                        string itemName = ocolInfo.ItemName;
                                        int? h_kbn = ocolInfo.MototeiKbn;
                                        // Only the MototeiKbn 0 MEISAI_TN column is relocked, and
                                        // only under the STANDARD option code.
                                        if (h_kbn == 0 && itemName == "MEISAI_TN" && App.Current.OptionCode == ClientConstant.OPT_CODE.STANDARD)
                                        {
                                            cellDisable(spread.Rows[idx].Cells[col.Index]);
                                        }
                                        break;
                                }
                            }
                        }
                        // 消費税区分の場合
                        Column colShohizei = getShohizeiCol(spread);
                        // When no column ends with the tax-flag suffix, this step is skipped.
                        if (colShohizei != null)
                        {
                            // 改内訳をロック
                            if (MitsumoriCalc.HasKaiUchiwake(uchiwakeKihon))
                            {
                                // The tax column is locked when MitsumoriCalc.HasKaiUchiwake
                                // reports true for this row's basic data.
                                cellDisable(spread.Rows[idx].Cells[colShohizei.Index]);
                            }
                        }
                        // 単価計算式
                        string keyKeisan = "__UCHIWAKE_TN_KEISANSHIKI__";
                        // The formula columns are found by name across the whole grid, not from
                        // colList, so they are checked even if colList left them out.
                        var targetCol = spread.Columns.Where(A => A.Name.Contains(keyKeisan)).ToArray();
                        DObjMitsumoriColumnHeader ocolInfoUTNK = null;
                        foreach (Column col in targetCol)
                        {
                            ocolInfoUTNK = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            // The header's MototeiKbn serves as an index into UchiwakeDetail. It
                            // must be non-null and within the detail list, or the cast or the
                            // indexer throws.
                            int? h_kbnTNK = vmRow.UchiwakeDetail[(int)ocolInfoUTNK.MototeiKbn].UCHIWAKE_KIN_UCHI_KBN;
                            // A formula cell whose detail is marked GENKA_KOJOKEI is disabled,
                            // overriding the enable done earlier in this method.
                            if (h_kbnTNK == (int)E010_MitsumoriCommon.TANKA_KEISAN_FLAG.GENKA_KOJOKEI)
                            {
                                cellDisable(spread.Rows[idx].Cells[col.Index]);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the lock rules for a meisai row. It works like the uchiwake handler but has no
        /// tax-flag step, and it never unlocks row 0 or columns containing GAIBU_SUFFIX.
        /// </summary>
        private void lockCellByMeisaiRow(int idx, VmMeisaiView vmRow, IEnumerable<Column> colList)
        {
            UdtIOMeisaiInf meisaiKihon = vmRow.MeisaiKihon;

            //明細属性区分が２つ目以降の場合にすべてロック
            switch (meisaiKihon.MEISAI_ZOKUSEI_KBN)
            {
                // Kinds 3 and 4 lock every listed cell and skip the formula check.
                case 3:
                case 4:
                    foreach (Column col in colList)
                    {
                        cellDisable(spread.Rows[idx].Cells[col.Index]);
                    }
                    break;
                default:
                    // 単価はロック解除候補と判定。各行ごとの状況によりロックする
                    if (!Properties.Settings.Default.LOCK_TANKA)
                    {
                        foreach (Column col in colList)
                        {
                            // 見出しの場合はロックせず
                            if (!col.Name.Contains(GAIBU_SUFFIX) && idx > 0)
                            {
                                // The cell is enabled only when its column name lacks GAIBU_SUFFIX
                                // and the row index is above 0. The cell at row 0 keeps its
                                // current state.
                                cellEnable(spread.Rows[idx].Cells[col.Index]);
                                switch (SystemType)
                                {
                                    case 1:
                                        // Same relock rule as the uchiwake handler: the MototeiKbn
                                        // 0 MEISAI_TN column is locked again under SystemType 1
                                        // with the STANDARD option code.
                                        DObjMitsumoriColumnHeader ocolInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                        string itemName = ocolInfo.ItemName;
                                        int? h_kbn = ocolInfo.MototeiKbn;
                                        if (h_kbn == 0 && itemName == "MEISAI_TN" && App.Current.OptionCode == ClientConstant.OPT_CODE.STANDARD)
                                        {
                                            cellDisable(spread.Rows[idx].Cells[col.Index]);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    // 単価計算式
                    string keyKeisan = "__MEISAI_TN_KEISANSHIKI__";
                    // This check runs even when LOCK_TANKA is on, so GENKA_KOJOKEI formula cells
                    // are always locked for rows of other kinds.
                    var targetCol = spread.Columns.Where(A => A.Name.Contains(keyKeisan)).ToArray();
                    DObjMitsumoriColumnHeader ocolInfoMTNK = null;
                    foreach (Column col in targetCol)
                    {
                        ocolInfoMTNK = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                        // MototeiKbn indexes MeisaiDetail here. Every column whose name contains
                        // the formula key needs a matching detail entry.
                        int? h_kbn = vmRow.MeisaiDetail[(int)ocolInfoMTNK.MototeiKbn].MEISAI_KIN_UCHI_KBN;
                        if (h_kbn == (int)E010_MitsumoriCommon.TANKA_KEISAN_FLAG.GENKA_KOJOKEI)
                        {
                            // Locks the meisai unit-price formula cell for that MototeiKbn
                            // whenever its MEISAI_KIN_UCHI_KBN is GENKA_KOJOKEI.
                            cellDisable(spread.Rows[idx].Cells[col.Index]);
                        }
                    }
                    break;
            }
        }
    }
}
