// Other version: members of K0C0_018 written against another product's framework (its direct database
// access _Db.GetMstData with where statements, the record manager _DataMng, the change-confirmation window
// launchConfirmWindow, the wait cursor, its message constants, the tab pages tabItem_Den/changeTab/TabInfo,
// the information search SearchJohoData(Joho), readIdouList, setMasterData().event1). The program's own
// versions do the job: GetMasterData is OnCreated (.OnCreated.xaml.cs); UpdateMasterData (both forms) is the .CheckCellValue.xaml.cs
// save (updateMstData, G090_BunsekiBukenHikakuhyoOut.svc/WriteMstBunsekiParam);
// getBunsekiGaiyoMasterData and procGetMasterData are written against the program's analysis-master read
// (G090_Bunseki.readtBunsekiGaiyoMaster) in K0C0_018_BunsekiMaster.Members.cs. Out of the build.
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0C0_018_BunsekiMaster
    {
        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public async override void GetMasterData()
        {
            #region 固定リスト作成

            // Passes the existing syosaiKeiNm collection rather than assigning a new one, with
            // fourteen literal entries whose HANYO_MEISHO_KBN and DISP_NO match and run from 1 to
            // 14; the last argument is false here, while the two enum-based calls below pass true.
            clearAddObservableColllection(syosaiKeiNm, new List<UdtHanyoNameRet>
            {
                new UdtHanyoNameRet{
                    // Every fixed entry uses this same category number; an added entry keeps the
                    // pattern by taking the next value for both HANYO_MEISHO_KBN and DISP_NO, for
                    // example 15 and 15.
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 1, 
                    DISP_NO = 1, 
                    HANYO_NM = "数量", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 2, 
                    DISP_NO = 2, 
                    HANYO_NM = "換算数量", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 3, 
                    DISP_NO = 3, 
                    HANYO_NM = "延床面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 4, 
                    DISP_NO = 4, 
                    HANYO_NM = "延床面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 5, 
                    DISP_NO = 5, 
                    HANYO_NM = "専有面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 6, 
                    DISP_NO = 6, 
                    HANYO_NM = "専有面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 7, 
                    DISP_NO = 7, 
                    HANYO_NM = "共用面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 8, 
                    DISP_NO = 8, 
                    HANYO_NM = "共用面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 9, 
                    DISP_NO = 9, 
                    HANYO_NM = "敷地面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 10, 
                    DISP_NO = 10, 
                    HANYO_NM = "敷地面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 11, 
                    DISP_NO = 11, 
                    HANYO_NM = "建築面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 12, 
                    DISP_NO = 12, 
                    HANYO_NM = "建築面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 13, 
                    DISP_NO = 13, 
                    HANYO_NM = "延容積", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 14, 
                    DISP_NO = 14, 
                    HANYO_NM = "ユニット数", 
                    HEADER_FLG = false }
            }, false);

            // Unlike the literal list above, these items come from the members of the
            // G090_SYOSAI_BUNDAI_KBN enum, converted by G090_Bunseki.ToUdtHanyoNameRetEnum under
            // category 8880, so changing the enum changes the list.
            clearAddObservableColllection(syosaiBunDaiKbn, G090_Bunseki.ToUdtHanyoNameRetEnum<G090_SYOSAI_BUNDAI_KBN>(8880), true);

            // Built the same way from the G090_SYOSAI_BUNSYO_KBN enum under category 8890.
            clearAddObservableColllection(syosaiBunSyoKbn, G090_Bunseki.ToUdtHanyoNameRetEnum<G090_SYOSAI_BUNSYO_KBN>(8890), true);

            #endregion
            
            // The fixed lists are filled before this read is awaited. Its bool is not checked;
            // this file's getBunsekiGaiyoMasterData returns true on every path anyway, so the tab
            // focus and changeTab below always run.
            await getBunsekiGaiyoMasterData();

            tabItem_Den.Focus();

            //デフォルトで最新の情報を取得する
            changeTab();
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            // The save runs first; if it reports false, the method returns at once and neither
            // re-reads the master nor refreshes the tab.
            if(!await this.updateMstData())
            {
                return false;
            }

            // Runs only after a successful save, re-reading the analysis master through the
            // BUNSEKI_MST information search.
            await this.getBunsekiGaiyoMasterData();

            // Only in WRITE mode with the Data tab current is the tab redrawn; in any other mode
            // or tab the master is re-read but the visible tab is left as it was.
            if(myMode.Equals(WindowMode.WRITE) && this.tabInfo.Equals(TabInfo.Data))
            {
                changeTab();
            }

            return true;
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        public async Task<bool> UpdateMasterData(List<string> list = null)
        {
            // ret stays false until updateMstData sets it, so every early exit before the write
            // reports failure.
            bool ret = false;

            // Every exit path below hides the wait cursor before it returns; a new exit path must
            // do the same, or the wait cursor stays up.
            this.cursor.showWaitCursor();

            //For K4_ESCOMPASSに合わせて、Updateしないのにそのまま返す
            if (!updateMasterFlg)
            {
                // When updateMasterFlg is false, nothing is written: a notice is shown and true is
                // returned, so callers treat an unchanged screen as a successful save.
                MessageBox.Show(CommonConstants.MSG_DON_NOT_SAVE_DATA_MESSAGE,
                                                                    "",
                                                                    MessageBoxButton.OK,
                                                                    MessageBoxImage.Information);
                this.cursor.hideWaitCursor();
                return true;
            }

            //▼余白行削除
            ((GcSpreadGrid)this.masterSpread).CurrentCell = null;
            //▲余白行削除

            setData();

            // launchValidate gates the whole save; on failure the message held in setUpMsg is
            // shown and false is returned before any database read.
            if (!launchValidate())
            {
                this.showMessage(setUpMsg);
                this.cursor.hideWaitCursor();
                return ret;
            }

            // Reads the current database rows that match whereStatementBunsekiMst, passing
            // select_bunsekiMst itself as input and KOMOKU_CD's field name; the resulting set is
            // the before side given to the confirm window.
            select_bunsekiMst = _Db.GetMstData<UdtBunsekiMst>(
                select_bunsekiMst,
                whereStatementBunsekiMst,
                out msg,
                UdtBunsekiMst.KOMOKU_CD.DBFieldName);

            // A null result stops the save with the update-error message.
            if (select_bunsekiMst == null)
            {
                this.cursor.hideWaitCursor();
                MessageBox.Show(CommonConstants.MSG_DB_UPDATE_ERR, "", MessageBoxButton.OK, MessageBoxImage.Information);
                return ret;
            }

            // The same read is done over the edited rows in mstBunseki Edit, giving the after side
            // compared in the confirm window.
            selectChangeBunsekiMst = _Db.GetMstData<UdtBunsekiMst>(
                                                                   mstBunsekiEdit.ToList(),
                                                                   whereStatementBunsekiMst,
                                                                   out msg,
                                                                   UdtBunsekiMst.KOMOKU_CD.DBFieldName);

            updateRecord = _DataMng.MakingRecordObject(updateUsr);

            // Shows the before and after sets, the user name, the BUNSEKI master index and list,
            // which is null when called from the parameterless overload; a declined confirmation
            // returns false and nothing is written.
            if (!launchConfirmWindow(select_bunsekiMst,
                                 selectChangeBunsekiMst,
                                 updateUsr.USER_NM,
                                 (int)MST_IDX.BUNSEKI,
                                 list))
            {
                this.cursor.hideWaitCursor();
                return false;
            }

            // The only write in this overload. updateMstData also hides the cursor on each of its
            // paths, so the hide below repeats it.
            ret = await this.updateMstData();

            this.cursor.hideWaitCursor();

            if (!ret)
            {
                return false;
            }

            // As in the parameterless overload, the re-read and the tab refresh run only after a
            // successful write.
            await this.getBunsekiGaiyoMasterData();

            if (myMode.Equals(WindowMode.WRITE) && this.tabInfo.Equals(TabInfo.Data))
            {
                changeTab();
            }

            return true;
        }

        /// <summary>
        /// マスタ保全（更新系）
        /// </summary>
        private async Task<bool> updateMstData()
        {
            // Without a database object, the connect-error message is shown and false is returned
            // before the write delegate is touched.
            if (_Db == null)
            {
                MessageBox.Show(CommonConstants.MSG_CONTECT_DB_ERR,
                                                                    "",
                                                                    MessageBoxButton.OK,
                                                                    MessageBoxImage.Information);

                this.cursor.hideWaitCursor();

                return false;
            }

            // The write itself is the event1 delegate obtained from setMasterData(); its bool
            // decides which message is shown and whether the change state is reset.
            var ret = await this.setMasterData().event1.Invoke();

            if (ret)
            {
                // In DELETE mode the completion notice is not shown, but the flag and the list are
                // still reset below.
                if (!myMode.Equals(WindowMode.DELETE))
                {
                    MessageBox.Show(CommonConstants.MSG_UPDATE_FINISH,
                                    "",
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                }

                // Clearing the flag sends the next UpdateMasterData(list) call down the no-change
                // path until updateMasterFlg is set again.
                updateMasterFlg = false;

                readIdouList.Clear();
            }
            else
            {
                // On failure, updateMasterFlg and readIdouList are left as they were, so a retry
                // runs the full validation and confirmation again.
                MessageBox.Show(CommonConstants.MSG_DB_UPDATE_ERR,
                                "",
                                MessageBoxButton.OK,
                                MessageBoxImage.Information);
            }

            this.cursor.hideWaitCursor();

            return ret;
        }

        /// <summary>
        /// 中区分変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void sedaiList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any selection change reloads the current tab through changeTab; nothing is awaited,
            // even though the handler is async.
            changeTab();
        }

        /// <summary>
        /// 分析情報概要情報を取得
        /// </summary>
        /// <returns></returns>
        async Task<bool> getBunsekiGaiyoMasterData()
        {
            // Requests a single information kind, BUNSEKI_MST, from SearchJohoData; the method
            // then returns true whatever the search did, so callers cannot detect a failed read
            // from its result.
            var listJohoData = new List<Joho>();

            listJohoData.Add(Joho.BUNSEKI_MST);
            
            await this.SearchJohoData(listJohoData);

            return true;
        }

        /// <summary>
        /// マスタデータ取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> procGetMasterData()
        {
            // Loads rows matching whereStatementBunsekiMst into mstBunseki Edit, passing the
            // SHUMOKU_CD, KAMOKU_CD and SAIMOKU_CD field names joined by commas into one string,
            // such as "X,Y,Z" for field names X, Y and Z.
            var ret = await
                    this.getMasterData(
                    _Db,
                    mstBunsekiEdit,
                    whereStatementBunsekiMst,
            UdtBunsekiMst.SHUMOKU_CD.DBFieldName + "," + UdtBunsekiMst.KAMOKU_CD.DBFieldName + "," + UdtBunsekiMst.SAIMOKU_CD.DBFieldName);

            // On a failed load, the cursor is hidden, the update-error message is shown and false
            // is returned, skipping initializeNewObjectLaunch.
            if (!ret)
            {
                this.cursor.hideWaitCursor();

                MessageBox.Show(CommonConstants.MSG_DB_UPDATE_ERR,
                            "",
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                return ret;
            }

            // Reached only after a successful load, so it works on the freshly filled mstBunseki
            // Edit.
            initializeNewObjectLaunch();

            return true;
        }
    }
}
