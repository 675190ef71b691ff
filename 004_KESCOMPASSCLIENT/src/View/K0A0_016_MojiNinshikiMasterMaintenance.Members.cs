/*
 * Reads the generation selected in sedaiList and asks the service for that generation's
 * character-recognition master list. The three overrides only forward to initMaster,
 * UpdateMasterAsync and ImportExcel. getMakerMaster returns the list, or returns null after it has
 * shown an error and closed the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0A0_016] 文字認識マスタ：取得・保存・取込の入口と、選択中の登録会社の文字認識マスタ取得（プログラムのサービス）
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance
    {
        /// <summary>
        /// マスタデータを取得（マスタの初期化）
        /// </summary>
        public override void GetMasterData()
        {
            this.initMaster();
        }

        /// <summary>
        /// 更新処理（入力・重複チェックの後に書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.UpdateMasterAsync();
        }

        /// <summary>
        /// 一括インポート処理
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            return await this.ImportExcel();
        }

        /// <summary>
        /// 選択中の登録会社の文字認識マスタを取得（取得できなければメッセージを出して画面を閉じ、null）
        /// </summary>
        private async Task<IEnumerable<UdtMstMojiNinshiki>> getMakerMaster()
        {
            // The selected value is cast to int?, so an empty selection is sent as null rather
            // than throwing at this point.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_MOJININSHIKI_GET_MOJININSHIKI_LIST, (int?)this.sedaiList.SelectedValue);
            string status = ServiceUtility.GetStatus(response);
            IEnumerable<UdtMstMojiNinshiki> list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMojiNinshiki>>(response);
            // Any one of three conditions means failure: an empty status, a status other than
            // SUCCESS, or a body that does not deserialize. A status text that is not a member of
            // the enum makes Enum.Parse throw here, so the message below is not shown in that
            // case.
            if (string.IsNullOrEmpty(status)
                || (ServiceStatusConstant.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MOJININSHIKI), status) != ServiceStatusConstant.K0A0_MST_MOJININSHIKI.SUCCESS
                || list == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is already closed when null comes back, so a caller must stop on null
                // and not touch the screen.
                this.Close();
                return null;
            }
            // ToArray reads the response sequence once, so callers get a fixed snapshot.
            return list.ToArray();
        }
    }
}
