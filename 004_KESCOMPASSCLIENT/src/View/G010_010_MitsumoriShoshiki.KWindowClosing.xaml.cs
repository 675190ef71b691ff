/*
 * Handles closing of the estimate format settings window and loads code-name lists from the
 * server. Two near-identical helpers send a list of code-name requests, together with the option
 * code, to the GetHanyoNameList service. They return null when the status parses to ServiceErr and
 * the deserialized rows otherwise. setHanyoNameForControlAsync uses one of them to fill the
 * uchiInjiIchi print-position list. When the window closes and the format picked in the
 * syosikiSettei grid differs from previousSentkuShoshiki, the handler checks sheet limits, asks
 * for confirmation, applies the picked format and may save through updateProc. It then records the
 * result in canClosing and previousSentkuShoshiki.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System;
using K_ESCOMPASS_COMMON_LIB;
using System.Threading.Tasks;
using System.Net.Http;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書書式設定
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド

        async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            // WCFに渡す共通汎用名称データを作成する
            var wsObj = new WsHanyoMeisho();
            wsObj.HanyoMeishoList = hanyoNamePrmList;
            wsObj.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            var requestResult = await httpClient.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsObj);

            // WCF戻りにより動作を判断
            var wsObjStatus = ServiceUtility.GetStatus(requestResult);
            // Enum.Parse throws if the status text is not a member name of the enum. Every status
            // other than ServiceErr falls through to reading the response body.
            var w_code = (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), wsObjStatus);
            if (w_code == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ServiceErr)
            {
                // Callers treat null as failure; setHanyoNameForControlAsync returns false on it.
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(requestResult);
        }

        async Task<bool> setHanyoNameForControlAsync()
        {
            var hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // Requests code kind 2540, the same kind that is filtered out of the reply just below.
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(2540));

            var hanyoNameList = await getHanyoNameAsync(hanyoNamePrmList);
            // On failure the combo box keeps whatever ItemsSource and selection it already had.
            if (hanyoNameList == null) return false;

            //絞込み済みの明細
            var hanyoList = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 2540, false);

            //印刷設定から印刷位置を取得
            int? shusei = misumoriPrintSeteiData.printsetei
                .Where(x => x.SENTAKU_FLG == true)
                .Select(x => x.HEADER_PRT_POS_KBN)
                .FirstOrDefault();

            // The stored position is 1-based and SelectedIndex is 0-based, so a HEADER_PRT_POS_KBN
            // of 3 becomes index 2. If no setting has SENTAKU_FLG true, or its position is null,
            // shusei stays null.
            if (shusei != null)
            {
                shusei = shusei == null ? null : shusei - 1;
            }

            //除外対象の印刷位置を除外する（固定値）
            var uchiInjiIchiList = hanyoList.Where(item => !JOGAI_HYOJIICHI_KBN.Contains(item.HANYO_MEISHO_KBN)).ToArray();
            this.uchiInjiIchi.ItemsSource = uchiInjiIchiList;
            // With no stored position, the index falls back to 1, the second entry. The index
            // counts entries that remain after the JOGAI_HYOJIICHI_KBN codes are removed.
            this.uchiInjiIchi.SelectedIndex = shusei ?? 1;

            return true;
        }

        /// <summary>
        /// Sends the same request and applies the same status handling as getHanyoNameListAsync,
        /// but accepts any IList of parameters.
        /// </summary>
        async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // WCFに渡す共通汎用名称データを作成する
            var wsObj = new WsHanyoMeisho();
            wsObj.HanyoMeishoList = hanyoNameList;
            wsObj.OptionCd = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            var requestResult = await httpClient.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsObj);

            // WCF戻りにより動作を判断
            var wsObjStatus = ServiceUtility.GetStatus(requestResult);
            var w_code = (ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), wsObjStatus);
            if (w_code == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ServiceErr)
            {
                return null;
            }

            IEnumerable<UdtHanyoNameRet> hanyoNameRetList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(requestResult);

            return hanyoNameRetList;
        }
        #endregion

        /// <summary>
        /// 子ウィンドウが閉じられる前に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // canClosing is reset on every close attempt. Only a successful updateProc sets it
            // true, so an early return, a No answer or an unchanged format all leave it false.
            this.canClosing = false;

            // A negative index means no row is active, and the whole handler is skipped.
            var syosikiSetteiRow = this.syosikiSettei.ActiveRowIndex;

            // 選択された見積書書式が前回と異なる場合のみ処理する
            if (syosikiSetteiRow >= 0 && this.syosikiSettei[syosikiSetteiRow, 3].Value != null)
            {
                var selectedValue = this.syosikiSettei[syosikiSetteiRow, 3].Value.ToString();
                // The grid value and the previous format number are compared as strings.
                if (selectedValue != previousSentkuShoshiki.ToString())
                {
                    // 社内管理票枚数を調べる
                    var shanaiKanriPageCounts = mitsumoriShanaiInf.Where(x => x.HYOJI_KBN == 1).Count();

                    // The null-conditional yields null when no print setting is selected, and then
                    // neither sheet limit below can match.
                    var tatekaiKbn = this.misumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).FirstOrDefault()?.TEMPLATE_KBN;

                    // The vertical in-house format allows at most two displayed sheets, those with
                    // HYOJI_KBN 1. With three such sheets the warning shows and the handler stops
                    // before any dialog or save.
                    if (tatekaiKbn == SHOSHIKI_NO_SHANAI_KANRI_TATE && shanaiKanriPageCounts > 2)
                    {
                        MessageBox.Show(Message.WG010_107, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    var int4 = (int?)9;// 9.ユーザー定義９(横)
                    // Template kind 9 allows up to four displayed sheets; five or more give the
                    // second warning.
                    if (tatekaiKbn == int4 && shanaiKanriPageCounts > 4)
                    {
                        MessageBox.Show(Message.WG010_108, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    var checkResult = true;
                    var app = App.Current;
                    // For the leasing option the dialog's checkbox starts unticked; for other
                    // options it starts ticked.
                    if (app.OptionCode == ClientConstant.OPT_CODE.Leasing)
                    {
                        checkResult = false;
                    }

                    var checkDialogs = new Z080_010_CheckMessageBox(
                        this,
                        Message.QZ999_001,
                        checkResult,
                        Display.TXT_IKATSU_SETTING,
                        MessageBoxButton.YesNo, MessageBoxImage.Question);

                    // The Yes/No answer is kept here, and the checkbox state is read later from
                    // checkDialogs.CheckResult.
                    var dialogResults = checkDialogs.checkShowDialog();

                    var result = 0;
                    // A non-numeric grid value skips applying the format, but the dialog answer is
                    // still acted on below.
                    if (int.TryParse(selectedValue, out result))
                    {
                        // The format shown keeps its grid rows before its lists are built again.
                        this.keep_SentakuMitsumoriNo();
                        //イベントを一時的に解除
                        this.kobetsuHaniAll.Checked -= this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniAll.Unchecked -= this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniSitei.Checked -= this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniSitei.Unchecked -= this.kobetsuHaniSitei_CheckChanged;
                        this.pageHaniSitei.Checked -= this.kobetsuHaniSitei_CheckChanged;
                        this.pageHaniSitei.Unchecked -= this.kobetsuHaniSitei_CheckChanged;

                        // The handlers are detached around this call, so radio-button changes made
                        // while the format is applied do not run kobetsuHaniSitei_CheckChanged.
                        // Each handler is added back once afterwards, so each event keeps a single
                        // subscription.
                        choiceShosikiSettei(result);

                        //イベントを再登録
                        this.kobetsuHaniAll.Checked += this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniAll.Unchecked += this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniSitei.Checked += this.kobetsuHaniSitei_CheckChanged;
                        this.kobetsuHaniSitei.Unchecked += this.kobetsuHaniSitei_CheckChanged;
                        this.pageHaniSitei.Checked += this.kobetsuHaniSitei_CheckChanged;
                        this.pageHaniSitei.Unchecked += this.kobetsuHaniSitei_CheckChanged;
                    }

                    // Yes with the box ticked calls updateProc(true, true), and Yes with it
                    // unticked calls updateProc(false, true). No skips saving, so canClosing stays
                    // false.
                    if (checkDialogs.CheckResult && dialogResults == MessageBoxResult.Yes)
                    {
                        // 更新
                        this.canClosing = await this.updateProc(true, true);
                    }
                    else if (!checkDialogs.CheckResult && dialogResults == MessageBoxResult.Yes)
                    {
                        // 更新
                        this.canClosing = await this.updateProc(false, true);
                    }

                    //見積書書式名で選択した見積書書式名を保持
                    this.previousSentkuShoshiki = this.misumoriPrintSeteiData.printsetei
                                                      .FirstOrDefault(x => x.SENTAKU_FLG == true).SHOSHIKI_NO.Value;

                    //呼び出し元に選択していたものを返却する
                    if (this.canClosing)
                    {
                        // After a successful save, choiceShoshikiNo is cleared before the selected
                        // format number is applied again.
                        this.choiceShoshikiNo = null;
                        // FirstOrDefault gives null when no print setting carries SENTAKU_FLG
                        // true.
                        var retShoshikiNo = this.misumoriPrintSeteiData.printsetei
                                                  .Where(x => x.SENTAKU_FLG == true)
                                                  .Select(x => x.SHOSHIKI_NO).FirstOrDefault();
                        this.choiceShosikiSettei(retShoshikiNo);
                    }
                }
            }
        }
    }
}
