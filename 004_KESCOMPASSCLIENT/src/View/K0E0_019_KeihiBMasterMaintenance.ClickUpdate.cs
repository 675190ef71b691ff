/*
 * Loads the master data behind the expense B maintenance screen and saves its edits through the
 * confirm button. Each loader calls the shared EsHttpClient instance with a service path and a
 * request, turns the returned status string into its own status enum, and treats a connection
 * failure or an empty payload as fatal: it shows the master-fetch error, closes the window and
 * returns null or false. getKeihiB keeps its tree in the shumokuKamokuTreeData field instead of
 * returning it. clickUpdate runs its checks in order (required keys, duplicate primary key, empty
 * change set) and only then writes, so nothing is sent while any check fails.
 */
using DispatcherTimer = System.Windows.Threading.DispatcherTimer;
using EventArgs = System.EventArgs;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 費目B画面
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        #region 初期表示

        /// <summary>
        /// 科目ﾏｽﾀﾃﾞｰﾀ取得処理
        /// 引数　：　世代番号
        /// 戻り値：　科目ﾏｽﾀﾃﾞｰﾀ
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        private async Task<IEnumerable<UdtMstKamoku>> getMstKamokuList(int? sedaiNo)
        {
            //Cilent共通クラスのインスタンス化
            EsHttpClient client = EsHttpClient.Instance;

            // リクエスト用データクラスのインスタンス化
            var param = new WsMstShumokuKamokuSaimokuKey();

            // 検索条件設定
            param.SEDAI_NO = (int)sedaiNo;

            // 種目・科目・細目条件設定
            param.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null } };

            // 科目ﾏｽﾀﾃﾞｰﾀ取得
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", param);
            // The status string is read from the response and then matched to a name of the enum
            // below.
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status is not a name in K0E0_GET_MST_KAMOKU_LIST. The cast
            // of sedaiNo above likewise throws when it is null. A null payload counts as a failure
            // just like a connection error. On success the payload is read a second time for the
            // return value.
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.NG_SEARCH_CONNECTION ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
            {
                //マスタ取得エラーメッセージ表示
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before returning, so callers must check for null and stop
                // using the screen.
                this.Close();
                // Null is the only failure signal; no exception is raised for a failed fetch.
                return null;
            }

            // 科目ﾏｽﾀﾃﾞｰﾀ返却
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);
        }

        /// <summary>
        /// 細目ﾏｽﾀﾃﾞｰﾀ取得処理
        /// 引数　：　世代番号
        /// 戻り値：　細目ﾏｽﾀﾃﾞｰﾀ
        /// </summary>
        /// <param name="sedaiNo">世代番号</param>
        private async Task<IEnumerable<UdtMstSaimoku>> getMstSaimokuList(int? sedaiNo)
        {
            //Cilent共通クラスのインスタンス化
            EsHttpClient client = EsHttpClient.Instance;

            // リクエスト用データクラスのインスタンス化
            var param = new WsMstShumokuKamokuSaimokuKey();

            // 検索条件設定
            param.SEDAI_NO = (int)sedaiNo;

            // 種目・科目・細目条件設定
            param.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null } };

            // 細目ﾏｽﾀﾃﾞｰﾀ取得
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", param);
            // Same status handling as the kamoku fetch, against the saimoku service path.
            string status = ServiceUtility.GetStatus(response);

            // A status name missing from K0E0_GET_MST_SAIMOKU_LIST makes Enum.Parse throw. Either
            // a connection error or a missing list takes the error branch.
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.NG_SEARCH_CONNECTION ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)
            {
                //マスタ取得エラーメッセージ表示
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Closing here ends the screen, since subdetail data is required to go on.
                this.Close();
                return null;
            }

            // 細目ﾏｽﾀﾃﾞｰﾀ返却
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
        }

        /// <summary>
        /// 種目・科目・細目ツリーデータ取得処理
        /// 引数　：　なし
        /// 戻り値：　取得成否
        /// </summary>
        private async Task<bool> getKeihiB()
        {
            //Cilent共通クラスのインスタンス化
            EsHttpClient client = EsHttpClient.Instance;

            // リクエスト用データクラスのインスタンス化
            var param = new WsMstShumokuKamokuSaimokuKey();

            // 検索条件設定
            param.SEDAI_NO = this.sedaiNO.Value;

            // 種目・科目・細目条件設定
            param.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { new UdtShumokuKamokuSaimokuPrm() { SHUMOKU_CD = null, KAMOKU_CD = null, SAIMOKU_CD = null } };

            // ツリーデータ取得
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstKeihiB.svc/GetMstShuKaSaimokuTree", param);
            // The tree request uses sedaiNO.Value, which throws if the field has no value.
            string status = ServiceUtility.GetStatus(response);

            // Both the connection status and a null tree lead to the same error path.
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.NG_SEARCH_CONNECTION ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                //マスタ取得エラーメッセージ表示
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The screen is closed and false is returned, so initialisation must check the
                // result.
                this.Close();
                return false;
            }

            // ツリーデータ設定
            this.shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);

            // True means shumokuKamokuTreeData now holds the fetched tree.
            return true;
        }

        /// <summary>
        /// 経費Bﾏｽﾀﾃﾞｰﾀ取得処理(明細用)
        /// 引数　：　なし
        /// 戻り値：　経費Bﾏｽﾀﾃﾞｰﾀ
        /// </summary>
        private async Task<IEnumerable<UdtMstKeihiB>> getMstKeihiBList()
        {

            //Cilent共通クラスのインスタンス化
            EsHttpClient client = EsHttpClient.Instance;

            // 経費Bﾏｽﾀﾃﾞｰﾀ取得
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstKeihiB.svc/GetMstKeihiBList", this.bukenNO);
            // This request sends bukenNO itself as the body instead of a key object.
            string status = ServiceUtility.GetStatus(response);

            // Parsed against K0E0_MST_KEIHI_B; a connection error or a null list both fail.
            if ((ServiceStatusConstant.K0E0_MST_KEIHI_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_KEIHI_B), status) == ServiceStatusConstant.K0E0_MST_KEIHI_B.NG_SEARCH_CONNECTION ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeihiB>>(response) == null)
            {
                // The failure message and close are the same as in the other master fetches.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                // Null tells the caller the detail data could not be loaded.
                return null;
            }

            // The expense B rows that fill the detail grid.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeihiB>>(response);
        }

        #endregion

        #region 更新処理

        /// <summary>
        /// 確定ﾎﾞﾀﾝ押下処理
        /// 引数　：　なし
        /// 戻り値：　なし
        /// </summary>
        async private Task<bool> clickUpdate()
        {
            // 入力チェック
            if (this.checkKeyKomoku() > 0)
            {
                // Shown when checkKeyKomoku reports at least one bad key field; nothing is sent.
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // False keeps the user on the screen to correct the input.
                return false;
            }

            // 主キー重複チック
            var cnt = this.primaryCheck(mstKeihiBEdit);
            // primaryCheck returns the first row whose key repeats, or null when every key is
            // unique.
            if (cnt != null)
            {
                // The message is built from the key label and points the user to the repeated key.
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_KEIHI_KEY), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Each grid row's five codes are trimmed before they are compared with the
                // duplicate's codes, and the first match becomes the selected row.
                masterSpread.SelectedItem = mstKeihiBEdit.Where(ii => cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim() && cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim() && cnt.SAIMOKU_CD == ii.SAIMOKU_CD.Trim()
                    && cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim()).FirstOrDefault();
                // 行選択
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                // Returns false without writing while a duplicate remains.
                return false;
            }
            //----------データ更新----------
            // 更新対象データ作成
            var updateDataList = this.makingUpdateData();

            // 件数チェック
            if (updateDataList.Count() == 0)
            {
                // 更新対象データを取得していない場合
                this.refreshMasterFlg();
                // With no changed rows, only the master flags are refreshed. No message is shown
                // and false is returned.
                return false;
            }
            // writeMstData gets only the rows that makingUpdateData collected.
            if (!(await this.writeMstData(updateDataList)))
            {
                // A failed write shows the update error and leaves the edits in the grid.
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // True only when every check passed and the write succeeded.
            return true;
        }

        #endregion
    }
}
