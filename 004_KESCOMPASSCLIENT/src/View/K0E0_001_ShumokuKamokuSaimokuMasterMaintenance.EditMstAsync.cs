/*
 * Loads the lookup data that the master-maintenance window needs: the unit master, three
 * general-name categories and the tree for the selected generation. It also imports a workbook
 * that replaces the type, account and detail masters. Each loader calls the web service through
 * the shared EsHttpClient instance, parses the returned status into that endpoint's enum, stores
 * the result in a field of the window and returns false on failure. Import runs editMstAsync,
 * which copies the chosen file and reads three sheets. It then tags every cached master row with
 * UPDATE_CD "D", appends the imported rows and sends the three lists in order to the write
 * endpoints, stopping at the first failure.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///外注経費の勘定科目マスター[K0E0_001]クラス
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 単位マスタ取得API処理
        /// </summary>
        /// <returns>戻り値：True：処理成功／False：処理失敗</returns>
        protected async Task<bool> getMstTaniListAsync()
        {
            var httpClient = EsHttpClient.Instance;

            // サーバーから単位マスタ一覧取得を行う。
            var httpResponse = await httpClient.SendRequestAsync(this, "K0A0_MstTani.svc/GetMstTaniList");

            // Enum.Parse throws when the status string is neither a member name nor a number of
            // the enum, so only a parseable status reaches the comparison; only CONNECTION_ERROR
            // or a null body counts as failure here.
            var status = ServiceUtility.GetStatus(httpResponse);

            // 戻り値ステータスを判断
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.CONNECTION_ERROR 
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(httpResponse) == null)
            {
                // 「システムの起動に失敗しました。」をダイアログに表示し、本画面終了。
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // 本画面終了
                this.Close();

                // The window is already closed when false is returned, so a caller that checks the
                // result can stop its loading sequence.
                return false;
            }

            // The body is read a second time, now as unit rows, and replaces mstTaniList.
            this.mstTaniList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstTani>>(httpResponse);

            return true;
        }

        /// <summary>
        /// 汎用名称取得Api処理
        /// </summary>
        /// <returns>戻り値：True：処理成功／False：処理失敗</returns>
        protected async Task<bool> getHanyoNameListAsync()
        {
            // パララメータ作成
            var hanyoParameter = new[]
            {
                new UdtHanyoNamePrm(50), // 内訳種別
                new UdtHanyoNamePrm(2330), // 数・内訳区分
                new UdtHanyoNamePrm(COUNT_COLUMN_SAIMOKU_REFERENCE), // 建築設備区分
            };

            // 汎用名称取得
            var hanyoResponse = await this.getHanyoNameListAsync(hanyoParameter);

            // 戻り値判定
            if (hanyoResponse == null)
            {
                // A null result returns false with no message and without closing the window.
                return false;
            }

            // 一覧を取得する。
            foreach (var hanyoName in hanyoParameter)
            {
                // Each of the three categories must yield at least one entry. The first empty one
                // shows EZ999_020 and aborts, leaving all three list fields unchanged; unlike the
                // other loaders, this path does not close the window.
                if (HanyoNameUtility.GetHanyoNameList(hanyoResponse, hanyoName.CATEGORY_NO.Value).Count() == 0)
                {
                    // エラーメッセージ表示
                    MessageBox.Show(Message.EZ999_020, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK,
                        MessageBoxImage.Error);

                    return false;
                }
            }

            // The fields are assigned only after all three categories have passed the check above.
            uchiwakeShubetsuList = HanyoNameUtility.GetHanyoNameList(hanyoResponse, 50);
            // 数・内訳区分
            this.uchiwakeSuUchiwakeKbnList = HanyoNameUtility.GetHanyoNameList(hanyoResponse, 2330);

            this.kenchikuSetsubiKbnList =
                HanyoNameUtility.GetHanyoNameList(hanyoResponse, COUNT_COLUMN_SAIMOKU_REFERENCE);

            return true;
        }

        /// <summary>
        /// 木構造テーブルのデータ取得Api(K0E0_MstShumokuKamokuSaimoku/GetShuKaSaimokuTree)を呼び出し、木構造テーブルのデータを取得する。
        /// </summary>
        /// <returns>戻り値：True：処理成功／False：処理失敗</returns>
        protected async Task<bool> getShuKaSaimokuTreeAsync()
        {
            // SEDAI_NO is unboxed from the generation list's selected value, so a selection
            // holding an int must exist or the cast throws; the request carries one
            // default-constructed UdtShumokuKamokuSaimokuPrm.
            var httpClient = EsHttpClient.Instance;

            // 項目設定処理
            var param = new WsMstShumokuKamokuSaimokuKey
            {
                SEDAI_NO = (int)sedaiList.SelectedValue,
                ShumokuKamokuSaimokuPrm = new[]
                {
                    new UdtShumokuKamokuSaimokuPrm()
                }
            };

            // サーバーから木構造のデータ取得を行う。
            var httpResponse =
                await
                    httpClient.SendRequestAsync<WsMstShumokuKamokuSaimokuKey>(
                        this,
                        "K0E0_MstShumokuKamokuSaimoku.svc/GetShuKaSaimokuTree",
                        param);

            // 返却値プロパティ。
            var status = ServiceUtility.GetStatus(httpResponse);

            // 戻り値ステータスを判断
            if ((ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHU_KA_SAIMOKU_TREE.CONNECTION_ERROR 
                || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(httpResponse) == null)
            {
                // メッセージ表示
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                // 自画面を終了する
                this.Close();

                // Same failure pattern as the unit loader: message, close, then false, with
                // treeData left as it was.
                return false;
            }

            // Treeデータを格納する。
            this.treeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(httpResponse);

            return true;
        }

        /// <summary>
        /// 取込処理(取込ファイルの種目・科目・細目シートでマスタを置き換える)
        /// </summary>
        /// <returns>処理が成功の場合、True。</returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            // All three lists are passed as null because editMstAsync overwrites its parameters
            // with the rows read from the workbook before it uses them.
            return await this.editMstAsync(null, null, null);
        }

        /// <summary>
        /// MSTファイルの編集を行う。
        /// </summary>
        /// <param name="shumokuList">編集する種目リスト。</param>
        /// <param name="kamokuList">編集する勘定科目リスト。</param>
        /// <param name="saimokuList">編集する細目リスト。</param>
        /// <returns>処理が成功の場合、True。</returns>
        protected async Task<bool> editMstAsync(IEnumerable<UdtMstShumoku> shumokuList, IEnumerable<UdtMstKamoku> kamokuList,
            IEnumerable<UdtMstSaimoku> saimokuList)
        {
            // 一時フォルダが存在しない場合は作成する
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SHUMOKU_KAMOKU_SAIMOKU);

            // The selected file is copied to excelForPrint and the copy is opened rather than the
            // original; File.Copy without an overwrite flag throws if that path already exists.
            using (var inputStream = this.opendiag.OpenFile())
            {
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // The workbook needs at least three sheets; with fewer, EK0E0_001 is formatted
                // with the required count 3 and nothing is sent to the server.
                if (this.excelCreator.SheetCount < 3)
                {
                    MessageBox.Show(string.Format(MstMessage.EK0E0_001, 3), Display.DLG_IMPORT_ERROR, MessageBoxButton.OK,
                        MessageBoxImage.Error);

                    return false;
                }

                // Sheets are read in this order. A null from any reader aborts before the later
                // sheets are read and before anything is written.
                shumokuList = this.importShumokuSheet();
                if (shumokuList == null)
                {
                    return false;
                }

                kamokuList = this.importKamokuSheet();
                if (kamokuList == null)
                {
                    return false;
                }

                saimokuList = this.importSaimokuSheet();
                if (saimokuList == null)
                {
                    return false;
                }
            }

            // Every cached type row is tagged UPDATE_CD "D" and placed before the imported rows,
            // so the server receives both sets in one list. For example, 2 cached rows and 3
            // imported rows give an array of 5 whose first 2 carry "D". The tag is set on the
            // cached objects themselves and stays on them even if a later step returns false.
            foreach (var shumoku in mstShumokuList)
            {
                shumoku.UPDATE_CD = "D";
            }

            // ToArray fixes the combined sequence once, so the write request serialises a settled
            // list.
            shumokuList = mstShumokuList.Concat(shumokuList).ToArray();

            // The account rows get the same tagging and ordering as the type rows.
            foreach (var kamoku in mstKamokuList)
            {
                kamoku.UPDATE_CD = "D";
            }

            kamokuList = mstKamokuList.Concat(kamokuList).ToArray();

            // The detail rows get the same tagging and ordering as the type rows.
            foreach (var saimoku in mstSaimokuList)
            {
                saimoku.UPDATE_CD = "D";
            }

            saimokuList = mstSaimokuList.Concat(saimokuList).ToArray();


            // The three writes run one after another and stop at the first failure; writes that
            // were already sent are not undone here.
            if (!await editShumokuMst(shumokuList))
            {
                return false;
            }

            if (!await this.editKamokuMst(kamokuList))
            {
                return false;
            }

            if (!await this.editSaimokuMst(saimokuList))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MSTファイルの編集を行う。
        /// </summary>
        /// <param name="shumokuList">編集する種目リスト。</param>
        /// <returns>処理が成功の場合、True。</returns>
        protected async Task<bool> editShumokuMst(IEnumerable<UdtMstShumoku> shumokuList)
        {
            // Only CONNECTION_ERROR is treated as failure; any other status returns true, and no
            // message is shown here, so reporting is left to the caller.
            var httpClient = EsHttpClient.Instance;
            var httpResponse =
                await
                    httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/WriteMstShumokuList", shumokuList);
            
            // 返却値プロパティ。
            var getStatus = ServiceUtility.GetStatus(httpResponse);

            // 戻り値ステータスを判断
            if ((ServiceStatusConstant.K0E0_WRITE_MST_SHUMOKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_SHUMOKU), getStatus) == ServiceStatusConstant.K0E0_WRITE_MST_SHUMOKU.CONNECTION_ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// MSTファイルの編集を行う。
        /// </summary>
        /// <param name="kamokuList">編集する勘定科目リスト。</param>
        /// <returns>処理が成功の場合、True。</returns>
        protected async Task<bool> editKamokuMst(IEnumerable<UdtMstKamoku> kamokuList)
        {
            // Accounts are written the same way; only CONNECTION_ERROR yields false.
            var httpClient = EsHttpClient.Instance;
            var httpResponse =
                await
                    httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/WriteMstKamokuList", kamokuList);

            // 返却値プロパティ。
            var getStatus = ServiceUtility.GetStatus(httpResponse);

            // 戻り値ステータスを判断
            if ((ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU), getStatus) == ServiceStatusConstant.K0E0_WRITE_MST_KAMOKU.CONNECTION_ERROR)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// MSTファイルの編集を行う。
        /// </summary>
        /// <param name="saimokuList">編集する細目リスト。</param>
        /// <returns>処理が成功の場合、True。</returns>
        protected async Task<bool> editSaimokuMst(IEnumerable<UdtMstSaimoku> saimokuList)
        {
            // Details are written the same way; only CONNECTION_ERROR yields false.
            var httpClient = EsHttpClient.Instance;
            var httpResponse =
                await
                    httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/WriteMstSaimokuList", saimokuList);
            
            // 返却値プロパティ。
            var getStatus = ServiceUtility.GetStatus(httpResponse);

            // 戻り値ステータスを判断
            if ((ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU)Enum.Parse(typeof(ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU), getStatus) == ServiceStatusConstant.K0E0_WRITE_MST_SAIMOKU.CONNECTION_ERROR)
            {
                return false;
            }
            return true;
        }
    }
}
