/*
 * Manages a generation-control master in two grids: header rows in masterSpread and, per header,
 * detail rows keyed by master category in masterSpreadDetail. AddRowMasterSpread creates header
 * rows through initNewSedaiKanri and, for every entry in masterKbnList, a detail row through
 * initNewSedaiKanriDetail, appending it to mstSedaiKanriDetailListCopy. Before saving,
 * checkKeyKomoku validates required fields and selects the first offending row.
 * deleteMstDataShiborikomi then marks removed original rows as deletes, and shiborikomiUpdateData
 * merges them with changed rows into a WsMstMainteSedaiKanri payload. kariSedaiKanriNo is shared
 * state that numbers new rows in sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 世代管理マスタメンテナンスコントロール
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        //---マスタ区分が19(項目)の除外対象
        private const int MASTER_KBN_EXCEPT_19 = 19;

        //---初期世代No
        private const int SEDAI_NO_DEFAULT = 99;

        //---世代管理マスタリストの取得用プロパティ
        private IEnumerable<UdtMstSedaiKanri> mstSedaiKanriList { get; set; }
        //---世代管理マスタ明細リストのコピー取得用プロパティ
        private IList<UdtMstSedaiKanriDetail> mstSedaiKanriDetailListCopy { get; set; }
        //---世代管理マスタ編集用プロパティ
        private VmMstSedaiKanri mstSedaiKanriEdit { get; set; }
        //---マスタ区分リストの取得用プロパティ
        private IEnumerable<UdtHanyoNameRet> masterKbnList { get; set; }
        //---世代リストの取得用プロパティ
        private IEnumerable<UdtSedaiRet> allSedaiList { get; set; }
        //---世代管理の仮番号移行用プロパティ
        private int? kariSedaiKanriNo { get; set; }

        /// <summary>
        /// 主キーの重複チェック
        /// </summary> 
        private UdtMstSedaiKanriDetailImport primaryCheck(IEnumerable<UdtMstSedaiKanriDetailImport> mstData)
        {
            //---主キーの重複チェック---
            var checkGroupingData = from item in mstData
                                    group item by new
                                    {
                                        // Rows are grouped by the pair of generation-control
                                        // number and master category, so two rows both holding (3,
                                        // 5) form one group with count 2.
                                        item.SEDAI_KANRI_NO,
                                        item.MASTER_KBN
                                    } into g
                                    select new
                                    {
                                        g.Key,
                                        count = g.Count()
                                    };
               
            // Stops at the first group with more than one row, so only one duplicate pair is
            // reported even if several exist.
            foreach (var check in checkGroupingData)
            {
                //---主キーが重複しているとき---
                if (check.count > 1)
                {
                    // The returned object carries just the two key fields, enough for the caller
                    // to name the duplicated pair.
                    return new UdtMstSedaiKanriDetailImport
                    {
                        SEDAI_KANRI_NO = check.Key.SEDAI_KANRI_NO,
                        MASTER_KBN = check.Key.MASTER_KBN
                    };
                }
            }

            // Null means no duplicate pair, which is also the result for empty input.
            return null;
        }

        /// <summary>
        /// 必須項目未入力エラーチェック
        /// </summary>
        /// <returns>true:エラーなし,false:エラーあり</returns>
        private Boolean checkKeyKomoku()
        {
            // Both checks run even after the first fails, so a failing detail check replaces the
            // header selection made above.
            var flg = true;
            //---世代管理マスタ未入力チェック---
            var chkSedaiKanriItem = mstSedaiKanriEdit.MstSedaiKanriList.Where(mstData => !mstData.SEDAI_KANRI_NO.HasValue ||
                                                                          string.IsNullOrEmpty(mstData.SEDAI_KANRI_NM) ||
                                                                          !mstData.DISP_NO.HasValue).ToArray();
            //---世代管理マスタの未入力有り---
            if (chkSedaiKanriItem.Count() > 0)
            {
                flg = false;
                // Selects the first header missing its number, name or display order; column -1
                // with width 1 selects the whole row.
                masterSpread.SelectedItem = chkSedaiKanriItem.First();
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Single);

            }

            //---システム種別による明細の未入力チェック---
            var system_type = App.Current.SystemType;
            IEnumerable<UdtMstSedaiKanriDetail> chkDetailItem;
            // System type 0 checks only categories 0 and 18; a null MASTER_KBN is skipped here
            // because null == 0 is false.
            if (system_type == 0) //---共販MV
            {
                // A detail counts as incomplete when any key is missing or SEDAI_NO still equals
                // the default 99, for example a detail created with no matching entry in
                // allSedaiList.
                chkDetailItem = mstSedaiKanriDetailListCopy.Where(mstData =>
                                 ((mstData.MASTER_KBN == 0 || mstData.MASTER_KBN == 18) && (!mstData.SEDAI_KANRI_NO.HasValue || !mstData.MASTER_KBN.HasValue ||
                                  !mstData.SEDAI_NO.HasValue || (mstData.SEDAI_NO.HasValue && mstData.SEDAI_NO.Value == SEDAI_NO_DEFAULT)))).ToArray();
            }
            else { //---キャトル
                // Other system types check every category except those listed; a null MASTER_KBN
                // passes these != tests and is then caught by !MASTER_KBN.HasValue.
                chkDetailItem = mstSedaiKanriDetailListCopy.Where(mstData =>
                                 ((mstData.MASTER_KBN != MASTER_KBN_EXCEPT_19 && mstData.MASTER_KBN != 20 && mstData.MASTER_KBN != 4 && mstData.MASTER_KBN != 6 && mstData.MASTER_KBN != 10 && mstData.MASTER_KBN != 15 && mstData.MASTER_KBN != 26) && (!mstData.SEDAI_KANRI_NO.HasValue || !mstData.MASTER_KBN.HasValue ||
                                  !mstData.SEDAI_NO.HasValue || (mstData.SEDAI_NO.HasValue && mstData.SEDAI_NO.Value == SEDAI_NO_DEFAULT)))).ToArray();
            }
            
            //---世代管理マスタの未入力有り---
            if (chkDetailItem.Count() > 0)
            {
                flg = false;
                UdtMstSedaiKanriDetail targetDetail = chkDetailItem.First();
                // Finds the header owning the incomplete detail by matching SEDAI_KANRI_NO, so
                // both grids can point at the problem.
                UdtMstSedaiKanri target = mstSedaiKanriEdit.MstSedaiKanriList.Where(item => item.SEDAI_KANRI_NO == targetDetail.SEDAI_KANRI_NO).FirstOrDefault();
                masterSpread.SelectedItem = target;
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Single);
                masterSpreadDetail.SelectedItem = targetDetail;
                masterSpreadDetail.Select(new CellRange(masterSpreadDetail.ActiveRowIndex, -1, 1, 1), SelectionType.Single);
            }

            return flg;
        }

        /// <summary>
        /// 削除する世代管理マスタ情報の取得
        /// </summary>
        private IEnumerable<UdtMstSedaiKanri> deleteMstDataShiborikomi()
        {
            // Deleted rows are originals with no edited row of the same number other than an
            // insert; with originals 1, 2, 3 and edited rows 1 and 3, row 2 is deleted.
            var deleteData = from delMstData in mstSedaiKanriList
                             where !(from mstData in mstSedaiKanriList
                                     from mstDataEdit in mstSedaiKanriEdit.MstSedaiKanriList
                                     where mstData.SEDAI_KANRI_NO == mstDataEdit.SEDAI_KANRI_NO &&
                                           mstDataEdit.UPDATE_CD != Consts.UPDATE_CD_INSERT
                                     select mstData).Contains(delMstData)
                             orderby delMstData.DISP_NO
                             select delMstData;

            // The query is deferred, so this loop and every later enumeration by the caller run it
            // again.
            foreach (UdtMstSedaiKanri mstData in deleteData)
            {
                mstData.UPDATE_CD = Consts.UPDATE_CD_DELETE;
            }

            return deleteData;
        }
        /// <summary>
        /// 更新対象保管リストへの格納
        /// </summary>
        /// <param name="deleMstData">削除対象の世代管理マスタ情報</param>
        /// <returns>世代管理マスタメンテナンスWebサービス用情報</returns>
        private WsMstMainteSedaiKanri shiborikomiUpdateData(IEnumerable<UdtMstSedaiKanri> deleMstData)
        {
            //---更新対象の世代管理マスタ情報のみ抽してwebサービスに渡すデータをセット---
            IEnumerable<UdtMstSedaiKanri> updateMstData = mstSedaiKanriEdit.MstSedaiKanriList.Where(mstData => !String.IsNullOrEmpty(mstData.UPDATE_CD))
                                                                                     .OrderBy(mstData => mstData.DISP_NO).ToArray();

            // Deleted rows are placed ahead of updated and inserted rows in the payload.
            if (deleMstData.Count() > 0)
            {
                updateMstData = deleMstData.Concat(updateMstData).ToArray();
            }

            // Only details with an update code are sent, leaving out categories 19, 20 and 26,
            // ordered by category.
            IEnumerable<UdtMstSedaiKanriDetail> mstDataDetail = mstSedaiKanriDetailListCopy.Where(mstData => (!String.IsNullOrEmpty(mstData.UPDATE_CD)) && (mstData.MASTER_KBN != MASTER_KBN_EXCEPT_19) && (mstData.MASTER_KBN != 20) && (mstData.MASTER_KBN != 26))
                                                                                            .OrderBy(mstData => mstData.MASTER_KBN).ToArray();

            WsMstMainteSedaiKanri updateDataList = new WsMstMainteSedaiKanri
            {
                MstSedaiKanriList = updateMstData,
                MstSedaiKanriDetailList = mstDataDetail
            };

            return updateDataList;
        }


        //---「新行挿入」ボタンクリック時イベント---
        public override void AddRowMasterSpread()
        {
            // activeSpread decides whether the header grid or the detail grid receives the insert
            // request.
            switch (activeSpread)
            {
                case ActiveSpread.ICHIRAN:

                    // The first selected range is kept so the selection can be restored after each
                    // inserted row.
                    var preSelect = masterSpread.SelectedRanges[0];

                    foreach (var selectRange in masterSpread.SelectedRanges)
                    {
                        var mstIndex = 0;
                        // When the new-row placeholder is active, mstIndex stays 0, but the row is
                        // then added at the end instead of inserted.
                        if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex)
                        {
                            if (selectRange == preSelect)
                            {
                                masterSpread.Select(new CellRange(selectRange.Row, -1, 1, 1), SelectionType.Single);
                            }
                            else
                            {
                                // Ranges after the first select the row one below their recorded
                                // start before their index is read.
                                masterSpread.Select(new CellRange(selectRange.Row + 1, -1, 1, 1), SelectionType.Single);
                            }
                            //---選択行のIndexを取得---
                            mstIndex = mstSedaiKanriEdit.MstSedaiKanriList.IndexOf((UdtMstSedaiKanri)masterSpread.SelectedItem);
                        }
                        // RowCount rows are created per range, each inserted at the same mstIndex,
                        // so later rows land above earlier ones.
                        for (int i = 0; i < selectRange.RowCount; i++)
                        {
                            //---世代管理マスタへの行挿入---
                            UdtMstSedaiKanri newSedaiKanri = new UdtMstSedaiKanri();
                            newSedaiKanri = initNewSedaiKanri(newSedaiKanri);
                            if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                            {
                                //---新規作成行選択中は末行に追加---
                                mstSedaiKanriEdit.MstSedaiKanriList.Add(newSedaiKanri);
                            }
                            else
                            {
                                //---取得したIndex番目に取得できた行挿入---
                                mstSedaiKanriEdit.MstSedaiKanriList.Insert(mstIndex, newSedaiKanri);
                            }
                            //---挿入した世代管理マスタに明細情報挿入---
                            masterSpread.Select(preSelect, SelectionType.Single);
                            // Every category in masterKbnList gets one detail tied to the new
                            // header's provisional number.
                            foreach (UdtHanyoNameRet masterKbn in masterKbnList)
                            {
                                UdtMstSedaiKanriDetail newSedaiKanriDetail = new UdtMstSedaiKanriDetail();
                                newSedaiKanriDetail = initNewSedaiKanriDetail(newSedaiKanriDetail, masterKbn.HANYO_MEISHO_KBN, newSedaiKanri.SEDAI_KANRI_NO);
                                mstSedaiKanriDetailListCopy.Add(newSedaiKanriDetail);
                            }
                            // The detail view is refreshed after every inserted header, not once
                            // at the end.
                            shiborikomiDetailData();

                        }
                        // Marks the master as changed after each processed range.
                        updateMasterFlg = true;
                    }
                    break;
                case ActiveSpread.DETAIL:
                    // Rows cannot be inserted in the detail grid, so an information message is
                    // shown and the undo step for this action is dropped.
                    MessageBox.Show(MstMessage.IK0B3_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                    setUndoListStateOneBefore();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 挿入世代管理マスタ情報の初期化
        /// </summary>
        private UdtMstSedaiKanri initNewSedaiKanri(UdtMstSedaiKanri newSedaiKanri)
        {
            newSedaiKanri.UPDATE_CD = Consts.UPDATE_CD_INSERT;
            // If the counter is null it stays null and new rows get a null number, which
            // checkKeyKomoku then reports; otherwise, for example, 100 becomes 101 and is
            // assigned.
            kariSedaiKanriNo = kariSedaiKanriNo != null ? kariSedaiKanriNo + 1 : null;
            newSedaiKanri.SEDAI_KANRI_NO = kariSedaiKanriNo;
            newSedaiKanri.DELETE_FLG = false;
            //---編集中の行にイベント追加---
            newSedaiKanri.PropertyChanged += sedaiKanriMaster_PropertyChanged;
            return newSedaiKanri;
        }

        /// <summary>
        /// 挿入世代管理マスタ明細情報の初期化
        /// </summary>
        private UdtMstSedaiKanriDetail initNewSedaiKanriDetail(UdtMstSedaiKanriDetail newSedaiKanriDetail, int? masterKbn, int? sedaiKanriNo)
        {
            newSedaiKanriDetail.UPDATE_CD = Consts.UPDATE_CD_INSERT;
            newSedaiKanriDetail.MASTER_KBN = masterKbn;
            newSedaiKanriDetail.SEDAI_KANRI_NO = sedaiKanriNo;
            //---世代Noの初期値を設定---
            newSedaiKanriDetail.SEDAI_NO = SEDAI_NO_DEFAULT;
            //---同じマスタ区分の世代があれば最大の世代Noで初期化---
            if (allSedaiList.Any())
            {
                // Takes the highest SEDAI_NO among generations of the same category; with 1, 3 and
                // 2 for category 5 the detail starts at 3, and with no match it keeps 99.
                UdtSedaiRet newSedaiNo = allSedaiList.OrderByDescending(x => x.SEDAI_NO).FirstOrDefault(x => x.MASTER_KBN == newSedaiKanriDetail.MASTER_KBN);
                if (newSedaiNo != null)
                {
                    newSedaiKanriDetail.SEDAI_NO = newSedaiNo.SEDAI_NO;
                }
            }
            //---編集中の行にイベント追加---
            newSedaiKanriDetail.PropertyChanged += sedaiKanriMasterDetail_PropertyChanged;
            return newSedaiKanriDetail;
        }

        //---前回操作の取消時無限ループ回避---
        private void setUndoListStateOneBefore()
        {
            // Removes the most recent undo entry, the one recorded for the rejected operation.
            MyUndoPop();

            //---元の状態に戻すボタンが無効か確認---
            if (UndoList.Count == 0)
            {
                // With nothing left to undo, both undo buttons are disabled.
                quickUndo.IsEnabled = false;
                undo.IsEnabled = false;

                // Unless undoFlg is set, the change flags are cleared so the screen no longer
                // counts as having pending edits.
                if (!undoFlg)
                {
                    updateMasterFlg = false;
                    mstDetailUpdateFlg = false;
                }
            }
        }
    }
}
