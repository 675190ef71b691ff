// Out of the build: K0E0_002_KamokuKensakuMasterMaintenance members of other versions that repeat the program's own.
// Against Messages/CommonProcess dialogs, WebRequestMstMainteKamokuKensaku and a CSV reader: UpdateMasterData and
// UpdateMasterDataSaimoku with writeMstData/writeMstDataSaimoku repeat UpdateMasterData (.UpdateAndImport);
// ImportMasterDataMain repeats ImportMasterDataMain (.UpdateAndImport).
// Against the ApiCommonClass web API: the empty GetMasterData, getShumokuList, getKamokuList, getSaimokuList,
// getTreeData, getMstKamokuKensaku and getMstSaimokuKensaku repeat GetMasterData (main piece),
// getShumokuList/getKamokuList of the main piece and the service fetches of .MasterLists
// (GetMstSaimokuList, getTreeData, GetMstKamokuKensakuList,
// GetMstSaimokuKensakuList) that GetMasterData calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataAccess;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;
using SYMETEC_CLIENT_CUSTOM.Common;
using SYMETEC_CLIENT_CUSTOM.Window;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDisplayType;
using K_ESCOMPASS_COMMON_LIB.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM.DataAccess;
using K_ESCOMPASS_CLIENT_CUSTOM.Window;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_002_KamokuKensakuMasterMaintenance
    {
        /// <summary>
        /// 編集したマスタデータを更新する
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> UpdateMasterData()
        {
            // ret starts false, so every validation exit below returns false without writing.
            bool ret = false;

            // When SelectedTreeObj is set, the codes come from its OldValue node rather than from
            // the tree's current selection.
            if (SelectedTreeObj != null)
            {
                VmTree<UdtShumokuKamokuSaimokuTree> vmOld = (VmTree<UdtShumokuKamokuSaimokuTree>)SelectedTreeObj.OldValue;
                selectedShumokuCd = vmOld.Tree.SHUMOKU_CD;
                selectedKamokuCd = vmOld.Tree.KAMOKU_CD;
            }
            else
            {
                // These casts throw if masterTree has no selected item or the item is not a VmTree
                // of UdtShumokuKamokuSaimokuTree.
                selectedShumokuCd = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.SHUMOKU_CD;
                selectedKamokuCd = ((VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem).Tree.KAMOKU_CD;
            }

            //スプレッドシートに入力された値の整合性をチェック
            UdtMstKamokuKensaku primaryChk = primaryCheck(mstKamokuKensakuEdit);
            // A non-null row from primaryCheck stops the update. The dialog text is built from
            // that row's shumoku code, kamoku code and search name.
            if (primaryChk != null)
            {
                //スプレッドシートに入力された値が不正の場合エラー
                showErrorMessage(
                    Messages.MsgDuplicateKey
                     ,  String.Format(Resources.CultureInfo, Messages.APP_NAME, CommonProcess.GetPrgName(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType))
                     , MessageBoxButton.OK
                     , new String[] { primaryChk.SHUMOKU_CD + Messages.DL_SHUMOKU_CD + primaryChk.KAMOKU_CD + Messages.DL_KAMOKU_CD + primaryChk.KENSAKU_KAMOKU_NM });

                //ダイアログをフォーカス
                this.Activate();
                // Activate returns focus to this window after the modal dialog closes.
                return ret;
            }

            // Any positive count from checkKeyKomoku aborts the update, and nothing is sent to the
            // server.
            if (checkKeyKomoku() > 0)
            {
                //スプレッドシートに入力された科目KEYが不正の場合エラー
                CommonProcess.ShowErrorMessage(
                    Messages.MsgDuplicateKeyModified
                     ,  String.Format(Resources.CultureInfo, Messages.APP_NAME, CommonProcess.GetPrgName(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), MessageBoxButton.OK);

                //ダイアログをフォーカス
                this.Activate();
                return ret;
            }

            //エラーが見つからなかったらDBに書込み
            ret = await this.writeMstData(this.makingUpdateData());
            // makingUpdateData runs only after both checks passed. The write result is returned
            // unchanged.
            return ret;
        }

        /// <summary>
        /// 編集したマスタデータを更新する
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> UpdateMasterDataSaimoku()
        {
            // ret starts false, so both validation exits below return false.
            bool ret = false;

            //スプレッドシートに入力された値の整合性をチェック
            UdtMstKamokuKensaku primaryChk = primaryCheckSaimoku(mstKamokuKensakuEdit);
            // primaryCheckSaimoku also returns a UdtMstKamokuKensaku row. Here the dialog shows
            // KENSAKU_SAIMOKU_NM instead of the kamoku search name.
            if (primaryChk != null)
            {
                //スプレッドシートに入力された値が不正の場合エラー
                showErrorMessage(
                    Messages.MsgDuplicateKey
                     , String.Format(Resources.CultureInfo, Messages.APP_NAME, CommonProcess.GetPrgName(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType))
                     , MessageBoxButton.OK
                     , new String[] { primaryChk.SHUMOKU_CD + Messages.DL_SHUMOKU_CD + primaryChk.KAMOKU_CD + Messages.DL_KAMOKU_CD + primaryChk.KENSAKU_SAIMOKU_NM });

                //ダイアログをフォーカス
                this.Activate();
                return ret;
            }

            // A positive count from checkKeySaimoku stops the update before any data is built.
            if (checkKeySaimoku() > 0)
            {
                //スプレッドシートに入力された科目KEYが不正の場合エラー
                CommonProcess.ShowErrorMessage(
                    Messages.MsgDuplicateKeyModified
                     , String.Format(Resources.CultureInfo, Messages.APP_NAME, CommonProcess.GetPrgName(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType)), MessageBoxButton.OK);

                //ダイアログをフォーカス
                this.Activate();
                return ret;
            }

            //エラーが見つからなかったらDBに書込み
            ret = await this.writeMstDataSaimoku(this.makingUpdateDataSaimoku());
            // The saimoku payload is built and sent only when no key problem was found.
            return ret;
        }

        /// <summary>
        /// サーバ上にあるMstを更新する
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(WsMstMainteKamokuKensaku updateDataList)
        {
            bool ret = false;

            // A new accessor is created for each write.
            WebRequestMstMainteKamokuKensaku updTblAccessor = new WebRequestMstMainteKamokuKensaku();

            //データアクセスメソッドをコールして、ＤＢを更新
            ret = await updTblAccessor.WriteKamokuKensakuMstDataTbl(updateDataList);

            // The result is whatever WriteKamokuKensakuMstDataTbl reported for the kamoku search
            // table.
            return ret;
        }

        /// <summary>
        /// サーバ上にあるMstを更新する
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private async Task<bool> writeMstDataSaimoku(WsMstMainteKamokuKensaku updateDataList)
        {
            bool ret = false;

            // This method uses the same accessor class as writeMstData but calls the saimoku
            // write.
            WebRequestMstMainteKamokuKensaku updTblAccessor = new WebRequestMstMainteKamokuKensaku();

            //データアクセスメソッドをコールして、ＤＢを更新
            ret = await updTblAccessor.WriteKamokuKensakuSaimokuMstDataTbl(updateDataList);

            // The result is the saimoku write's boolean, passed through unchanged.
            return ret;
        }

        /// <summary>
        /// Excelデータを取り込む
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> ImportMasterDataMain()
        {
            #region Excelからのデータ取得
            //サーバの設定に従ってExcelファイルを置換する
            Encoding enc = CommonProcess.GetFileEncode();
            // The import path combines the ENCODE_PATH setting with the kamoku search import file
            // name.
            string path = makingDirectory(Properties.Settings.Default.ENCODE_PATH, MstFiles.FILE_IMPORT_KAMOKU_KENSAKU);

            //Excel取得
            StreamReader sr = new StreamReader(path, enc);

            // num counts lines read, starting at 1. The check below uses it to skip the first line
            // as a header.
            int num = 1;

            int importCount = 0;
            string[] wrkStrArray;
            UdtMstKamokuKensaku newUdtMstKamokuKensaku;
            IEnumerable<UdtMstKamokuKensaku> newImport = new List<UdtMstKamokuKensaku>();

            while (sr.Peek() >= 0)
            {
                string input = sr.ReadLine();

                if (num > 1)
                {
                    importCount = importCount + 1;
                    // Fields are taken by position 0 to 4, so a line with fewer than five parts
                    // throws IndexOutOfRangeException.
                    wrkStrArray = Encoding.ASCII.GetString(enc.GetBytes(input)).Split('?');

                    // Every imported row is marked with update code "I" and gets the generation
                    // currently selected in sedaiList.
                    newUdtMstKamokuKensaku = new UdtMstKamokuKensaku
                    {
                        UPDATE_CD = "I",
                        SEDAI_NO = (int)this.sedaiList.SelectedValue,
                        SHUMOKU_CD = wrkStrArray[0],
                        KAMOKU_CD = wrkStrArray[1],
                        SAIMOKU_CD = wrkStrArray[2],
                        KENSAKU_KAMOKU_NM = wrkStrArray[3],
                        KENSAKU_SAIMOKU_NM = wrkStrArray[4]
                    };

                    // Concat builds a lazy chain. The rows are enumerated only when ToList runs
                    // below.
                    newImport = newImport.Concat(new[] { newUdtMstKamokuKensaku });
                }

                num = num + 1;
            }
            #endregion

            #region データベース（MST）にデータを取り込む作業
            // SEDAI_NO is read from the first imported row. When the file holds only a header
            // line, the list is empty and the index throws before anything is sent.
            WsMstMainteKamokuKensaku updateDataList = new WsMstMainteKamokuKensaku();

            //世代現在
            updateDataList.SEDAI_NO = newImport.ToList()[0].SEDAI_NO;

            updateDataList.KamokuKensakuPrm = newImport;

            WebRequestMstMainteKamokuKensaku updTblAccessor = new WebRequestMstMainteKamokuKensaku();

            //データアクセスメソッドをコールして、ＤＢを更新
            bool ret = await updTblAccessor.WriteKamokuKensakuMstDataTbl(updateDataList);

            // The reader is closed only after the server write has been awaited.
            sr.Close();
            #endregion

            return false;
        }

        /// <summary>
        /// masterデータを取得
        /// </summary>
        public async override void GetMasterData()
        {
            // 処理なし
        }

        /// <summary>
        /// 科目種別マスタデータを取得
        /// </summary>
        /// <returns>マスタデータ(科目種別)</returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList()
        {
            // Each call creates two ApiCommonClass instances, one for the access info and one for
            // the request. The anonymous object passes koumoku_id as the request parameter.
            return await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_001, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListShumoku)
                , new { koumoku_id = KCSTLibGcm.ConstClass.SYMETEC_KOUMOKU_ID_K0A0_SHUMOKU });
        }

        /// <summary>
        /// 科目マスタデータを取得
        /// </summary>
        /// <returns>マスタデータ(科目)</returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList()
        {
            // The kamoku list uses the same window id and user as the shumoku list, but a
            // different action code and koumoku_id.
            return await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_001, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListKamoku)
                , new { koumoku_id = KCSTLibGcm.ConstClass.SYMETEC_KOUMOKU_ID_K0A0_KAMOKU });
        }

        /// <summary>
        /// 細目マスタデータを取得
        /// </summary>
        /// <returns>マスタデータ(細目)</returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList()
        {
            // The saimoku list follows the same pattern with its own action and koumoku_id.
            return await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_001, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListSaimoku)
                , new { koumoku_id = KCSTLibGcm.ConstClass.SYMETEC_KOUMOKU_ID_K0A0_SAIMOKU });
        }

        /// <summary>
        /// ツリーデータを取得
        /// </summary>
        /// <returns></returns>
        public async override Task<Boolean> getTreeData()
        {
            // The empty list is replaced as soon as the awaited request returns.
            this.shumokuKamokuTreeData = new List<UdtShumokuKamokuSaimokuTree>();

            this.shumokuKamokuTreeData = await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0E0_002, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListShumokuKamokuSaimokuTree)
                , new { koumoku_id = ConstClassEsc.KOUMOKU_ID_E0A0_SHUMOKU_KAMOKU_SAIMOKU_TREE, });

            // True is returned without checking shumokuKamokuTreeData, so a caller that stops on
            // false does not stop here.
            return true;
        }

        /// <summary>
        /// 科目検索マスタデータを取得
        /// </summary>
        /// <returns>科目検索マスタデータ</returns>
        private async Task<IEnumerable<UdtMstKamokuKensaku>> getMstKamokuKensaku()
        {
            // The kamoku search fetch uses window id WIN_K0E0_002, unlike the WIN_K0A0_001 id used
            // by the three master list fetches.
            return await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0E0_002, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListMstKamokuKensaku)
                , new { koumoku_id = ConstClassEsc.KOUMOKU_ID_E0A0_KAMOKU_KENSAKU_MST });
        }

        /// <summary>
        /// 細目検索マスタデータを取得
        /// </summary>
        /// <returns>細目検索マスタデータ</returns>
        private async Task<IEnumerable<UdtMstSaimokuKensaku>> getMstSaimokuKensaku()
        {
            // The saimoku search master is requested with its own action code and koumoku_id under
            // the same window id.
            return await new ApiCommonClass().GetCommonListAsync(
                K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0E0_002, _K_ESCOMPASS_COMMON_USER
                , new ApiCommonClass().GetApiAccessInfo(EnumApiControllerCode.Common, EnumApiActionCode.GetListMstSaimokuKensaku)
                , new { koumoku_id = ConstClassEsc.KOUMOKU_ID_E0A0_SAIMOKU_KENSAKU_MST });
        }
    }
}
