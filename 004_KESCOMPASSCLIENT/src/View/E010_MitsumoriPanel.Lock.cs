/*
 * Decides and applies locks on the unit-price and price-formula cells of the estimate grid. It
 * also checks whether a detail line's breakdown chain qualifies for fraction-multiple calculation.
 * The LockCellForTankaByRange overloads first clear three shared collections: LockedTankaObject,
 * ToDirectTankaObject and lockedTankeCell. They then hand each cell range to a per-range worker
 * chosen by DataKbn. LockCellForTankaCheck runs the same worker in check-only mode, which stops at
 * the first cell that would need locking and changes no cell. The worker locks a cell when
 * IsLockTankaByTani says the unit decides the price, or when the row has lower breakdowns, and
 * records each locked cell and its detail object in the shared collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力パネル
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 端数倍数計算が行われたものかのチェック
        /// </summary>
        /// <param name="targetMeisaiInf">チェック対象の明細情報</param>
        /// <returns>true:端数倍数計算 / false:通常の計算処理</returns>
        private Boolean CheckBaisuCalc(UdtIOMeisaiInf targetMeisaiInf, Nullable<int> mototeiKbn)
        {
            //子明細はチェック不要
            if (targetMeisaiInf.OYA_MEISAI_NO.HasValue)
            {
                // Child detail lines, which have a parent detail number, never count as
                // fraction-multiple calculated, so the chain walk is skipped for them.
                return false;
            }

            long? targetUchiwakeNo = targetMeisaiInf.UCHIWAKE_NO;
            // Seeded with 0 rather than null; if the target breakdown is not in the kept list, the
            // first iteration looks for breakdown number 0 instead, and that iteration ends in
            // false either way.
            Nullable<long> oyaUchiwakeNo = 0;
            Nullable<long> keepUchiwakeNo = 0;

            //対象の内訳番号から親内訳番号を取得
            UdtIOUchiwakeDetail uchiwakeDetailInfo = new UdtIOUchiwakeDetail();

            // Without the kept breakdown list there is no chain to walk, so the line is treated as
            // ordinary calculation.
            if (this.keepUchiwakeInfList == null)
            {
                return false;
            }

            //親番号を取得
            for (Int32 idx = 1; idx <= this.keepUchiwakeInfList.Count(); idx++)
            {
                // The loop walks upward from the target breakdown through OYA_UCHIWAKE_NO, one
                // level per iteration, for as many iterations as the list has entries. Each level
                // reached must have UCHIWAKE_SU equal to 1, and any iteration that does not hit a
                // continue ends at the return false below. Example: with entries 5 (parent 3) and
                // 3 (no parent), both with quantity 1, idx 1 checks 5 and idx 2 checks 3, so true
                // is returned; if 3 had quantity 2, idx 2 returns false.
                if (idx == 1)
                {
                    if (this.keepUchiwakeInfList.Any(A => A.UCHIWAKE_NO == targetUchiwakeNo))
                    {
                        keepUchiwakeNo = targetUchiwakeNo;
                        oyaUchiwakeNo = this.keepUchiwakeInfList.Where(A => A.UCHIWAKE_NO == keepUchiwakeNo).Select(Q => Q.OYA_UCHIWAKE_NO).First();
                        // First() needs a detail entry in keepUchiwakeDetailList for every
                        // breakdown reached in the info list, or it throws.
                        uchiwakeDetailInfo = this.keepUchiwakeDetailList.Where(A => A.UCHIWAKE_NO == keepUchiwakeNo).First();
                        if (uchiwakeDetailInfo.UCHIWAKE_SU == 1)
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            
                // Reached on the first iteration only when the target breakdown is absent from the
                // list; oyaUchiwakeNo still holds its seed 0 here.
                if(idx == 1)
                {
                    if(!this.keepUchiwakeInfList.Any(A => A.UCHIWAKE_NO == oyaUchiwakeNo))
                    {
                        return false;
                    }
                }

                // From the second iteration on, the parent becomes the current breakdown and its
                // own parent is read for the next iteration.
                if (idx > 1)
                {
                    if (this.keepUchiwakeInfList.Any(A => A.UCHIWAKE_NO == oyaUchiwakeNo))
                    {
                        keepUchiwakeNo = oyaUchiwakeNo;
                        oyaUchiwakeNo = this.keepUchiwakeInfList.Where(A => A.UCHIWAKE_NO == keepUchiwakeNo).Select(Q => Q.OYA_UCHIWAKE_NO).First();

                        uchiwakeDetailInfo = this.keepUchiwakeDetailList.Where(A => A.UCHIWAKE_NO == keepUchiwakeNo).First();
                        if (uchiwakeDetailInfo.UCHIWAKE_SU == 1)
                        {
                            continue;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            
                // When the parent is no longer in the list, keepUchiwakeNo stays on the top
                // breakdown, so each remaining iteration re-checks that same detail until the loop
                // bound is reached.
                if(idx > 1)
                {
                        //最後の内訳まで一致しなかった場合
                        if(!this.keepUchiwakeInfList.Any(A => A.UCHIWAKE_NO == oyaUchiwakeNo))
                        {
                            // Once the parent number is no longer in the list, the chain has
                            // passed its top entry. The decision then rests on the detail of that
                            // top entry, and First() throws if there is none.
                            uchiwakeDetailInfo = this.keepUchiwakeDetailList.Where(A => A.UCHIWAKE_NO == keepUchiwakeNo).First();
                            if (uchiwakeDetailInfo.UCHIWAKE_SU == 1)
                            {
                                continue;
                            }
                            else
                            {
                                return false;
                            }
                        }
                }

                // Any path that did not continue ends here, for example the first iteration when
                // the target breakdown is not in the list.
                return false;
            }
            
            // Reached only when every iteration continued, meaning each breakdown from the target
            // up to the top has quantity 1.
            return true;
        }

        /// <summary>
        /// 内訳単価・見積単価列をロックをする
        /// </summary>
        /// <param name="kSpread">更新対象のSpread</param>
        /// <param name="isNoTani">true:代表の単位による判断なし/false:代表の単位が取引単位の場合は判断なし</param>
        public TANKA_LOCK_RESULT LockCellForTankaByRange(KSpreadGrid kSpread, Boolean isNoTani)
        {
            // Uses the grid's current selection as the ranges to process.
            return LockCellForTankaByRange(kSpread, kSpread.SelectedRanges, isNoTani);
        }

        /// <summary>
        /// 内訳単価・見積単価列をロックをする
        /// </summary>
        /// <param name="kSpread">更新対象のSpread</param>
        /// <param name="isNoTani">true:代表の単位による判断なし/false:代表の単位が取引単位の場合は判断無し</param>
        /// <param name="rangeList">更新対象セル範囲一覧</param>
        public TANKA_LOCK_RESULT LockCellForTankaByRange(KSpreadGrid kSpread, IEnumerable<CellRange> rangeList, Boolean isNoTani)
        {
            // These collections are cleared at the start of each run, so afterwards they describe
            // only this call's locked cells and visited details; LockCellForTankaCheck does not
            // clear them.
            LockedTankaObject.Clear();
            ToDirectTankaObject.Clear();

            // Each non-OK range result overwrites the previous one, so with several ranges the
            // last non-OK result is returned, or OK if no range locked anything.
            TANKA_LOCK_RESULT result = TANKA_LOCK_RESULT.OK;
            TANKA_LOCK_RESULT retByTani = TANKA_LOCK_RESULT.OK;

            //ロックを解除するための向き判断でロック済みかどうかを参地無しで判断
            Boolean isCheckLockOnly = false;

            //セルを戻すための前情報を一旦クリア
            this.lockedTankeCell.Clear();

            // For a DataKbn other than breakdown or detail, nothing is locked and OK is returned
            // after the collections have been cleared.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //単価のロック処理
                    foreach (var range in rangeList)
                    {
                        //列一覧で判断
                        retByTani = LockCellForUchiwakeTankaByRange(kSpread, range, isNoTani, isCheckLockOnly);

                        if (retByTani != TANKA_LOCK_RESULT.OK)
                        {
                            result = retByTani;
                        }
                    }
                break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    //単価のロック処理
                    foreach (var range in rangeList)
                    {
                        //列一覧で判断
                        retByTani = LockCellForMeisaiTankaByRange(kSpread, range, isNoTani, isCheckLockOnly);

                        if (retByTani != TANKA_LOCK_RESULT.OK)
                        {
                            result = retByTani;
                        }
                    }
                break;
            }
            return result;
        }

        /// <summary>
        /// 内訳単価・見積単価列のロック対象かをチェックする
        /// </summary>
        /// <param name="kSpread">更新対象のSpread</param>
        /// <param name="range">更新対象セル範囲</param>
        public TANKA_LOCK_RESULT LockCellForTankaCheck(KSpreadGrid kSpread, CellRange range)
        {
            // Check mode always applies the unit rule and never locks, so it reports TANI or CHILD
            // at the first unlocked cell that a real run would lock.
            Boolean isNoTani = true;
            Boolean isCheckLockOnly = true;

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    //単価のロック処理
                    return LockCellForUchiwakeTankaByRange(kSpread, range, isNoTani, isCheckLockOnly);
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    //単価のロック処理
                    return LockCellForMeisaiTankaByRange(kSpread, range, isNoTani, isCheckLockOnly);
                default:
                    return TANKA_LOCK_RESULT.OK;
            }
        }

        /// <summary>
        /// 単価のロック処理
        /// </summary>
        /// <param name="kSpread">更新対象のSpread</param>
        /// <param name="range">更新対象セル範囲</param>
        /// <param name="isNoTani">true:代表の単位による判断なし/false:代表の単位が取引単位の場合は判断無し</param>
        private TANKA_LOCK_RESULT LockCellForUchiwakeTankaByRange(KSpreadGrid kSpread, CellRange range, Boolean isNoTani, Boolean isCheckOnly)
        {
            // Stays OK until a cell is locked; the first lock reason found, TANI or CHILD, is kept
            // for the rest of the range.
            TANKA_LOCK_RESULT result = TANKA_LOCK_RESULT.OK;

            // Converts the grid range into the row and column indexes and counts used by the
            // filters below.
            E010_MitsumoriDataControl.SpreadIndex spIdx = this.DataControl.GetSpreadIndex(kSpread, range);

            //キーで除外
            String keyTanka = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA;
            String keyKeisan = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA_KEISANSHIKI;

            // Candidates are columns inside the range whose name contains the unit-price or
            // formula key and whose Locked is explicitly false; columns with Locked null or true
            // are never touched. Ordering by index processes a row's cells left to right.
            var targetCol = kSpread.Columns.Where(A => 
                (A.Index >= spIdx.ColumnIndex && A.Index < (spIdx.ColumnIndex + spIdx.ColumnCount)) 
                && (A.Name.Contains(keyTanka) || A.Name.Contains(keyKeisan))
                && (A.Locked != null && A.Locked == false))
                .OrderBy(A => A.Index).ToArray();

            // A range with no candidate columns, such as a selection covering only other columns,
            // returns OK without reading any rows.
            if (targetCol.Count() == 0)
            {
                return result;
            }

            //ロックを解除するか判断
            Boolean isLockCheck = true;
            if (isCheckOnly)
            {
                //単価のロック／ロック解除はチェックのみなので対象でない
                //(同じ単価の行のみチェックが必要なのでほかの計算終了後に判断するため)
                isLockCheck = false;
            }

            IEnumerable<KeyValuePair<Int32, VmUchiwakeView>> targetRow = null;
            // In the mixed view with UpperMototeiKbn set, the third argument is true; the same
            // condition decides below which rows are treated as upper rows.
            if (ViewModel.ViewType == (int)E010_MitsumoriCommon.PANEL_VIEW_TYPE.MIX_VIEW && this.UpperMototeiKbn != null)
            {
                targetRow = DataControl.GetUMainViewAll(kSpread, isLockCheck, true);
            }
            else
            {
                targetRow = DataControl.GetUMainViewAll(kSpread, isLockCheck, false);
            }


            // 指定範囲の行を全て満たす（対象は行のインデックス分の範囲のみ）
            var spreadViewAll = targetRow.Where(A => (A.Key >= spIdx.RowIndex && A.Key < (spIdx.RowIndex + spIdx.RowCount))).ToArray();

            VmUchiwakeView viewUchiwake = null;
            foreach (KeyValuePair<Int32, VmUchiwakeView> vmUchiwake in spreadViewAll)
            {
                Boolean isKaiUchiwake = false;
                Boolean isUpperRow = false;
                // 一括表示時の対象の区分 上段項目の場合
                if (((VmMitsumoriInput)this.ViewModel).ViewType == (int)E010_MitsumoriCommon.PANEL_VIEW_TYPE.MIX_VIEW)
                {
                    if (this.UpperMototeiKbn != null)
                    {
                        // In that case an upper row is one whose KanriRowEdaban is 0, and its
                        // lower-breakdown test uses KanriNo; every other row is tested through
                        // UchiwakeKihon.
                        if (vmUchiwake.Value.KanriRowEdaban == 0)
                        {
                            isKaiUchiwake = MitsumoriCalc.HasKaiUchiwake(vmUchiwake.Value.KanriNo);
                            isUpperRow = true;
                        }
                    }
                }

                if (!isUpperRow)
                {
                    viewUchiwake = vmUchiwake.Value;
                    isKaiUchiwake = MitsumoriCalc.HasKaiUchiwake(viewUchiwake.UchiwakeKihon);
                }

                DObjMitsumoriColumnHeader mainCol = null;
                UdtIOUchiwakeDetail viewUchiwakeDetail = null;
                Cell cell = null;

                foreach (Column columnInfo in targetCol)
                {
                    // The column's header info gives a MototeiKbn, which selects the row's detail
                    // object for this column.
                    mainCol = E010_MitsumoriCommon.GetColumnHeaderInfo(columnInfo.Name);
                    viewUchiwakeDetail = vmUchiwake.Value.UchiwakeDetail[mainCol.MototeiKbn.Value];
                    
                    cell = kSpread.Rows[vmUchiwake.Key].Cells[columnInfo.Index];

                    // ロック解除の場合、
                    if (!isCheckOnly)
                    {
                        //直接単価入力を行ったか判断
                        if (!ToDirectTankaObject.Contains(viewUchiwakeDetail))
                        {
                            // Outside check mode each visited detail is first marked as directly
                            // priced; the BUNSHITSU branch below takes it back out.
                            ToDirectTankaObject.Add(viewUchiwakeDetail);
                        }
                    }

                    //代表区分に関連なく判断が必要な場合（単価→単位、単位→単価等）
                    if (isNoTani && IsLockTankaByTani(viewUchiwakeDetail))
                    {
                        // The unit rule runs before the lower-breakdown test, so it locks a cell
                        // even when the row has no lower breakdowns.
                        if (cell.Locked == true)
                        {
                            //ロック済み
                            continue;
                        }
                        else
                        {
                            if (result == TANKA_LOCK_RESULT.OK)
                            {
                                //単価ロックあり
                                result = TANKA_LOCK_RESULT.TANI;
                            }

                            //チェックのみであればここで処理終了
                            if (isCheckOnly)
                            {
                                // In check mode the first cell that would be newly locked decides
                                // the answer; later cells and rows are not examined.
                                return result;
                            }
                            //単価ロック対象
                            cell.Locked = true;

                            //DeepCopyだと同じ参照先にできないので、オブジェクトを特定し、参照先を取得
                            if (!LockedTankaObject.Contains(viewUchiwakeDetail))
                            {
                                LockedTankaObject.Add(viewUchiwakeDetail);
                            }

                            //保存用リストに追加
                            this.lockedTankeCell.Add(cell);
                            continue;
                        }
                    }

                    //下位内訳がない場合
                    if (!isKaiUchiwake)
                    {
                        //ロックの処理をしない
                        continue;
                    }

                    //再計算が必要な場合は判断を行わない
                    if (viewUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == (int)E010_MitsumoriCommon.KINGAK_UCHI_WARI_KBN.BUNSHITSU && mainCol.ItemName == "UCHIWAKE_TN")
                    {
                        //直接単価対象から除外
                        if (ToDirectTankaObject.Contains(viewUchiwakeDetail))
                        {
                            // For a BUNSHITSU amount split on the UCHIWAKE_TN column, the cell
                            // keeps its state and the detail leaves the direct-price set.
                            ToDirectTankaObject.Remove(viewUchiwakeDetail);
                        }
                        continue;
                    }

                    // Only rows with lower breakdowns reach here; an unlocked cell is locked with
                    // reason CHILD unless a reason was already recorded.
                    if (cell.Locked == true)
                    {
                        //ロック済み
                        continue;
                    }
                    else
                    {
                        if (result == TANKA_LOCK_RESULT.OK)
                        {
                            result = TANKA_LOCK_RESULT.CHILD;
                        }

                        //チェックのみであればここで処理終了
                        if (isCheckOnly)
                        {
                            // As with the unit rule, check mode reports CHILD without changing the
                            // cell.
                            return result;
                        }

                        //内訳単価ロック
                        cell.Locked = true;

                        //保存用リストに追加
                        this.lockedTankeCell.Add(cell);

                        //DeepCopyだと同じ参照先にできないので、オブジェクトを特定し、参照先を取得
                        if (!LockedTankaObject.Contains(viewUchiwakeDetail))
                        {
                            // Adding only when absent keeps one entry per detail, even when both
                            // its price and formula cells are locked in the same run.
                            LockedTankaObject.Add(viewUchiwakeDetail);
                        }
                    }   
                }
            }

            // OK means no cell in the range needed a new lock, either because none qualified or
            // because all were already locked.
            return result;
        }
    }
}
