/*
 * Sets the window title and the text of the tabs, labels and buttons of this window from
 * Resource.Display strings, as the class's override of setWindowText. The title depends on two
 * fields shared with the rest of the partial class: newFlg (insert or update) and pjBkKbn (project
 * or buken). Many captions are built with String.Format, which puts the wording from
 * CaptionChangeUtility into each template. App.Current.SystemType and App.Current.OptionCode then
 * decide which tab and button are shown and whether some inputs are disabled. The option-specific
 * mode methods are called at the very end, so anything they set is applied after every caption set
 * here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// ウィンドウタイトルの設定
        /// 物件・案件の表記変更対応
        /// </summary>
        public override void setWindowText()
        {
            // ウインドウタイトルの設定
            switch (newFlg)
            {
                // For an insert, pjBkKbn picks the title template. A pjBkKbn other than PROJECT or
                // BUKEN leaves Title untouched, and so does a newFlg other than INSERT or UPDATE.
                case NEW_FLG.INSERT:

                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            // String.Format puts the project wording from CaptionChangeUtility
                            // into the template, so the visible term follows that utility rather
                            // than being fixed in the resource.
                            this.Title = String.Format(Resource.Display.WIN_C030_010_INSERT_PJ,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            break;
                        case PJ_BK_KBN.BUKEN:
                            this.Title = String.Format(Resource.Display.WIN_C030_010_INSERT, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                            break;
                    }

                    break;

                case NEW_FLG.UPDATE:

                    // Update uses its own pair of templates, chosen by the same pjBkKbn values as
                    // the insert case.
                    switch (pjBkKbn)
                    {
                        case PJ_BK_KBN.PROJECT:
                            this.Title = String.Format(Resource.Display.WIN_C030_010_UPDATE_PJ,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            // The plain update title is set first and then replaced when the
                            // norrovik option is active and pjCopyFlg is set. Example: UPDATE,
                            // PROJECT, norrovik and pjCopyFlg true give the WIN_J030_010_1 title.
                            // The same with pjCopyFlg false keeps WIN_C030_010_UPDATE_PJ.
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik && pjCopyFlg)
                            {
                                this.Title = String.Format(Resource.Display.WIN_J030_010_1,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            }
                            break;
                        case PJ_BK_KBN.BUKEN:
                            this.Title = String.Format(Resource.Display.WIN_C030_010_UPDATE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                            break;
                    }
                    break;
            }

            // The two info tab headers follow the same pjBkKbn as the title, each with the project
            // or buken wording inserted into its template.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    this.bukenTab1.Header = String.Format(Resource.Display.TXT_PROJECT_INFO_1,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    this.bukenTab2.Header = String.Format(Resource.Display.TXT_PROJECT_INFO_2, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    break;
                case PJ_BK_KBN.BUKEN:
                    this.bukenTab1.Header = String.Format(Resource.Display.TXT_BUKEN_INFO_1, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    this.bukenTab2.Header = String.Format(Resource.Display.TXT_BUKEN_INFO_2, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    break;
            }

            // This header and the comment group header further down both take TXT_COMMENT.
            this.commentTab.Header = Resource.Display.TXT_COMMENT;

            // In project mode both the code and the name label are formatted templates. In buken
            // mode the name label takes TXT_KOJI1 as it is, with no wording inserted.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    this.bukenNumber.Content = String.Format(Resource.Display.TXT_PROJECT_CODE,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    this.kojiName1.Content = String.Format(Resource.Display.TXT_PROJECT_NAME,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    break;
                case PJ_BK_KBN.BUKEN:
                    this.bukenNumber.Content = String.Format(Resource.Display.TXT_BUKEN_CODE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    this.kojiName1.Content = Resource.Display.TXT_KOJI1;

                    // This happens only in buken mode under the teldalix option: the code, first
                    // name and first comment inputs are disabled. Nothing in this method sets
                    // IsEnabled back to true.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//スーパーゼネコンオプションの場合は、新規／更新ダイアログは参照のみ
                    {
                        this.writeBukenNumber.IsEnabled = false;
                        this.writekojiName1.IsEnabled = false;
                        this.writeComment1.IsEnabled = false;

                    }

                    break;
            }
            // The analysis tab header takes a button resource rather than a TXT_ one.
            this.bunsekiJohoTab.Header = Resource.Display.BTN_BUNSEKI_INF;

            // From here on the captions are set the same way whatever newFlg and pjBkKbn are.
            this.kojiName2.Content = Resource.Display.TXT_KOJI2;


            this.shiten.Content = Resource.Display.TXT_HON_SHITEN;
            this.mitsumoriki.Content = Resource.Display.TXT_MITSUMORIKI;
            this.hatyuNushi.Content = Resource.Display.TXT_HACHU_NUSHI;
            this.kensetsuchi.Content = Resource.Display.TXT_KENSETSUCHI;
            this.kojiBasyo.Content = Resource.Display.TXT_KOJI_BASHO;
            this.kojiKubun.Content = Resource.Display.TXT_KOJI_KUBUN;
            // Formatted with the buken wording whatever pjBkKbn is, unlike the code and name
            // labels above, which switch wording by mode.
            this.bukenTanto.Content = string.Format(Resource.Display.TXT_BUKEN_TANTOSHA,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            this.sekeikubun.Content = Resource.Display.TXT_SEKEI_KUBUN;
            this.sekeiJimusyo.Content = Resource.Display.TXT_SEKEI_JIMUSHO_MEI;
            this.chakoNengapi.Content = Resource.Display.TXT_CHAKO_NENGAPI;
            // Start, completion and construction period reuse the shared unit resources TXT_NEN,
            // TXT_GETSU and TXT_KAGETSU, so changing one of those changes every label that uses
            // it.
            this.chakoNen.Content = Resource.Display.TXT_NEN;
            this.chakoTsuki.Content = Resource.Display.TXT_GETSU;
            this.syunkoNengapi.Content = Resource.Display.TXT_SYUNKO_NENGAPI;
            this.syunkoNen.Content = Resource.Display.TXT_NEN;
            this.syunkoTsuki.Content = Resource.Display.TXT_GETSU;
            this.kojiKikan.Content = Resource.Display.TXT_KOJI_KIKAN;
            this.kojiKikanNen.Content = Resource.Display.TXT_NEN;
            this.kojiKikanTsuki.Content = Resource.Display.TXT_KAGETSU;
            this.koki.Content = Resource.Display.TXT_KOKI_KIKAN_KEISAN;
            this.keteiKubun.Content = Resource.Display.TXT_KETEI_KUBUN;
            this.nengapi.Content = Resource.Display.TXT_NENGAPI;
            this.nengapi1.Content = Resource.Display.TXT_NENGAPI_1;
            this.nengapi2.Content = Resource.Display.TXT_NENGAPI_2;
            this.nengapi3.Content = Resource.Display.TXT_NENGAPI_3;
            this.nengapi4.Content = Resource.Display.TXT_NENGAPI_4;
            this.mitsumoriTanto.Content = Resource.Display.TXT_MITSUMORI_TANTOSYA;
            this.mitsumoriKenchiku.Content = Resource.Display.TXT_KENCHIKU;
            this.mitsumoriDenki.Content = Resource.Display.TXT_DENKI;
            this.mitsumoriEisei.Content = Resource.Display.TXT_EISEI;
            this.mitsumoriKucho.Content = Resource.Display.TXT_KUCHO;
            this.mitsumoriOther.Content = Resource.Display.TXT_OTHER;
            this.kuiSyubetsu.Content = Resource.Display.TXT_KUIKOHO_SYUBETSU;
            this.gaibuGrade.Content = Resource.Display.TXT_OUTSIDE_GRADE;
            this.naibuGrade.Content = Resource.Display.TXT_INSIDE_GRADE;
            this.masterSedai.Content = Resource.Display.TXT_MASTER_SEDAI;
            // Both master generation labels share one caption. The Brinetro copy is presumably
            // adjusted by brinetroMode when option 26 is active.
            this.masterSedai_Brinetro.Content = Resource.Display.TXT_MASTER_SEDAI;
            // The other-buken lookup button is also formatted with the buken wording in both
            // modes.
            this.taBukenSearch.Content = string.Format(Resource.Display.BTN_TABUKEN_SANSYO,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            this.btnSokatsuhyoEdit.Content = Resource.Display.BTN_SOKATSUHYO_EDIT;
            //システム種別1の場合は「総括表編集」ボタンを非表示
            if (App.Current.SystemType == 1)
            {
                // When SystemType equals 1 the summary sheet edit button is collapsed. No branch
                // here makes it Visible, so otherwise its shown state is whatever it already had.
                btnSokatsuhyoEdit.Visibility = Visibility.Collapsed;
            }
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            this.seigaisanKbn.Content = Resource.Display.TXT_SEIGAI_KBN;
            this.jutyuHoshiki.Content = Resource.Display.TXT_JUTYU_HOSHIKI;
            this.jutyuKeishiki.Content = Resource.Display.TXT_JUTYU_KEISHIKI;
            this.fukugoTanka.Content = Resource.Display.TXT_FUKUGO_TANKA;
            this.selectFukugoTanka1.Content = Resource.Display.TXT_TANITSU;
            this.selectFukugoTanka2.Content = Resource.Display.TXT_FUKUGO;
            this.kanminKubun.Content = Resource.Display.TXT_KANMIN_KUBUN;
            setsubiKoji.Content = Resource.Display.TXT_SETSUBI_KOJI;
            this.jvKubun.Content = Resource.Display.TXT_JV_KUBUN;
            this.kyodoKigyo.Content = Resource.Display.TXT_KYODO_KIGYO;
            this.tatemonoYoto.Content = Resource.Display.TXT_TATEMONO_YOTO_SHU;
            this.tokuteiTatemono.Content = Resource.Display.TXT_TOKUTEI_YOTO_SYU;
            this.tatemonoYotoFuku1.Content = Resource.Display.TXT_TATEMONO_YOTO_FUKU1;
            this.tokuteiTatemonoFuku1.Content = Resource.Display.TXT_TOKUTEI_YOTO_FUKU1;
            this.tatemonoYotoFuku2.Content = Resource.Display.TXT_TATEMONO_YOTO_FUKU2;
            this.tokuteiTatemonoFuku2.Content = Resource.Display.TXT_TOKUTEI_YOTO_FUKU2;
            this.kouzo.Content = Resource.Display.TXT_KOUZO;
            this.and1.Content = Resource.Display.TXT_AND;
            this.and2.Content = Resource.Display.TXT_AND;
            this.kaisu.Content = Resource.Display.TXT_KAISU;
            this.chika.Content = Resource.Display.TXT_CHIKA;
            this.chikaKai.Content = Resource.Display.TXT_KAI;
            this.chijo.Content = Resource.Display.TXT_CHIJO;
            this.chijoKai.Content = Resource.Display.TXT_KAI;
            this.ph.Content = Resource.Display.TXT_PH;
            this.phKai.Content = Resource.Display.TXT_KAI;
            // Each area row gets a square metre label and a tsubo label from the shared
            // TXT_HEIHO_METER and TXT_TSUBO resources. The floor volume row gets only a cubic
            // metre label.
            this.checkTatoFlag.Content = Resource.Display.TXT_TATO_FLAG;
            this.mune.Content = Resource.Display.TXT_MUNESU;
            this.juko.Content = Resource.Display.TXT_ZYUKOSU;
            this.kaiko.Content = Resource.Display.TXT_HEIKIN_KAIKO;
            this.kaikoMeter.Content = Resource.Display.TXT_METER;
            this.nokidaka.Content = Resource.Display.TXT_NOKIDAKA;
            this.nokidakaMeter.Content = Resource.Display.TXT_METER;
            this.shikichiMenseki.Content = Resource.Display.TXT_SHIKICHI_MENSEKI;
            this.shikichiMensekiMeter.Content = Resource.Display.TXT_HEIHO_METER;
            this.shikichiMensekiTubo.Content = Resource.Display.TXT_TSUBO;
            this.kenchikuMenseki.Content = Resource.Display.TXT_KENCHIKU_MENSEKI;
            this.kenchikuMensekiMeter.Content = Resource.Display.TXT_HEIHO_METER;
            this.kenchikuMensekiTubo.Content = Resource.Display.TXT_TSUBO;
            this.hoNobeyukaMenseki.Content = Resource.Display.TXT_HO_NOBEYUKA_MENSEKI;
            this.hoNobeyukaMensekiMeter.Content = Resource.Display.TXT_HEIHO_METER;
            this.hoNobeyukaMensekiTubo.Content = Resource.Display.TXT_TSUBO;
            this.seNobeyukaMenseki.Content = Resource.Display.TXT_SE_NOBEYUKA_MENSEKI;
            this.seNobeyukaMensekiMeter.Content = Resource.Display.TXT_HEIHO_METER;
            this.seNobeyukaMensekiTubo.Content = Resource.Display.TXT_TSUBO;
            this.nobeyoseki.Content = Resource.Display.TXT_NOBE_YOSEKI;
            this.nobeyosekiMeter.Content = Resource.Display.TXT_RIPO_METER;

            this.comment.Header = Resource.Display.TXT_COMMENT;
            this.comment1.Content = Resource.Display.TXT_COMMENT1;
            this.comment2.Content = Resource.Display.TXT_COMMENT2;
            this.comment3.Content = Resource.Display.TXT_COMMENT3;
            this.comment4.Content = Resource.Display.TXT_COMMENT4;

            this.beko.Content = Resource.Display.TXT_REMARKS;
            
            this.updateDT.Content = Resource.Display.TXT_UPDATE_DATETIME;

            // Calculation buttons and the equipment cost label for this tab. The gentani tab below
            // repeats the same four captions on its own controls.
            this.bSanSai.Content = Resource.Display.TXT_SANSHUTSU_SAIYOU;
            this.lSetsbuGenka.Content = Resource.Display.TXT_SETSUBI_GENKA;
            this.lYen.Content = Resource.Display.TXT_YEN;
            this.bSuchiSan.Content = Resource.Display.TXT_SUCHI_SANSHUTSU;

            //現単位構成表
            this.gentaniTab.Header = Resource.Display.TXT_GENTANI;
            // The tab is collapsed first and shown only when both conditions hold, so every call
            // resets it. Example: SystemType ES with an option other than jalrozo leaves it
            // collapsed, and jalrozo with another system type does too.
            this.gentaniTab.Visibility = Visibility.Collapsed;
            // システム種別1 かつ オプション1の場合は表示
            if (App.Current.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.ES && App.Current.OptionCode == ClientConstant.OPT_CODE.jalrozo)
            {
                this.gentaniTab.Visibility = Visibility.Visible;
            }

            // These reuse the resources of lSetsbuGenka, lYen, bSuchiSan and bSanSai above, so the
            // two tabs read alike.
            this.genlSetsbuGenka.Content = Resource.Display.TXT_SETSUBI_GENKA;
            this.genlYen.Content = Resource.Display.TXT_YEN;

            this.genbSuchiSan.Content = Resource.Display.TXT_SUCHI_SANSHUTSU;
            this.genbSanSai.Content = Resource.Display.TXT_SANSHUTSU_SAIYOU;

            //担当者部店
            this.tashitenCaption.Content = Resource.Display.TXT_TASHITEN_HEAD;
            // The staff branch caption and edit button are set for every option. Their _Brinetro
            // counterparts below are set only under norrovik.
            this.editUser.Content = Resource.Display.BTN_EDIT;

            //Fujita専用 担当者部店
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                // These Brinetro controls get captions only under option code 26. Under any other
                // option they keep their markup text.
                this.tashitenCaption_Brinetro.Content = Resource.Display.TXT_TASHITEN_HEAD;
                this.editUser_Brinetro.Content = Resource.Display.BTN_EDIT;
            }

            //分析参照対象案件
            this.isBunsekiHikaku.Content = String.Format(Resource.Display.TXT_BUNSEKI_HIKAKU_TAISHO,Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            // The option-specific methods run last, so any caption, visibility or enabled state
            // that Syleromode or brinetroMode sets is applied after the values above. Because of
            // the else-if, at most one of them runs, and belsavex is checked first. Any other
            // option code runs neither.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.belsavex)//SyleRoオプションの場合
            {

                this.Syleromode();

            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)//Fujitaオプションの場合
            {
                // Runs only for option code 26. The Brinetro caption and edit button text are set
                // just above under the same option check, before this mode is applied.
                this.brinetroMode();
            }

        }

    }
}
