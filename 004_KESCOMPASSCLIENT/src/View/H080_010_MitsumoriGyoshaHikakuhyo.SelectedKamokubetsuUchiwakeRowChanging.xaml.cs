/*
 * Two async helpers for the comparison window, both sending through the shared
 * EsHttpClient.Instance and parsing the returned status text into a ServiceStatusConstant enum
 * before reading the body. The first sends the selected row's BUKEN_NO and KAMOKU_CD to the E010
 * service and returns the detail list. It shows a message box and returns null when the status is
 * Failure or the list is empty. The second fetches fraction-division details for
 * shitaMitumoriFileSearchInf.bukenNo and returns null on failure without showing any message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.CodeDom.Compiler;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H080_010_MitsumoriGyoshaHikakuhyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        #region 定数

        #region 画面定数
        /// <summary>
        /// MEISAI is fixed at 0 and the others follow in order, so COMMENT_C through SANKOU_KEI are
        /// 1 to 4.
        /// </summary>
        public enum MEISAI_ZOKUSEI_KBN 
        {
            MEISAI  = 0,
            COMMENT_C,
            COMMENT_P,
            KEI,
            SANKOU_KEI
        }
        #endregion

        #endregion

        #region private 非同期メソッド

        /// <summary>
        /// 科目別内訳選択時の処理を行います。
        /// </summary>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai>> SelectedKamokubetsuUchiwakeRowChanging(UdtKamokubetsuShukeiListRet bukenUchiwakePrm)
        {
            WsKamokubetsuMeisaiListPrm prm = new WsKamokubetsuMeisaiListPrm();
            prm.BukenNo = bukenUchiwakePrm.BUKEN_NO;        // 物件番号
            prm.KamokuCode = bukenUchiwakePrm.KAMOKU_CD;    // 科目コード

            // Starts as null so the failure branch can return without a list.
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai> mitumoriMeisailist = null;

            //原価明細セレクト
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetKamokubetsuShitaMeisaiList", prm);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is neither a member name nor a number, so an
            // unexpected status becomes an exception instead of reaching the Failure branch.
            if (ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.Failure ==
                (ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST), status))
            {
                MessageBox.Show(Resource.Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // A null body is replaced with an empty list so the count check below shows the
            // warning instead of throwing.
            mitumoriMeisailist = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisai>>(response);
            if (mitumoriMeisailist == null)
            {
                mitumoriMeisailist = new List<UdtKamokubetsuShitaMitsumoriMeisai>();
            }
            //データが１件もない場合、警告メッセージ出力
            if (mitumoriMeisailist.Count() == 0)
            {
                MessageBox.Show(Resource.Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return null;
            }
            return mitumoriMeisailist;
        }

        /// <summary>
        /// 端数区分情報を取得します。
        /// </summary>
        private async Task<IEnumerable<UdtMstHasuKbnDetail>> GetBukeHasuKbn()
        {
            IEnumerable<UdtMstHasuKbnDetail> Result = null;
            //見積比較表採用物件の端数区分を取得

            var client = EsHttpClient.Instance;
            // Only the bukenNo of the shitaMitumoriFileSearchInf field is sent, so that field must
            // be set before this method is awaited.
            var response = await client.SendRequestAsync(this, "K0B0_MstHasuChoseiKbn.svc/GetBukenHasuKbnDetailList", shitaMitumoriFileSearchInf.bukenNo);
            var status = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.K0B0_GET_HASUKBN_LIST.Failure ==
                (ServiceStatusConstant.K0B0_GET_HASUKBN_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0B0_GET_HASUKBN_LIST), status))
            {
                // Unlike the detail fetch above, no message is shown here, so the caller alone
                // decides how to report a null result.
                Result = null;
            }
            else
            {
                Result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstHasuKbnDetail>>(response);
            }

            return Result;
        }
        #endregion
    }
}
