/*
 * Fetches lookup and detail data for the quotation vendor comparison window from server endpoints,
 * with one private async method per request. Each method builds a request object and posts it
 * through the shared EsHttpClient.Instance, passing this window as the first argument. It then
 * reads the status string from the response and parses it into a per-service enum. On a failing
 * status each method shows a modal MessageBox and returns null, so null means the problem has
 * already been reported to the user. Apart from the shared client, the only instance state read is
 * shitaMitumoriFileSearchInf, whose bukenNo is copied into the subject-by-subject lookup request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Infragistics.Windows.Ribbon;
using Microsoft.Win32;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H080_010_MitsumoriGyoshaHikakuhyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        /// <summary>
        /// 書下見積ﾌｧｲﾙ検索から渡された値
        /// </summary>
        K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmShitaMitumoriFileSearchInf shitaMitumoriFileSearchInf = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmShitaMitumoriFileSearchInf();


        #region 内訳の空き業者区分を取得する
        /// <summary>
        /// Asks the D080 service for the unused vendor categories of one breakdown, keyed by the
        /// tree node's BUKEN_NO and UCHIWAKE_NO. Only the status 正常 counts as success, and any
        /// other member shows a load error and yields null. On success the deserialized body is
        /// returned as is, with no null or zero-count check, unlike the three read methods further
        /// down.
        /// </summary>
        private async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> getAkiGyoshaKbnTable(UdtReadUchiwakeTreeRet uchiwakeTree)
        {
            //検索条件設定
            var gyoshaInfList = new List<UdtShitamitsumoriGyoshaInf>();
            // The endpoint takes a list, so the single key is wrapped in a one-element list.
            var gyoshaInf = new UdtShitamitsumoriGyoshaInf();
            gyoshaInf.BUKEN_NO = uchiwakeTree.BUKEN_NO;
            gyoshaInf.UCHIWAKE_NO = uchiwakeTree.UCHIWAKE_NO;
            gyoshaInfList.Add(gyoshaInf);

            //HTTP Post送信
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<IEnumerable<UdtShitamitsumoriGyoshaInf>>(this, "D080_ShitamitsumoriFileTorikomi.svc/GetAkiGyoshaKbnTable", gyoshaInfList);

            //戻り値ｽﾃｰﾀｽ取得
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string names no member of the enum, so an unexpected
            // status ends in an exception rather than in the error dialog below.
            if (ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.正常 == (ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF)Enum.Parse(typeof(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF), status))
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
            }

            //異常時はｴﾗｰﾒｯｾｰｼﾞを表示
            MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            return null;
        }
        #endregion 内訳の空き業者区分を取得する


        #region 科目別の空き業者区分を取得する
        /// <summary>
        /// Follows the same flow and success rule as getAkiGyoshaKbnTable, but keys the request by
        /// property number and subject code (KAMOKU_CD) instead of by breakdown number.
        /// </summary>
        private async Task<IEnumerable<UdtShitamitsumoriGyoshaInf>> getKamokubetsuAkiGyoshaKbnTable(UdtKamokubetsuMeisaiTreeRet uchiwakeTree)
        {
            //検索条件設定
            var kamokubetsuShitaMitsumoriList = new List<UdtIOKamokubetsuShitaMitsumori>();
            var kamokubetsuShitaMitsumori = new UdtIOKamokubetsuShitaMitsumori();
            // The property number comes from the window's search-info field, not from the tree
            // node passed in, so that field must already hold the intended property when this
            // runs.
            kamokubetsuShitaMitsumori.BUKEN_NO = shitaMitumoriFileSearchInf.bukenNo;
            kamokubetsuShitaMitsumori.KAMOKU_CD = uchiwakeTree.KAMOKU_CD;
            kamokubetsuShitaMitsumoriList.Add(kamokubetsuShitaMitsumori);

            //HTTP Post送信
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<IEnumerable<UdtIOKamokubetsuShitaMitsumori>>(this, "D080_ShitamitsumoriFileTorikomi.svc/GetKamokubetsuAkiGyoshaKbnTable", kamokubetsuShitaMitsumoriList);

            //戻り値ｽﾃｰﾀｽ取得
            string status = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF.正常 == (ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF)Enum.Parse(typeof(ServiceStatusConstant.D080_READ_SHITA_MITSUMORI_TOROKU_INF), status))
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtShitamitsumoriGyoshaInf>>(response);
            }

            //異常時はｴﾗｰﾒｯｾｰｼﾞを表示
            MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            return null;
        }
        #endregion 科目別の空き業者区分を取得する


        #region 書下見積物件内訳のデータを取得する
        /// <summary>
        /// Reads the breakdown detail rows for a property and breakdown key. Unlike the two lookups
        /// above, only the status 異常 is treated as failure, and every other status falls through to
        /// reading the body. Null comes back in three cases: an error status, a missing body, or an
        /// empty body. A non-null result therefore always has at least one row.
        /// </summary>
        private async Task<IEnumerable<UdtIOMeisaiDetail>> readShitamitsumoriTorikomiList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm)
        {
            IEnumerable<UdtIOMeisaiDetail> meisaiDetailList = null;

            //HTTP Post送信
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "H080_MitsumoriGyoshaHikakuhyo.svc/readShitamitsumoriTorikomiList", bukenUchiwakePrm);

            //戻り値ｽﾃｰﾀｽ取得
            string status = ServiceUtility.GetStatus(response);
            if (ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.異常 == (ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO), status))
            {
                //異常時はｴﾗｰﾒｯｾｰｼﾞを表示
                MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            meisaiDetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiDetail>>(response);
            // A missing body is turned into an empty list, so the count check below covers both
            // cases with a single warning.
            if (meisaiDetailList == null)
            {
                meisaiDetailList = new List<UdtIOMeisaiDetail>();
            }

            //件数確認
            if (meisaiDetailList.Count() == 0)
            {
                // Zero rows show the WZ999_001 warning and return null rather than an empty list.
                // For example, a success status with an empty body ends here.
                MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }

            return meisaiDetailList;
        }
        #endregion 書下見積物件内訳のデータを取得する


        #region 科目別見積情報のデータを取得する
        /// <summary>
        /// Fetches the detail rows for one selected summary row of the subject-by-subject view. The
        /// status enum comes from the E010 service, and the error, null and empty handling matches
        /// readShitamitsumoriTorikomiList.
        /// </summary>
        private async Task<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>> getKamokubetsuShitaSelectedMeisaiList(UdtKamokubetsuShukeiListRet bukenUchiwakePrm)
        {
            //検索条件設定
            var wsKamokubetsuShitaSelectedMeisaiList = new WsKamokubetsuShitaSelectedMeisaiList();
            // The request wrapper's selectShukeiIndexs property takes a list, so the single
            // selected summary row is sent as a one-element list.
            var tempShitaShukeiList = new List<UdtKamokubetsuShukeiListRet>();
            tempShitaShukeiList.Add(bukenUchiwakePrm);
            wsKamokubetsuShitaSelectedMeisaiList.selectShukeiIndexs = tempShitaShukeiList;
            IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet> kamokubetsuShitaMitsumoriMeisaiDetailList = null;

            //HTTP Post送信
            var client = EsHttpClient.Instance;
            // This is the only call in the file that posts to the E010 service rather than the
            // H080 or D080 services.
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetKamokubetsuShitaSelectedMeisaiList", wsKamokubetsuShitaSelectedMeisaiList);

            //戻り値ｽﾃｰﾀｽ取得
            string status = ServiceUtility.GetStatus(response);
            // Only 異常 stops here, and any other parsed status goes on to read the body.
            if (ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST.異常 == (ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SELECTED_MEISAI_LIST), status))
            {
                //異常時はｴﾗｰﾒｯｾｰｼﾞを表示
                MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            kamokubetsuShitaMitsumoriMeisaiDetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>>(response);
            if (kamokubetsuShitaMitsumoriMeisaiDetailList == null)
            {
                kamokubetsuShitaMitsumoriMeisaiDetailList = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
            }

            //件数確認
            if (kamokubetsuShitaMitsumoriMeisaiDetailList.Count() == 0)
            {
                // Whether the body is empty or missing, the user sees the same warning and the
                // caller gets null.
                MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }

            return kamokubetsuShitaMitsumoriMeisaiDetailList;
        }
        #endregion 科目別見積情報のデータを取得する


        #region 明細情報のデータを取得する
        /// <summary>
        /// Reads item information for the same key type as readShitamitsumoriTorikomiList, from a
        /// different H080 endpoint. Its error, null and empty handling is the same as in that
        /// method.
        /// </summary>
        private async Task<IEnumerable<UdtIOMeisaiInf>> readMeisaiInfList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm)
        {
            IEnumerable<UdtIOMeisaiInf> meisaiInfList = null;

            //HTTP Post送信
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "H080_MitsumoriGyoshaHikakuhyo.svc/readMeisaiInfList", bukenUchiwakePrm);

            //戻り値ｽﾃｰﾀｽ取得
            string status = ServiceUtility.GetStatus(response);
            // An error status shows EH070_010 with an empty caption and returns null before the
            // body is read.
            if (ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO.異常 == (ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.H080_MITSUMORI_GYOSHA_HIKAKUHYO), status))
            {
                //異常時はｴﾗｰﾒｯｾｰｼﾞを表示
                MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            meisaiInfList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiInf>>(response);
            if (meisaiInfList == null)
            {
                meisaiInfList = new List<UdtIOMeisaiInf>();
            }

            //件数確認
            if (meisaiInfList.Count() == 0)
            {
                // Here, as in the error branch, the dialog is shown before returning, so the
                // message has already been displayed when null reaches the caller.
                MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return null;
            }

            // Reaching this line means the status was not 異常 and at least one item row was
            // returned.
            return meisaiInfList;
        }
        #endregion 明細情報のデータを取得する
    }
}
