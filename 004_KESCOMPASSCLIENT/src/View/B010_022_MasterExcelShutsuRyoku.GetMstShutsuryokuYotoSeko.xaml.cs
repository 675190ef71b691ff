/*
 * Loads master lists for the Excel master output window by calling service endpoints through the
 * shared EsHttpClient and returning each list, or null when nothing usable came back. Every method
 * follows the same steps: send the request, read the status string with ServiceUtility.GetStatus,
 * parse it into that endpoint's own status enum with Enum.Parse, and either deserialize the body
 * or stop. The inputs come from the window itself: the selected group in Cmb_GrpMeiTa, the two
 * generation combos Cmb_YoSeKakeMst1 and Cmb_YoSeKakeMst2, or a generation number passed in. The
 * two rate master readers return null silently, the other four show an error dialog first, and the
 * kosu shubetsu reader also closes the window, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 原単位情報マスタ取得
        /// </summary>
        /// <returns>原単位情報リスト</returns>
        private async Task<IEnumerable<UdtGentaniJoho>> GetM_GENTANI_JOHO()
        {
            var httpClient = EsHttpClient.Instance;
            // The selected group goes as the request body; "as int?" yields null when nothing is
            // selected or the value is not an int, and that null is sent as is.
            var httpResponseMessage = await httpClient.SendRequestAsync(
                this, "K0A0_MstTeiKakeritsu.svc/ReadGentaniJohoMst",
                this.Cmb_GrpMeiTa.SelectedValue as int?);
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            // Enum.Parse throws if the status string names no member of the enum, and the
            // exception leaves this method. Only the "no data" status returns null here; any other
            // status, error ones included, falls through to deserialization.
            if ((K0A0_MST_TEI_KAKERITSU)Enum.Parse
                    (typeof(K0A0_MST_TEI_KAKERITSU), syoriKekka) ==
                K0A0_MST_TEI_KAKERITSU.処理対象データ無し)
            {
                return null;
            }
            // Unlike the methods below, a body that deserializes to null is passed straight back,
            // so null here can mean either no data or an empty body.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGentaniJoho>>(
                httpResponseMessage);
        }

        /// <summary>
        /// 概要分析情報マスタ取得
        /// </summary>
        /// <returns>概要分析情報リスト</returns>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> GetM_GAIYO_BUNSEKI_JOHO()
        {
            var httpClient = EsHttpClient.Instance;
            // Same request as the principal unit reader, but against the overview analysis
            // endpoint, and with the same null handling.
            var httpResponseMessage = await httpClient.SendRequestAsync(
                this, "K0A0_MstTeiKakeritsu.svc/ReadGaiyoBunsekiJohoMst",
                this.Cmb_GrpMeiTa.SelectedValue as int?);
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            if ((K0A0_MST_TEI_KAKERITSU)Enum.Parse
                    (typeof(K0A0_MST_TEI_KAKERITSU), syoriKekka) ==
                K0A0_MST_TEI_KAKERITSU.処理対象データ無し)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtGaiyoBunsekiJoho>>(
                httpResponseMessage);
        }

        /// <summary>
        /// 用途情報マスタ取得
        /// </summary>
        /// <returns>用途情報リスト</returns>
        private async Task<IEnumerable<UdtMstYoto>> GetMstYotoList()
        {
            var httpClient = EsHttpClient.Instance;
            // This endpoint gets no request body, so the result does not depend on anything
            // selected in the window.
            var httpResponseMessage = await httpClient.SendRequestAsync(this, "K0A0_MstYoto.svc/GetMstYotoList");
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            // Either a full-read error status or a body that deserializes to null counts as
            // failure. On success the body is deserialized twice, once for this check and once for
            // the return.
            if ((K0A0_MST_YOTO)Enum.Parse
                    (typeof(K0A0_MST_YOTO), syoriKekka) ==
                K0A0_MST_YOTO.全件取得エラー
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstYoto>>(httpResponseMessage) == null)
            {
                // The text names the usage master, so the user can tell which of the several
                // master reads failed.
                MessageBox.Show(string.Format(Display.TXT_YOTO_MST, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstYoto>>(httpResponseMessage);
        }

        /// <summary>
        /// 施工情報マスタ取得
        /// </summary>
        /// <returns>施工情報リスト</returns>
        private async Task<IEnumerable<UdtMstSeko>> GetMstSekoList()
        {
            var httpClient = EsHttpClient.Instance;
            // As with the usage list, no body is sent and failure is either the full-read error
            // status or a null body.
            var httpResponseMessage = await httpClient.SendRequestAsync(this, "K0A0_MstSeko.svc/GetMstSekoList");
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            if ((K0A0_MST_SEKO)Enum.Parse
                    (typeof(K0A0_MST_SEKO), syoriKekka) ==
                K0A0_MST_SEKO.全件取得エラー
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSeko>>(httpResponseMessage) == null)
            {
                MessageBox.Show(string.Format(Display.TXT_SEKO_MST, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSeko>>(httpResponseMessage);
        }

        /// <summary>
        /// 出力用途施工別掛率マスタ取得
        /// </summary>
        /// <returns>出力用途施工別掛率マスタリスト</returns>
        private async Task<IEnumerable<UdtMstShutsuryokuYotoSekoBugakari>> GetMstShutsuryokuYotoSeko()
        {
            var mst = new WsMstTorikomi();
            // Unlike "as", the (int?) cast gives null when nothing is selected but throws if the
            // combo holds a boxed value of another type.
            mst.yotoSekoBugaKariSedai = (int?)this.Cmb_YoSeKakeMst1.SelectedValue;
            mst.ishhikiMonoSedai = (int?)this.Cmb_YoSeKakeMst2.SelectedValue;

            var httpClient = EsHttpClient.Instance;
            // Both generation numbers travel together in one WsMstTorikomi object, so the server
            // receives the pair chosen in the two combos.
            var httpResponseMessage = await httpClient.SendRequestAsync<WsMstTorikomi>(
                this, "K0A0_MstTorikomi.svc/readMstShutsuryokuYose", mst);
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            // Here the "no data" status is treated as an error and shown to the user, whereas the
            // principal unit readers return null for it without a message.
            if ((K0A0_MST_YOTO_SEKO)Enum.Parse
                    (typeof(K0A0_MST_YOTO_SEKO), syoriKekka) ==
                K0A0_MST_YOTO_SEKO.処理対象データ無し
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShutsuryokuYotoSekoBugakari>>(httpResponseMessage) == null)
            {
                MessageBox.Show(string.Format(Display.TXT_YOSE_BETSU_KAKE_MST, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShutsuryokuYotoSekoBugakari>>(httpResponseMessage);
        }

        /// <summary>
        /// 個数種別マスタ取得
        /// </summary>
        /// <returns>個数種別リスト</returns>
        private async Task<IEnumerable<UdtMstKosuShubetsu>> GetMstKosuShubetsuList()
        {
            var httpClient = EsHttpClient.Instance;
            // No body is sent; failure is the "no data" status or a null body.
            var httpResponseMessage = await httpClient.SendRequestAsync(
               this, "K0A0_MstKosuShubetsu.svc/GetMstKosuShubetsuList");
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            if ((K0A0_MST_KOSU_SHUBETSU)Enum.Parse
                    (typeof(K0A0_MST_KOSU_SHUBETSU), syoriKekka) ==
                K0A0_MST_KOSU_SHUBETSU.処理対象データ無し
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(httpResponseMessage) == null)
            {
                MessageBox.Show(string.Format(Display.TXT_KOSU_SHUBETSU_MST, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // 処理終了
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKosuShubetsu>>(httpResponseMessage);
        }

        /// <summary>
        /// 種目科目細目情報マスタ取得
        /// </summary>
        /// <param name="sedai_No">世代番号</param>
        /// <returns>種目科目細目情報リスト</returns>
        private async Task<IEnumerable<UdtMstShumoku>> GetMstShumoku(int? sedai_No)
        {
            var httpClient = EsHttpClient.Instance;
            // The cast to Int32 throws InvalidOperationException when sedai_No is null, so callers
            // must pass a generation number.
            var aShumoku = new WsMstShumokuKamokuSaimokuKey()
            {
                SEDAI_NO = (Int32)sedai_No,
            };
            // The key carries a one-element array holding a parameter object with no fields set,
            // so only the generation number narrows the request.
            var udtShumokuKamokuSaimoku = new UdtShumokuKamokuSaimokuPrm();
            aShumoku.ShumokuKamokuSaimokuPrm = new[] { udtShumokuKamokuSaimoku };
            var httpResponseMessage = await httpClient.SendRequestAsync(
               this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", aShumoku);
            var syoriKekka = ServiceUtility.GetStatus(httpResponseMessage);
            // The status is parsed with the K0E0 enum of this endpoint, not the K0A0 enums used by
            // the other readers.
            if ((K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse
                    (typeof(K0E0_GET_MST_SAIMOKU_LIST), syoriKekka) ==
                K0E0_GET_MST_SAIMOKU_LIST.処理対象データ無し
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(httpResponseMessage) == null)
            {
                MessageBox.Show(string.Format(Display.TXT_SHU_KA_SAI_MOKU_MST, Message.EB010_011), Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(httpResponseMessage);
        }
    }
}
