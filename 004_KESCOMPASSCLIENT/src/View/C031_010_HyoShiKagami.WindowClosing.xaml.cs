/*
 * Runs the window's closing sequence and loads the lookup lists for its drop-downs. On close, a
 * visible window whose closing flag is not set asks the user to confirm. On Yes it cancels the
 * close, saves detail rows, validates numeric inputs, runs the update and reports the outcome
 * before calling reClose. Whichever path is taken, the handler ends by releasing the property lock
 * if IsHaitaOn is set, unless it returned early. The loaders call a web service and fill the
 * contractor and classification combo boxes. The raw results are also kept in mstUkeoisha and
 * hanyoNameMstList.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using IG_CLIENT_CUSTOM;
    using SYMETEC_COMMON_LIB.Constant;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using System.Net.Http;

    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        /// <summary>
        /// 画面を閉じる時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private async void Window_Closing(object sender, CancelEventArgs e)
        {
            // A hidden window or a set IsClosingFlg skips the prompt and the save, leaving only
            // the lock release below.
            if (this.Visibility == Visibility.Visible && !this.IsClosingFlg)
            {
                MessageBoxResult confirm = MessageBox.Show(this, Message.QZ999_001, Display.DLG_KAGAMI_YOKOSHO, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (confirm == MessageBoxResult.Yes)
                {
                    // This must be set before the first await, because WPF reads the cancel flag
                    // as soon as this async void handler yields. Without it the window would close
                    // while the save is still running.
                    e.Cancel = true;
                    // Moving focus away from the current input control lets a binding that updates
                    // on lost focus push its value before the save.
                    this.ok.Focus();
                    // The detail save runs before the numeric check, so it has already happened
                    // even when the check below fails.
                    await this.yokoDetailDeleteInsert();

                    // 数値入力チェック
                    if (!this.checkNumTextBoxesValue())
                    {
                        // On invalid numbers the close stays cancelled and the user remains in the
                        // window. The return also skips the lock release at the end.
                        MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                        this.IsClosingFlg = false;
                        return;
                    }

                    // Set only for a WARNING in OP_KAIHATSU mode. It stops reClose and the lock
                    // release, so the window stays open.
                    bool isKaihatsuError = false;
                    CommonConstant.RESULT result = await this.updateData();
                    switch (result)
                    {
                        case CommonConstant.RESULT.NORMAL:
                            MessageBox.Show(Message.IC031_001, Display.DLG_KAGAMI_YOKOSHO, MessageBoxButton.OK, MessageBoxImage.Information);
                            break;
                        case CommonConstant.RESULT.WARNING:
                            // In any other mode, WARNING is handled the same as ERROR: it shows
                            // the error message and still closes.
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.OP_KAIHATSU)
                            {
                                isKaihatsuError = true;
                            }
                            else
                            {
                                MessageBox.Show(Message.EC031_002, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                            break;
                        // ERROR and any unlisted result show the error message and then fall
                        // through to reClose, so a failed update still closes the window.
                        case CommonConstant.RESULT.ERROR:
                        default:
                            MessageBox.Show(Message.EC031_002, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            break;
                    }

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OP_KAIHATSU && isKaihatsuError)
                    {
                        return;
                    }

                    this.reClose();
                }
            }

            // 排他解除
            if (this.IsHaitaOn)
            {
                // On the No path the close was never cancelled, so the window continues closing
                // while this release is awaited.
                await this.DelBukenHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);
            }
        }

        /// <summary>
        /// 取引先一覧を取得する
        /// </summary>
        /// <returns>Serviceの術況</returns>
        private async Task<bool> DspSetUkeoishaAsync()
        {
            // The result is null when the service reports a DB error status.
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUkeoisha> result = await this.getUkeoishaListAsync();
            if (result != null)
            {
                // The result is copied into a list so a blank entry can take index 0. For example,
                // 3 contractors from the service become 4 items, with the real ones at indexes 1
                // to 3.
                var ukeoishaList = new List<UdtMstUkeoisha>(result);

                // 空行を先頭に追加
                ukeoishaList.Insert(0, new UdtMstUkeoisha());

                // 取引先データを保持
                this.mstUkeoisha = ukeoishaList;
                
                // 取引先を設定
                this.selectUkeoiSha.ItemsSource = ukeoishaList;
                return true;
            }
            // On failure the combo box and mstUkeoisha are left unchanged.
            return false;
        }

        /// <summary>
        /// 取引先データ取得
        /// </summary>
        /// <returns>UdtMstUkeoisha</returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUkeoisha>> getUkeoishaListAsync()
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetUkeoishaList");
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is null or not a member name of this enum. Any
            // valid member other than RESULT_ERROR_DB falls through to default and is
            // deserialized.
            switch ((ServiceStatusConstant.C031_GET_UKEOISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_UKEOISHA_LIST), status))
            {
                case ServiceStatusConstant.C031_GET_UKEOISHA_LIST.RESULT_ERROR_DB:
                    return null;
                case ServiceStatusConstant.C031_GET_UKEOISHA_LIST.NORMAL_END:
                default:
                    var ukeoishaList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstUkeoisha>>(response);
                    return ukeoishaList;
            }
        }

        /// <summary>
        /// 汎用名称データ取得
        /// </summary>
        /// <returns>汎用名称データ</returns>
        private async Task<bool> DspSetMotiteiAsync()
        {
            // Code 1 is always requested. OP_KAIHATSU mode adds two more codes to the same
            // request.
            IList<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> hanyoNameList = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>();
            hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(1));
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.OP_KAIHATSU)
            {
                hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8740));
                hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8750));
            }

            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> hanyoName = await this.getHanyoNameListAsync(hanyoNameList);
            if (hanyoName != null)
            {
                // Only the list built for value 1 feeds the drop-downs. The full result is kept in
                // hanyoNameMstList below.
                var list = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(hanyoName, 1, false);
                if (this.ioProjectBukenInf != null)
                {
                    // Entries are replaced from the project's setting detail only when project
                    // info is loaded.
                    var ioBukenSeteiDetail = await this.GetBukenSeteiDetail();

                    K_ESCOMPASS_CLIENT.Utility.HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(list, ioBukenSeteiDetail);
                }

                // Both combo boxes share one list instance, so an item replaced in the list shows
                // in both.
                this.selectMotoTeiKbn.ItemsSource = list;
                this.selectMotoTeiKbn_priroza.ItemsSource = list;
                // FirstOrDefault returns null when no print setting has SENTAKU_FLG set.
                var misumori = this.misumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).FirstOrDefault();

                this.hanyoNameMstList = hanyoName;
                // A null MOTO_TEI_KBN, or no selected setting, selects index 0. The value is used
                // directly as a list position, not looked up as a code.
                this.selectMotoTeiKbn.SelectedIndex = misumori?.MOTO_TEI_KBN ?? 0;

                this.selectMotoTeiKbn_priroza.SelectedIndex = misumori?.MOTO_TEI_KBN ?? 0;
                return true;
            }
            else
            {
                // On a null result no control or field is assigned.
                return false;
            }
        }

        /// <summary>
        /// 汎用名称データ取得
        /// </summary>
        /// <returns>汎用名称データ</returns>
        private async Task<bool> getHanyoNameAsync()
        {
            // Sends the same request as DspSetMotiteiAsync but only stores the result, leaving the
            // combo boxes untouched.
            IList<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> hanyoNameList = new List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm>();
            hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(1));
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.OP_KAIHATSU)
            {
                hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8740));
                hanyoNameList.Add(new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm(8750));
            }

            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet> hanyoName = await this.getHanyoNameListAsync(hanyoNameList);
            if (hanyoName != null)
            {
                this.hanyoNameMstList = hanyoName;
                return true;
            }
            return false;
        }
    }
}
