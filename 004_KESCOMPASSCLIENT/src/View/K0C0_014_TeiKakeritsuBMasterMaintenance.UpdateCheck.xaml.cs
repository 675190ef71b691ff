/*
 * Loads data for the 定期割賦B master maintenance screen and checks and saves edits before
 * registration. The three fetch methods each call a service, read the result status from the
 * response, and on an error status or a null payload show a master-fetch error, close the window
 * and return null, so callers must handle a null result. updateCheck validates key items first,
 * then duplicate primary keys, then rebuilds the rows to register from the delete and update
 * narrowing steps and writes them, stopping with a warning or error message at the first failed
 * step.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Design;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_014_TeiKakeritsuBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    partial class K0C0_014_TeiKakeritsuBMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {

        /// <summary>
        /// 定期割賦Bデータを取得します。
        /// </summary>
        /// <returns></returns>
        protected async Task<IEnumerable<UdtMstTeiKakeritsuB>> GetMstData()
        {
            // The building number is sent as a nullable int, so the service receives null when no
            // building is set.
            var response = await EsHttpClient.Instance.SendRequestAsync<int?>(this, "K0C0_MstTeiKakeritsuB.svc/GetTeiKakeritsuBList", this.bukenNo);

            // レスポンスから結果ステータスを取得し、エラーの場合はメッセージを出して終了します。
            var status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the service's own status enum. An error status or a
            // null list leads to the same failure path.
            if ((ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B)Enum.Parse(typeof(ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B), status) == ServiceStatusConstant.K0C0_MST_TEI_KAKERITSU_B.ERROR_SELECT
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsuB>>(response) == null)
            {
                // Closing the window here ends the screen, so a failed fetch doesn't leave a
                // half-loaded grid.
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            // The response is deserialized again here, after the null check above.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstTeiKakeritsuB>>(response);
        }

        /// <summary>
        /// 汎用名称Mデータ(複数件)を取得します。
        /// </summary>
        /// <returns></returns>
        protected async Task<IEnumerable<UdtMstHanyoMeisho>> GetMstHanyoMeishoList()
        {
            // Takes no argument, so every general-name row is requested, not only those for one
            // building.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoList");

            // レスポンスから結果ステータスを取得し、エラーの場合はメッセージを出して終了します。
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), status) == ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR_SELECT
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response);
        }

        /// <summary>
        /// 汎用名称Mデータ(明細のみ)を取得します。
        /// </summary>
        /// <returns></returns>
        protected async Task<IEnumerable<UdtMstHanyoMeisho>> GetMstHanyoMeishoDetailList()
        {
            // Same failure handling as the full list fetch, but requests only the detail rows.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "K0B0_MstHanyoMeisho.svc/GetMstHanyoMeishoDetailList");

            // レスポンスから結果ステータスを取得し、エラーの場合はメッセージを出して終了します。
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0B0_MST_HANYO_MEISHO)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_HANYO_MEISHO), status) == ServiceStatusConstant.K0B0_MST_HANYO_MEISHO.ERROR_SELECT
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstHanyoMeisho>>(response);
        }

        /// <summary>
        /// 登録時チェック処理
        /// </summary>
        /// <returns></returns>
        protected async Task<bool> updateCheck()
        {
            // Receives the duplicated key from primaryCheck; null or empty means no duplicate was
            // found.
            string cnt;

            // A positive count from checkKeyKomoku means key items failed the input check, so
            // nothing is written.
            if (this.checkKeyKomoku() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 主キー重複チェック
            if (!string.IsNullOrEmpty(cnt = this.primaryCheck(this.mstTeiKakeritsuListEdit)))
            {
                // The caption for the rate code column is passed through CaptionChangeUtility
                // before being placed into the duplicate-key message.
                MessageBox.Show(string.Format(MstMessage.EK000_008, CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD)), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Picks the first edited row whose trimmed rate code equals the duplicate;
                // FirstOrDefault yields null if none matches after trimming.
                masterSpread.SelectedItem = this.mstTeiKakeritsuListEdit.Where(ii => cnt == ii.TEI_KAKERITSU_CD.Trim()).FirstOrDefault();
                // Uses ActiveRowIndex, so the whole-row selection follows the row made active by
                // the assignment above.
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            // 画面の全行削除後、画面から取得したデータを格納するコレクションに復元した画面明細情報を上書き
            IEnumerable<UdtMstTeiKakeritsuB> list = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // 登録処理
            if (!await this.writeMstData(list))
            {
                // Only reached after both input checks pass, so this message reports a failure of
                // the write itself.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

    }
}
