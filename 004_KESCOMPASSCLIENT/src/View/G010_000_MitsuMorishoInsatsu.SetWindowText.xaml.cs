/*
 * Fills this print window's captions from the Display resources, and shows, hides or resizes its
 * controls according to App.Current.OptionCode. It also restores two saved choices from Settings:
 * the page-numbering mode and the upper/lower remark position for the in-house vertical sheet.
 * InitializeSettingsKaipage and CtrlSettings are thin async wrappers that return the results of
 * Initialize and InitComboBoxItems unchanged. setWindowText is an override, so the base window
 * decides when it runs. It reads Settings but writes nothing back to them.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;

using K_ESCOMPASS_CLIENT.Utility;

using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

using System.Windows.Interop;
using Infragistics.Windows.Ribbon.Events;
using SYMETEC_CLIENT_CUSTOM;
using System.Net.Http;
using System.Net.Http.Headers;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// 改頁取得用の初期処理（見積画面が改頁行を得るために印刷画面を開かずに呼ぶ）
        /// </summary>
        public async Task<bool> InitializeSettingsKaipage()
        {
            // The page-break mode (kaiPageRowGetFlg) reads the page-break variant of the print
            // settings in Initialize.
            return await this.Initialize();
        }

        /// <summary>
        /// 見積・内訳書印刷の画面制御を行う
        /// </summary>
        /// <returns>true:成功、false:失敗</returns>
        private async Task<bool> CtrlSettings()
        {
            // The success flag comes entirely from InitComboBoxItems, and no other screen control
            // is done here.
            return await this.InitComboBoxItems();
        }

        /// <summary>
        /// Sets every caption and hides or shows option-specific controls by the application's
        /// OptionCode. Several groups are first labelled and then collapsed, so the label text is
        /// set whatever the visibility.
        /// </summary>
        public override void setWindowText()
        {
            // The JIKO_YOSAN option replaces the window title and the detail and layer captions.
            // All other options keep the standard title.
            if (App.Current.OptionCode == OPT_CODE.JIKO_YOSAN)
            {
                // The whole block runs only for JIKO_YOSAN, so the mDojo group captions and the
                // controls ending in 2 keep their XAML text under every other option.
                Title = Display.TXT_JIKOYOSAN_PRINT;
                titleSetG.Header = Display.TXT_TITELE_SETTEI;       // タイトル設定
                besshiMeisaiLbl.Content = Display.TXT_BESHI_MEISAI;
                // These use the same four captions that oUchiwake, uchiwake, meisai and
                // bessiMeisai receive for every option further down.
                oUchiwake2.Content = Display.TXT_DAIICHIKAISO;
                uchiwake2.Content = Display.TXT_DAINIKAISHO_IKO;
                meisai2.Content = Display.TXT_MEISAI;
                bessiMeisai2.Content = Display.TXT_BESHI_MEISAI;
                mDojoNameG.Header = Display.TXT_DOJONAME;
                mDojoNameLbl.Content = Display.TXT_DOJONAME;
                mDojoTekiyoLbl.Content = Display.TXT_DOJOKIKAKU;
                mDojoBuiLbl.Content = Display.TXT_DOJOBUI;
                mDojoTaniLbl.Content = Display.TXT_DOJOTANI;
            }
            else
            {
                // Only the title differs in this branch, and the remaining captions are left as
                // defined in the XAML.
                Title = Display.WIN_G010_010;
            }
            // From here on, every caption is assigned whatever the option, apart from the blocks
            // guarded by OptionCode.
            syosikiSentakuLbl.Content = Display.TXT_SHOSHIKI;
            mitsumoriShoshikiLbl.Content = Display.TXT_TANKA_KBN;
            selectPrintItem.Content = Display.BTN_SELECT_PRINT_ITEM;

            // 社内管理帳票G
            shanaiKanriChohyoG.Header = Display.TXT_SHANAIKANRI_CHOHYO;
            heiki_col.Header = Display.TXT_HEIKI;
            mototei_col.Header = Display.TXT_KUBUN;
            title_col.Header = Display.TXT_MIDASHI_TITLE;
            // These label the buttons whose handlers move the selected row of the in-house sheet
            // grid up or down by one.
            toUpper.Content = Display.BTN_TO_UPPER;
            toLower.Content = Display.BTN_TO_LOWER;

            // 内訳書印刷 範囲
            uchiwakePrtHani.Header = Display.TXT_UCHIWAKEPRINTAREA;
            uchiwakePrtAll.Content = Display.TXT_ALL_PRINT;

            // The two range radios get different texts, while the two item-select buttons below
            // share BTN_ITEM_SELECT.
            uchiwakePrtShitei.Content = Display.TXT_GENKAISOU;

            uchiwakePrtKaisoShitei.Content = Display.TXT_SHITEI_INSATSU;
            uchiwakeSelect.Content = Display.BTN_ITEM_SELECT;
            uchiwakeKaisoSelect.Content = Display.BTN_ITEM_SELECT;

            // 印字指定
            injiSiteiG.Header = Display.TXT_INJI_SHITEI;
            // The five print toggles (quantity, unit, unit price, amount and remarks) all use the
            // shared TXT_ACTION and TXT_NOT_ACTION pair, so only the row label tells them apart.
            suryoPrt.Content = Display.TXT_SURYO_INSATSU;
            suryoPrtOn.Content = Display.TXT_ACTION;
            suryoPrtOff.Content = Display.TXT_NOT_ACTION;
            taniPrt.Content = Display.TXT_TANI_INSATSU;
            taniPrtOn.Content = Display.TXT_ACTION;
            taniPrtOff.Content = Display.TXT_NOT_ACTION;
            tankaPrt.Content = Display.TXT_TANKA_INSATSU;
            tankaPrtOn.Content = Display.TXT_ACTION;
            tankaPrtOff.Content = Display.TXT_NOT_ACTION;
            kingakuPrt.Content = Display.TXT_KINGAKU_INSATSU;
            kingakuPrtOn.Content = Display.TXT_ACTION;
            kingakuPrtOff.Content = Display.TXT_NOT_ACTION;
            bikoPrt.Content = Display.TXT_BIKO_INSATSU;
            bikoPrtOn.Content = Display.TXT_ACTION;
            bikoPrtOff.Content = Display.TXT_NOT_ACTION;

            hyojiSelectG.Header = Display.TXT_HYOJI_SENTAKU;
            // CONVENTIONAL hides the display-selection group. It also hides the horizontal-sheet
            // range group further down and labels yokoPrt with the G060 window name.
            if (App.Current.OptionCode == OPT_CODE.CONVENTIONAL)
            {
                // There is no matching else, so under other options this group keeps the
                // visibility it has in the XAML.
                hyojiSelectG.Visibility = Visibility.Collapsed;
            };

            // 鏡印刷
            kagamiTitleLbl.Content = Display.TXT_KAGAMI_TITLE;
            kagamiTypeLbl.Content = Display.TXT_KAGAMI_TYPE;
            // Both service-pack options hide the kagami type selector. Only ESTIMATE_SERVICE_PACK
            // also hides the cover page and font selectors below.
            if (App.Current.OptionCode == OPT_CODE.ESTIMATE_SERVICE_PACK || App.Current.OptionCode == OPT_CODE.MASS_ESTIMATE_SERVICE_PACK)
            {
                // Collapsed rather than Hidden, so the selector and its label take no layout
                // space.
                kagamiTypeLbl.Visibility = Visibility.Collapsed;
                kagamiType.Visibility = Visibility.Collapsed;
            }

            hyoshiSelectLbl.Content = Display.TXT_HYOSHI_INSATSU;
            if (App.Current.OptionCode == OPT_CODE.ESTIMATE_SERVICE_PACK)
            {
                hyoshiSelectLbl.Visibility = Visibility.Collapsed;
                hyoshiSelect.Visibility = Visibility.Collapsed;
            }
            // Unlike hyoshiSelectLbl above, this page label is not collapsed under
            // ESTIMATE_SERVICE_PACK.
            hyoshiSelectPageLbl.Content = Display.TXT_HYOSHI_PRINT_PAGE;
            kagamiFontLbl.Content = Display.TXT_KAGAMI_FONT;
            if (App.Current.OptionCode == OPT_CODE.ESTIMATE_SERVICE_PACK)
            {
                kagamiFontLbl.Visibility = Visibility.Collapsed;
                kagamiFont.Visibility = Visibility.Collapsed;
            }
            YokoFontLbl.Content = Display.TXT_YOKOSHO_FONT;
            if (App.Current.OptionCode == OPT_CODE.ESTIMATE_SERVICE_PACK)
            {
                YokoFontLbl.Visibility = Visibility.Collapsed;
                YokoFont.Visibility = Visibility.Collapsed;
            }

            kobetsuHaniG.Header = Display.TXT_PRINT_RANGE;
            kobetsuHaniAll.Content = Display.TXT_ALL_CHOHYO;
            kobetsuHaniSitei.Content = Display.TXT_KOBETSU_SHITEI;
            pageHaniSitei.Content = Display.TXT_PAGE_SHITEI;
            kagamiPrt.Content = Display.TXT_KAGAMI;
            if (App.Current.OptionCode == OPT_CODE.CONVENTIONAL)
            {
                // Under every other option this radio gets the horizontal-sheet caption in the
                // else branch.
                yokoPrt.Content = Display.WIN_G060_010;
            }
            else
            {
                yokoPrt.Content = Display.TXT_YOKOSHO;
            }

            // These range captions are set for all options, unlike their counterparts ending in 2,
            // which only JIKO_YOSAN labels.
            oUchiwake.Content = Display.TXT_DAIICHIKAISO;
            uchiwake.Content = Display.TXT_DAINIKAISHO_IKO;
            meisai.Content = Display.TXT_MEISAI;
            bessiMeisai.Content = Display.TXT_BESHI_MEISAI;
            nijisanjiMeisai.Content = Display.TXT_GOUSEI_DAIKA;

            prtPageSetG.Header = Display.TXT_PAGE_SHITEI_RANGE;
            pageseteiG.Header = Display.TXT_PAGE_SETTEI;

            yokoSPageLbl.Content = Display.TXT_START_PAGE;
            yokoEPageLbl.Content = Display.TXT_END_PAGE;
            yokoPageTrue.Content = Display.TXT_JISSAIPAGE_INJI;
            yokoPageChangeLbl.Content = Display.TXT_SENTOPAGE_INJI;

            pageInjiSeteiG.Header = Display.TXT_SHITEI_PRT_PAGE_NO;
            // The skip-numbering and continuous-numbering radios are restored from settings a few
            // lines below.
            yokoPageTobiban.Content = Display.TXT_TOBIBAN_INJI;
            yokoPageTsuban.Content = Display.TXT_TSUBAN_INJI;
            // The continuous-numbering radio follows the saved MITSUMORI_PRINT_TOSHI_FLG. When
            // that flag is off, the skip-numbering radio is checked so one numbering mode is
            // always selected.
            yokoPageTsuban.IsChecked = Properties.Settings.Default.MITSUMORI_PRINT_TOSHI_FLG;
            // IsChecked was just assigned from a non-null bool, so this cast cannot see a null
            // value here.
            if (!(bool)yokoPageTsuban.IsChecked)
            {
                // When the saved flag is true, this radio is not set here.
                yokoPageTobiban.IsChecked = true;
            }

            // 社内管理帳票
            shanaiKanriTateBikoPrtJodan.Content = Display.TXT_JODAN;
            // These plain captions are replaced with bracketed column names by
            // changeShanaiKanriTateBiko once exactly two heiki rows exist.
            shanaiKanriTateBikoPrtGedan.Content = Display.TXT_GEDAN;
            shanaiKanriTateBikoPrtJogedan.Content = Display.TXT_JOGEDAN;
            // LAST_SHANAIKANRI_TATE_KBN 0 selects upper and 1 selects lower. Any other value,
            // including negatives, falls through to upper-and-lower.
            if (Settings.Default.LAST_SHANAIKANRI_TATE_KBN == 0)
            {
                // Only one of the three radios is set true, so one remark position is checked
                // after loading.
                shanaiKanriTateBikoPrtJodan.IsChecked = true;
            }
            else if (Settings.Default.LAST_SHANAIKANRI_TATE_KBN == 1)
            {
                shanaiKanriTateBikoPrtGedan.IsChecked = true;
            }
            else
            {
                shanaiKanriTateBikoPrtJogedan.IsChecked = true;
            }

            pageHenkouLbl.Content = Display.TXT_PAGENO_CHANGE;

            // The group header and the label inside it use the same TXT_YOKOSHO_AREA text.
            yokoPrtSetG.Header = Display.TXT_YOKOSHO_AREA;
            if (App.Current.OptionCode == OPT_CODE.CONVENTIONAL)
            {
                // This is the range group that the CONVENTIONAL comment above refers to.
                yokoPrtSetG.Visibility = Visibility.Collapsed;
            }
            yokoPrtSetLbl.Content = Display.TXT_YOKOSHO_AREA;
            yokoPrtAll.Content = Display.TXT_ALL;
            yokoPrtShitei.Content = Display.TXT_KOBETSU;

            // The group and button captions are format strings filled with the PJ/Buken names from
            // CaptionChangeUtility.
            GB_daiichikaisoKojiName.Header = string.Format(Display.TXT_DAIICHIKAISO_BUKKEN_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            // The buttons labelled here are the ones whose click handlers append PROJECT_NM,
            // BUKEN_NM_1 or BUKEN_NM_2 to DAIICHI_KAISOU_BUKEN_NAME.
            BTN_DAIICHI_KAISOU_PJ.Content = string.Format(Display.BTN_DAIICHI_KAISOU_PJ, CaptionChangeUtility.PJ_BUKEN_txt_PJ);
            BTN_DAIICHI_KAISOU_KOUJIMAIESHI1.Content = Display.TXT_KOJI1;
            BTN_DAIICHI_KAISOU_KOUJIMAIESHI2.Content = Display.TXT_KOJI2;
            // The clear button's handler empties DAIICHI_KAISOU_BUKEN_NAME so the heading can be
            // rebuilt.
            BTN_DAIICHI_KAISOU_CLEAR.Content = Display.BTN_CLEAR;
            syosiki.Content = Display.BTN_SHOSHIKI_SETTEI;
            preview.Content = Display.BTN_PREVIEW;
            excel.Content = Display.BTN_EXCEL;
            pdf.Content = Display.BTN_PDF;
            print.Content = Display.BTN_PRINT;
            // The cancel button is captioned as a close button.
            cancel.Content = Display.BTN_CLOSE;

            // アミカケ印刷対応
            AmiLbl.Content = Display.TXT_AMIKAKE_PRINT_SETTEI;
            // The shading checkboxes cover sticky-note rows and comment rows.
            AmiCheckFusen.Content = Display.TXT_FUSEN_ROW;
            AmiCheckCom.Content = Display.TXT_COMMENT_ROW;

            // ComPrtOn and ComPrtOff are the radios whose bindings Window_Closed clears.
            ComLbl.Content = Display.TXT_COMMENT_INJI;
            ComPrtOn.Content = Display.TXT_ACTION;
            ComPrtOff.Content = Display.TXT_NOT_ACTION;

            // 社内管理帳票　初期表示について
            if (App.Current.OptionCode == OPT_CODE.SHANAI_KANRI)
            {
                // オプションにより見た目すべてを変更しています

                AmiCheckFusen.Visibility = Visibility.Visible;
                // Visibility is set explicitly here, and other options hide these controls by
                // shrinking their grid columns rather than by collapsing them.
                AmiCheckCom.Visibility = Visibility.Visible;
                AmiLbl.Visibility = Visibility.Visible;
                ComLbl.Visibility = Visibility.Visible;
                ComPrtOn.Visibility = Visibility.Visible;
                ComPrtOff.Visibility = Visibility.Visible;
            }

            else
            {
                // Outside SHANAI_KANRI, columns 3–5 of InjiGrid get a star weight of 0, which
                // collapses the shading and comment columns. The range grid is reweighted to
                // 270:237 to fill the freed width. This relies on InjiGrid having at least six
                // columns and KobetsuHaniGrid at least two.
                InjiGrid.ColumnDefinitions[3].Width = new GridLength(0, GridUnitType.Star);
                // A star weight of 0 gives a column zero width whatever its content, so the
                // controls stay in the tree but cannot be seen.
                InjiGrid.ColumnDefinitions[4].Width = new GridLength(0, GridUnitType.Star);
                InjiGrid.ColumnDefinitions[5].Width = new GridLength(0, GridUnitType.Star);
                // With the weights 270 and 237, column 0 gets 270/507, about 53 percent, of the
                // range grid width and column 1 the remaining 47 percent.
                KobetsuHaniGrid.ColumnDefinitions[0].Width = new GridLength(270, GridUnitType.Star);
                KobetsuHaniGrid.ColumnDefinitions[1].Width = new GridLength(237, GridUnitType.Star);
            }
            // Sheet split and exclusion printing appear only for BUKKEN_IKKATSU. Every other
            // option collapses them explicitly in the else branch.
            if (App.Current.OptionCode == OPT_CODE.BUKKEN_IKKATSU)
            {
                // Both the sheet-split and exclusion groups are labelled and made visible here,
                // because the else branch collapses them for every other option.
                sheetbunkatsu.Header = Display.TXT_GRPBOX_SHEETBUNKATSU;
                bunkatsu_OFF.Content = Display.BTN_SHEETBUNKATSU_OFF;
                bunkatsu_ON.Content = Display.BTN_SHEETBUNKATSU_ON;
                sheetbunkatsu.Visibility = Visibility.Visible;
                bunkatsu_OFF.Visibility = Visibility.Visible;
                bunkatsu_ON.Visibility = Visibility.Visible;

                haijoLbl.Content = Display.TXT_HAIJO_INSATSU;
                haijo_ON.Content = Display.TXT_ACTION;
                haijo_OFF.Content = Display.TXT_NOT_ACTION;
                haijoLbl.Visibility = Visibility.Visible;
                haijo_ON.Visibility = Visibility.Visible;
                haijo_OFF.Visibility = Visibility.Visible;
            }
            else
            {
                //＊鏡印刷など文字だけのものは名称変更のため各オプション考慮しておりません。
                //鏡印刷
                if (App.Current.OptionCode == OPT_CODE.DAIREN_KAISO)
                {
                    // The kagami setting captions are renamed only for DAIREN_KAISO. Other options
                    // keep the captions defined in the XAML.
                    insatsuSetei_priroza.Header = Display.TXT_KAGAMI_SETTEI;
                    // These cover-page setting captions belong to the controls ending in _priroza.
                    // They are renamed only here, so other options keep their XAML text.
                    mitsumoriOn_priroza.Content = Display.TXT_MITSUMORISHO;
                    uchiwakOn_priroza.Content = Display.TXT_UCHIWAKESHO;
                    shohizeiOn_priroza.Content = Display.TXT_ARI;
                    shohizeiOff_priroza.Content = Display.TXT_NASHI;
                    kagamiSentaku_priroza.Content = Display.TXT_KAGAMI_SENTAKU;
                    shohizei_priroza.Content = Display.TXT_SHOHIZEI;
                    shachoMeiInji_priroza.Content = Display.TXT_SHACHOMEI_INJI;
                }

                // DAIREN_KAISO also reaches these lines after its renaming, so it too hides the
                // split and exclusion controls.
                sheetbunkatsu.Visibility = Visibility.Collapsed;
                bunkatsu_OFF.Visibility = Visibility.Collapsed;
                bunkatsu_ON.Visibility = Visibility.Collapsed;
                haijoLbl.Visibility = Visibility.Collapsed;
                haijo_ON.Visibility = Visibility.Collapsed;
                haijo_OFF.Visibility = Visibility.Collapsed;
            }
        }


    }
}
