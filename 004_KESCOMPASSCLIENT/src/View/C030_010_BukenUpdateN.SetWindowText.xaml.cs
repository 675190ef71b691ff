// *********************************************************************************
// system　　: K-ESCOMPASS案件管理システム
//
// program　 : C030_010 案件情報入力画面
// *********************************************************************************
#region header

using System.Windows;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using IG_CLIENT_CUSTOM;
using System.Windows.Controls;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {
        #region ウインドウ

        /// <summary>
        /// ウインドウ上のテキスト設定
        /// </summary>
        public override void setWindowText()
        {
            //項目タイトル
            switch (pjBkKbn)
            {
                // pjBkKbn, the division of the record being edited, decides the name caption and
                // the window title. Only PROJECT and BUKEN have cases. For any other value neither
                // case runs, so kojiName1 and Title keep whatever they held before this method was
                // called. A new division value would need its own case here and in the three later
                // switches on pjBkKbn.
                case PJ_BK_KBN.PROJECT:
                    // The project caption puts the configurable project word from
                    // CaptionChangeUtility into the TXT_PROJECT_MEI pattern through string.Format,
                    // so that resource needs a {0} placeholder for the word to show. The switch at
                    // the tab-title section later assigns kojiName1 again, so the text the user
                    // ends up seeing comes from there, not from this line.
                    kojiName1.Content = string.Format(Resource.Display.TXT_PROJECT_MEI, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    // newFlg chooses between the insert and update title patterns. A value other
                    // than INSERT or UPDATE matches no case and sets no title, so the window keeps
                    // its earlier Title.
                    switch (newFlg)
                    {
                        // Title for registering a new project: the unconverted project word is
                        // inserted into WIN_C030_010_INSERT_PJ.
                        case NEW_FLG.INSERT: Title = string.Format(Resource.Display.WIN_C030_010_INSERT_PJ, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            break;

                        // Title for editing an existing project: same substitution, using the
                        // update pattern WIN_C030_010_UPDATE_PJ.
                        case NEW_FLG.UPDATE: Title = string.Format(Resource.Display.WIN_C030_010_UPDATE_PJ, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                            break;
                    }
                    break;
                // For the BUKEN division the name caption is a fixed resource string with no
                // substitution. The titles still insert the configurable BUKEN word through
                // string.Format.
                case PJ_BK_KBN.BUKEN:
                    // This plain TXT_KOJI_KEN_MEI text is assigned again at the tab-title switch,
                    // so both passes leave the same caption for BUKEN.
                    kojiName1.Content = Resource.Display.TXT_KOJI_KEN_MEI;
                    switch (newFlg)
                    {
                        // The BUKEN insert title uses the pattern without the PJ suffix and the
                        // BUKEN word instead of the project word. The two divisions can therefore
                        // carry different wording by changing resources or CaptionChangeUtility
                        // alone.
                        case NEW_FLG.INSERT: Title = string.Format(Resource.Display.WIN_C030_010_INSERT, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                            break;

                        // BUKEN update title, built the same way from the update pattern.
                        case NEW_FLG.UPDATE: Title = string.Format(Resource.Display.WIN_C030_010_UPDATE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                            break;
                    }
                    break;
            }

            //タブタイトル
            string harf = null;
            // This second pass over the division sets the final text of kojiName1. For PROJECT it
            // replaces the caption from the first switch with a version built on the half-width
            // project word. For BUKEN it assigns the same fixed string again. harf stays null
            // unless a PROJECT case runs, and it is only read inside PROJECT cases, so the BUKEN
            // path never formats with it.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    // StrConv with VbStrConv.Narrow turns full-width characters in the project
                    // word into their half-width forms. The result is inserted into the
                    // TXT_PROJECT_MEI_HAN pattern, so the tab caption and the title at 35 can show
                    // the same word in different widths.
                    harf = Microsoft.VisualBasic.Strings.StrConv(CaptionChangeUtility.PJ_BUKEN_txt_Project, Microsoft.VisualBasic.VbStrConv.Narrow);
                    kojiName1.Content = string.Format(Resource.Display.TXT_PROJECT_MEI_HAN, harf);
                    break;
                case PJ_BK_KBN.BUKEN:
                    kojiName1.Content = Resource.Display.TXT_KOJI_KEN_MEI;
                    break;
            }
            // From here the first tab's labels take fixed resource strings that depend on neither
            // pjBkKbn nor newFlg. Their order among themselves does not change the result, except
            // where one control is assigned twice and the later line wins.
            kojiName2.Content = Resource.Display.TXT_KOJI_KEN_MEI_BIKO;
            kojiShurui.Content = Resource.Display.TXT_KOJI_SYURUI;
            kozohoshiki.Content = Resource.Display.NES_KOZO_HOSHIKI;
            // The structure row is one caption followed by two separator labels. kozo2 and kozo3
            // both reuse TXT_AND.
            kozo.Content = Resource.Display.TXT_KOUZO;
            kozo2.Content = Resource.Display.TXT_AND;
            kozo3.Content = Resource.Display.TXT_AND;
            shuyoYoto.Content = Resource.Display.NES_MAIN_YOTO;
            // The floor-count row has a caption, then basement and above-ground prefixes, each
            // followed by a TXT_KAI suffix label. The PH prefix follows, and its own TXT_KAI
            // suffix is set at 85.
            kaisu.Content = Resource.Display.TXT_KAISU;
            chikaKaisu.Content = Resource.Display.TXT_CHIKA;
            chikafKaisu.Content = Resource.Display.TXT_KAI;
            chijoKaisu.Content = Resource.Display.TXT_CHIJO;
            chijofKaisu.Content = Resource.Display.TXT_KAI;
            phKaisu.Content = Resource.Display.TXT_PH;
            hoteiNobeMenseki.Content = Resource.Display.TXT_HOTEI_NOBE_MENSEKI;

            phfKaisu.Content = Resource.Display.TXT_KAI;
            hoteiNobeMenseki.Content = Resource.Display.TXT_HOTEI_NOBE_MENSEKI;
            // Each area caption on this tab is followed by two unit labels, one from
            // TXT_HEIHO_METER and one from TXT_TSUBO. The same caption–unit–unit triplet repeats
            // below for the basement, building, exclusive and site areas.
            nobeYukaM2.Content = Resource.Display.TXT_HEIHO_METER;
            nobeYukaTsubo.Content = Resource.Display.TXT_TSUBO;
            chikaMenseki.Content = Resource.Display.TXT_CHIKA_MENSEKI;
            chikaM2.Content = Resource.Display.TXT_HEIHO_METER;
            chikaTsubo.Content = Resource.Display.TXT_TSUBO;
            kenchikuMenseki.Content = Resource.Display.TXT_KENCHIKU_MENSEKI;
            kenchikuM2.Content = Resource.Display.TXT_HEIHO_METER;
            kenchikuTsubo.Content = Resource.Display.TXT_TSUBO;
            senyuMenseki.Content = Resource.Display.TXT_SENYU_MENSEKI;
            senyuM2.Content = Resource.Display.TXT_HEIHO_METER;
            senyuTsubo.Content = Resource.Display.TXT_TSUBO;
            shikichiMenseki.Content = Resource.Display.TXT_SHIKICHI_MENSEKI;
            shikichiM2.Content = Resource.Display.TXT_HEIHO_METER;
            shikichiTsubo.Content = Resource.Display.TXT_TSUBO;

            // Eave height and floor height each get a caption and a TXT_METER unit label.
            nokidaka.Content = Resource.Display.TXT_NOKIDAKA;
            nokidakaM.Content = Resource.Display.TXT_METER;
            kaidaka.Content = Resource.Display.TXT_KAIKO;
            kaidakaM.Content = Resource.Display.TXT_METER;

            // The design office, client, site and period captions that follow are single labels
            // with no unit.
            sekeiJimusho.Content = Resource.Display.NES_SEKEI_JIMUSHO;
            kigyoSaki.Content = Resource.Display.TXT_KIGYO_SAKI;
            kojiBasho.Content = Resource.Display.TXT_KOJI_BASHO;
            // The construction-period row has a caption, then year and month suffixes for the
            // start, a TXT_TILDE separator, and year and month suffixes for the end. Two more
            // labels from TXT_KAKO_MAE and TXT_KAGETSUKAN close the row.
            kojiKikan.Content = Resource.Display.TXT_KOJI_KIKAN;
            kojiKikanNen1.Content = Resource.Display.TXT_NEN;
            kojiKikanTsuki1.Content = Resource.Display.TXT_GETSU;
            kojiKikan2.Content = Resource.Display.TXT_TILDE;
            kojiKikanNen2.Content = Resource.Display.TXT_NEN;
            kojiKikanTsuki2.Content = Resource.Display.TXT_GETSU;
            kojiKikan3.Content = Resource.Display.TXT_KAKO_MAE;
            kojiKikan4.Content = Resource.Display.TXT_KAGETSUKAN;
            // The pile row shows two ranges. The depth range is two TXT_METER units joined by a
            // tilde, and the diameter range is two TXT_PHI labels joined by a tilde. TXT_HON
            // follows as the count unit.
            kuiKoji.Content = Resource.Display.TXT_KUI_KOJI;
            kuiHukasa1M.Content = Resource.Display.TXT_METER;
            kuiHukasaLabel.Content = Resource.Display.TXT_TILDE;
            kuiHukasa2M.Content = Resource.Display.TXT_METER;
            kuiKei1.Content = Resource.Display.TXT_PHI;
            kuiKeiLabel.Content = Resource.Display.TXT_TILDE;
            kuiKei2.Content = Resource.Display.TXT_PHI;
            kuiHonsu.Content = Resource.Display.TXT_HON;
            tokushuKoji1.Content = Resource.Display.TXT_TOKUSHU_KOJI1;
            tokushuKoji2.Content = Resource.Display.TXT_TOKUSHU_KOJI2;
            bikoLabel.Content = Resource.Display.TXT_BIKO;
            yaneLabel.Content = Resource.Display.TXT_YANE;
            gaihekiLabel.Content = Resource.Display.TXT_GAIHEKI;
            shiyoLabel.Content = Resource.Display.TXT_SHIYO;
            // The header block names the record: the estimate division, creation date, number, and
            // the branch names taken from TXT_SHISYA_NAME and TXT_SHITEN_NAME.
            seiGaisanKubn.Content = Resource.Display.TXT_SEIGAI_KBN;
            sakuseibi.Content = Resource.Display.TXT_CREATE_DATET;
            bukenNo.Content = Resource.Display.TXT_NO;
            shishaName.Content = Resource.Display.TXT_SHISYA_NAME;
            shitenName.Content = Resource.Display.TXT_SHITEN_NAME;
            // On this tab the two sales-person captions use the head-office and branch resources
            // TXT_EIGYO_TANTO_HONSHA and TXT_EIGYO_TANTO_SHITEN. The matching label on the later
            // tab takes a different resource (see 314).
            eigyoTantoHon.Content = Resource.Display.TXT_EIGYO_TANTO_HONSHA;
            eigyoTantoShi.Content = Resource.Display.TXT_EIGYO_TANTO_SHITEN;
            teishutsu_nyusatsu.Content = Resource.Display.TXT_TEISHUTSU_NYUSATSU;
            teishutsuNichiji.Content = Resource.Display.TXT_TEISHUTSU_DATE;
            kanminKubun.Content = Resource.Display.TXT_KANMIN_KUBUN;
            sekisanTanto.Content = Resource.Display.TXT_SEKISAN_TANTO;
            ousatsuKeitai.Content = Resource.Display.TXT_OSATSU_KEITAI;
            juchuHoshiki.Content = Resource.Display.TXT_JUTYU_HOSHIKI;
            // juchuHoshiki2 is a separate label holding TXT_MOCHIBUN_PER, shown next to the
            // order-method caption.
            juchuHoshiki2.Content = Resource.Display.TXT_MOCHIBUN_PER;
            jvMember.Content = Resource.Display.TXT_JV_MEMBER;
            nyusatsuMember.Content = Resource.Display.TXT_NYUSATSU_MEMBER;

            //tab2

            sekoYukaMenseki.Content = Resource.Display.TXT_SEKO_YUKA_MENSEKI;
            sekoYukaM2.Content = Resource.Display.TXT_HEIHO_METER;
            sekoYukaTsubo.Content = Resource.Display.TXT_TSUBO;
            yukoMenseki.Content = Resource.Display.TXT_YUKO_MENSEKI;
            yukoM2.Content = Resource.Display.TXT_HEIHO_METER;
            // The effective-rate caption is paired with a TXT_PERCENT unit label rather than an
            // area unit.
            yukoRitsu.Content = Resource.Display.TXT_YUKO_RATE;
            yukoRitsuPer.Content = Resource.Display.TXT_PERCENT;
            kenchikuYoseki.Content = Resource.Display.TXT_KENCHIKU_YOSEKI;
            // Building volume is the one quantity on this tab with the TXT_RIPO_METER unit.
            kenchikuYosekiM3.Content = Resource.Display.TXT_RIPO_METER;
            tojoRitsu.Content = Resource.Display.TXT_TOJO_RITSU;
            kaitaiMenseki.Content = Resource.Display.TXT_KAITAI_MENSEKI;
            kaitaiM2.Content = Resource.Display.TXT_HEIHO_METER;
            kaitaiTsubo.Content = Resource.Display.TXT_TSUBO;
            kaishuMenseki.Content = Resource.Display.TXT_KAISHU_YUKA_MENSEKI;
            kaishuM2.Content = Resource.Display.TXT_HEIHO_METER;
            kaishuTsubo.Content = Resource.Display.TXT_TSUBO;
            chushajoMenseki.Content = Resource.Display.TXT_CHUSHAJO_MENSEKI;
            chushajoM2.Content = Resource.Display.TXT_HEIHO_METER;
            chushajoTsubo.Content = Resource.Display.TXT_TSUBO;
            // The beam-span row places TXT_ASTERISK between two TXT_METER labels, so two lengths
            // are entered on one line.
            harikanKetayuki.Content = Resource.Display.TXT_HARIKAN_KETAYUKI;
            harikanM.Content = Resource.Display.TXT_METER;
            hariKetaKakeru.Content = Resource.Display.TXT_ASTERISK;
            ketayukiM.Content = Resource.Display.TXT_METER;
            // The business-owner and key-tenant captions close this tab and have no unit labels.
            jigyoShutai.Content = Resource.Display.TXT_JIGYO_SHUTAI;
            tenanto.Content = Resource.Display.TXT_KEY_TENANT;

            //tab3

            shishaNameTab2.Content = Resource.Display.TXT_SHISYA_NAME;
            shitenNameTab2.Content = Resource.Display.TXT_SHITEN_NAME;
            // Same division logic as at 60, applied to this tab's copy of the name caption. harf
            // is computed again from the same CaptionChangeUtility value, so it gets the same
            // result as at 63 while pjBkKbn is unchanged.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    harf = Microsoft.VisualBasic.Strings.StrConv(CaptionChangeUtility.PJ_BUKEN_txt_Project, Microsoft.VisualBasic.VbStrConv.Narrow);
                    kojiName1Tab2.Content = string.Format(Resource.Display.TXT_PROJECT_MEI_HAN, harf);
                    break;
                case PJ_BK_KBN.BUKEN:
                    kojiName1Tab2.Content = Resource.Display.TXT_KOJI_KEN_MEI;
                    break;
            }
            kojiName2Tab2.Content = Resource.Display.TXT_KOJI_KEN_MEI_BIKO;
            kojiShuruiTab2.Content = Resource.Display.TXT_KOJI_SYURUI;
            kozohoshikiTab2.Content = Resource.Display.NES_KOZO_HOSHIKI;
            kozoTab2.Content = Resource.Display.TXT_KOUZO;
            kozo2Tab2.Content = Resource.Display.TXT_AND;
            kozo3Tab2.Content = Resource.Display.TXT_AND;
            shuyoYotoTab2.Content = Resource.Display.NES_MAIN_YOTO;
            kaisuTab2.Content = Resource.Display.TXT_KAISU;
            chikaKaisuTab2.Content = Resource.Display.TXT_CHIKA;
            chikafKaisuTab2.Content = Resource.Display.TXT_KAI;
            chijoKaisuTab2.Content = Resource.Display.TXT_CHIJO;
            chijofKaisuTab2.Content = Resource.Display.TXT_KAI;
            phKaisuTab2.Content = Resource.Display.TXT_PH;
            phfKaisuTab2.Content = Resource.Display.TXT_KAI;

            // The aggregate rows for the whole building and for the warehouse share the caption,
            // TXT_HEIHO_METER, TXT_TSUBO triplet. It repeats for eaves, construction, building,
            // basement, slope, ramp and site areas.
            nobeYukaAll.Content = Resource.Display.TXT_NOBEYUKA_MENSEKI_ALL;
            nobeYukaAllM2.Content = Resource.Display.TXT_HEIHO_METER;
            nobeYukaAllTsubo.Content = Resource.Display.TXT_TSUBO;

            oohisashi.Content = Resource.Display.TXT_OHISASHI_MENSEKI;
            oohisashiM2.Content = Resource.Display.TXT_HEIHO_METER;
            oohisashiTsubo.Content = Resource.Display.TXT_TSUBO;

            nobeYukaSoko.Content = Resource.Display.TXT_NOBEYUKA_MENSEKI_SOKO;
            nobeYukaSokoM2.Content = Resource.Display.TXT_HEIHO_METER;
            nobeYukaSokoTsubo.Content = Resource.Display.TXT_TSUBO;

            sekoMensekiAll.Content = Resource.Display.TXT_SEKO_MENSEKI_ALL;
            sekoMensekiAllM2.Content = Resource.Display.TXT_HEIHO_METER;
            sekoMensekiAllTsubo.Content = Resource.Display.TXT_TSUBO;

            kenchikuMensekiAll.Content = Resource.Display.TXT_KENCHIKU_MENSEKI_ALL;
            kenchikuMensekiAllM2.Content = Resource.Display.TXT_HEIHO_METER;
            kenchikuMensekiAllTsubo.Content = Resource.Display.TXT_TSUBO;

            sekoMensekiSoko.Content = Resource.Display.TXT_SEKO_MENSEKI_SOKO;
            sekoMensekiSokoM2.Content = Resource.Display.TXT_HEIHO_METER;
            sekoMensekiSokoTsubo.Content = Resource.Display.TXT_TSUBO;

            kenchikuMensekiSoko.Content = Resource.Display.TXT_KENCHIKU_MENSEKI_SOKO;
            kenchikuMensekiSokoM2.Content = Resource.Display.TXT_HEIHO_METER;
            kenchikuMensekiSokoTsubo.Content = Resource.Display.TXT_TSUBO;

            chikaMensekiTab2.Content = Resource.Display.TXT_CHIKA_MENSEKI;
            chikaMensekiTab2M2.Content = Resource.Display.TXT_HEIHO_METER;
            chikaMensekiTab2Tsubo.Content = Resource.Display.TXT_TSUBO;

            // The design-management caption stands alone, with no unit label.
            sekeiKanri.Content = Resource.Display.TXT_SEKEI_KANRI;

            slope.Content = Resource.Display.TXT_RAMP_SLOPE_YUKA;
            slopeM2.Content = Resource.Display.TXT_HEIHO_METER;
            slopeTsubo.Content = Resource.Display.TXT_TSUBO;

            kigyosakiTab2.Content = Resource.Display.TXT_KIGYO_SAKI;

            kenchikuMensekiramp.Content = Resource.Display.TXT_KENCHIKU_MENSEKI_RAMP;
            kenchikuMensekirampM2.Content = Resource.Display.TXT_HEIHO_METER;
            kenchikuMensekirampTsubo.Content = Resource.Display.TXT_TSUBO;

            kojibashoTab2.Content = Resource.Display.TXT_KOJI_BASHO;

            shikichiMensekiTab2.Content = Resource.Display.TXT_SHIKICHI_MENSEKI;
            shikichiMensekiTab2M2.Content = Resource.Display.TXT_HEIHO_METER;
            shikichiMensekiTab2Tsubo.Content = Resource.Display.TXT_TSUBO;

            kojiKikanTab2.Content = Resource.Display.TXT_KOJI_KIKAN;
            kojiKikanNen1Tab2.Content = Resource.Display.TXT_NEN;
            kojiKikanTsuki1Tab2.Content = Resource.Display.TXT_GETSU;
            kojiKikan2Tab2.Content = Resource.Display.TXT_TILDE;
            kojiKikanNen2Tab2.Content = Resource.Display.TXT_NEN;
            kojiKikanTsuki2Tab2.Content = Resource.Display.TXT_GETSU;
            kojiKikan3Tab2.Content = Resource.Display.TXT_KAKO_MAE;
            kojiKikan4Tab2.Content = Resource.Display.TXT_KAGETSUKAN;

            kuiKojiTab2.Content = Resource.Display.TXT_KUI_KOJI;
            kuiHukasa1MTab2.Content = Resource.Display.TXT_METER;
            kuiHukasaLabelTab2.Content = Resource.Display.TXT_TILDE;
            kuiHukasa2MTab2.Content = Resource.Display.TXT_METER;
            kuiKei1Tab2.Content = Resource.Display.TXT_PHI;
            kuiKeiLabelTab2.Content = Resource.Display.TXT_TILDE;
            kuiKei2Tab2.Content = Resource.Display.TXT_PHI;
            kuiHonsuTab2.Content = Resource.Display.TXT_HON;
            tokushuKojiTab2.Content = Resource.Display.TXT_TOKUSHU_KOJI;

            // The ramp and slope rows use TXT_KI_TANI as a count unit and reuse the structure and
            // floor-count captions. The three parking-size rows each end with TXT_DAI_TANI.
            rampLabel.Content = Resource.Display.TXT_RAMP;
            rampTani.Content = Resource.Display.TXT_KI_TANI;
            rampKozoLabel.Content = Resource.Display.TXT_KOUZO;
            rampKaisuLabel.Content = Resource.Display.TXT_KAISU;
            okujoChusha.Content = Resource.Display.TXT_OKUJO_CHUSHAJO_DAISU;
            ogataLabel.Content = Resource.Display.TXT_OGATA;
            ogataTaniLabel.Content = Resource.Display.TXT_DAI_TANI;
            chugataLabel.Content = Resource.Display.TXT_CHUGATA;
            chugataTaniLabel.Content = Resource.Display.TXT_DAI_TANI;
            kogataLabel.Content = Resource.Display.TXT_KOGATA;
            kogataTaniLabel.Content = Resource.Display.TXT_DAI_TANI;
            yaneTab2.Content = Resource.Display.TXT_YANE;
            slopeLabel.Content = Resource.Display.TXT_SLOPE;
            slopeTani.Content = Resource.Display.TXT_KI_TANI;
            slopeKozoLabel.Content = Resource.Display.TXT_KOUZO;
            slopeKaisuLabel.Content = Resource.Display.TXT_KAISU;
            surabuKeishiki.Content = Resource.Display.TXT_SURABU_KEISHIKI;
            gaihekiTab2.Content = Resource.Display.TXT_GAIHEKI;
            bikoTab2.Content = Resource.Display.TXT_BIKO;

            // The partition specification has two option labels. The three warehouse floor-load
            // rows share both the TXT_KAI_SOKO_YUKA_KAJU caption and the TXT_TON_HEIHO unit, and
            // so does the ramp floor-load row.
            majikiriShiyo.Content = Resource.Display.TXT_MAJIKIRI_SHIYO;
            majikiriShiyo1G.Content = Resource.Display.TXT_MAJIKIRI_1G;
            majikiriShiyo2500N.Content = Resource.Display.TXT_MAJIKIRI_2500N;
            yukaKaju.Content = Resource.Display.TXT_YUKA_KAJU;
            kaiSokoYukaKaju1.Content = Resource.Display.TXT_KAI_SOKO_YUKA_KAJU;
            kaiSokoYukaTani1.Content = Resource.Display.TXT_TON_HEIHO;
            kaiSokoYukaKaju2.Content = Resource.Display.TXT_KAI_SOKO_YUKA_KAJU;
            kaiSokoYukaTani2.Content = Resource.Display.TXT_TON_HEIHO;
            kaiSokoYukaKaju3.Content = Resource.Display.TXT_KAI_SOKO_YUKA_KAJU;
            kaiSokoYukaTani3.Content = Resource.Display.TXT_TON_HEIHO;
            sharoYukaKaju.Content = Resource.Display.TXT_SHARO_YUKA_KAJU;
            sharoYukaKajuTani.Content = Resource.Display.TXT_TON_HEIHO;

            // The header block from the first tab is repeated here on the Tab2-suffixed controls,
            // in the same order.
            seiGaisanKubnTab2.Content = Resource.Display.TXT_SEIGAI_KBN;
            sakuseibiTab2.Content = Resource.Display.TXT_CREATE_DATET;
            bukenNoTab2.Content = Resource.Display.TXT_NO;
            teishutsu_nyusatsuTab2.Content = Resource.Display.TXT_TEISHUTSU_NYUSATSU;
            teishutsuNichijiTab2.Content = Resource.Display.TXT_TEISHUTSU_DATE;
            eigyoTantoHonTab2.Content = Resource.Display.TXT_EIGYO_TANTO_HONSHA;
            // On this tab the branch sales caption takes TXT_KAKO_SHITEN, while the first tab's
            // matching label takes TXT_EIGYO_TANTO_SHITEN. The two labels can therefore read
            // differently.
            eigyoTantoShiTab2.Content = Resource.Display.TXT_KAKO_SHITEN;
            sekisanTantoTab2.Content = Resource.Display.TXT_SEKISAN_TANTO;
            ousatsuKeitaiTab2.Content = Resource.Display.TXT_OSATSU_KEITAI;
            juchuHoshikiTab2.Content = Resource.Display.TXT_JUTYU_HOSHIKI;
            juchuHoshiki2Tab2.Content = Resource.Display.TXT_MOCHIBUN_PER;
            jvMemberTab2.Content = Resource.Display.TXT_JV_MEMBER;
            nyusatsuMemberTab2.Content = Resource.Display.TXT_NYUSATSU_MEMBER;

            // Exterior and leasable areas follow. Leasable area has only the TXT_HEIHO_METER unit,
            // with no tsubo label.
            gaikoMenseki.Content = Resource.Display.TXT_GAIKO_MENSEKI;
            gaikoMensekiM2.Content = Resource.Display.TXT_HEIHO_METER;
            gaikoMensekiTsubo.Content = Resource.Display.TXT_TSUBO;
            kashiYukaMenseki.Content = Resource.Display.TXT_KASHIYUKA_MENSEKI;
            kashiYukaMensekiM2.Content = Resource.Display.TXT_HEIHO_METER;
            yukoRitsuTab2.Content = Resource.Display.TXT_YUKO_RATE;
            yukoRitsuPerTab2.Content = Resource.Display.TXT_PERCENT;
            jimusho_Benjo.Content = Resource.Display.TXT_JIMUSHITSU_BENJO;
            jimusho_BenjoM2.Content = Resource.Display.TXT_HEIHO_METER;
            // The office-to-warehouse caption takes a TXT_PERCENT unit. The three lift and
            // conveyor counts after it each take TXT_KI_TANI.
            jimu_Soko.Content = Resource.Display.TXT_JIMU_SOKO_YUKA;
            jimu_SokoPerTab.Content = Resource.Display.TXT_PERCENT;
            shokoki.Content = Resource.Display.TXT_SYOKOKI_JINKA;
            shokokiTani.Content = Resource.Display.TXT_KI_TANI;
            joshayo.Content = Resource.Display.TXT_SYOKOKI_JOSYA;
            joshayoTani.Content = Resource.Display.TXT_KI_TANI;
            suichokuhanso.Content = Resource.Display.TXT_SUICHOKU_HANSOKI;
            suichokuhansoTani.Content = Resource.Display.TXT_KI_TANI;
            // The beam-underside maximum and minimum, eave height and floor height each pair a
            // caption with TXT_METER.
            hariShita.Content = Resource.Display.TXT_HARI_SHITA_MAX;
            hariShitaMaxM.Content = Resource.Display.TXT_METER;
            harishitaMin.Content = Resource.Display.TXT_HARI_SHITA_MIN;
            harishitaMinM.Content = Resource.Display.TXT_METER;
            nokidakaTab2.Content = Resource.Display.TXT_NOKIDAKA;
            nokidakaTab2M.Content = Resource.Display.TXT_METER;
            kaidakaTab2.Content = Resource.Display.TXT_KAIKO;
            kaidakaTab2M.Content = Resource.Display.TXT_METER;
            // The reference-span and maximum-span rows each read length, TXT_ASTERISK, length,
            // with a TXT_METER unit after each length.
            kijunSpan.Content = Resource.Display.TXT_KIJUN_SPAN;
            kijunSpanM.Content = Resource.Display.TXT_METER;
            kijunSpan2.Content = Resource.Display.TXT_ASTERISK;
            kijunSpan2M.Content = Resource.Display.TXT_METER;
            saidaiSpan.Content = Resource.Display.TXT_SAIDAI_SPAN;
            saidaiSpanM.Content = Resource.Display.TXT_METER;
            saidaiSpan2.Content = Resource.Display.TXT_ASTERISK;
            saidaiSpan2M.Content = Resource.Display.TXT_METER;



            //tab4

            keisanMenseki.Content = Resource.Display.TXT_NOBEYUKA_MENSEKI;
            keisanMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;
            chikaMensekiTab3.Content = Resource.Display.TXT_CHIKA_MENSEKI;
            chikaMensekiTab3Tani.Content = Resource.Display.TXT_HEIHO_METER;
            chijoMenseki.Content = Resource.Display.TXT_CHIJO_MENSEKI;
            chijoMensekiTani.Content = Resource.Display.TXT_HEIHO_METER;
            suryoTitle.Content = Resource.Display.TXT_NUM;
            nobeTitle.Content = Resource.Display.TXT_NOBEYUKA_ATARI;
            concreteTitle.Content = Resource.Display.TXT_CONCRETE_ATARI;
            // In the whole-body block, the excavation row has only a TXT_RIPO_METER unit. The
            // concrete row has quantity and per-floor-area units but no ConTani label. Formwork,
            // rebar and steel have all three units.
            kutai1All.Content = Resource.Display.TXT_KUTAI_ALL;
            negiriAll.Content = Resource.Display.TXT_NEGIRI;
            negiriAllTani.Content = Resource.Display.TXT_RIPO_METER;
            concreteAll.Content = Resource.Display.TXT_CONCRETE;
            concreteAllTani.Content = Resource.Display.TXT_RIPO_METER;
            concreteAllNobeTani.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuAll.Content = Resource.Display.TXT_KATAWAKU;
            katawakuAllTani.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuAllNobeTani.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuAllConTani.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinAll.Content = Resource.Display.TXT_TEKIN;
            tekinAllTani.Content = Resource.Display.TXT_TON;
            tekinAllNobeTani.Content = Resource.Display.TXT_KG_HEIHO;
            tekinAllConTani.Content = Resource.Display.TXT_KG_RIPO;
            tekotsuAll.Content = Resource.Display.TXT_TEKOTSU;
            tekotsuAllTani.Content = Resource.Display.TXT_TON;
            TekotsuAllNobeTani.Content = Resource.Display.TXT_KG_HEIHO;
            tekotsuAllConTani.Content = Resource.Display.TXT_KG_RIPO;

            // The basement and above-ground blocks have concrete, formwork and rebar rows only.
            // They have no excavation or steel row like the whole-body block.
            kutai1Chika.Content = Resource.Display.TXT_KUTAI_CHIKA;
            concreteChika.Content = Resource.Display.TXT_CONCRETE;
            concreteChikaTani.Content = Resource.Display.TXT_RIPO_METER;
            concreteChikaNobeTani.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuChika.Content = Resource.Display.TXT_KATAWAKU;
            katawakuChikaTani.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuChikaNobeTani.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuChikaConTani.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinChika.Content = Resource.Display.TXT_TEKIN;
            tekinChikaTani.Content = Resource.Display.TXT_TON;
            tekinChikaNobeTani.Content = Resource.Display.TXT_KG_HEIHO;
            tekinChikaConTani.Content = Resource.Display.TXT_KG_RIPO;

            kutai1Chijo.Content = Resource.Display.TXT_KUTAI_CHIJO;
            concreteChijo.Content = Resource.Display.TXT_CONCRETE;
            concreteChijoTani.Content = Resource.Display.TXT_RIPO_METER;
            concreteChijoNobeTani.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuChijo.Content = Resource.Display.TXT_KATAWAKU;
            katawakuChijoTani.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuChijoNobeTani.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuChijoConTani.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinChijo.Content = Resource.Display.TXT_TEKIN;
            tekinChijoTani.Content = Resource.Display.TXT_TON;
            tekinChijoNobeTani.Content = Resource.Display.TXT_KG_HEIHO;
            tekinChijoConTani.Content = Resource.Display.TXT_KG_RIPO;

            // The labour rows for building, equipment and dispatch each take TXT_NINGETSU as their
            // unit.
            kenchikuNobe.Content = Resource.Display.TXT_KENCHIKU_NOBE;
            kenchikuNobeTani.Content = Resource.Display.TXT_NINGETSU;
            setsubiNobe.Content = Resource.Display.TXT_SETSUBI_NOBE;
            setsubiNobeTani.Content = Resource.Display.TXT_NINGETSU;
            hakenNobe.Content = Resource.Display.TXT_HAKEN_NOBE;
            hakenNobeTani.Content = Resource.Display.TXT_NINGETSU;

            // The unit-price list has two header pairs from TXT_KOMOKU and TXT_TANKA, then one
            // caption per item. The steel item uses TXT_TEKOTSU_HONTAI rather than the TXT_TEKOTSU
            // used in the quantity rows.
            komoku1.Content = Resource.Display.TXT_KOMOKU;
            tanka1.Content = Resource.Display.TXT_TANKA;
            komoku2.Content = Resource.Display.TXT_KOMOKU;
            tanka2.Content = Resource.Display.TXT_TANKA;
            concreteKomoku.Content = Resource.Display.TXT_CONCRETE;
            katawakuKomoku.Content = Resource.Display.TXT_KATAWAKU;
            tekinKomoku.Content = Resource.Display.TXT_TEKIN;
            tekotsuKomoku.Content = Resource.Display.TXT_TEKOTSU_HONTAI;
            yamadomeKomoku.Content = Resource.Display.TXT_YAMADOME_HOSHIKI;
            tateguKomoku.Content = Resource.Display.TXT_TATEGU;
            gaihekiKomoku.Content = Resource.Display.TXT_GAIHEKI;
            yaneKomoku.Content = Resource.Display.TXT_YANE;

            // The target gross-profit amount takes TXT_YEN and its rate takes TXT_PERCENT. The
            // rate's resource key contains a full-width underscore, so any reference to it must
            // use that exact character.
            mokuhyoRieki.Content = Resource.Display.TXT_MOKUHYO_ARARIEKI;
            mokuhyoRiekiTani.Content = Resource.Display.TXT_YEN;
            mokuhyoRiekiRitsu.Content = Resource.Display.TXT_MOKUHYO_ARARIEKI＿RITSU;
            mokuhyoRiekiRitsuTani.Content = Resource.Display.TXT_PERCENT;

            // The Tab4-suffixed controls form a second quantity table. Their assignments match 360
            // to 412 one for one, so caption changes in one table have to be repeated in the
            // other.
            keisanMensekiTab4.Content = Resource.Display.TXT_NOBEYUKA_MENSEKI;
            keisanMensekiTab4Tani.Content = Resource.Display.TXT_HEIHO_METER;
            chikaMensekiTab4.Content = Resource.Display.TXT_CHIKA_MENSEKI;
            chikaMensekiTab4Tani.Content = Resource.Display.TXT_HEIHO_METER;
            chijoMensekiTab4.Content = Resource.Display.TXT_CHIJO_MENSEKI;
            chijoMensekiTab4Tani.Content = Resource.Display.TXT_HEIHO_METER;
            suryoTitleTab4.Content = Resource.Display.TXT_NUM;
            nobeTitleTab4.Content = Resource.Display.TXT_NOBEYUKA_ATARI;
            concreteTitleTab4.Content = Resource.Display.TXT_CONCRETE_ATARI;
            kutai1AllTab4.Content = Resource.Display.TXT_KUTAI_ALL;
            negiriAllTab4.Content = Resource.Display.TXT_NEGIRI;
            negiriAllTaniTab4.Content = Resource.Display.TXT_RIPO_METER;
            concreteAllTab4.Content = Resource.Display.TXT_CONCRETE;
            concreteAllTaniTab4.Content = Resource.Display.TXT_RIPO_METER;
            concreteAllNobeTaniTab4.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuAllTab4.Content = Resource.Display.TXT_KATAWAKU;
            katawakuAllTaniTab4.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuAllNobeTaniTab4.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuAllConTaniTab4.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinAllTab4.Content = Resource.Display.TXT_TEKIN;
            tekinAllTaniTab4.Content = Resource.Display.TXT_TON;
            tekinAllNobeTaniTab4.Content = Resource.Display.TXT_KG_HEIHO;
            tekinAllConTaniTab4.Content = Resource.Display.TXT_KG_RIPO;
            tekotsuAllTab4.Content = Resource.Display.TXT_TEKOTSU;
            tekotsuAllTaniTab4.Content = Resource.Display.TXT_TON;
            TekotsuAllNobeTaniTab4.Content = Resource.Display.TXT_KG_HEIHO;
            tekotsuAllConTaniTab4.Content = Resource.Display.TXT_KG_RIPO;

            kutai1ChikaTab4.Content = Resource.Display.TXT_KUTAI_CHIKA;
            concreteChikaTab4.Content = Resource.Display.TXT_CONCRETE;
            concreteChikaTaniTab4.Content = Resource.Display.TXT_RIPO_METER;
            concreteChikaNobeTaniTab4.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuChikaTab4.Content = Resource.Display.TXT_KATAWAKU;
            katawakuChikaTaniTab4.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuChikaNobeTaniTab4.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuChikaConTaniTab4.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinChikaTab4.Content = Resource.Display.TXT_TEKIN;
            tekinChikaTaniTab4.Content = Resource.Display.TXT_TON;
            tekinChikaNobeTaniTab4.Content = Resource.Display.TXT_KG_HEIHO;
            tekinChikaConTaniTab4.Content = Resource.Display.TXT_KG_RIPO;

            kutai1ChijoTab4.Content = Resource.Display.TXT_KUTAI_CHIJO;
            concreteChijoTab4.Content = Resource.Display.TXT_CONCRETE;
            concreteChijoTaniTab4.Content = Resource.Display.TXT_RIPO_METER;
            concreteChijoNobeTaniTab4.Content = Resource.Display.TXT_RIPO_HEIHO;
            katawakuChijoTab4.Content = Resource.Display.TXT_KATAWAKU;
            katawakuChijoTaniTab4.Content = Resource.Display.TXT_HEIHO_METER;
            katawakuChijoNobeTaniTab4.Content = Resource.Display.TXT_HEIHO_HEIHO;
            katawakuChijoConTaniTab4.Content = Resource.Display.TXT_HEIHO_RIPO;
            tekinChijoTab4.Content = Resource.Display.TXT_TEKIN;
            tekinChijoTaniTab4.Content = Resource.Display.TXT_TON;
            tekinChijoNobeTaniTab4.Content = Resource.Display.TXT_KG_HEIHO;
            tekinChijoConTaniTab4.Content = Resource.Display.TXT_KG_RIPO;

            //tab5

            taTouFlag.Content = Resource.Display.TXT_TATO_FLAG;
            touName.Content = Resource.Display.TXT_TOU_NAME;
            touYoto.Content = Resource.Display.TXT_YOTO;
            touKozo.Content = Resource.Display.TXT_KOUZO;
            touKaisu.Content = Resource.Display.TXT_KAISU;
            touNobeyuka.Content = Resource.Display.TXT_NOBEYUKA_MENSEKI_HEIHO;
            touKenchiku.Content = Resource.Display.TXT_KENCHIKU_MENSEKI_HEIHO;
            touSeko.Content = Resource.Display.TXT_SEKO_YUKA_MENSEKI_HEIHO;
            touKuiShiyo.Content = Resource.Display.TXT_KUI_SHIYO;
            touNo1.Content = Resource.Display.TXT_TOU_NO1;
            touNo2.Content = Resource.Display.TXT_TOU_NO2;
            touNo3.Content = Resource.Display.TXT_TOU_NO3;
            touNo4.Content = Resource.Display.TXT_TOU_NO4;
            touNo5.Content = Resource.Display.TXT_TOU_NO5;
            touNo6.Content = Resource.Display.TXT_TOU_NO6;
            touNo7.Content = Resource.Display.TXT_TOU_NO7;
            touNo8.Content = Resource.Display.TXT_TOU_NO8;
            touNo9.Content = Resource.Display.TXT_TOU_NO9;
            touNo10.Content = Resource.Display.TXT_TOU_NO10;

            //tab6

            shiharaiJoken.Content = Resource.Display.TXT_SHIHARAI_JOKEN;
            // When the running client's OptionCode equals F00000_北電, the caption is replaced by a
            // literal string rather than a resource, and sonecSokatsuyo is made visible. For any
            // other option code both stay untouched, so sonecSokatsuyo keeps the visibility it had
            // when this method was called.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.F00000_北電)
            {
                shiharaiJoken.Content = "備考";
                sonecSokatsuyo.Visibility = Visibility.Visible;
            }
            // The remaining captions on this tab, including the four comment labels, are fixed
            // resources with no option-code dependence.
            betoKoji.Content = Resource.Display.TXT_BETO_KOJI;
            comment1.Content = Resource.Display.TXT_COMMENT1;
            comment2.Content = Resource.Display.TXT_COMMENT2;
            comment3.Content = Resource.Display.TXT_COMMENT3;
            comment4.Content = Resource.Display.TXT_COMMENT4;
            bikoTab6.Content = Resource.Display.TXT_BIKO;

            //tab7
            mstSansho.Content = Resource.Display.TXT_MASTER_SANSHO;
            mstSansho2.Content = Resource.Display.TXT_MASTER_SANSHO;
            betLabel.Content = Resource.Display.TXT_BET_SETSUMEI;
            // The code caption follows the division. PROJECT inserts the half-width project word
            // into TXT_PROJECT_CODE_HAN. BUKEN inserts the unconverted BUKEN word into
            // TXT_BUKEN_CODE. Any other division leaves bukenCode unchanged.
            switch (pjBkKbn)
            {
                case PJ_BK_KBN.PROJECT:
                    harf = Microsoft.VisualBasic.Strings.StrConv(CaptionChangeUtility.PJ_BUKEN_txt_Project, Microsoft.VisualBasic.VbStrConv.Narrow);
                    bukenCode.Content = string.Format(Resource.Display.TXT_PROJECT_CODE_HAN, harf);
                    break;
                case PJ_BK_KBN.BUKEN:
                    bukenCode.Content = string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                    break;
            }
            mitsumoriKi.Content = Resource.Display.TXT_MITSUMORIKI;
            kenchikuchi.Content = Resource.Display.TXT_KENCHIKUCHI;
            sekeiKubun.Content = Resource.Display.TXT_SEKEI_KUBUN;
            keteiKubun.Content = Resource.Display.TXT_KETEI_KUBUN;
            hukugoTanka.Content = Resource.Display.TXT_FUKUGO_TANKA;
            gaibuGrade.Content = Resource.Display.TXT_OUTSIDE_GRADE;
            naibuGrade.Content = Resource.Display.TXT_INSIDE_GRADE;
            setsubiKoji.Content = Resource.Display.TXT_SETSUBI_KOJI;

            // The planned, survey-reference, minimum-limit and winning-bid amounts each pair a
            // caption with a TXT_YEN unit. The winning-bidder caption has no unit.
            yoteiKakaku.Content = Resource.Display.TXT_YOTEI_KAKAKU;
            yoteiKakakuTani.Content = Resource.Display.TXT_YEN;
            chosaKijun.Content = Resource.Display.TXT_CHOSA_KIJUN_KAKAKU;
            chosaKijunTani.Content = Resource.Display.TXT_YEN;
            saiteiSeigen.Content = Resource.Display.TXT_SAITEI_SEIGEN_KAKAKU;
            saiteiSeigenTani.Content = Resource.Display.TXT_YEN;
            rakusatsuGyosha.Content = Resource.Display.TXT_RAKUSATSU_GYOSHA;
            rakusatsuKingaku.Content = Resource.Display.TXT_RAKUSATSU_KINGAKU;
            rakusatsuKingakuTani.Content = Resource.Display.TXT_YEN;

            // The master-generation, staff, assessment, plan and equipment captions are single
            // labels through to the update-time caption.
            masterSedai.Content = Resource.Display.TXT_MASTER_SEDAI;
            tantosha.Content = Resource.Display.TXT_TANTOSHA;
            satei.Content = Resource.Display.TXT_SATEI;
            yamadomeKeikaku.Content = Resource.Display.TXT_YAMADOME_KEIKAKU;
            kasetsuKeikaku.Content = Resource.Display.TXT_KASETSU_KEIKAKU;
            denki.Content = Resource.Display.TXT_DENKI;
            eisei.Content = Resource.Display.TXT_EISEI;
            kucho.Content = Resource.Display.TXT_KUCHO;
            sonota.Content = Resource.Display.TXT_OTHER;
            updateDT.Content = Resource.Display.TXT_UPDATE_DATETIME;

            //TABタイトル
            kojiGaiyo1Tab.Header = Resource.Display.TAB_KOJIGAIYO;
            kojiGaiyo2Tab.Header = Resource.Display.TAB_KOJIGAIYO_BUTSURYU;
            kutai1Tab.Header = Resource.Display.TAB_KUTAI_BUGAKARI_SHOKUIN;
            kutai2Tab.Header = Resource.Display.TAB_KUTAI_BUGAKAR2;
            toTab.Header = Resource.Display.TAB_TOU;
            shiharai_beto_commentTab.Header = Resource.Display.TAB_SHIHARAI_BETOKOJI_COMMENT;
            sonotaTab.Header = Resource.Display.TAB_OTHER;
            
            //ボタン

            previous.Content = Resource.Display.BTN_PREVIOUS;
            next.Content = Resource.Display.BTN_NEXT2;
            // The save button text follows the same newFlg that chose the title: INSERT shows
            // BTN_OK and UPDATE shows BTN_TMP_SAVE. Any other value leaves the button text as it
            // was, just as the title switches do.
            switch (newFlg)
            {
                case NEW_FLG.INSERT:
                    save.Content = Resource.Display.BTN_OK;
                    break;
                case NEW_FLG.UPDATE:
                    save.Content = Resource.Display.BTN_TMP_SAVE;
                    break;
            }
            // The close button caption is the last assignment and is independent of every mode
            // value.
            close.Content = Resource.Display.BTN_CLOSE;
        }

        #endregion
    }
}
