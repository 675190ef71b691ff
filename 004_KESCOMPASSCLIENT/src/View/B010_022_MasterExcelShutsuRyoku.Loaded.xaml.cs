/*
 * Sets up the master Excel output window when it loads. It fetches the unit master list, the
 * generation list and the master-management combo list from the service one after another, fills
 * the generation and master-selection combos, then disables the sheet combos and sets up the
 * checkboxes. A null result from the generation or combo fetch ends loading early, so later
 * controls stay unfilled. The generation fetch also keeps the full list and its MASTER_KBN 26
 * subset in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Net.Http;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using KLibData = BRATEFEN.DataObject;
using BRATEFEN.DataObject;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using Newtonsoft.Json.Linq;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;
using SymetecCommon = SYMETEC_COMMON_LIB;

using BRATEFEN;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 世代リスト取得
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtSedaiRet>> getSedaiList()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // The request carries a null body typed as int?; the service status and the payload
            // are both read from this one response.
            var response = await client.SendRequestAsync<int?>(this, "Z010_Sedai.svc/GetSedaiList", null);
            //HttpResponseMessageからMSG部分を取得します
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // The field is stored before the status check, so allSedaiList and the filtered subset
            // are set even when the no-data branch returns null.
            allSedaiList = ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
            //定掛率の世代リストを取得
            this.allTeiKakeritsuSedaiList = (allSedaiList ?? Enumerable.Empty<UdtSedaiRet>()).Where(x => x.MASTER_KBN == 26);
            //データが存在しなかったら
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) ==
                ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.K0B0_MST_SEDAI_KANRI_LIST_NODATA)
            {
                //取得エラー
                System.Windows.MessageBox.Show(Message.EB010_010, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The error message has already been shown here, and null tells the Loaded handler
                // to stop without filling any combos.
                return null;
            }
            // The response is read a second time; its contents match what was stored in
            // allSedaiList above.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiRet>>(response);
        }


        /// <summary>
        /// Each fetch starts only after the previous await completes, so the steps run in a fixed
        /// order.
        /// </summary>
        private async void B010_022_MasterExcelShutsuRyoku_Loaded(object sender, RoutedEventArgs e)
        {
            // The import lists start empty on every load.
            importSedaiKanriList = new List<UdtMstSedaiKanri>();
            importSedaiKanriDetailList = new List<UdtMstSedaiKanriDetail>();

            // mstTaniListを取得する
            mstTaniList = await GetMstTaniList();

            //世代リストを取得する
            var listResult = await getSedaiList();
            if (listResult == null)
            {
                return;
            }
            // This reassigns the same data that getSedaiList already stored in the field.
            allSedaiList = listResult;

            //マスタ管理リストを取得する
            var controlResult = await GetComboSettingList();
            if (controlResult == null)
            {
                return;
            }
            mstSedaiKanriList = controlResult;

            // masterKanriListのItemSourceに値をセットする
            this.Cmb_masterSedaiSentaku.ItemsSource = controlResult;

            //世代コンボにデータを設定する
            bool ret = await createSedaiRetList();
            //sheet一覧にデータを設定する
            setSheetComboBox(false);
            //checkboxにデータを設定する
            checkBoxSetting(true);
        }

        /// <summary>
        /// 新規 / 編集モード制御
        /// </summary>
        private void setSheetComboBox(bool enabled)
        {
            // On load this is called with false, so all seventeen sheet combos start disabled.
            // Passing true enables them all together.
            this.Cmb_BzMst1.IsEnabled = enabled;
            this.Cmb_BzMst2.IsEnabled = enabled;
            this.Cmb_BzMst3.IsEnabled = enabled;
            this.Cmb_BzMst4.IsEnabled = enabled;
            this.Cmb_BzMst5.IsEnabled = enabled;
            this.Cmb_TeiKakeMst.IsEnabled = enabled;
            this.Cmb_GrpMeiTa.IsEnabled = enabled;
            this.Cmb_BukenGaiMst.IsEnabled = enabled;
            this.Cmb_GentaniMst.IsEnabled = enabled;
            this.Cmb_YoSeKakeMst1.IsEnabled = enabled;
            this.Cmb_YoSeKakeMst2.IsEnabled = enabled;
            this.Cmb_Shu_Ka_Sai_Moku_Mst.IsEnabled = enabled;
            this.Cmb_RomuTnMst.IsEnabled = enabled;
            this.Cmb_YakanKbn.IsEnabled = enabled;
            this.Cmb_KingakuTaishogai.IsEnabled = enabled;
            this.Cmb_IshikiShuyaku.IsEnabled = enabled;
            this.Cmb_KaisoHasu.IsEnabled = enabled;
        }
    }
}
