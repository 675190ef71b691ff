// Other version: members of K0E0_030 written against another product's framework (its ViewUtility and
// CmnDataManager loaders, a query builder MasterQuery/CreateUpdateCDQuery with CommonConst and
// SystemInformation, the F12 search checks, its Log). The program's own versions do the job:
// SearchBaseDataAsync, SearchDataAsync and UpdateAsync (.SearchDataAsync.cs), OpenFileMainte (.OpenFileMainte.cs); getTreeData,
// UpdateMasterData, ImportMasterDataMain and the writers editMstBuzaiKaiso/editMstBuzaiKaisoDetail (through
// the K0E0_MstBuzaiKaiso service) are written in K0E0_030_BuzaiKaisoMasterMaintenance.Members.cs. Out of the build.
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32.SafeHandles;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance
    {
        /// <summary>
        /// 摘要情報を取得する
        /// コンボボックス用にキャストしておく
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstBuzaiTekiyo()
        {
            // The value from GetMstBuzaiTekiyoInfList is cast to IList<CmnDataManager.TekiyoInfo>
            // and stored in cmnDM for the combo boxes. An object of another type would make the
            // explicit cast throw InvalidCastException.
            cmnDM.stbTekiyoInfList = (IList<CmnDataManager.TekiyoInfo>)await K_ESCOMPASS_CLIENT.Lib.Utility.ViewUtility.GetMstBuzaiTekiyoInfList();
            return true;
        }
        /// <summary>
        /// 部材階層マスタを取得する
        /// </summary> 
        public override async Task<bool> getTreeData()
        {
            // 部材階層マスタ情報取得
            treeData = await K_ESCOMPASS_CLIENT.Lib.Utility.ViewUtility.GetMstBuzaiKaisoList();

            // The tree data replaces the treeData field, and the method returns true whenever the
            // load does not throw.
            return true;
        }

        /// <summary>
        /// マスタの更新を実行するメソッド
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> UpdateMasterData()
        {
            #region ワーニングチェック

            // UpdateMasterData runs three gates in order. First comes the required-item warning,
            // which the user may override. Then comes the detail primary-key check, which cannot
            // be overridden. Last come the two master writes, parent before detail.
            int hisuCheck = checkBuzaiKaisoDetailHisu();

            // A positive count from checkBuzaiKaisoDetailHisu brings up the OK/Cancel warning;
            // zero or below skips it entirely.
            if (hisuCheck > 0)
            {
                var result = MessageBox.Show(MstMessage.QK011_001,
                                             Display.DLG_CONFIRM,
                                             MessageBoxButton.OKCancel,
                                             MessageBoxImage.Question);
                // Cancel stops the save with false. OK continues despite the reported count.
                if (result == MessageBoxResult.Cancel)
                { return false; }
            }
            #endregion

            #region 主キーチェック
            //主キーチェック
            UdtMstBuzaiKaisoDetail check = checkBuzaiKaisoDetailPrimaryKey(bindingBuzaiKaisoDetailList);
            // 主キーチェックがかかったら、処理中止
            if ((object)check != null)
            {
                // checkBuzaiKaisoDetailPrimaryKey returns the offending detail row or null. The
                // cast to object makes the null test a plain reference comparison, so any ==
                // operator defined on the row type is not used.
                return false;
            }

            #endregion

            #region マスタの更新処理
            // The parent update must succeed before the detail update is attempted. A false from
            // either ends the save with false.
            try
            {
                // 部材開始位置マスタの更新
                if (!await updateMstBuzaiKaiso())
                { return false; }

                // 部材開始位置詳細マスタの更新
                if (!await updateMstBuzaiKaisoDetail())
                { return false; }
            }
            catch (Exception ex)
            {
                // Any exception from either write is logged and turned into false instead of
                // reaching the caller.
                Log.WriteException(ex);
                return false;
            }
            #endregion

            return true;
        }
        /// <summary>
        /// 部材開始位置マスタの更新をするメソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> editMstBuzaiKaiso(IEnumerable<UdtMstBuzaiKaiso> buzaiKaisoCollection)
        {
            // editMstBuzaiKaiso re-reads the master through reGetTreeData and matches each row to
            // the master row with the same BUZAI_KAISO_NO. One MasterQuery carries every write,
            // and Commit is called only after the whole loop finishes. Any early return of false
            // therefore leaves the query disposed without reaching Commit.
            using (var query = new MasterQuery())
            //マスタ検索
            using (var ordinaryData = (await reGetTreeData()).AsOrdinary())
            {

                // For every row, two CreateUpdateCDQuery wrappers are built: one over the edited
                // row and one over its master row, which is null when no master row matches. Their
                // codes decide which write is made.
                foreach (var editTarget in buzaiKaisoCollection)
                {
                    #region マスタ更新に必要なデータの取得

                    //スプレッドの更新区分
                    using (var spreadUpdateCD = new CreateUpdateCDQuery(editTarget))
                    {
                        //マスタの更新区分
                        using (var masterUpdateCD = new CreateUpdateCDQuery(ordinaryData.Entity
                                                                                        .FirstOrDefault(dataSet
                                                                                                        => dataSet.BUZAI_KAISO_NO == editTarget.BUZAI_KAISO_NO)))
                        {
                            // 更新区分が登録で 且つ マスタデータが存在する場合は CommonConst.UPDATE_CD_DELETEに更新区分を変更する.
                            if ((spreadUpdateCD.IsInsert) && (masterUpdateCD.IsInsert)) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_DELETE; }
                            // Together with the line above, the codes are reconciled. Insert over
                            // an existing insert becomes delete, insert with no master row stays
                            // insert, and update with no master row becomes insert, so an edited
                            // row missing from the master is written as new. After that, a row
                            // still coded insert while the snapshot reports IsNotNull stops the
                            // method with false; otherwise the result of NotDelConvert picks the
                            // case below.
                            if ((spreadUpdateCD.IsInsert) && masterUpdateCD.IsNothing) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_INSERT; }
                            if ((spreadUpdateCD.IsUpdate) && masterUpdateCD.IsNothing) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_INSERT; }

                            #endregion

                            // 更新区分が「登録」且つマスタ検索の件数が1件以上存在する場合
                            if (spreadUpdateCD.IsInsert && ordinaryData.IsNotNull)
                            {
                                //再検索命令
                                return false;
                            }
                            else
                            {
                                //上記以外
                                switch (spreadUpdateCD.NotDelConvert(spreadUpdateCD.UpdateCD))
                                {
                                    #region CommonConst.UPDATE_CD_INSERT
                                    // Inserts start UPDATE_COUNT at 1, the value the count checks
                                    // in the update and delete cases compare against on the next
                                    // save. Creation fields go through masterUpdateCD.IfNothing
                                    // with the current time, PC name and user.
                                    case CommonConst.UPDATE_CD_INSERT:
                                        editTarget.MAKE_DATE = masterUpdateCD.IfNothing(DateTime.Now);
                                        editTarget.MAKE_PC = masterUpdateCD.IfNothing(SystemInformation.PcName());
                                        editTarget.MAKE_USER = masterUpdateCD.IfNothing(SystemInformation.User);
                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_CD = spreadUpdateCD.IfNothing(CommonConst.UPDATE_CD_INSERT);
                                        editTarget.UPDATE_COUNT = 1;

                                        // A failed insert returns false at once, and Commit is not
                                        // reached for any row of this call.
                                        if (!await query.InsertMstBuzaiKaiso(editTarget))
                                        {
                                            return false;
                                        }
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_UPDATE
                                    // This check compares the row's UPDATE_COUNT with the master
                                    // row's count for the same BUZAI_KAISO_NO. For example, a row
                                    // read with count 3 while the master now holds 4 builds the
                                    // undo list and stops the save with false. With 3 on both
                                    // sides, the row is saved with count 4.
                                    case CommonConst.UPDATE_CD_UPDATE:
                                        // 他端末で変更されているか確認
                                        if (editTarget.UPDATE_COUNT
                                             != ordinaryData.ZeroConvert()
                                                            .Entity
                                                            .Where(dataSet
                                                                   => dataSet.BUZAI_KAISO_NO == editTarget.BUZAI_KAISO_NO)
                                                            .Select(dataSet => dataSet.UPDATE_COUNT)
                                                            .FirstOrDefault())
                                        {
                                            // 他PCで更新されているので、再検索を行いUndo、Redoをクリアして処理を抜ける
                                            //Undoリストの作成
                                            MakingUndoList();

                                            //再検索命令
                                            return false;
                                        }

                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_COUNT = editTarget.UPDATE_COUNT + 1;

                                        //既存マスタの更新
                                        if (!await query.UpdateMstBuzaiKaiso(editTarget))
                                        {
                                            //エラー時の処理
                                            return false;
                                        }
                                        // break ends only this row's case, and the loop moves on
                                        // to the next row.
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_DELETE
                                    // Deletes use the same count check as updates. They also raise
                                    // the count and stamp date, PC and user before
                                    // DeleteMstBuzaiKaiso, so the delete is sent with the next
                                    // count.
                                    case CommonConst.UPDATE_CD_DELETE:
                                        // 他端末で変更されているか確認
                                        if (editTarget.UPDATE_COUNT
                                             != ordinaryData.ZeroConvert()
                                                            .Entity
                                                            .Where(dataSet
                                                                  => dataSet.BUZAI_KAISO_NO == editTarget.BUZAI_KAISO_NO)
                                                            .Select(dataSet => dataSet.UPDATE_COUNT)
                                                            .FirstOrDefault())
                                        {
                                            // 他PCで更新されているので、再検索を行いUndo、Redoをクリアして処理を抜ける
                                            //Undoリストの作成
                                            MakingUndoList();

                                            //再検索命令
                                            return false;
                                        }

                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_COUNT = editTarget.UPDATE_COUNT + 1;

                                        //マスタの削除
                                        if (!await query.DeleteMstBuzaiKaiso(editTarget))
                                        {
                                            //エラー時の処理
                                            return false;
                                        }
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_DELETE_DELETE
                                    // This code skips the count check. A failed delete is
                                    // tolerated only when query.IsNoData reports that no row
                                    // matched; the row is then marked UPDATE_CD_DELETE_DELETE and
                                    // the loop goes on. Any other failure returns false.
                                    case CommonConst.UPDATE_CD_DELETE_DELETE:
                                        // 他端末で変更された場合は再検索はしない
                                        if (!await query.DeleteMstBuzaiKaiso(editTarget))
                                        {
                                            // 該当データなしは削除対象の行が
                                            // 存在しないということでエラーとはしない
                                            if (!query.IsNoData)
                                            {
                                                return false;
                                            }
                                            // 状態を変更しておく
                                            editTarget.UPDATE_CD = CommonConst.UPDATE_CD_DELETE_DELETE;
                                        }
                                        break;
                                    #endregion
                                }
                            }
                        }
                    }
                }
                //コミット
                query.Commit();
            }
            // True comes back only after every row was handled and Commit ran.
            return true;
        }
        /// <summary>
        /// 部材開始位置詳細マスタの更新をするメソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> editMstBuzaiKaisoDetail(IEnumerable<UdtMstBuzaiKaisoDetail> editTargetCollection)
        {
            // editMstBuzaiKaisoDetail follows the same steps as editMstBuzaiKaiso. Its master
            // snapshot comes from reGetBuzaiKaisoDetailData, rows are matched on BUZAI_NO, and the
            // detail insert, update and delete calls share one MasterQuery that commits after the
            // loop.
            using (var query = new MasterQuery())
            //マスタ検索
            using (var ordinaryData = (await reGetBuzaiKaisoDetailData()).AsOrdinary())
            {

                foreach (var editTarget in editTargetCollection)
                {
                    #region マスタ更新に必要なデータの取得

                    //スプレッドの更新区分
                    using (var spreadUpdateCD = new CreateUpdateCDQuery(editTarget))
                    {
                        //マスタの更新区分
                        using (var masterUpdateCD = new CreateUpdateCDQuery(ordinaryData.Entity
                                                                                        .FirstOrDefault(dataSet
                                                                                                        => dataSet.BUZAI_NO == editTarget.BUZAI_NO)))
                        {
                            // 更新区分が登録で 且つ マスタデータが存在する場合は CommonConst.UPDATE_CD_DELETEに更新区分を変更する.
                            if ((spreadUpdateCD.IsInsert) && (masterUpdateCD.IsInsert)) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_DELETE; }
                            // The same code reconciliation applies here. For example, a detail row
                            // marked as an update whose BUZAI_NO no longer appears in the snapshot
                            // is inserted instead.
                            if ((spreadUpdateCD.IsInsert) && masterUpdateCD.IsNothing) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_INSERT; }
                            if ((spreadUpdateCD.IsUpdate) && masterUpdateCD.IsNothing) { spreadUpdateCD.UpdateCD = CommonConst.UPDATE_CD_INSERT; }

                            #endregion

                            // 更新区分が「登録」且つマスタ検索の件数が1件以上存在する場合
                            if (spreadUpdateCD.IsInsert && ordinaryData.IsNotNull)
                            {
                                //再検索命令
                                return false;
                            }
                            else
                            {
                                //上記以外
                                switch (spreadUpdateCD.NotDelConvert(spreadUpdateCD.UpdateCD))
                                {
                                    #region CommonConst.UPDATE_CD_INSERT
                                    // A new detail row starts at UPDATE_COUNT 1, and a failed
                                    // insert returns false before Commit.
                                    case CommonConst.UPDATE_CD_INSERT:
                                        editTarget.MAKE_DATE = masterUpdateCD.IfNothing(DateTime.Now);
                                        editTarget.MAKE_PC = masterUpdateCD.IfNothing(SystemInformation.PcName());
                                        editTarget.MAKE_USER = masterUpdateCD.IfNothing(SystemInformation.User);
                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_CD = spreadUpdateCD.IfNothing(CommonConst.UPDATE_CD_INSERT);
                                        editTarget.UPDATE_COUNT = 1;

                                        if (!await query.InsertMstBuzaiKaisoDetail(editTarget))
                                        {
                                            return false;
                                        }
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_UPDATE
                                    // The count check is keyed by BUZAI_NO. A row read with count
                                    // 2 saves as 3 only while the master still holds 2; otherwise
                                    // the undo list is built and false is returned.
                                    case CommonConst.UPDATE_CD_UPDATE:
                                        // 他端末で変更されているか確認
                                        if (editTarget.UPDATE_COUNT
                                             != ordinaryData.ZeroConvert()
                                                            .Entity
                                                            .Where(dataSet
                                                                   => dataSet.BUZAI_NO == editTarget.BUZAI_NO)
                                                            .Select(dataSet => dataSet.UPDATE_COUNT)
                                                            .FirstOrDefault())
                                        {
                                            // 他PCで更新されているので、再検索を行いUndo、Redoをクリアして処理を抜ける
                                            //Undoリストの作成
                                            MakingUndoList();

                                            //再検索命令
                                            return false;
                                        }

                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_COUNT = editTarget.UPDATE_COUNT + 1;

                                        //既存マスタの更新
                                        if (!await query.UpdateMstBuzaiKaisoDetail(editTarget))
                                        {
                                            //エラー時の処理
                                            return false;
                                        }
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_DELETE
                                    // Delete uses the same BUZAI_NO count check and raises the
                                    // count before DeleteMstBuzaiKaisoDetail is called.
                                    case CommonConst.UPDATE_CD_DELETE:
                                        // 他端末で変更されているか確認
                                        if (editTarget.UPDATE_COUNT
                                             != ordinaryData.ZeroConvert()
                                                            .Entity
                                                            .Where(dataSet
                                                                  => dataSet.BUZAI_NO == editTarget.BUZAI_NO)
                                                            .Select(dataSet => dataSet.UPDATE_COUNT)
                                                            .FirstOrDefault())
                                        {
                                            // 他PCで更新されているので、再検索を行いUndo、Redoをクリアして処理を抜ける
                                            //Undoリストの作成
                                            MakingUndoList();

                                            //再検索命令
                                            return false;
                                        }

                                        editTarget.UPDATE_DATE = DateTime.Now;
                                        editTarget.UPDATE_PC = SystemInformation.PcName();
                                        editTarget.UPDATE_USER = SystemInformation.User;
                                        editTarget.UPDATE_COUNT = editTarget.UPDATE_COUNT + 1;

                                        //マスタの削除
                                        if (!await query.DeleteMstBuzaiKaisoDetail(editTarget))
                                        {
                                            //エラー時の処理
                                            return false;
                                        }
                                        break;
                                    #endregion

                                    #region CommonConst.UPDATE_CD_DELETE_DELETE
                                    // A missing row (query.IsNoData) is not an error here, so the
                                    // row is marked UPDATE_CD_DELETE_DELETE and the loop
                                    // continues. Any other failed delete stops the loop with
                                    // false.
                                    case CommonConst.UPDATE_CD_DELETE_DELETE:
                                        // 他端末で変更された場合は再検索はしない
                                        if (!await query.DeleteMstBuzaiKaisoDetail(editTarget))
                                        {
                                            // 該当データなしは削除対象の行が
                                            // 存在しないということでエラーとはしない
                                            if (!query.IsNoData)
                                            {
                                                return false;
                                            }
                                            // 状態を変更しておく
                                            editTarget.UPDATE_CD = CommonConst.UPDATE_CD_DELETE_DELETE;
                                        }
                                        break;
                                    #endregion
                                }
                            }
                        }
                    }
                }
                //コミット
                query.Commit();
            }
            // This is reached only after Commit, when no row in the collection caused an early
            // return.
            return true;
        }
        /// <summary>
        /// 部材開始位置マスタインポートのメソッド
        /// </summary>
        public override async System.Threading.Tasks.Task<bool> ImportMasterDataMain()
        {
            // 検索ボタンの押下
            if (!await CheckAndExecuteF12SearchSub())
            {
                // Both F12 search checks must pass, sub first and then detail, before any import
                // data is read. A false from either ends the import.
                return false;
            }
            if (!await CheckAndExecuteF12SearchDetail())
            {
                return false;
            }

            #region データ取得
            //部材開始位置マスタ
            IEnumerable<UdtMstBuzaiKaiso> buzaiKaisoData = importBuzaiKaiso();

            // A null result from importBuzaiKaiso ends the import before the detail data is read.
            if (buzaiKaisoData == null)
            {
                return false;
            }

            //部材開始位置詳細マスタ
            IEnumerable<UdtMstBuzaiKaisoDetail> buzaiKaisoDetailData = importBuzaiKaisoDetail();

            // A null detail result likewise ends the import, so nothing is written unless both
            // reads return data.
            if (buzaiKaisoDetailData == null)
            {
                return false;
            }
            #endregion

            #region 主キーチェック
            //主キーチェック
            UdtMstBuzaiKaisoDetail check = checkBuzaiKaisoDetailPrimaryKey(buzaiKaisoDetailData);
            // 主キーチェックがかかったら、処理を続行しない
            if ((object)check != null)
            {
                // The primary-key check runs on the imported detail rows, not on the bound list. A
                // duplicate stops the import before any write.
                return false;
            }

            #endregion

            #region マスタ更新に必要なデータの取得
            //部材開始位置マスタ
            var copyBuzaiKaiso = buzaiKaisoData.Where(x => x.UPDATE_CD == "I" || x.UPDATE_CD == "U" || x.UPDATE_CD == "D")
                                              .ToArray();

            //部材開始位置詳細マスタ
            var copyBuzaiKaisoDetail = buzaiKaisoDetailData.Where(x => x.UPDATE_CD == "I" || x.UPDATE_CD == "U" || x.UPDATE_CD == "D")
                                                          .ToArray();
            #endregion

            #region マスタの更新処理

            // Only rows coded "I", "U" or "D" reach the writers, and ToArray runs each filter
            // once; rows with any other or a null code are left out. Parent rows are written
            // before detail rows, each through its own query and commit.
            try
            {
                //部材開始位置マスタ
                if (!await editMstBuzaiKaiso(copyBuzaiKaiso))
                { return false; }

                //部材開始位置詳細マスタ
                if (!await editMstBuzaiKaisoDetail(copyBuzaiKaisoDetail))
                { return false; }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged and ClearRecallMasterData is called before
                // false is returned. This reset happens only on the import path, not in
                // UpdateMasterData.
                Log.WriteException(ex);
                // Smile起動初期化処理で初期化可能なマスタなら初期化
                ClearRecallMasterData();
                return false;
            }
            #endregion

            // True means both tables were written and committed.
            return true;
        }

    }
}
