/*
 * Runs a modal dialog that sends a kakeritsu return for a set of estimate rows to the server in
 * one call. The caller sets BukenInfo, CurrentUchiwakeNo and ChangeWarikakePrmList before showing
 * it. On OK the window first asks the GetHaitaInfo service for lock entries on that property and
 * breakdown. If entries come back, it shows them in Z010_010_HaitaInfo and stops; otherwise it
 * builds a WsChangeTankaIkatsuPrm from the radio choice and the app's OptionCode and posts it to
 * ChangeTankaIkatsu. _haitaList carries the lock result from setHaitaAsync to ok_Click, and
 * DialogResult tells the caller whether the window closed through OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 一括変更パターン画面
    /// </summary>
    public partial class E010_270_RetuenKakeritsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 掛率戻しで送る区分
        /// </summary>
        private static class CommonEnum
        {
            /// <summary>割掛処理区分（画面の処理内容 0-2 の次）</summary>
            public enum WarikakeShoriKbn
            {
                /// <summary>
                /// Sent as WarikakeShoriKbn on every request from this window.
                /// </summary>
                Kakeritsu = 3,
            }

            /// <summary>モード区分（値はどのファイルにもない：順に番号付け）</summary>
            public enum ModeKbn
            {
                Common = 0,
                /// <summary>
                /// Chosen when the app's OptionCode is COLLECTION; any other option sends Common.
                /// </summary>
                Trn_AfterEntry = 1,
            }

            /// <summary>出力元提区分（元積 0・提出 1 の次）</summary>
            public enum MotoTeiKbn
            {
                /// <summary>
                /// In COLLECTION mode this is written into each item's OUT_MOTO_TEI_KBN before
                /// sending.
                /// </summary>
                Kari = 2,
            }
        }

        #region プロパティ

        /// <summary>
        /// 物件情報
        /// </summary>
        public UdtBukenInf BukenInfo { private get; set; }

        /// <summary>
        /// 内訳書情報
        /// </summary>
        public long? CurrentUchiwakeNo { private get; set; }

        /// <summary>
        /// 一括変更パラメータクラス
        /// </summary>
        public IReadOnlyCollection<UdtChangeWarikakePrm> ChangeWarikakePrmList { private get; set; }

        /// <summary>
        /// 排他情報リスト
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> _haitaList;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_270_RetuenKakeritsu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WindowのTitleを設定する
        /// </summary>
        public override void setWindowText()
        {
            Title = Resource.Display.WIN_E010_270;
            returnKakeritsuGroup.Header = Resource.Display.TXT_E010_270_DISCRIPTION;
            resetHasu.Content = Resource.Display.TXT_RESET_HASU;
            keepHasu.Content = Resource.Display.TXT_KEEP_HASU;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        #region イベントメソッド

        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Disabling the whole window blocks a second OK or Cancel while the awaits run; the
            // finally block re-enables it on every return path and on exceptions.
            IsEnabled = false;
            try
            {
                // 排他制御
                _haitaList = null;
                // false means lock entries were returned; _haitaList was cleared just above, so
                // the dialog shows only this call's entries, and the window stays open without
                // updating.
                bool result = await setHaitaAsync();
                if (!result)
                {
                    // 内訳書のチェック
                    Z010_010_HaitaInfo z010_010_HaitaInfo = new Z010_010_HaitaInfo(_haitaList);
                    z010_010_HaitaInfo.ShowDialog();
                    return;
                }

                // 一括変更の処理
                result = await updateKakeritsu();
                // false covers both an NG status and a false response body; the window stays open
                // after the error so the user can retry or cancel.
                if (!result)
                {
                    MessageBox.Show(this, Resource.Message.EZ999_006, Resource.Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Also reached when updateKakeritsu skips the service call after its missing
                // IN_MOTO_TEI_KBN warning, because that path returns true.
                DialogResult = true;
                this.Close();
            }
            finally
            {
                IsEnabled = true;
            }
        }
        #endregion

        #region 非同期メソッド

        /// <summary>
        /// 掛率入力を一括変更する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateKakeritsu()
        {
            // 出力結果が返却されたにパラメータをセットする
            WsChangeTankaIkatsuPrm prm = new WsChangeTankaIkatsuPrm();
            prm.WarikakeShoriKbn = (int)CommonEnum.WarikakeShoriKbn.Kakeritsu;
            // 端数リセット
            if (resetHasu.IsSealed)
            {
                // This starting value comes from resetHasu.IsSealed; the radio's checked state is
                // applied after the list is built and can only raise the flag to true, never clear
                // it.
                prm.ChangeHasuDefaultFlg = true;
            }
            else
            {
                prm.ChangeHasuDefaultFlg = false;
            }
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COLLECTION)
            {
                prm.ModeKbn = (int)CommonEnum.ModeKbn.Trn_AfterEntry;
            }
            else
            {
                prm.ModeKbn = (int)CommonEnum.ModeKbn.Common;
            }

            // Pre-sized to the caller's count; a null ChangeWarikakePrmList throws here.
            var list = new List<UdtChangeWarikakePrm>(ChangeWarikakePrmList.Count);
            foreach (var item in ChangeWarikakePrmList)
            {
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COLLECTION)
                {
                    // The items are reference objects, so this also changes the caller's
                    // ChangeWarikakePrmList entries; the list sent holds the same objects.
                    item.OUT_MOTO_TEI_KBN = (int)CommonEnum.MotoTeiKbn.Kari;
                }

                list.Add(item);
            }

            prm.UdtChangeWarikakePrmList = list;

            // チェックしている場合はパラメータをうわがく
            if (resetHasu.IsChecked.GetValueOrDefault() == true)
            {
                // Example: with keepHasu selected, IsChecked is false, so the flag keeps whatever
                // value the IsSealed test gave it.
                prm.ChangeHasuDefaultFlg = true;
            }
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.COLLECTION)
            {
                // パラメータクラスから元低を判定する
                if (prm.UdtChangeWarikakePrmList == null ||
                    prm.UdtChangeWarikakePrmList.Count() == 0 ||
                    !prm.UdtChangeWarikakePrmList.FirstOrDefault().IN_MOTO_TEI_KBN.HasValue)
                {
                    // Only the first item's IN_MOTO_TEI_KBN is checked. Returning true makes
                    // ok_Click close with DialogResult true even though nothing was sent.
                    MessageBox.Show(Resource.Message.EE010_016, Resource.Display.DLG_RENDO_MISETEI, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return true;
                }
            }
            // 一括変更の処理
            bool result = await changeTankaIkatsu(prm);
            return result;
        }

        /// <summary>
        /// 価格変更処理
        /// </summary>
        /// <param name="prm">WsChangeTankaIkatsuPrmオブジェクト</param>
        /// <returns>バリデートチェック結果</returns>
        private async Task<bool> changeTankaIkatsu(WsChangeTankaIkatsuPrm prm)
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/ChangeTankaIkatsu", prm);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException when the status text is not a member name of
            // E010_CHANGE_TANKA_IKATSU. Only NG counts as failure; any other member defers to the
            // bool in the response body.
            if (((ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU), status) == ServiceStatusConstant.E010_CHANGE_TANKA_IKATSU.NG))
            {
                return false;
            }

            return ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// 排他情報取得処理
        /// </summary>
        /// <returns>排他情報取得結果</returns>
        private async Task<bool> setHaitaAsync()
        {
            var udtKeyBukenUchiwakePrm = new UdtKeyBukenUchiwakePrm();
            udtKeyBukenUchiwakePrm.BUKEN_NO = BukenInfo.BUKEN_NO;
            udtKeyBukenUchiwakePrm.UCHIWAKE_NO = CurrentUchiwakeNo;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", udtKeyBukenUchiwakePrm);
            string status = ServiceUtility.GetStatus(response);
            // The result is inverted: a SUCCESS status stores the returned lock entries and yields
            // false, so ok_Click shows them; any other status yields true and lets the update go
            // ahead.
            if (((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.E010_GET_HAITA_INFO_SUCCESS))
            {
                _haitaList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                return true;
            }

            return false;
        }
        #endregion

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and returns false
            // to the caller; the OK path sets true instead.
            DialogResult = false;
        }
    }
}
