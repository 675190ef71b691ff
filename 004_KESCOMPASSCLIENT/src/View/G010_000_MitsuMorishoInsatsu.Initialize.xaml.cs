/*
 * Prepares the estimate print dialog. Initialize disables the controls, loads print settings from
 * the web service, applies control settings, builds the breakdown tree for the current building
 * and then enables the output buttons. ReloadPrintSeteiData fetches the settings again and
 * reapplies the format whose SENTAKU_FLG is set. getMitsumoriPrintSeteiData picks an endpoint,
 * sends the building number, filters and sorts the result by option code and stores two deep
 * copies. Each step returns false on failure, and callers stop at the first false.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu
    {
        /// <summary>
        /// On any failed step this returns false early, so the controls disabled below stay
        /// disabled.
        /// </summary>
        private async Task<bool> Initialize()
        {
            // ボタン一時変更
            syosikiSentaku.IsEnabled = false;
            uchiwakeSelect.IsEnabled = false;
            uchiwakeKaisoSelect.IsEnabled = false;
            syosiki.IsEnabled = false;
            preview.IsEnabled = false;
            excel.IsEnabled = false;
            pdf.IsEnabled = false;
            print.IsEnabled = false;
            cancel.IsEnabled = false;
            uchiwakeflg = false;

            // 印刷設定フォルダから情報取得
            bool fRtn = await this.getMitsumoriPrintSeteiData();
            if (!fRtn)
            {
                // 取得失敗なら戻る
                return false;
            }

            fRtn = await this.CtrlSettings();
            if (!fRtn)
            {
                // 取得失敗なら戻る
                return false;
            }

            // First() throws if no setting with SHOSHIKI_NO 10 survives the filtering in
            // getMitsumoriPrintSeteiData, so that format must be present.
            shanaiKanriChohyoTateBikoG.Header = this.mitsumoriPrintSeteiData.printsetei.Where(x => x.SHOSHIKI_NO == 10).First().SHOSHIKI_NM + "の" + Resource.Display.TXT_BIKO;

            // 帳票見出し用

            this.InitializeValues();

            // 建築物名称を取得
            var buken_inf = new UdtBukenInf();
            // Only the building number and first name are copied into the new object passed to the
            // tree update.
            buken_inf.BUKEN_NO = this.ioProjectBukenInf.BUKEN_NO;
            buken_inf.BUKEN_NM_1 = this.ioProjectBukenInf.BUKEN_NM_1;

            await UpdateSyousaiUchiwakeTree(buken_inf);

            // Runs after the tree update, and its result decides whether the buttons are enabled.
            fRtn = await UchiwakeTreeEximp_Scroll();
            if (!fRtn)
            {
                // 取得失敗なら戻る
                return false;
            }

            // ボタン可能に
            //PRINT_SETEI_SYOKIKAを参照
            if ((App.Current as App).OptionCode == OPT_CODE.PRINT_SETEI_SYOKIKA)
            {
                // Under the PRINT_SETEI_SYOKIKA option, format selection stays disabled while the
                // output buttons below are still enabled.
                syosikiSentaku.IsEnabled = false;

            }
            else
            {
                syosikiSentaku.IsEnabled = true;
            }

            syosiki.IsEnabled = true;
            preview.IsEnabled = true;
            excel.IsEnabled = true;
            pdf.IsEnabled = true;
            print.IsEnabled = true;
            cancel.IsEnabled = true;
            return true;
        }

        /// <summary>
        /// 印刷設定データを再取得し、選択中の書式を反映
        /// </summary>
        /// <returns></returns>
        private async Task<bool> ReloadPrintSeteiData()
        {
            // The flag is false while the settings are replaced and the format is applied. It is
            // set true only after a successful reload; on failure it stays false.
            uchiwakeflg = false;

            // 印刷設定フォルダから情報取得
            bool fRtn = await this.getMitsumoriPrintSeteiData();
            if (!fRtn)
            {
                // 取得失敗なら戻る
                return false;
            }

            // If no setting has SENTAKU_FLG set, FirstOrDefault yields the default value of
            // SHOSHIKI_NO, and that value is passed on.
            var shoshikiNo = mitsumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).Select(x => x.SHOSHIKI_NO).FirstOrDefault();
            this.Proc_syosikiSentaku(shoshikiNo);

            uchiwakeflg = true;
            return true;
        }

        /// <summary>
        /// 印刷設定データを取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMitsumoriPrintSeteiData()
        {
            //条件
            //値、建築物No


            string requestUri = string.Empty;

            // kaiPageRowGetFlg chooses the page-break variant of the service; both variants take
            // the same request and response types.
            if (kaiPageRowGetFlg)
            {
                //改ページ対応
                requestUri = @"G010_MitsumoriShoshiki.svc/GetPrintSeteiDataKaiPage";
            }
            else
            {
                requestUri = @"G010_MitsumoriShoshiki.svc/GetPrintSeteiData";
            }

            var httpClient = EsHttpClient.Instance;

            // The building number is sent as a nullable int.
            var response = await httpClient.SendRequestAsync<int?>(this, requestUri, ioProjectBukenInf.BUKEN_NO);
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name. Only ERR_GET counts as
            // failure, and every other status goes on to read the response object.
            if ((G010_GET_PRINT_SETTEI_DATA)Enum.Parse(typeof(G010_GET_PRINT_SETTEI_DATA), status) == G010_GET_PRINT_SETTEI_DATA.ERR_GET)
            {
                //データベース取得失敗のため、終了
                return false;
            }

            WsMitsumoriPrintSeteiData wsMitsumoriPrintSeteiData = ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(response);

            // Both UNYO and the default branch keep only TEMPLATE_KBN 14 or below; only
            // UNYO_SELBELIX keeps every template. All three sort by DISP_NO.
            if ((App.Current as App).OptionCode == OPT_CODE.UNYO)
            {
                //運用の場合は共通帳票のみ
                wsMitsumoriPrintSeteiData.printsetei = wsMitsumoriPrintSeteiData.printsetei.Where(item => item.TEMPLATE_KBN <= 14).OrderBy(item => item.DISP_NO).ToArray();
            }
            else if ((App.Current as App).OptionCode == OPT_CODE.UNYO_SELBELIX)
            {
                // No TEMPLATE_KBN filter here, so templates above 14 are kept.
                wsMitsumoriPrintSeteiData.printsetei = wsMitsumoriPrintSeteiData.printsetei.OrderBy(item => item.DISP_NO).ToArray();

            }
            else
            {
                //運用以外
                wsMitsumoriPrintSeteiData.printsetei = wsMitsumoriPrintSeteiData.printsetei.Where(item => item.TEMPLATE_KBN <= 14).OrderBy(item => item.DISP_NO).ToArray();
            }

            //見積印刷設定データをセットする
            this.mitsumoriPrintSeteiData = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(wsMitsumoriPrintSeteiData);
            // A second deep copy of the stored data, so changes to mitsumoriPrintSeteiData do not
            // reach this one.
            this.mitsumoriPrintSeteiData_Hikaku = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.mitsumoriPrintSeteiData);


            // Both fields are set before true is returned, so callers can read them right away.
            return true;
        }

    }

}
