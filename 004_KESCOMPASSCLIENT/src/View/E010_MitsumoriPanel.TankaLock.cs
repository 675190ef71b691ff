/*
 * Decides which unit-price and classification cells in the estimate spread can be edited, by
 * setting Cell.Locked on cells inside selected ranges. LockCellForMeisaiTankaByRange locks price
 * cells when the detail has no unit or the row has kai details. It records what it changed in
 * lockedTankeCell, LockedTankaObject and ToDirectTankaObject. UnLockCellForTanka undoes that pass
 * by unlocking each recorded cell and clearing all three lists. LockCellForNaigaiByRange reads the
 * clipboard and unlocks a classification cell only when its pasted text matches a known name,
 * while the IsLockTankaByTani and IsLockTankaByChild overloads state the per-detail lock rules as
 * predicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{ 
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 選択範囲内の明細単価に対してロック処理を行う
        /// </summary>
        /// <param name="kSpread">現場管理見積取込スプレッド</param>
        /// <param name="range">対象の選択領域</param>
        /// <param name="isNoTani">単位が入力されているか</param>
        /// <param name="isCheckOnly">明細単価にロック処理を行わず確認だけ</param>
        /// <returns>ロックの判定結果</returns>
        private TANKA_LOCK_RESULT LockCellForMeisaiTankaByRange(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, CellRange range, bool isNoTani, bool isCheckOnly)
        {
            // The result starts as OK and is changed only by the first cell that gets locked, so
            // whichever reason comes first (TANI or CHILD) is the one returned, even if later
            // cells match the other rule.
            TANKA_LOCK_RESULT lockResult = TANKA_LOCK_RESULT.OK;
            E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(kSpread, range);
            string keyTanka = E010_MitsumoriCommon.KEY_MEISAI_TANKA;
            string keyKeisan = E010_MitsumoriCommon.KEY_MEISAI_TANKA_KEISANSHIKI;
            // Only columns inside the range whose name holds the price or formula key and whose
            // column Locked is explicitly false are handled. A column with Locked null is skipped
            // like a locked one. Ordering by Index makes each row go left to right.
            var targetCols = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSpread).Columns.Where(A => {
                if (A.Index >= spIdx.ColumnIndex && A.Index < spIdx.ColumnIndex + spIdx.ColumnCount)
                {
                    if (A.Name.Contains(keyTanka) || A.Name.Contains(keyKeisan))
                    {
                        bool? isLock = A.Locked;
                        if (!isLock.GetValueOrDefault() && isLock != null) return true;
                    }
                }
                return false;
            }).OrderBy(A => A.Index).ToArray();
            // With no such columns, OK is returned before any list or cell is touched.
            if (targetCols.Count() == 0)
            {
                return lockResult;
            }
            bool isViewAll = true;
            if (isCheckOnly)
            {
                //チェックのみの場合は非表示行も確認
                isViewAll = false;
            }
            IEnumerable<KeyValuePair<int, VmMeisaiView>> VMMainAll;
            if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
            {
                //追加モードの場合、上の元停区分がある場合、
                //現場管理見積取込スプレッドの全てのデータを取得する
                //取得元：編集前の見積画面表示項目
                VMMainAll = DataControl.GetMMainViewAll(kSpread, isViewAll, true);
            }
            else
            {
                VMMainAll = DataControl.GetMMainViewAll(kSpread, isViewAll, false);
            }
            // Keys are spread row indexes, so only rows from RowIndex to RowIndex + RowCount - 1
            // are kept; for example, RowIndex 5 and RowCount 3 keep keys 5, 6 and 7.
            var mmae = VMMainAll.Where(A => A.Key >= spIdx.RowIndex && A.Key < spIdx.RowIndex + spIdx.RowCount).ToArray();
            UdtIOMeisaiInf mInf = null;
            UdtIOMeisaiDetail mMeisai = null;
            DObjMitsumoriColumnHeader colHeader = null;
            Cell target = null;
            bool isExistKai;
            foreach (var row in mmae)
            {
                // Reset for each row so one row's kai result never carries over to the next.
                isExistKai = false;
                if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
                {
                    //追加モード
                    if (row.Value.KanriRowEdaban == 0)
                    {
                        //下に表示する空行のみ、上の元停区分から下の改設を確認する。
                        isExistKai = MitsumoriCalc.HasKaiMeisai(row.Value.KanriNo);
                    }
                    else
                    {
                        mInf = row.Value.MeisaiKihon;
                        isExistKai = MitsumoriCalc.HasKaiMeisai(mInf);
                    }
                }
                else
                {
                    mInf = row.Value.MeisaiKihon;
                    isExistKai = MitsumoriCalc.HasKaiMeisai(mInf);
                }

                foreach (var col in targetCols)
                {
                    colHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                    // The detail is chosen per column from the MototeiKbn read out of the column
                    // name, so two columns of one row can point at different details.
                    mMeisai = row.Value.MeisaiDetail[colHeader.MototeiKbn.Value];
                    target = kSpread.Rows[row.Key].Cells[col.Index];
                    // In lock mode every handled detail is first marked as a direct price; the kai
                    // branch below may take it out again.
                    if (!isCheckOnly)
                    {
                        if (!ToDirectTankaObject.Contains(mMeisai))
                        {
                            ToDirectTankaObject.Add(mMeisai);
                        }
                    }
                    // The unit rule is tried before the kai rule, so a detail with no unit is
                    // locked as TANI even when its row also has kai details.
                    if (isNoTani && this.IsLockTankaByTani(mMeisai))
                    {
                        bool? isLock = target.Locked;
                        // Goes ahead when the cell's Locked is false or null, so cells that are
                        // already locked are neither counted nor recorded, and UnLockCellForTanka
                        // will not unlock them later.
                        if (!(isLock.GetValueOrDefault() && isLock != null))
                        {
                            if (lockResult == TANKA_LOCK_RESULT.OK)
                            {
                                lockResult = TANKA_LOCK_RESULT.TANI;
                            }
                            // In check mode the method returns at the first cell that would be
                            // locked, before changing any cell or list.
                            if (isCheckOnly)
                            {
                                return lockResult;
                            }
                            target.Locked = true;
                            if (!LockedTankaObject.Contains(mMeisai))
                            {
                                LockedTankaObject.Add(mMeisai);
                            }
                            this.lockedTankeCell.Add(target);
                        }
                    }
                    else if (isExistKai)
                    {
                        // When the row has kai details, the MEISAI_TN column of a detail whose
                        // MEISAI_KIN_UCHI_KBN is 6 or 9 stays editable and is removed from
                        // ToDirectTankaObject. Every other handled column is locked and reported
                        // as CHILD.
                        if (mMeisai.MEISAI_KIN_UCHI_KBN == 6 && colHeader.ItemName == "MEISAI_TN")
                        {
                            if (ToDirectTankaObject.Contains(mMeisai))
                            {
                                ToDirectTankaObject.Remove(mMeisai);
                            }
                        }
                        else if (mMeisai.MEISAI_KIN_UCHI_KBN == 9 && colHeader.ItemName == "MEISAI_TN")
                        {
                            if (ToDirectTankaObject.Contains(mMeisai))
                            {
                                ToDirectTankaObject.Remove(mMeisai);
                            }
                        }
                        else
                        {
                            bool? isLock = target.Locked;
                            if (!(isLock.GetValueOrDefault() && isLock != null))
                            {
                                if (lockResult == TANKA_LOCK_RESULT.OK)
                                {
                                    lockResult = TANKA_LOCK_RESULT.CHILD;
                                }
                                if (isCheckOnly)
                                {
                                    return lockResult;
                                }
                                target.Locked = true;
                                this.lockedTankeCell.Add(target);
                                if (!LockedTankaObject.Contains(mMeisai))
                                {
                                    LockedTankaObject.Add(mMeisai);
                                }
                            }
                        }
                    }
                }
            }
            return lockResult;
        }

        /// <summary>
        /// 単価へのロック処理を解除する
        /// </summary>
        public void UnLockCellForTanka()
        {
            // Only cells recorded by the lock pass are unlocked; cells locked in any other way
            // keep their state.
            foreach (var target in this.lockedTankeCell)
            {
                target.Locked = false;
            }
            // Emptying all three lists lets the next lock pass start from nothing instead of
            // adding to old entries.
            this.lockedTankeCell.Clear();
            this.LockedTankaObject.Clear();
            this.ToDirectTankaObject.Clear();
        }
        /// <summary>
        /// クリップボード情報を参照して内外訳列に状態を設定
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="rangeList"></param>
        /// <returns></returns>
        public bool LockCellForNaigaiByRange(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, IEnumerable<CellRange> rangeList)
        {
            //クリップボードからデータ取得
            string rngValue = System.Windows.Clipboard.GetText();
            //改行区切りで取得
            string[] lineValues = rngValue.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            //末尾の空要素を抜く(Excelからの貼り付け対応)
            int indexOfLastNullString = lineValues.ToList().FindLastIndex(string.IsNullOrEmpty);
            // Removes only a final empty line left by a trailing newline. For example, "a",
            // newline, "b", newline splits into a, b and an empty string, which becomes a and b.
            // The index > 0 test keeps a lone empty line, so lineValues never ends up empty and
            // the modulo steps below never divide by zero.
            if (indexOfLastNullString > 0 && indexOfLastNullString == (lineValues.Count() - 1))
            {
                //改行コード相当の末尾の空要素を除くlineValues.Count() - 1までとる。
                lineValues = lineValues.Take(indexOfLastNullString).ToArray();
            }
            foreach (var range in rangeList)
            {
                E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(kSpread, range);
                string keyNaigaiKbn = E010_MitsumoriCommon.KEY_NAIGAI_KBN_TXT;
                string keyNaigaiKbnNm = E010_MitsumoriCommon.KEY_NAIGAI_KBN_NM_TXT;
                // Unlike the price pass, only classification columns that are currently locked are
                // taken, because this pass decides which of them to unlock.
                var targetCols = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSpread).Columns.Where(A => {
                    if (A.Index >= spIdx.ColumnIndex && A.Index < spIdx.ColumnIndex + spIdx.ColumnCount)
                    {
                        if (A.Name.Contains(keyNaigaiKbn) || A.Name.Contains(keyNaigaiKbnNm))
                        {
                            bool? isLock = A.Locked;
                            if (isLock.GetValueOrDefault() && isLock != null) return true;
                        }
                    }
                    return false;
                }).OrderBy(A => A.Index).ToArray();

                // The first range with no such columns makes the method return false at once, and
                // any later ranges in rangeList are not handled.
                if (targetCols.Count() == 0)
                {
                    return false;
                }
                IEnumerable<KeyValuePair<int, VmMeisaiView>> VMMainAll = null;
                if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
                {
                    //追加モードの場合、上の元停区分がある場合、
                    //現場管理見積取込スプレッドの全てのデータを取得する
                    //取得元：編集前の見積画面表示項目
                    VMMainAll = DataControl.GetMMainViewAll(kSpread, true, true);
                }
                else
                {
                    // Unlike the check-only price pass, the second argument here is always true.
                    VMMainAll = DataControl.GetMMainViewAll(kSpread, true, false);
                }
                var mmae = VMMainAll.Where(A => A.Key >= spIdx.RowIndex && A.Key < spIdx.RowIndex + spIdx.RowCount).ToArray();
                Cell target = null;
                int i = 0;//貼り付け元の行数が足りなくても縦に繰り返し
                foreach (var row in mmae)
                {
                    var rows = lineValues.Count();
                    i = row.Key - spIdx.RowIndex;
                    if (rows - 1 < (i))
                    {
                        i = i % rows;
                    }
                    string[] columnValues = lineValues[i].Split('\t');
                    int j = 0;
                    var columns = columnValues.Count();
                    foreach (var col in targetCols)
                    {
                        target = kSpread.Rows[row.Key].Cells[col.Index];
                        string naigaiNm = string.Empty;
                        // j is the column's offset within the whole range, not its position among
                        // targetCols, so the value comes from the tab field lined up with that
                        // column. It wraps the same way; with 3 fields, offset 4 reads field 1.
                        j = col.Index - spIdx.ColumnIndex;
                        if (columns - 1 < (j))
                        {
                            j = j % columns;
                        }

                        naigaiNm = columnValues[j];
                        // DefaultIfEmpty(null).First() gives null when no entry in category 760
                        // has exactly this HANYO_NM. The cell is unlocked only when a match
                        // exists, and any other text, including an empty one, locks it.
                        var info = MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 760 && A.HANYO_NM == naigaiNm)
                            .DefaultIfEmpty(null).First();
                        if (info != null)
                        {
                            target.Locked = false;
                        }
                        else
                        {
                            target.Locked = true;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 単価をロックする対象かどうか
        /// </summary>
        /// <param name="udtDetail">内訳明細</param>
        /// <returns>ロック対象かどうか</returns>
        public bool IsLockTankaByTani(UdtIOUchiwakeDetail udtDetail)
        {
            // Locks only when the ENV_CAN_INP_WHEN_TANKA_IS_NULL setting is false and both the
            // unit code and the unit name are null or empty. When the setting is true, this never
            // asks for a lock.
            if (!Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL &&
                string.IsNullOrEmpty(udtDetail.TANI_CD) && string.IsNullOrEmpty(udtDetail.TANI_NM))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Applies the same unit rule to a meisai detail; this is the overload
        /// LockCellForMeisaiTankaByRange calls.
        /// </summary>
        public bool IsLockTankaByTani(UdtIOMeisaiDetail udtDetail)
        {
            if (!Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL &&
                string.IsNullOrEmpty(udtDetail.TANI_CD) && string.IsNullOrEmpty(udtDetail.TANI_NM))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 単価をロックする対象かどうか
        /// </summary>
        /// <param name="udtInf">内訳本体</param>
        /// <param name="udtDetail">内訳明細</param>
        /// <returns></returns>
        public bool IsLockTankaByChild(UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail)
        {
            // Asks for a lock only when the inf has kai details and UCHIWAKE_KIN_UCHI_KBN is
            // anything other than 6, null included.
            bool isKai = MitsumoriCalc.HasKaiUchiwake(udtInf);
            if (isKai)
            {
                if (udtDetail.UCHIWAKE_KIN_UCHI_KBN != 6 || udtDetail.UCHIWAKE_KIN_UCHI_KBN == null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 単価をロックする対象かどうか
        /// </summary>
        /// <param name="udtInf">内訳本体</param>
        /// <param name="udtDetail">内訳明細</param>
        /// <returns></returns>
        public bool IsLockTankaByChild(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Meisai counterpart of the rule above. It does not look at which column is being
            // edited, and it exempts only kind 6.
            bool isKai = MitsumoriCalc.HasKaiMeisai(udtInf);
            if (isKai)
            {
                if (udtDetail.MEISAI_KIN_UCHI_KBN != 6 || udtDetail.MEISAI_KIN_UCHI_KBN == null)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
