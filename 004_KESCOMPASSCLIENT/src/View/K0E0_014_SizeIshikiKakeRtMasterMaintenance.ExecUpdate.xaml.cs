/*
 * Loads the MeishoTekiyo tree from the K0E0_MstIshiki service into meishoTekiyoTreeData, and saves
 * the rows edited in the grid. execUpdate runs its gates in order: the checkKeyKomoku input check,
 * then the primaryCheck duplicate-key check over mstSizeIshikiKakeRtEdit, then building the update
 * set. Only after all three pass does it call writeMstData. Each early stop returns false, so
 * callers can tell that nothing was written.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_SizeIshikiKakeRtMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 名称適用マスタデータ取得
        /// </summary>
        protected async Task<bool> GetMeishoTekiyoTreeData()
        {

            EsHttpClient client = EsHttpClient.Instance;

            WsMstMeishoTekiyoKey wsMstMeishoTekiyoKey = new WsMstMeishoTekiyoKey();
            // One parameter with both codes null is the only key sent.
            UdtMeishoTekiyoPrm udtMeishoTekiyoPrm = new UdtMeishoTekiyoPrm()
            {
                MEISHO_CD = null,
                TEKIYO_CD = null
            };
            wsMstMeishoTekiyoKey.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { udtMeishoTekiyoPrm };

            HttpResponseMessage response = await client.SendRequestAsync<WsMstMeishoTekiyoKey>(
                this, "K0E0_MstIshiki.svc/GetMstMeishoTekiyoTree", wsMstMeishoTekiyoKey);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member name. Both an ERROR status
            // and a null body lead to the same error dialog.
            if ((ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), status) == ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.ERROR
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // On failure the window closes and meishoTekiyoTreeData keeps its previous value.
                this.Close();
                return false;
            }
            // The body is read a second time here; the earlier read was used only for the null
            // test.
            this.meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);

            return true;
        }

        /// <summary>
        /// データ登録処理
        /// </summary>
        protected async Task<bool> execUpdate()
        {
            UdtMstSizeIshikiKakeRt cnt = null;

            //入力チェック
            if (this.checkKeyKomoku() > 0)
            {
                // A positive count from checkKeyKomoku stops the save before the key check or any
                // service call.
                MessageBox.Show(
                Resource.MstMessage.EK000_001,
                Resource.Display.DLG_INPUT_CHECK,
                MessageBoxButton.OK,
                MessageBoxImage.Warning);

                return false;
            }

            //主キーチェック
            cnt = this.primaryCheck(
                mstSizeIshikiKakeRtEdit);
            // A non-null result from primaryCheck is a row whose key collides with another.
            if (cnt != null)
            {
                MessageBox.Show(
                    String.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SIZE_ISHIKI_KAKE_RT_KEY),
                    Resource.Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                // Finds the first edited row matching the conflicting key. Code fields are trimmed
                // on the edited row only, and numeric fields are compared directly. With no match,
                // SelectedItem becomes null.
                this.masterSpread.SelectedItem = this.mstSizeIshikiKakeRtEdit
                    .Where(ii =>
                        cnt.MEISHO_CD == ii.MEISHO_CD.Trim() &&
                        cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim() &&
                        cnt.SUNPO_1 == ii.SUNPO_1 &&
                        cnt.SUNPO_2 == ii.SUNPO_2 &&
                        cnt.SUNPO_3 == ii.SUNPO_3 &&
                        cnt.JURYO == ii.JURYO &&
                        cnt.KOKEI == ii.KOKEI &&
                        cnt.SHUCHO == ii.SHUCHO &&
                        cnt.ISHIKI_MEISHO_CD == ii.ISHIKI_MEISHO_CD.Trim() &&
                        cnt.ISHIKI_TEKIYO_CD == ii.ISHIKI_TEKIYO_CD.Trim()).FirstOrDefault();
                // Selects the row at ActiveRowIndex, with column -1, replacing any earlier
                // selection.
                this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(
                    this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Replace);
                return false;
            }

            //更新データ作成
            IEnumerable<UdtMstSizeIshikiKakeRt> updateDataList = this.makingUpdateData();
            // With no changes, refreshMasterFlg runs and false is returned without contacting the
            // service.
            if (updateDataList.Count() == 0)
            {
                this.refreshMasterFlg();
                return false;
            }

            //登録
            if (!await writeMstData(updateDataList))
            {
                // A false result from writeMstData shows the update-error dialog. The edited rows
                // stay as they are for another attempt.
                MessageBox.Show(
                    Resource.MstMessage.EK000_002,
                    Resource.Display.DLG_UPDATE_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            //終了
            return true;
        }
    }
}
