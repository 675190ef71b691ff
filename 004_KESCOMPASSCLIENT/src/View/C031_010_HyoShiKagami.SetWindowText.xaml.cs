/*
 * Sets the display text of this window and its controls from the Display resource strings, and
 * switches which tab is visible by the application's option code. TabVisibility and setWindowText
 * each read that code from the running App instance and act only when it equals OPT_CODE.cylerex.
 * setWindowText first captions the shared controls, then returns early under any other code. Under
 * cylerex it goes on to caption the "_priroza" copies of the tab's controls. Neither method
 * depends on the other having run first.
 */
using System.Windows;
using System.Windows.Controls;

// アセンブリ参照開始
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GC_CLIENT_CUSTOM;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;
using CaptionChangeUtility = K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        /// <summary>
        /// OP25では鏡タブを非表示にし本間タブを表示する
        /// </summary>
        private void TabVisibility()
        {
            // The option code is read from the current App on each call, so the cast assumes
            // Application.Current is an App. Under any other code the tab layout defined in XAML
            // stays as it is.
            if (((App)Application.Current).OptionCode == OPT_CODE.cylerex)
            {
                // Collapsed rather than Hidden, so the original tab takes no space in the tab
                // strip while its "_priroza" counterpart replaces it.
                this.kagamiTab.Visibility = Visibility.Collapsed;
                this.kagamiTab_priroza.Visibility = Visibility.Visible;
                // Selecting the replacement tab matters because the selected tab has just been
                // collapsed and would otherwise leave nothing chosen.
                this.kagamiTab_priroza.IsSelected = true;
            }
        }

        /// <summary>
        /// ウィンドウ・コントロールの表示名取得
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウ
            if (this.ioProjectBukenInf == null)
            {
                // A null ioProjectBukenInf selects the fixed master title; otherwise the data
                // title is used as a format string.
                this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_C031_010_MASTER;
            }
            else
            {
                // CaptionChangeUtility.PJ_BUKEN_txt_Buken is inserted into the placeholder of
                // WIN_C031_010_DATA.
                this.Title = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.WIN_C031_010_DATA, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }

            // 鏡タブ
            this.kagamiTab.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAGAMI;
            // Both the normal and "_priroza" consumption tax buttons are captioned here, before
            // the option code check, so the latter is captioned under every code.
            this.shohiZeiRitsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CONSUMPTION_TAX;
            this.shohiZeiRitsu_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CONSUMPTION_TAX;
            this.zeiKeisan.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CALC_TAX;
            this.zeiClear.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLEAR_TAX;
            this.zeiKigo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PERCENT;
            this.motoTeiKbn.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.hanei.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HANEI;
            this.writeKingaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_TENYURYOKU;
            this.mitsumoriNo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MITSUMORI_NO;
            // This caption is built from two resource strings joined together, with a literal " ※"
            // appended rather than taken from resources. The same suffix is added to the
            // submission date label below.
            this.mitsumoriNo_OPCD6.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MITSUMORI + K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO + " ※";
            this.mitsumoriKigo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.kojiKigo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.shohizeiKigo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.teishutsuDate_OPCD6.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEISHUTSU_DAYS + " ※";

            // 横書タブ
            this.yokoshoTab.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOKOSHO;
            // These captions are assigned through Header, not Content.
            this.yokoshoTitlePrintFlg.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOKOSHO_TITLE_PRINT;
            this.yokoTitle.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOKOSHO_TITLE;

            // ボタン
            this.preview.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PREVIEW;
            // The print and dialog buttons get their captions under every option code, so editing
            // them here affects every layout.
            this.excelPrint.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXCEL;
            this.pdfPrint.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PDF;
            this.print.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PRINT;
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;

            // 右クリックメニュー
            this.cMenuCopy.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_COPY;
            this.cMenuPaste.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PASTE;
            this.cMenuAddRow.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_ADD_ROW;
            this.cMenuDelRow.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_DEL_ROW;

            // OP25以外の場合は処理を行わない
            if (((App)Application.Current).OptionCode != OPT_CODE.cylerex)
            {
                return;
            }

            // タブ
            this.kagamiTab_priroza.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAGAMI;
            // This repeats the caption already set on the same button before the option check, so
            // the button shows the same text on either path.
            this.shohiZeiRitsu_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CONSUMPTION_TAX;
            this.zeiKeisan_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CALC_TAX;
            this.zeiClear_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLEAR_TAX;
            this.zeiKigo_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_PERCENT;
            this.motoTeiKbn_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.hanei_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_HANEI;
            this.writeKingaku_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_TENYURYOKU;
            this.mitsumoriNo_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MITSUMORI_NO;
            // Mirrors the caption of mitsumoriNo_OPCD6, including the literal " ※" suffix, so both
            // tab variants show the same text.
            this.mitsumoriNo_OPCD6_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MITSUMORI + K_ESCOMPASS_CLIENT.Resource.Display.TXT_NO + " ※";
            this.mitsumoriKigo_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.kojiKigo_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.shohizeiKigo_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU_MATSUBI_KIGO;
            this.teishutsuDate_OPCD6_priroza.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEISHUTSU_DAYS + " ※";
        }
    }
}
