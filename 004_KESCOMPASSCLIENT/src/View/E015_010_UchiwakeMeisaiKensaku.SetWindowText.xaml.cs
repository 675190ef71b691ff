/*
 * Fills in the caption text of the named controls on the E015_010_UchiwakeMeisaiKensaku window
 * from strings in Resource.Display, then sets the window title. The single override,
 * setWindowText, goes through the window's tab pages in turn: the pages headed by BTN_SEARCH,
 * TXT_REPLACE, TXT_SIBORIKOMI, TXT_DATA_SABUN_CHECK, TXT_TANKA_TOITSU, the formatted
 * TXT_TABUKEN_TANKA and TXT_FUSEN_KENSAKU. It gives each control a Header or a Content. Each page
 * has its own control fields, told apart by suffixes such as C, S and _4 to _7, while many pages
 * reuse the same resource keys. Four captions are built with string.Format around
 * CaptionChangeUtility.PJ_BUKEN_txt_Buken.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Utility;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : Model.E000_MitWindow
    {
        /// <summary>
        /// Overrides the virtual or abstract setWindowText declared on Model.E000_MitWindow, so
        /// callers holding the base type reach this version. Every line dereferences a named
        /// element field, and those fields are null until the generated InitializeComponent has
        /// assigned them, so the method must run only after the XAML has been loaded; otherwise the
        /// first line throws NullReferenceException. No assignment reads a value set by another
        /// one, so their order does not change the result. Each resource property is read at call
        /// time, so calling the method again refreshes every caption if those properties then
        /// return different strings.
        /// </summary>
        public override void setWindowText()
        {
            // First block: the page whose header is BTN_SEARCH. Controls that expose a Header
            // receive their text through Header, and the rest receive it through Content; the same
            // split repeats on every page below.
            searchTab.Header = Resource.Display.BTN_SEARCH;
            // The search-string label shares the key TXT_SEARCH_STR with kensakuMojiretsuC and
            // kensakuMojiretsuS on the other pages, so editing that resource changes all three
            // labels together.
            kensakuMojiretsu.Content = Resource.Display.TXT_SEARCH_STR;
            and.Content = Resource.Display.TXT_AND_COND;
            or.Content = Resource.Display.TXT_OR_COND;
            shosaiHyoji.Header = Resource.Display.TXT_SHOSAI_HYOJI;
            omojiKomojiK.Content = Resource.Display.TXT_OMOJI_KOMOJI_CHECK;
            hankakuZenkakuK.Content = Resource.Display.TXT_HANKAKU_ZENKAKU_CHECK;
            kensakuTaisho.Header = Resource.Display.TXT_SEARCH_TARGET;
            taishoRetsu.Header = Resource.Display.TXT_TAISHO_RETSUGUN;
            taishoKoumoku.Header = Resource.Display.TXT_TAISHO_KOMOKU;
            // The run from bui to meisaiShiwake labels the per-column target choices of this page.
            // The replace and S pages repeat most of these keys on their own control fields, so a
            // label added to one page's XAML needs its own assignment in that page's block.
            bui.Content = Resource.Display.TXT_BUI;
            meisho.Content = Resource.Display.TXT_MEISHO;
            tekiyo.Content = Resource.Display.TXT_TEKIYO;
            suryo.Content = Resource.Display.TXT_SURYO;
            tani.Content = Resource.Display.TXT_TANI;
            tanka.Content = Resource.Display.TXT_TANKA;
            kingaku.Content = Resource.Display.TXT_KINGAKU;
            biko.Content = Resource.Display.TXT_REMARKS;
            kigo.Content = Resource.Display.TXT_SIGN;
            maker.Content = Resource.Display.TXT_MAKER_NAME;
            uchiwakeComent.Content = Resource.Display.TXT_UCHIWAKE_COMENT;
            meisaiComent.Content = Resource.Display.TXT_DETAIL_COMMENT;
            uchiwakeShiwake.Content = Resource.Display.TXT_UCHIWAKE_SHIWAKE;
            meisaiShiwake.Content = Resource.Display.TXT_MEISAI_SHIWAKE;
            // The header is plain concatenation of four resources in this order, with no separator
            // added, so any spacing or bracketing must already be in the resource strings. For
            // example, if the four resources were "X", "Y", "Z" and "W", the header would read
            // "XYZW". The same expression recurs for taishoKoumokuCodeC and taishoKoumokuCodeS.
            taishoKoumokuCode.Header = Resource.Display.TXT_TAISHO_KOMOKU + Resource.Display.TXT_KAKO_MAE + Resource.Display.TXT_CODE + Resource.Display.TXT_KAKO_ATO;
            // The five user-code labels map one to one onto TXT_USER_CODE_1 to TXT_USER_CODE_5.
            // Swapping a number here would mislabel a column without any compile-time error.
            userCode1.Content=Resource.Display.TXT_USER_CODE_1;
            userCode2.Content=Resource.Display.TXT_USER_CODE_2;
            userCode3.Content=Resource.Display.TXT_USER_CODE_3;
            userCode4.Content=Resource.Display.TXT_USER_CODE_4;
            userCode5.Content=Resource.Display.TXT_USER_CODE_5;
            buiCode.Content = Resource.Display.TXT_BUI_CD;
            meishoCode.Content = Resource.Display.TXT_MEISHO_CD;
            tekiyoCode.Content = Resource.Display.TXT_TEKIYO_CODE;
            taishoUchiwakeMeisai.Header = Resource.Display.TXT_TAISHO_UCHIWAKE_MEISAI;
            uchiwake.Content = Resource.Display.TXT_UCHIWAKE;
            meisai.Content = Resource.Display.TXT_MEISAI;
            nijiMeisai.Content = Resource.Display.TXT_NIJIMEISAI;
            meisaiShoriHani.Header = Resource.Display.TXT_MEISAI_SHORI_HANI;
            shoriHani.Content = Resource.Display.TXT_SHORI_HANI;
            allKaiso.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIka.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnly.Content = Resource.Display.TXT_SELECT_KAISO;
            // The group fields on this page carry the suffix _kensaku, unlike the single-letter
            // suffixes on the controls around them. The later blocks use _chikan, _shiborikomi and
            // _4 to _7 for the same three controls.
            recordZokuseiGroup_kensaku.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_kensaku.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_kensaku.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            kensakuKikan.Header = Resource.Display.TXT_KENSAKU_KIKAN;
            // betweenKigo takes its text from TXT_TILDE. The period group on every other page does
            // the same through betweenKigoC and betweenKigoS.
            betweenKigo.Content = Resource.Display.TXT_TILDE;
            sonotaMeisho.Header = Resource.Display.TXT_SONOTA_MEISHO;
            sozaikikiKbn.Content = Resource.Display.TXT_SOZAIKIKI_KBN;
            meishoShubetsu.Content = Resource.Display.TXT_NAME_CLASS;
            ishikimono.Content = Resource.Display.TXT_ISHIKIMONO_MEISHO;
            yoto.Content = Resource.Display.TXT_SETSUBI_YOTO_KBN;
            suryoUchiwake.Content = Resource.Display.TXT_SURYO_UCHIWAKE;
            kingakuUchiwake.Content = Resource.Display.TXT_KINGAKU_UCHIWAKE;
            seko.Content = Resource.Display.TXT_SETSUBI_SEKO_KBN;
            // The group header and the haijo label both use TXT_ELIMINATE. Each of the two
            // following radio-style pairs uses TXT_ACTION and TXT_NOT_ACTION, so only the
            // preceding label tells the two pairs apart on screen.
            haijoSelect.Header = Resource.Display.TXT_ELIMINATE;
            haijo.Content = Resource.Display.TXT_ELIMINATE;
            haijyoSuru.Content = Resource.Display.TXT_ACTION;
            haijyoShinai.Content = Resource.Display.TXT_NOT_ACTION;
            kaiHaijo.Content = Resource.Display.TXT_ELIMINATE_KAI;
            kaiHaijyoSuru.Content = Resource.Display.TXT_ACTION;
            kaiHaijyoShinai.Content = Resource.Display.TXT_NOT_ACTION;
            // The kamoku/saimoku block has six numbered pairs, and or1 to or3 use TXT_MATAHA after
            // pairs 1, 3 and 5. Every pair shares TXT_KAMOKU and TXT_SAIMOKU, so the numbers exist
            // only in the field names.
            checkKamoku.Content = Resource.Display.TXT_SUBJECT_DETAILS_SEARCH;
            kamoku1.Content = Resource.Display.TXT_KAMOKU;
            saimoku1.Content = Resource.Display.TXT_SAIMOKU;
            or1.Content = Resource.Display.TXT_MATAHA;
            kamoku2.Content = Resource.Display.TXT_KAMOKU;
            saimoku2.Content = Resource.Display.TXT_SAIMOKU;
            kamoku3.Content = Resource.Display.TXT_KAMOKU;
            saimoku3.Content = Resource.Display.TXT_SAIMOKU;
            or2.Content = Resource.Display.TXT_MATAHA;
            kamoku4.Content = Resource.Display.TXT_KAMOKU;
            saimoku4.Content = Resource.Display.TXT_SAIMOKU;
            kamoku5.Content = Resource.Display.TXT_KAMOKU;
            saimoku5.Content = Resource.Display.TXT_SAIMOKU;
            or3.Content = Resource.Display.TXT_MATAHA;
            kamoku6.Content = Resource.Display.TXT_KAMOKU;
            saimoku6.Content = Resource.Display.TXT_SAIMOKU;
            // These four buttons close the first page's block. The replace page has no close
            // assignment of its own, so close is the only field given BTN_CLOSE in this method.
            inputClear.Content = Resource.Display.BTN_NYURYOKU_CLEAR;
            allSearchS.Content = Resource.Display.BTN_ALL_KENSAKU;
            nextSearchS.Content = Resource.Display.BTN_NEXT_KENSAKU;
            close.Content = Resource.Display.BTN_CLOSE;

            // Second block: the page headed by TXT_REPLACE, with fields suffixed C. Besides the
            // search-string label, it adds chikanMojiretsuC for the TXT_REPLACE_STR label.
            chikanTab.Header = Resource.Display.TXT_REPLACE;
            kensakuMojiretsuC.Content = Resource.Display.TXT_SEARCH_STR;
            chikanMojiretsuC.Content = Resource.Display.TXT_REPLACE_STR;
            shosaiHyojiC.Header = Resource.Display.TXT_SHOSAI_HYOJI;
            omojiKomojiC.Content = Resource.Display.TXT_OMOJI_KOMOJI_CHECK;
            hankakuZenkakuC.Content = Resource.Display.TXT_HANKAKU_ZENKAKU_CHECK;
            // The condition group gives joken the TXT_JYOKEN label and labels four choices with
            // TXT_ALL, TXT_EIJI, TXT_SUJI and TXT_KANA. It then sets kigoC from TXT_SIGN.
            chikanMojiJoken.Header = Resource.Display.TXT_REPLACE_MOJIRETSU_JOKEN;
            joken.Content = Resource.Display.TXT_JYOKEN;
            allC.Content = Resource.Display.TXT_ALL;
            eijiC.Content = Resource.Display.TXT_EIJI;
            sujiC.Content = Resource.Display.TXT_SUJI;
            kanaC.Content = Resource.Display.TXT_KANA;
            kigoC.Content = Resource.Display.TXT_SIGN;
            // This target group names its field KensakutaishoC with a capital K, while the other
            // pages use kensakuTaisho and kensakuTaishoS; references to this field must keep that
            // spelling.
            KensakutaishoC.Header = Resource.Display.TXT_SEARCH_TARGET;
            taishoRetsuC.Header = Resource.Display.TXT_TAISHO_RETSUGUN;
            taishoKoumokuC.Header = Resource.Display.TXT_TAISHO_KOMOKU;
            buiC.Content = Resource.Display.TXT_BUI;
            meishoC.Content = Resource.Display.TXT_MEISHO;
            tekiyoC.Content = Resource.Display.TXT_TEKIYO;
            taniC.Content = Resource.Display.TXT_TANI;
            bikoC.Content = Resource.Display.TXT_REMARKS;
            // kigoC is assigned TXT_SIGN here as well as in the condition group above, and kigoC2
            // also receives TXT_SIGN.
            kigoC.Content = Resource.Display.TXT_SIGN;
            kigoC2.Content = Resource.Display.TXT_SIGN;
            makerC.Content = Resource.Display.TXT_MAKER_NAME;
            uchiwakeComentC.Content = Resource.Display.TXT_UCHIWAKE_COMENT;
            meisaiComentC.Content = Resource.Display.TXT_DETAIL_COMMENT;
            uchiwakeShiwakeC.Content = Resource.Display.TXT_UCHIWAKE_SHIWAKE;
            meisaiShiwakeC.Content = Resource.Display.TXT_MEISAI_SHIWAKE;
            // Same four-part concatenation as on the first page, applied to this page's
            // code-target header.
            taishoKoumokuCodeC.Header = Resource.Display.TXT_TAISHO_KOMOKU + Resource.Display.TXT_KAKO_MAE + Resource.Display.TXT_CODE + Resource.Display.TXT_KAKO_ATO;
            userCodeC1.Content= Resource.Display.TXT_USER_CODE_1;
            userCodeC2.Content=Resource.Display.TXT_USER_CODE_2;
            userCodeC3.Content=Resource.Display.TXT_USER_CODE_3;
            userCodeC4.Content= Resource.Display.TXT_USER_CODE_4;
            userCodeC5.Content=Resource.Display.TXT_USER_CODE_5;
            meishoCodeC.Content = Resource.Display.TXT_MEISHO_CD;
            tekiyoCodeC.Content = Resource.Display.TXT_TEKIYO_CODE;
            taishoUchiwakeMeisaiC.Header = Resource.Display.TXT_TAISHO_UCHIWAKE_MEISAI;
            uchiwakeC.Content = Resource.Display.TXT_UCHIWAKE;
            meisaiC.Content = Resource.Display.TXT_MEISAI;
            nijiMeisaiC.Content = Resource.Display.TXT_NIJIMEISAI;
            meisaiShoriHaniC.Header = Resource.Display.TXT_MEISAI_SHORI_HANI;
            shoriHaniC.Content = Resource.Display.TXT_SHORI_HANI;
            allKaisoC.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIkaC.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnlyC.Content = Resource.Display.TXT_SELECT_KAISO;
            // The record-attribute group on this page ends in _chikan. It uses the same three keys
            // as the first page's group: TXT_RECORD_ZOKUSEI, TXT_MEISAI_COMENT and
            // TXT_MEISAI_ZOKUSEI.
            recordZokuseiGroup_chikan.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_chikan.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_chikan.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            kensakuKikanC.Header = Resource.Display.TXT_KENSAKU_KIKAN;
            betweenKigoC.Content = Resource.Display.TXT_TILDE;
            sonotaMeishoC.Header = Resource.Display.TXT_SONOTA_MEISHO;
            sozaikikiKbnC.Content = Resource.Display.TXT_SOZAIKIKI_KBN;
            meishoShubetsuC.Content = Resource.Display.TXT_NAME_CLASS;
            ishikimonoC.Content = Resource.Display.TXT_ISHIKIMONO_MEISHO;
            yotoC.Content = Resource.Display.TXT_SETSUBI_YOTO_KBN;
            suryoUchiwakeC.Content = Resource.Display.TXT_SURYO_UCHIWAKE;
            kingakuUchiwakeC.Content = Resource.Display.TXT_KINGAKU_UCHIWAKE;
            sekoC.Content = Resource.Display.TXT_SETSUBI_SEKO_KBN;
            haijoSelectC.Header = Resource.Display.TXT_ELIMINATE;
            haijoC.Content = Resource.Display.TXT_ELIMINATE;
            haijyoSuruC.Content = Resource.Display.TXT_ACTION;
            haijyoShinaiC.Content = Resource.Display.TXT_NOT_ACTION;
            kaiHaijoC.Content = Resource.Display.TXT_ELIMINATE_KAI;
            kaiHaijyoSuruC.Content = Resource.Display.TXT_ACTION;
            kaiHaijyoShinaiC.Content = Resource.Display.TXT_NOT_ACTION;
            // Second copy of the six kamoku/saimoku pairs, suffixed C, with identical keys and the
            // same or1C to or3C placement.
            checkKamokuC.Content = Resource.Display.TXT_SUBJECT_DETAILS_SEARCH;
            kamoku1C.Content = Resource.Display.TXT_KAMOKU;
            saimoku1C.Content = Resource.Display.TXT_SAIMOKU;
            or1C.Content = Resource.Display.TXT_MATAHA;
            kamoku2C.Content = Resource.Display.TXT_KAMOKU;
            saimoku2C.Content = Resource.Display.TXT_SAIMOKU;
            kamoku3C.Content = Resource.Display.TXT_KAMOKU;
            saimoku3C.Content = Resource.Display.TXT_SAIMOKU;
            or2C.Content = Resource.Display.TXT_MATAHA;
            kamoku4C.Content = Resource.Display.TXT_KAMOKU;
            saimoku4C.Content = Resource.Display.TXT_SAIMOKU;
            kamoku5C.Content = Resource.Display.TXT_KAMOKU;
            saimoku5C.Content = Resource.Display.TXT_SAIMOKU;
            or3C.Content = Resource.Display.TXT_MATAHA;
            kamoku6C.Content = Resource.Display.TXT_KAMOKU;
            saimoku6C.Content = Resource.Display.TXT_SAIMOKU;
            // The action buttons for this page: BTN_REPLACE and BTN_ALL_REPLACE, followed by the
            // same all-search and next-search captions the first page uses.
            chikanC.Content = Resource.Display.BTN_REPLACE;
            allChikanC.Content = Resource.Display.BTN_ALL_REPLACE;
            allSearchC.Content = Resource.Display.BTN_ALL_KENSAKU;
            nextSearchC.Content = Resource.Display.BTN_NEXT_KENSAKU;

            // Third block: the page headed by TXT_SIBORIKOMI, with fields suffixed S. Its and/or
            // labels and column targets mirror the first page key for key.
            shiborikomiTab.Header = Resource.Display.TXT_SIBORIKOMI;
            kensakuMojiretsuS.Content = Resource.Display.TXT_SEARCH_STR;
            andS.Content = Resource.Display.TXT_AND_COND;
            orS.Content = Resource.Display.TXT_OR_COND;
            shosaiHyojiS.Header = Resource.Display.TXT_SHOSAI_HYOJI;
            omojiKomojiS.Content = Resource.Display.TXT_OMOJI_KOMOJI_CHECK;
            hankakuZenkakuS.Content = Resource.Display.TXT_HANKAKU_ZENKAKU_CHECK;
            kensakuTaishoS.Header = Resource.Display.TXT_SEARCH_TARGET;
            taishoRetsuS.Header = Resource.Display.TXT_TAISHO_RETSUGUN;
            taishoKoumokuS.Header = Resource.Display.TXT_TAISHO_KOMOKU;
            buiS.Content = Resource.Display.TXT_BUI;
            meishoS.Content = Resource.Display.TXT_MEISHO;
            tekiyoS.Content = Resource.Display.TXT_TEKIYO;
            suryoS.Content = Resource.Display.TXT_SURYO;
            taniS.Content = Resource.Display.TXT_TANI;
            tankaS.Content = Resource.Display.TXT_TANKA;
            kingakuS.Content = Resource.Display.TXT_KINGAKU;
            bikoS.Content = Resource.Display.TXT_REMARKS;
            kigoS.Content = Resource.Display.TXT_SIGN;
            makerS.Content = Resource.Display.TXT_MAKER_NAME;
            uchiwakeComentS.Content = Resource.Display.TXT_UCHIWAKE_COMENT;
            meisaiComentS.Content = Resource.Display.TXT_DETAIL_COMMENT;
            uchiwakeShiwakeS.Content = Resource.Display.TXT_UCHIWAKE_SHIWAKE;
            meisaiShiwakeS.Content = Resource.Display.TXT_MEISAI_SHIWAKE;
            // Third occurrence of the four-part code-target header concatenation.
            taishoKoumokuCodeS.Header = Resource.Display.TXT_TAISHO_KOMOKU + Resource.Display.TXT_KAKO_MAE + Resource.Display.TXT_CODE + Resource.Display.TXT_KAKO_ATO;
            userCodeS1.Content = Resource.Display.TXT_USER_CODE_1;
            userCodeS2.Content = Resource.Display.TXT_USER_CODE_2;
            userCodeS3.Content = Resource.Display.TXT_USER_CODE_3;
            userCodeS4.Content = Resource.Display.TXT_USER_CODE_4;
            userCodeS5.Content = Resource.Display.TXT_USER_CODE_5;
            buiCodeS.Content = Resource.Display.TXT_BUI_CD;
            meishoCodeS.Content = Resource.Display.TXT_MEISHO_CD;
            tekiyoCodeS.Content = Resource.Display.TXT_TEKIYO_CODE;
            taishoUchiwakeMeisaiS.Header = Resource.Display.TXT_TAISHO_UCHIWAKE_MEISAI;
            uchiwakeS.Content = Resource.Display.TXT_UCHIWAKE;
            meisaiS.Content = Resource.Display.TXT_MEISAI;
            nijiMeisaiS.Content = Resource.Display.TXT_NIJIMEISAI;
            meisaiShoriHaniS.Header = Resource.Display.TXT_MEISAI_SHORI_HANI;
            shoriHaniS.Content = Resource.Display.TXT_SHORI_HANI;
            allKaisoS.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIkaS.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnlyS.Content = Resource.Display.TXT_SELECT_KAISO;
            // Record-attribute group for this page, suffixed _shiborikomi.
            recordZokuseiGroup_shiborikomi.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_shiborikomi.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_shiborikomi.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            kensakuKikanS.Header = Resource.Display.TXT_KENSAKU_KIKAN;
            betweenKigoS.Content = Resource.Display.TXT_TILDE;
            sonotaMeishoS.Header = Resource.Display.TXT_SONOTA_MEISHO;
            sozaikikiKbnS.Content = Resource.Display.TXT_SOZAIKIKI_KBN;
            meishoShubetsuS.Content = Resource.Display.TXT_NAME_CLASS;
            ishikimonoS.Content = Resource.Display.TXT_ISHIKIMONO_MEISHO;
            yotoS.Content = Resource.Display.TXT_SETSUBI_YOTO_KBN;
            suryoUchiwakeS.Content = Resource.Display.TXT_SURYO_UCHIWAKE;
            kingakuUchiwakeS.Content = Resource.Display.TXT_KINGAKU_UCHIWAKE;
            sekoS.Content = Resource.Display.TXT_SETSUBI_SEKO_KBN;
            haijoSelectS.Header = Resource.Display.TXT_ELIMINATE;
            haijoS.Content = Resource.Display.TXT_ELIMINATE;
            haijyoSuruS.Content = Resource.Display.TXT_ACTION;
            haijyoShinaiS.Content = Resource.Display.TXT_NOT_ACTION;
            kaiHaijoS.Content = Resource.Display.TXT_ELIMINATE_KAI;
            kaiHaijyoSuruS.Content = Resource.Display.TXT_ACTION;
            kaiHaijyoShinaiS.Content = Resource.Display.TXT_NOT_ACTION;
            // Third copy of the six kamoku/saimoku pairs, with or1S to or3S after pairs 1, 3 and
            // 5.
            checkKamokuS.Content = Resource.Display.TXT_SUBJECT_DETAILS_SEARCH;
            kamoku1S.Content = Resource.Display.TXT_KAMOKU;
            saimoku1S.Content = Resource.Display.TXT_SAIMOKU;
            or1S.Content = Resource.Display.TXT_MATAHA;
            kamoku2S.Content = Resource.Display.TXT_KAMOKU;
            saimoku2S.Content = Resource.Display.TXT_SAIMOKU;
            kamoku3S.Content = Resource.Display.TXT_KAMOKU;
            saimoku3S.Content = Resource.Display.TXT_SAIMOKU;
            or2S.Content = Resource.Display.TXT_MATAHA;
            kamoku4S.Content = Resource.Display.TXT_KAMOKU;
            saimoku4S.Content = Resource.Display.TXT_SAIMOKU;
            kamoku5S.Content = Resource.Display.TXT_KAMOKU;
            saimoku5S.Content = Resource.Display.TXT_SAIMOKU;
            or3S.Content = Resource.Display.TXT_MATAHA;
            kamoku6S.Content = Resource.Display.TXT_KAMOKU;
            saimoku6S.Content = Resource.Display.TXT_SAIMOKU;
            // shiborikomiS is the only button this block labels, using BTN_SHIBORIKOMI.
            shiborikomiS.Content = Resource.Display.BTN_SHIBORIKOMI;

            // Fourth block: the page headed by TXT_DATA_SABUN_CHECK. From here on, pages mark
            // their fields with numeric suffixes _4 to _7 rather than letters.
            dataSabunCheckTab.Header = Resource.Display.TXT_DATA_SABUN_CHECK;
            taishokaisoGroup_4.Header = Resource.Display.TXT_TAISHO_KAISO;
            uchiwake_4.Content = Resource.Display.TXT_UCHIWAKE;
            meisai_4.Content = Resource.Display.TXT_MEISAI;
            nijiIko_4.Content = Resource.Display.TXT_NIJIMEISAI;
            // The range group on the numbered pages takes its header from TXT_RANGE, while its
            // three options reuse TXT_ALL_KAISO, TXT_SELECT_KAISO_IKA and TXT_SELECT_KAISO, the
            // same as the lettered pages.
            tashoHaniGroup_4.Header = Resource.Display.TXT_RANGE;
            allKaiso_4.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIka_4.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnly_4.Content = Resource.Display.TXT_SELECT_KAISO;
            recordZokuseiGroup_4.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_4.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_4.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            dataCheckGroup_4.Header = Resource.Display.TXT_DATA_CHECK;
            // Each data-check option gets its own distinct resource key. The tashoKomoku_4 label
            // then reuses TXT_TAISHO_KOMOKU.
            suryoTaniIn.Content = Resource.Display.TXT_SURYO_TANI_NYURYOKU;
            taniTankaKingakuIn.Content = Resource.Display.TXT_TANI_TANKA_KINGAKU_NYURYOKU;
            kingakuSuryoIn.Content = Resource.Display.TXT_KINGAKU_SURYO_NYUROYOKU;
            kingakuIn.Content = Resource.Display.TXT_KINGAKU_NYURYOKU;
            kikakuOver.Content = Resource.Display.TXT_KIKAKU_OVER;
            doitsuKikakuDifference.Content = Resource.Display.TXT_DOUITSU_KIKAKU;
            doitsuKikakuBugakariDifference.Content = Resource.Display.TXT_DOUITSU_KIKAKU_BUGAKARI;
            keisanShikiIn.Content = Resource.Display.TXT_KEISANSHIKI_NYURYOKU;
            tashoKomoku_4.Content = Resource.Display.TXT_TAISHO_KOMOKU;
            // checkButton, hikakuCheckButton and hikakuCheckDo all show BTN_CHECK, so on screen
            // they are told apart only by their position.
            checkButton.Content = Resource.Display.BTN_CHECK;
            hikakuCheckButton.Content = Resource.Display.BTN_CHECK;
            sabunCheckGroup.Header = Resource.Display.TXT_SABUN_CHECK;
            // The two comparison-target labels use TXT_HIKAKUTAIHSHO_1 and TXT_HIKAKUTAIHSHO_2.
            // The quantity, unit, unit-price and amount comparison groups follow.
            hikauTaisho_1.Content = Resource.Display.TXT_HIKAKUTAIHSHO_1;
            hikauTaisho_2.Content = Resource.Display.TXT_HIKAKUTAIHSHO_2;
            suryoHikaku.Header = Resource.Display.TXT_NUM;
            // The quantity group labels suryoNotEqual with TXT_KIGO_NOT_EQUAL and hikauSuryoAnd
            // with TXT_TO. It then sets a plus-minus label and a TXT_PERCENT_IJO label; the
            // unit-price group repeats this pattern.
            suryoNotEqual.Content = Resource.Display.TXT_KIGO_NOT_EQUAL;
            hikauSuryoAnd.Content = Resource.Display.TXT_TO;
            suryoPlusMinus.Content = Resource.Display.TXT_SURYO_PLUSMINUS;
            suryoPercentIjyo.Content = Resource.Display.TXT_PERCENT_IJO;
            taniHikaku.Header = Resource.Display.TXT_TANI;
            taniNotEqual.Content = Resource.Display.TXT_KIGO_NOT_EQUAL;
            tankaHikaku.Header = Resource.Display.TXT_TANKA;
            tankaNotEqual.Content = Resource.Display.TXT_KIGO_NOT_EQUAL;
            hikauTankaAnd.Content = Resource.Display.TXT_TO;
            tankaPlusMinus.Content = Resource.Display.TXT_TANKA_PLUSMINUS;
            tankaPercentIjo.Content = Resource.Display.TXT_PERCENT_IJO;
            // The amount group sets no TXT_KIGO_NOT_EQUAL label, only the TXT_TO, plus-minus and
            // percent captions.
            kingakuHikaku.Header = Resource.Display.TXT_KINGAKU;
            hikauKingakuAnd.Content = Resource.Display.TXT_TO;
            kingakuPlusMinus.Content = Resource.Display.TXT_KINGAKU_PLUSMINUS;
            kingakuPercentIjo.Content = Resource.Display.TXT_PERCENT_IJO;
            hikakuCheckDo.Content = Resource.Display.BTN_CHECK;

            // Fifth block: the page headed by TXT_TANKA_TOITSU. The tankaToitsuGroup header on
            // this page uses that same key.
            tankaToitsuTab.Header = Resource.Display.TXT_TANKA_TOITSU;
            taishoKaisoGroup_5.Header = Resource.Display.TXT_TAISHO_KAISO;
            uchiwake_5.Content = Resource.Display.TXT_UCHIWAKE;
            meisai_5.Content = Resource.Display.TXT_MEISAI;
            nijiIko_5.Content = Resource.Display.TXT_NIJIMEISAI;
            taishoHaniGroup_5.Header = Resource.Display.TXT_RANGE;
            allKaiso_5.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIka_5.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnly_5.Content = Resource.Display.TXT_SELECT_KAISO;
            recordZokuseiGroup_5.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_5.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_5.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            tankaToitsuGroup.Header = Resource.Display.TXT_TANKA_TOITSU;
            // The target-item checkboxes here include kikaku_Toitsu with TXT_KIKAKU. suryo_Toitsu
            // uses TXT_NUM, not TXT_SURYO as on the lettered pages.
            tasho_Toitsu.Header = Resource.Display.TXT_TAISHO_KOMOKU;
            bui_Toitsu.Content = Resource.Display.TXT_BUI;
            meisho_Toitsu.Content = Resource.Display.TXT_MEISHO;
            kikaku_Toitsu.Content = Resource.Display.TXT_KIKAKU;
            suryo_Toitsu.Content = Resource.Display.TXT_NUM;
            tani_Toitsu.Content = Resource.Display.TXT_TANI;
            tanka_Toitsu.Content = Resource.Display.TXT_TANKA;
            kingaku_Toitsu.Content = Resource.Display.TXT_KINGAKU;
            biko_Toitsu.Content = Resource.Display.TXT_REMARKS;
            // TXT_TANKA_ZERO and TXT_ALL_MEISAI label the two options placed before
            // btnTankaToitsu; the next page repeats them under _JidoSet names.
            tankaZero_Toitsu.Content = Resource.Display.TXT_TANKA_ZERO;
            allMeisai_Toitsu.Content = Resource.Display.TXT_ALL_MEISAI;
            btnTankaToitsu.Content = Resource.Display.BTN_TANKA_TOITSU;

            // TXT_TABUKEN_TANKA is used as a composite format string, and its {0} placeholder
            // receives CaptionChangeUtility.PJ_BUKEN_txt_Buken. string.Format throws
            // FormatException if the resource refers to an index above {0}, and the argument is
            // simply not shown if the resource has no placeholder.
            tankaJidoSetTab.Header = string.Format(Resource.Display.TXT_TABUKEN_TANKA, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            taishoKaisoGroup_6.Header = Resource.Display.TXT_TAISHO_KAISO;
            uchiwake_6.Content = Resource.Display.TXT_UCHIWAKE;
            meisai_6.Content = Resource.Display.TXT_MEISAI;
            nijiIko_6.Content = Resource.Display.TXT_NIJIMEISAI;
            taishoHaniGroup_6.Header = Resource.Display.TXT_RANGE;
            allKaiso_6.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIka_6.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnly_6.Content = Resource.Display.TXT_SELECT_KAISO;
            recordZokuseiGroup_6.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_6.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_6.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            // The label repeats the tab header's exact format call, so both show identical text;
            // changing one call without the other makes them differ.
            tabukenLabel.Content = string.Format(Resource.Display.TXT_TABUKEN_TANKA, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            tasho_JidoSet.Header = Resource.Display.TXT_TAISHO_KOMOKU;
            bui_JidoSet.Content = Resource.Display.TXT_BUI;
            meisho_JidoSet.Content = Resource.Display.TXT_MEISHO;
            kikaku_JidoSet.Content = Resource.Display.TXT_KIKAKU;
            suryo_JidoSet.Content = Resource.Display.TXT_NUM;
            tani_JidoSet.Content = Resource.Display.TXT_TANI;
            tanka_JidoSet.Content = Resource.Display.TXT_TANKA;
            kingaku_JidoSet.Content = Resource.Display.TXT_KINGAKU;
            biko_JidoSet.Content = Resource.Display.TXT_REMARKS;
            // The group header and the select button each format their own resource
            // (TXT_SANSHO_BUKEN and BTN_TABUKEN_SANSYO) with the same CaptionChangeUtility value.
            sanshoBuken.Header = string.Format(Resource.Display.TXT_SANSHO_BUKEN, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            sanshoBukenSelect.Content = string.Format(Resource.Display.BTN_TABUKEN_SANSYO, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            tankaZero_JidoSet.Content = Resource.Display.TXT_TANKA_ZERO;
            allMeisai_JidoSet.Content = Resource.Display.TXT_ALL_MEISAI;
            // naibuGaibuDo and naibuGaibuDoNot take the _ON and _OFF keys respectively, so each
            // keeps its own caption.
            naibuGaibuDo.Content = Resource.Display.TXT_NAIBU_GAIBU_SHIKIBETSU_ON;
            naibuGaibuDoNot.Content = Resource.Display.TXT_NAIBU_GAIBU_SHIKIBETSU_OFF;
            noIshikiData.Content = Resource.Display.TXT_ISHIKIDATA_TAISHOGAI;
            kamokuIchi.Content = Resource.Display.TXT_KAMOKU_ICHIJOKEN;
            // The page's action button uses BTN_TANKA_JIDO_SET, the last caption of this block.
            btnTankaJidoSet.Content = Resource.Display.BTN_TANKA_JIDO_SET;

            // Seventh block: the page headed by TXT_FUSEN_KENSAKU. It has the same target, range
            // and record-attribute groups as the other numbered pages, with suffix _7.
            fusenKensakuTab.Header = Resource.Display.TXT_FUSEN_KENSAKU;
            taishoKaisoGroup_7.Header = Resource.Display.TXT_TAISHO_KAISO;
            uchiwake_7.Content = Resource.Display.TXT_UCHIWAKE;
            meisai_7.Content = Resource.Display.TXT_MEISAI;
            nijiIko_7.Content = Resource.Display.TXT_NIJIMEISAI;
            taishoHaniGroup_7.Header = Resource.Display.TXT_RANGE;
            allKaiso_7.Content = Resource.Display.TXT_ALL_KAISO;
            shiteiKaisoIka_7.Content = Resource.Display.TXT_SELECT_KAISO_IKA;
            shiteiKaisoOnly_7.Content = Resource.Display.TXT_SELECT_KAISO;
            recordZokuseiGroup_7.Header = Resource.Display.TXT_RECORD_ZOKUSEI;
            meisaiComent_7.Content = Resource.Display.TXT_MEISAI_COMENT;
            meisaiOnly_7.Content = Resource.Display.TXT_MEISAI_ZOKUSEI;
            fusenGroup.Header = Resource.Display.TXT_FUSEN;
            // Each of the twelve numbered entries has a fusenNColor control whose Content comes
            // from TXT_SPACE, and a fusenN button labelled with its own numbered BTN_FUSEN_N key.
            fusen1Color.Content = Resource.Display.TXT_SPACE;
            fusen1.Content = Resource.Display.BTN_FUSEN_1;
            fusen2Color.Content = Resource.Display.TXT_SPACE;
            fusen2.Content = Resource.Display.BTN_FUSEN_2;
            fusen3Color.Content = Resource.Display.TXT_SPACE;
            fusen3.Content = Resource.Display.BTN_FUSEN_3;
            fusen4Color.Content = Resource.Display.TXT_SPACE;
            fusen4.Content = Resource.Display.BTN_FUSEN_4;
            fusen5Color.Content = Resource.Display.TXT_SPACE;
            fusen5.Content = Resource.Display.BTN_FUSEN_5;
            fusen6Color.Content = Resource.Display.TXT_SPACE;
            fusen6.Content = Resource.Display.BTN_FUSEN_6;
            // fusenSet is assigned between entries 6 and 7. Its position in this list does not
            // affect the captions, since every assignment is independent.
            fusenSet.Content = Resource.Display.BTN_FUSEN_SET;
            fusen7Color.Content = Resource.Display.TXT_SPACE;
            fusen7.Content = Resource.Display.BTN_FUSEN_7;
            fusen8Color.Content = Resource.Display.TXT_SPACE;
            fusen8.Content = Resource.Display.BTN_FUSEN_8;
            fusen9Color.Content = Resource.Display.TXT_SPACE;
            fusen9.Content = Resource.Display.BTN_FUSEN_9;
            fusen10Color.Content = Resource.Display.TXT_SPACE;
            fusen10.Content = Resource.Display.BTN_FUSEN_10;
            fusen11Color.Content = Resource.Display.TXT_SPACE;
            fusen11.Content = Resource.Display.BTN_FUSEN_11;
            fusen12Color.Content = Resource.Display.TXT_SPACE;
            fusen12.Content = Resource.Display.BTN_FUSEN_12;
            // The clear, all-search and search buttons for the fusen entries, then the two
            // comment-color labels from TXT_COMMENT_COLOR_1 and TXT_COMMENT_COLOR_2.
            fusenClear.Content = Resource.Display.BTN_FUSEN_CLEAR;
            fusenAllSearch.Content = Resource.Display.BTN_FUSEN_ALL_SEARCH;
            fusenSearch.Content = Resource.Display.BTN_FUSEN_SEARCH;
            comment1.Content = Resource.Display.TXT_COMMENT_COLOR_1;
            comment2.Content = Resource.Display.TXT_COMMENT_COLOR_2;


            // The window caption comes from WIN_E015_010 and is assigned last.
            this.Title = Resource.Display.WIN_E015_010;
        }
    }
}
