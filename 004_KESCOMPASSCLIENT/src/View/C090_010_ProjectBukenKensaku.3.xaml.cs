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
using Utils = BRATEFEN.Function.Utils;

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

            this.iChakouNenFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.nenChakoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;//NEW
            this.iChakouTukiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuChakoNengapiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.iChakouNichiFrom.Visibility = System.Windows.Visibility.Collapsed;
            this.ioChakouHyogenFrom.Visibility = System.Windows.Visibility.Collapsed;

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

            this.iKanseiNenTo.Visibility = System.Windows.Visibility.Collapsed;
            this.nenSyunkoNengapiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.iKanseiTukiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.getsuSyunkoNengapiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.iKanseiNichiTo.Visibility = System.Windows.Visibility.Collapsed;
            this.ioKanseiHyogenTo.Visibility = System.Windows.Visibility.Collapsed;
            this.ioKenchikunushiNw.Visibility = System.Windows.Visibility.Collapsed;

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
            iJuchuBangoOya.Visibility = System.Windows.Visibility.Visible; iJuchuBangoOya.TabIndex = 1;
            dHaifun.Visibility = System.Windows.Visibility.Visible; dHaifun.Content = "-";
            iJuchuBangoEda.Visibility = System.Windows.Visibility.Visible; iJuchuBangoEda.TabIndex = 2;
            dGyoshuKbn.Visibility = System.Windows.Visibility.Visible; dGyoshuKbn.Content = "業種区分";
            iGyosyuKbn.Visibility = System.Windows.Visibility.Visible; iGyosyuKbn.TabIndex = 3;
            dBukenNm.Content = "物件";
            iBuken.Visibility = System.Windows.Visibility.Visible; iBuken.TabIndex = 4;
            dBukenCD.Visibility = System.Windows.Visibility.Visible; dBukenCD.Content = "物件CD";
            iBukenCD.Visibility = System.Windows.Visibility.Visible; iBukenCD.TabIndex = 5;
            dProjectCode.Content = "作業件名";
            dShitenCd.Content = "部門";
            ioBumon.Visibility = System.Windows.Visibility.Visible;
            dKoShu.Visibility = System.Windows.Visibility.Visible; dKoShu.Content = "工種";
            ioKoshu.Visibility = System.Windows.Visibility.Visible;
            dMitsumoriKbn.Content = "注文者";
            iTyumon_NM.Visibility = System.Windows.Visibility.Visible;
            dTyumon_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTyumon_KensakuKey.Content = "検索キー";
            iTyumon_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dTyumon_CD.Visibility = System.Windows.Visibility.Visible;
            dTyumon_CD.Content = "注文者CD";
            iTyumon_CD.Visibility = System.Windows.Visibility.Visible;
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

            dHachuNushi.Content = "発注先";
            iHatyusaki_NM.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_KensakuKey.Content = "検索キー";
            iHatyusaki_KensakuKey.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_CD.Visibility = System.Windows.Visibility.Visible;
            dHatyusaki_CD.Content = "発注先CD";
            iHatyusaki_CD.Visibility = System.Windows.Visibility.Visible;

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
            
            ioNengappi1From.IsEnabled = false;
            ioNengappi1To.IsEnabled = false;
            ioNengappi2From.IsEnabled = false;
            ioNengappi2To.IsEnabled = false;
            ioNengappi3From.IsEnabled = false;
            ioNengappi3To.IsEnabled = false;
            ioNengappi4From.IsEnabled = false;
            ioNengappi4To.IsEnabled = false;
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
        private async void C090_010_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Log.Info("C090_010_Loaded 開始 ");
                // The same server-name test appears again after the lists are loaded. If the two
                // places disagree, the date conditions are split here and then reset there.
                if (_polkDatabaseConnector.GetServerName() == Const.SERVER_NAME_FLEX) { 
                    this.brinetroMode();
                }
                Log.Debug(string.Format("TEST1"));
                //パスワード以外の情報取得
                //社員情報取得
                string[] userInfo = _polkDatabaseConnector.GetProjectMasterData(Utils.GetSQLString(_polkDatabaseConnector.GetUserInfo().USER_CODE));

                // The branch mode applies only when the condition's branch code is the special
                // branch and the user's division, looked up from element 13 of the employee master
                // row, is the matching division. userInfo must therefore have at least 14
                // elements.
                if (SearchBukenInfo.SHITEN_CD == Const.SHITEN_KBN_ADD.SHITEN_SYLERO_CD && _polkDatabaseConnector.GetJigyobuCode(SearchBukenInfo.SHITEN_CD, userInfo[13]) == Const.JIGYOBU_KBN_CODE.JIGYOBU)
                    this.Syleromode();

                Console.WriteLine(string.Format("TEST2"));
                //全コンポーネント属性更新
                if (!await this.setComboAsync())
                {
                    return;
                }

                Console.WriteLine(string.Format("TEST3"));
                if (_polkDatabaseConnector.GetServerName() == Const.SERVER_NAME_FLEX)
                {
                    Console.WriteLine(string.Format("TEST4-1"));
                }
                else
                {
                    // On every other server, all four date ranges and their display types are
                    // reset. This means the dialog does not start from the dates that were passed
                    // in.
                    Console.WriteLine(string.Format("TEST4-2"));
                    //検索条件情報初期化
                    SearchBukenInfo.NENGAPI_1_FROM = null;
                    SearchBukenInfo.NENGAPI_1_TO = null;
                    SearchBukenInfo.NENGAPI_2_FROM = null;
                    SearchBukenInfo.NENGAPI_2_TO = null;
                    SearchBukenInfo.NENGAPI_3_FROM = null;
                    SearchBukenInfo.NENGAPI_3_TO = null;
                    SearchBukenInfo.NENGAPI_4_FROM = null;
                    SearchBukenInfo.NENGAPI_4_TO = null;

                    SearchBukenInfo.HYOGEN_KBN1_FROM = null;
                    SearchBukenInfo.HYOGEN_KBN1_TO = null;
                    SearchBukenInfo.HYOGEN_KBN2_FROM = null;
                    SearchBukenInfo.HYOGEN_KBN2_TO = null;
                    SearchBukenInfo.HYOGEN_KBN3_FROM = null;
                    SearchBukenInfo.HYOGEN_KBN3_TO = null;
                    SearchBukenInfo.HYOGEN_KBN4_FROM = null;
                    SearchBukenInfo.HYOGEN_KBN4_TO = null;
                }

                Log.Info("C090_010_Loaded 終了 ");

            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString(), ex);
            }
        }

        /// <summary>
        /// コンポーネント属性更新用
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setComboAsync()
        {
            uint ret = 0;
            string errMsg = null;
            string[] tem;
            List<string[]> forComboBox;
            //clear combo
            iKankaTatekae.SelectedIndex = -1;
            iKankaTatekae.ItemsSource = null;
            iKankaTatekae.Items.Clear();

            iKojiShubetsu.SelectedIndex = -1;
            iKojiShubetsu.ItemsSource = null;
            iKojiShubetsu.Items.Clear();

            iSekeiKbn.SelectedIndex = -1;
            iSekeiKbn.ItemsSource = null;
            iSekeiKbn.Items.Clear();

            iSagyojoho.SelectedIndex = -1;
            iSagyojoho.ItemsSource = null;
            iSagyojoho.Items.Clear();

            iKuikiSubetsu.SelectedIndex = -1;
            iKuikiSubetsu.ItemsSource = null;
            iKuikiSubetsu.Items.Clear();

            iGaibuGrade.SelectedIndex = -1;
            iGaibuGrade.ItemsSource = null;
            iGaibuGrade.Items.Clear();

            iNaibuGrade.SelectedIndex = -1;
            iNaibuGrade.ItemsSource = null;
            iNaibuGrade.Items.Clear();

            iSedaiKanri.SelectedIndex = -1;
            iSedaiKanri.ItemsSource = null;
            iSedaiKanri.Items.Clear();

            iSeigaisan.SelectedIndex = -1;
            iSeigaisan.ItemsSource = null;
            iSeigaisan.Items.Clear();

            iNyusatsuHoshiki.SelectedIndex = -1;
            iNyusatsuHoshiki.ItemsSource = null;
            iNyusatsuHoshiki.Items.Clear();

            iNyusatsuKeishiki.SelectedIndex = -1;
            iNyusatsuKeishiki.ItemsSource = null;
            iNyusatsuKeishiki.Items.Clear();

            iFukugoTanitsu.SelectedIndex = -1;
            iFukugoTanitsu.ItemsSource = null;
            iFukugoTanitsu.Items.Clear();

            iFukugoFukugo.SelectedIndex = -1;
            iFukugoFukugo.ItemsSource = null;
            iFukugoFukugo.Items.Clear();

            iKanminKbn.SelectedIndex = -1;
            iKanminKbn.ItemsSource = null;
            iKanminKbn.Items.Clear();

            iSetsubiKoji.SelectedIndex = -1;
            iSetsubiKoji.ItemsSource = null;
            iSetsubiKoji.Items.Clear();

            iJVKbn.SelectedIndex = -1;
            iJVKbn.ItemsSource = null;
            iJVKbn.Items.Clear();

            iTatemonoYoto.SelectedIndex = -1;
            iTatemonoYoto.ItemsSource = null;
            iTatemonoYoto.Items.Clear();

            iTatemonoYotoKensakuKbn.SelectedIndex = -1;
            iTatemonoYotoKensakuKbn.ItemsSource = null;
            iTatemonoYotoKensakuKbn.Items.Clear();

            iKinou.SelectedIndex = -1;
            iKinou.ItemsSource = null;
            iKinou.Items.Clear();

            iKozo1.SelectedIndex = -1;
            iKozo1.ItemsSource = null;
            iKozo1.Items.Clear();

            iKozo2.SelectedIndex = -1;
            iKozo2.ItemsSource = null;
            iKozo2.Items.Clear();

            iKozo3.SelectedIndex = -1;
            iKozo3.ItemsSource = null;
            iKozo3.Items.Clear();

            // This flag list is not cleared or reloaded. Only its selection is reset, to the first
            // entry.
            iTatoFlag.SelectedIndex = 0;

            iGyosyuKbn.SelectedIndex = -1;
            iGyosyuKbn.ItemsSource = null;
            iGyosyuKbn.Items.Clear();

            iKouTyoku.SelectedIndex = -1;
            iKouTyoku.ItemsSource = null;
            iKouTyoku.Items.Clear();

            iKashima.SelectedIndex = -1;
            iKashima.ItemsSource = null;
            iKashima.Items.Clear();

            iTojiTGokei.SelectedIndex = -1;
            iTojiTGokei.ItemsSource = null;
            iTojiTGokei.Items.Clear();


            //検索画面項目追加

            //資格
            iShikaku.SelectedIndex = -1;
            iShikaku.ItemsSource = null;
            iShikaku.Items.Clear();

            //アドレス
            iAdress.SelectedIndex = -1;
            iAdress.ItemsSource = null;
            iAdress.Items.Clear();

            //被災エリア
            iHisaiArea.SelectedIndex = -1;
            iHisaiArea.ItemsSource = null;
            iHisaiArea.Items.Clear();

            //連絡ルート
            iRenrakuRoot.SelectedIndex = -1;
            iRenrakuRoot.ItemsSource = null;
            iRenrakuRoot.Items.Clear();

            //依頼先
            iIraisaki.SelectedIndex = -1;
            iIraisaki.ItemsSource = null;
            iIraisaki.Items.Clear();

            //担当チーム
            iTantoTeam.SelectedIndex = -1;
            iTantoTeam.ItemsSource = null;
            iTantoTeam.Items.Clear();

            //作成段数
            iSakuseiDan.SelectedIndex = -1;
            iSakuseiDan.ItemsSource = null;
            iSakuseiDan.Items.Clear();

            //NN作業手順書
            iNnTejyunsyo.SelectedIndex = -1;
            iNnTejyunsyo.ItemsSource = null;
            iNnTejyunsyo.Items.Clear();

            //作業工具使用票
            iSagyokogu.SelectedIndex = -1;
            iSagyokogu.ItemsSource = null;
            iSagyokogu.Items.Clear();

            //WT代
            iWtDai.SelectedIndex = -1;
            iWtDai.ItemsSource = null;
            iWtDai.Items.Clear();

            // This list is loaded on the UI thread, and it is the only combo load whose return
            // code is checked. A nonzero code ends the setup before any of the lists below are
            // assigned.
            forComboBox = PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KANKA_TATEKAE_KBN, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg);

            if (ret != 0)
            {
                return false;
            }
            iKankaTatekae.ItemsSource = forComboBox;
            // Unlike the other lists, the first entry is selected here, so this condition is never
            // left empty.
            iKankaTatekae.SelectedIndex = 0;
            Log.Debug(string.Format("TEST6"));

            // This code table is read only to confirm that it has entries. The returned array is
            // not bound to any control. Both the return value and the out parameter carry the
            // status, and the return value is what gets stored.
            ret = PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).ReadCodeKbnBunrui(out tem,
                (uint)CommonKbnType.KOJI_SHUBETSU1_KIND, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg);
            if (ret != 0)
            {
                return false;
            }
            // An empty table is treated as a setup error: a message is shown, and the Loaded
            // handler stops before the date conditions are reset.
            if (tem.Length == 0)
            {
                //未登録メッセージ表示
                MessageBoxMand("エラーです");
                return false;
            }

            // Each lookup runs on a worker thread so the window stays responsive. The assignment
            // after await resumes on the UI thread, which is what lets it touch the control. The
            // lists load one after another, in this order.
            iSekeiKbn.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KOJI_SEKEI_NM_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iSagyojoho.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.SAGYO_JOHO_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKuikiSubetsu.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KUIKI_SUBETSU_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iGaibuGrade.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.GRADE_EXTERNAL_KIND, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iNaibuGrade.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.GRADE_INTERNAL_KIND, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iSedaiKanri.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.SEDAI_KANRI_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iSeigaisan.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.SEIGAISAN_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iNyusatsuHoshiki.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.NYUSATSU_HOSHIKI_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iNyusatsuKeishiki.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.NYUSATSU_KEISHIKI_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            // Both the single and compound combos are filled from the same code table.
            iFukugoTanitsu.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.FUKUGO_TANITU_FUKUGO_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iFukugoFukugo.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.FUKUGO_TANITU_FUKUGO_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKanminKbn.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KANMIN_KBN_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iSetsubiKoji.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.SETSUBI_KOJI_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iJVKbn.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.JV_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iTatemonoYoto.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.TATEMONO_YOTO_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iTatemonoYotoKensakuKbn.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.TATEMONO_YOTOKENSAKU_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKinou.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KINOU_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKozo1.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KOZO_1_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKozo2.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KOZO_2_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKozo3.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KOZO_3_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iGyosyuKbn.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.GYOSHU_KBN, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKouTyoku.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KOUTYOKU_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iKashima.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.KASHI_SHIMA_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            iTojiTGokei.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.TOJIT_GOKEI_KDI_LIST, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //資格
            iShikaku.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.RYOISYA_KBN, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //検索画面項目追加

            //アドレス
            iAdress.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.ADDRESS, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //被災エリア
            iHisaiArea.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.HISAI_TIIKI_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //連絡ルート
            iRenrakuRoot.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.RENRAK_ROOT_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //依頼先
            iIraisaki.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.IRAISAKI_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //担当チーム
            iTantoTeam.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.TANTO_TEAM_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //作成段数
            iSakuseiDan.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.SAKUSEI_DANSU_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //NN作業手順書
            iNnTejyunsyo.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.NN_TEJUNSYO_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //作業工具使用票
            iSagyokogu.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.NN_SAGYO_KOGU_KBN, Const.ORDER_BY_ASC, Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            //WT代
            iWtDai.ValueNameList = await Task.Run(() => PolkDBConnector.POLKDBConnectorService(Const.NOT_USE_BEFORE_TIMEOUT).
                GetCacheCodeKbnInfoForCombo(
                (uint)CommonKbnType.WT_KIND, Const.ORDER_BY_ASC,
                Const.INSERT_ROW_NO_INSERT, out ret, out errMsg));

            Log.Debug(string.Format("TEST15"));

            // Reaching this line means every list has been assigned. Only the first two loads can
            // make the method return false.
            return true;
        }

        /// <summary>
        /// 詳細項目の有効状態設定
        /// </summary>
        /// <param name="expandStatus"></param>
        private void setExpandStatus(bool expandStatus)
        {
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
                this.Close();
            }
        }
    }
}
