/*
 * Reconfigures the order property search dialog for two alternate screen modes and handles its
 * load, detail-enable and OK events. Syleromode hides the project, estimate, site and
 * start/completion date inputs. It reuses their labels for order number, customer, agent,
 * supplier, staff and three period ranges, and disables every detail condition one by one.
 * brinetroMode fixes the start and completion date notation codes to 1 and moves any preset full
 * dates in the shared SearchBukenInfo object into year, month and day strings. It also hides the
 * estimate staff selectors and both detail groups. Loading is handed to form_Load, setExpandStatus
 * changes only whether the detail groups are enabled, and ok_Click closes with a true result only
 * after checkInputData passes and clearHyogenKbn has run.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 受注物件検索条件画面クラス
    /// </summary>
    public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
    {


        /// <summary>
        /// 表彰用モード
        /// </summary>
        private void Syleromode()
        {
            // Project, estimate, site and date-by-part fields are hidden. Their screen positions
            // are reused for the order, customer, agent, supplier and staff fields made visible
            // below.
            this.iProjectNm.Visibility = System.Windows.Visibility.Collapsed;
            this.iProjectCode.Visibility = System.Windows.Visibility.Collapsed;
            this.ioShitenCd.Visibility = System.Windows.Visibility.Collapsed;
            this.ioMitsumoriKbn.Visibility = System.Windows.Visibility.Collapsed;
            this.iMitumoriCode.Visibility = System.Windows.Visibility.Collapsed;
            this.iKojibasho.Visibility = System.Windows.Visibility.Collapsed;

            // The start date is collapsed as a whole, From side first: year input, unit label,
            // month input, unit label, day input and the notation selector, so no unit label is
            // left beside a hidden input.
            this.iChakouNenFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.nenChakoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;//NEW
            this.iChakouTukiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuChakoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.iChakouNichiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.ioChakouHyogenFrom.Visibility = System.Windows.Visibility.Collapsed;

            // The tilde between the From and To start dates goes too, since an empty range
            // separator would otherwise stay on screen.
            this.tildeChakoNengapi.Visibility = System.Windows.Visibility.Collapsed;

            this.iChakouNenTo.Visibility = System.Windows.Visibility.Collapsed;
            this.nenChakoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.iChakouTukiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuChakoNengapiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.iChakouNichiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.ioChakouHyogenTo.Visibility = System.Windows.Visibility.Collapsed;
            //「工期」
            this.iKanseiNenFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.nenSyunkoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;//NEW
            this.iKanseiTukiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuSyunkoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.iKanseiNichiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.ioKanseiHyogenFrom.Visibility = System.Windows.Visibility.Collapsed;


            this.tildeSyunkoNengapi.Visibility = System.Windows.Visibility.Collapsed;

            // The completion date To side is collapsed in the same order as its From side, with
            // the tilde between them already hidden above.
            this.iKanseiNenTo.Visibility = System.Windows.Visibility.Collapsed;
            this.nenSyunkoNengapiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.iKanseiTukiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuSyunkoNengapiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.iKanseiNichiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.ioKanseiHyogenTo.Visibility = System.Windows.Visibility.Collapsed;
            this.ioKenchikunushiNw.Visibility = System.Windows.Visibility.Collapsed;

            // The design office label and name, the three project staff selectors, the company
            // group label and the joint venture input are hidden here and are not given new labels
            // anywhere in this method.
            this.dSekeiJimushoMei.Visibility = System.Windows.Visibility.Collapsed;//実施設計事務所
            this.ioSekeiJimushoNm.Visibility = System.Windows.Visibility.Collapsed;//実施設計事務所
            this.ioProjectTanto1.Visibility = System.Windows.Visibility.Collapsed;
            this.ioProjectTanto2.Visibility = System.Windows.Visibility.Collapsed;
            this.ioProjectTanto3.Visibility = System.Windows.Visibility.Collapsed;
            this.dCompanyGroupName.Visibility = System.Windows.Visibility.Collapsed;
            this.iKyodoKigyotaiNw.Visibility = System.Windows.Visibility.Collapsed;//共同企業体

            // In this mode the first label is reused for the order number. The parent number, the
            // branch number and the following fields take tab indexes 1 to 5 in screen order.
            this.dProjectNm.Content = "受注番号";
            // Only these five inputs get an explicit TabIndex; the other inputs shown in this
            // method keep whatever tab index they already have.
            iJuchuBangoOya.Visibility = System.Windows.Visibility.Visible; iJuchuBangoOya.TabIndex = 1;
            dHaifun.Visibility = System.Windows.Visibility.Visible; dHaifun.Content = "-";
            iJuchuBangoEda.Visibility = System.Windows.Visibility.Visible; iJuchuBangoEda.TabIndex = 2;
            // The trade category label and input are shown next to the order number.
            dGyoshuKbn.Visibility = System.Windows.Visibility.Visible; dGyoshuKbn.Content = "業種区分";
            iGyosyuKbn.Visibility = System.Windows.Visibility.Visible; iGyosyuKbn.TabIndex = 3;
            // The property label is relabelled for iBuken, while the separate property name input
            // iBukenNm is moved to another grid row further down.
            dBukenNm.Content = "物件";
            iBuken.Visibility = System.Windows.Visibility.Visible; iBuken.TabIndex = 4;
            dBukenCD.Visibility = System.Windows.Visibility.Visible; dBukenCD.Content = "物件CD";
            iBukenCD.Visibility = System.Windows.Visibility.Visible; iBukenCD.TabIndex = 5;
            // Labels of hidden fields are kept and given new texts instead of being hidden, so
            // dShitenCd now stands beside ioBumon, and the newly shown dKoShu stands beside
            // ioKoshu.
            dProjectCode.Content = "作業件名";
            dShitenCd.Content = "部門";
            ioBumon.Visibility = System.Windows.Visibility.Visible;
            dKoShu.Visibility = System.Windows.Visibility.Visible; dKoShu.Content = "工種";
            ioKoshu.Visibility = System.Windows.Visibility.Visible;
            // The customer block is the first of four with the same shape: a name input under the
            // reused label, then a search key label and input, then a code label and input, all
            // made visible with their texts set.
            dMitsumoriKbn.Content = "注文者";
            iTyumon_NM.Visibility = System.Windows.Visibility.Visible;
            dTyumon_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTyumon_KensakuKey.Content = "検索キー";
            iTyumon_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTyumon_CD.Visibility = System.Windows.Visibility.Visible;
            dTyumon_CD.Content = "注文者CD";
            iTyumon_CD.Visibility = System.Windows.Visibility.Visible;
            // The agent block reuses the estimate code label and follows the same name, search key
            // and code shape as the customer block.
            dMitumoriCode.Content = "注文取次";
            iTyumonToritsugi_NM.Visibility = System.Windows.Visibility.Visible;
            dTyumonToritsugi_KensakuKey.Visibility = System.Windows.Visibility.Visible;//3-3
            dTyumonToritsugi_KensakuKey.Content = "検索キー";
            iTyumonToritsugi_KensakuKey.Visibility = System.Windows.Visibility.Visible;//3-3
            dTyumonToritsugi_CD.Visibility = System.Windows.Visibility.Visible;//3-3
            dTyumonToritsugi_CD.Content = "注文取次CD";
            iTyumonToritsugi_CD.Visibility = System.Windows.Visibility.Visible;//3-3
            // The date labels move down one place: the site label becomes the start of the
            // construction period, the start-date label becomes its end, and the completion label
            // becomes the sales date. Each one is backed by its own From/To pair shown below it.
            dKojibasho.Content = "工期(始)";
            //＜工期始From
            iChakoNengapi2From.Visibility = System.Windows.Visibility.Visible;
            // Every separator shown here takes its text from Resource.Display.TXT_TILDE, so all
            // three period ranges read the same way.
            tildeChakoNengapi2.Visibility = System.Windows.Visibility.Visible; tildeChakoNengapi2.Content = Resource.Display.TXT_TILDE;
            iChakoNengapi2To.Visibility = System.Windows.Visibility.Visible;
            //＜工期終
            dChakoNengapi.Content = "工期(終)";
            //＜工期終From
            iShunkoNengapi2From.Visibility = System.Windows.Visibility.Visible;
            tildeShunkooNengapi2.Visibility = System.Windows.Visibility.Visible;
            tildeShunkooNengapi2.Content = Resource.Display.TXT_TILDE;
            iShunkoNengapi2To.Visibility = System.Windows.Visibility.Visible;
            //＜工期終To

            dSyunkoNengapi.Content = "売上日";
            //＜売上日From
            iUriagebiFrom.Visibility = System.Windows.Visibility.Visible;
            tildeUriagebi.Visibility = System.Windows.Visibility.Visible;
            tildeUriagebi.Content = Resource.Display.TXT_TILDE;
            iUriagebiTo.Visibility = System.Windows.Visibility.Visible;

            // The supplier block reuses the client label and follows the same name, search key and
            // code shape.
            dHachuNushi.Content = "発注先";
            iHatyusaki_NM.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_KensakuKey.Content = "検索キー";
            iHatyusaki_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_CD.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_CD.Content = "発注先CD";
            iHatyusaki_CD.Visibility = System.Windows.Visibility.Visible;

            // The staff block reuses the project staff label, whose three selectors were hidden
            // above.
            dProjectTantosya.Content = "担当者名";
            iTantoshai_NM.Visibility = System.Windows.Visibility.Visible;
            dTantosha_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTantosha_KensakuKey.Content = "検索キー";
            iTantosha_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTantosha_CD.Visibility = System.Windows.Visibility.Visible;
            dTantosha_CD.Content = "担当者CD";
            iTantosha_CD.Visibility = System.Windows.Visibility.Visible;
            // The property name field is moved to grid row 2 to fill the space left by the hidden
            // project fields.
            Grid.SetRow(this.iBukenNm, 2);

            // The detail conditions stay visible but are disabled, so they cannot be edited in
            // this mode.
            ioKenchikuTanto.IsEnabled = false;
            ioEiseiTanto.IsEnabled = false;
            ioDenkiTanto.IsEnabled = false;
            ioSonotaTanto.IsEnabled = false;
            ioKuchouTanto.IsEnabled = false;
            ioKenchikuchi.IsEnabled = false;
            ioKojiShubetsu.IsEnabled = false;
            ioSekeiKbn.IsEnabled = false;
            ioSagyojoho.IsEnabled = false;
            ioSagyojoho.IsEnabled = false;
            
            // The four generic date ranges are disabled at both ends, so neither end of a range
            // can be edited alone.
            ioNengappi1From.IsEnabled = false;
            ioNengappi1To.IsEnabled = false;
            ioNengappi2From.IsEnabled = false;
            ioNengappi2To.IsEnabled = false;
            ioNengappi3From.IsEnabled = false;
            ioNengappi3To.IsEnabled = false;
            ioNengappi4From.IsEnabled = false;
            ioNengappi4To.IsEnabled = false;
            // Pile type, grades, bid style, building use, structure, floor counts, areas, amounts
            // and unit prices are disabled at both ends of each range in the same way. Because
            // each control is disabled on its own, enabling the enclosing groups through
            // setExpandStatus does not make them editable.
            ioKuikoSyubetsu.IsEnabled = false;
            ioGaibuGrade.IsEnabled = false;
            ioNaibuGrade.IsEnabled = false;
            ioSedaiKanriNo.IsEnabled = false;
            ioSeigaisan.IsEnabled = false;
            ioNyusatsuHoshiki.IsEnabled = false;
            ioNyusatsuKeishiki.IsEnabled = false;
            ioFukugoTanitsuFlag.IsEnabled = false;
            ioFukugoFukugoFlag.IsEnabled = false;
            ioKanminKbn.IsEnabled = false;
            ioSetsubiKoji.IsEnabled = false;
            ioJVKbn.IsEnabled = false;
            ioTatemonoYoto.IsEnabled = false;
            iTatemonoYotoKensakuKbn.IsEnabled = false;
            ioKinou.IsEnabled = false;
            iKinouSuFrom.IsEnabled = false;
            iKinouSuTo.IsEnabled = false;
            ioKozo1.IsEnabled = false;
            ioKozo2.IsEnabled = false;
            ioKozo3.IsEnabled = false;
            ioChijyoKaisuFrom.IsEnabled = false;
            ioChijyoKaisuTo.IsEnabled = false;
            ioTatoFlag.IsEnabled = false;
            ioChikaKaisuFrom.IsEnabled = false;
            ioChikaKaisuTo.IsEnabled = false;
            ioTosuFrom.IsEnabled = false;
            ioTosuTo.IsEnabled = false;
            ioYoyaKaisuFrom.IsEnabled = false;
            ioYoyaKaisuTo.IsEnabled = false;
            ioJukosuFrom.IsEnabled = false;
            ioJukosuTo.IsEnabled = false;
            ioKaikoFrom.IsEnabled = false;
            ioKaikoTo.IsEnabled = false;
            ioNokidakaFrom.IsEnabled = false;
            ioNokidakaTo.IsEnabled = false;
            ioShikitiMensekiFrom.IsEnabled = false;
            ioShikitiMensekiTo.IsEnabled = false;
            ioKenchikuMensekiFrom.IsEnabled = false;
            ioKenchikuMensekiTo.IsEnabled = false;
            ioNobeyukaMensekiFrom.IsEnabled = false;
            ioNobeyukaMensekiTo.IsEnabled = false;
            ioSekoMensekiFrom.IsEnabled = false;
            ioSekoMensekiTo.IsEnabled = false;
            ioNobeyosekiFrom.IsEnabled = false;
            ioNobeyosekiTo.IsEnabled = false;
            ioMotoMitsumoriKgFrom.IsEnabled = false;
            ioMotoMitsumoriKgTo.IsEnabled = false;
            ioMotoTuboTankaFrom.IsEnabled = false;
            ioMotoTuboTankaTo.IsEnabled = false;
            ioTeiMitsumoriKgFrom.IsEnabled = false;
            ioTeiMitsumoriKgTo.IsEnabled = false;
            ioTeiTuboTankaFrom.IsEnabled = false;
            ioTeiTuboTankaTo.IsEnabled = false;
            ioMotoSogokeiFrom.IsEnabled = false;
            ioMotoSogokeiTo.IsEnabled = false;
            ioTeiSogokeiFrom.IsEnabled = false;
            ioTeiSogokeiTo.IsEnabled = false;
            // The period length in years and months is disabled on both the From and To sides.
            iKokiKikanNenFrom.IsEnabled = false;
            iKokiKikanTukiFrom.IsEnabled = false;
            iKokiKikanNenTo.IsEnabled = false;
            iKokiKikanTukiTo.IsEnabled = false;
        }

        /// <summary>
        /// 藤田用モード
        /// </summary>
        private void brinetroMode() {
            //施工日付の表現区分
            SearchBukenInfo.CHAKO_HYOGEN_KBN_FROM = 1;
            SearchBukenInfo.CHAKO_HYOGEN_KBN_TO = 1;
            ioChakouHyogenFrom.IsEnabled = false;
            ioChakouHyogenTo.IsEnabled = false;

            //施工日付From   初期値
            if (SearchBukenInfo.NENGAPI_1_FROM != null)
            {
                SearchBukenInfo.CHAKO_NEN_FROM = SearchBukenInfo.NENGAPI_1_FROM.Value.Year.ToString();
                SearchBukenInfo.CHAKO_TSUKI_FROM = SearchBukenInfo.NENGAPI_1_FROM.Value.Month.ToString();
                SearchBukenInfo.CHAKO_NICHI_FROM = SearchBukenInfo.NENGAPI_1_FROM.Value.Day.ToString();
                SearchBukenInfo.NENGAPI_1_FROM = null;
            }
            //施工日付To 初期値
            if (SearchBukenInfo.NENGAPI_1_TO != null)
            {
                SearchBukenInfo.CHAKO_NEN_TO = SearchBukenInfo.NENGAPI_1_TO.Value.Year.ToString();
                SearchBukenInfo.CHAKO_TSUKI_TO = SearchBukenInfo.NENGAPI_1_TO.Value.Month.ToString();
                SearchBukenInfo.CHAKO_NICHI_TO = SearchBukenInfo.NENGAPI_1_TO.Value.Day.ToString();
                SearchBukenInfo.NENGAPI_1_TO = null;
            }

            //完成日付の表現区分
            SearchBukenInfo.KANSEI_HYOGEN_KBN_FROM = 1;
            SearchBukenInfo.KANSEI_HYOGEN_KBN_TO = 1;
            ioKanseiHyogenFrom.IsEnabled = false;
            ioKanseiHyogenTo.IsEnabled = false;

            //完成日付初期値From
            if (SearchBukenInfo.NENGAPI_2_FROM != null)
            {
                SearchBukenInfo.KANSEI_NEN_FROM = SearchBukenInfo.NENGAPI_2_FROM.Value.Year.ToString();
                SearchBukenInfo.KANSEI_TSUKI_FROM = SearchBukenInfo.NENGAPI_2_FROM.Value.Month.ToString();
                SearchBukenInfo.KANSEI_NICHI_FROM = SearchBukenInfo.NENGAPI_2_FROM.Value.Day.ToString();
                SearchBukenInfo.NENGAPI_2_FROM = null;
            }
            //完成日付初期値To
            if (SearchBukenInfo.NENGAPI_2_TO != null)
            {
                SearchBukenInfo.KANSEI_NEN_TO = SearchBukenInfo.NENGAPI_2_TO.Value.Year.ToString();
                SearchBukenInfo.KANSEI_TSUKI_TO = SearchBukenInfo.NENGAPI_2_TO.Value.Month.ToString();
                SearchBukenInfo.KANSEI_NICHI_TO = SearchBukenInfo.NENGAPI_2_TO.Value.Day.ToString();
                SearchBukenInfo.NENGAPI_2_TO = null;
            }

            // The estimate staff labels and their selectors are hidden together so no label is
            // left standing without its input.
            dMitsumoriTantosya.Visibility = System.Windows.Visibility.Collapsed;     //見積担当者
            dConstruction.Visibility = System.Windows.Visibility.Collapsed;       //建築
            ioKenchikuTanto.Visibility = Visibility.Collapsed;
            dElectricity.Visibility = System.Windows.Visibility.Collapsed;         //電気
            ioDenkiTanto.Visibility = Visibility.Collapsed;
            dAirCtrl.Visibility = System.Windows.Visibility.Collapsed;     //空調
            ioKuchouTanto.Visibility = Visibility.Collapsed;
            dHygiene.Visibility = System.Windows.Visibility.Collapsed;         //衛生
            ioEiseiTanto.Visibility = Visibility.Collapsed;
            dOther.Visibility = Visibility.Collapsed;       //その他
            ioSonotaTanto.Visibility = Visibility.Collapsed;

            // The construction-info and quantity-info groups are hidden outright in this mode.
            // setExpandStatus changes only IsEnabled, so it does not bring them back.
            inputItems2.Visibility = System.Windows.Visibility.Collapsed; //工事情報
            inputItems3.Visibility = System.Windows.Visibility.Collapsed; //数量情報
        }

        /// <summary>
        /// ウインドイベント Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void C090_010_Loaded(object sender, RoutedEventArgs e)
        {
            // The load is form_Load's; the version of this handler that read the employee master
            // through a direct database connection belongs to another build of the program.
            this.form_Load();
        }

        /// <summary>
        /// 詳細項目の有効状態設定
        /// </summary>
        /// <param name="expandStatus"></param>
        private void setExpandStatus(bool expandStatus)
        {
            // Both detail groups always share one state; a control whose own IsEnabled is false
            // stays disabled even when its group is enabled.
            this.inputItems2.IsEnabled = expandStatus;
            this.inputItems3.IsEnabled = expandStatus;
        }

        /// <summary>
        /// OKボタンOnClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The dialog closes only when the input check passes. On failure it stays open with
            // the entered values unchanged.
            if (this.checkInputData())
            {
                //検索用表彰区分クリア
                this.clearHyogenKbn();
                // ダイアログボックスの戻り値を成功にする 
                DialogResult = true;
                // clearHyogenKbn runs before DialogResult is set, so the notation codes are
                // already cleared when the ShowDialog caller reads the true result.
                this.Close();
            }
        }
    }
}
