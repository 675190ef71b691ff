/*
 * Sets the visible captions of the quotation format window from Resource.Display strings, as the
 * override of setWindowText from KXamRibbonWindow. It goes through the window section by section:
 * the title, the format list, the print-range and title options, the header and footer settings,
 * and then the detailed breakdown and detail tabs. Group boxes and tabs get a Header, labels,
 * radio buttons and buttons get Content, and grid columns get header text by column index. The
 * application's OptionCode is read from the running App at each decision point. It picks
 * alternative captions and collapses controls for the KH, KHK and TIKEN options. The method also
 * sets up cell types and a spanned header on the uchiwakeKigoSp grid, so it must run after the
 * window's controls and grid columns exist.
 */
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SpreadCellType = GrapeCity.Windows.SpreadGrid.CellType;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        /// <summary>
        /// 表示言語設定
        /// </summary>
        public override void setWindowText()
        {
            #region ***** ｳｨﾝﾄﾞｳﾀｲﾄﾙ *****
            // OptionCode is cast to ClientConstant.OPT_CODE and compared with JIKOYO. Only that
            // option gets the dedicated print-format title. Every other option code, including KH,
            // KHK and TIKEN, takes the else branch.
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JIKOYO)
            {
                this.Title = Resource.Display.TXT_JIKOYOSAN_PRINT_SHOSHIKI_SETEI;
            }
            else
            {
                // WIN_G010_020 is a window-title resource used here as the fallback title for
                // every option other than JIKOYO.
                this.Title = Resource.Display.WIN_G010_020;
            }
            #endregion

            #region ***** 書式設定 *****
            //決定
            shoshikikettei.Header = Resource.Display.TXT_SHOSHIKI_KETTEI;
            //書式設定
            shoshikiSetteiG.Header = Resource.Display.TXT_SHOSHIKI_SETTEI;
            // Column headers are set by position, so they depend on the column order declared for
            // syosikiSettei. Index 0 gets TXT_SENTAKU, 1 gets TXT_SHOSHIKINAME and 2 gets
            // TXT_TEMPLATENAME. If the columns are reordered in the markup without changing these
            // indices, the wrong column is labelled.
            syosikiSettei.Columns[0].Header = Resource.Display.TXT_SENTAKU;
            syosikiSettei.Columns[1].Header = Resource.Display.TXT_SHOSHIKINAME;
            syosikiSettei.Columns[2].Header = Resource.Display.TXT_TEMPLATENAME;
            //複写
            copy.Content = Resource.Display.BTN_FUKUSHA;
            //削除
            delete.Content = Resource.Display.BTN_DELETE;
            //単価区分
            mitsumoriShoshikiLbl.Content = Resource.Display.TXT_TANKA_KBN;
            //社内管理帳票
            shanaiKanriChohyoG.Header = Resource.Display.TXT_SHANAIKANRI_CHOHYO;
            // As with the format grid above, shanaiKanriChohyoS is labelled by column index 0 to
            // 2, so its declared column order has to match these three assignments.
            shanaiKanriChohyoS.Columns[0].Header = Resource.Display.TXT_HEIKI;
            shanaiKanriChohyoS.Columns[1].Header = Resource.Display.TXT_KUBUN;
            shanaiKanriChohyoS.Columns[2].Header = Resource.Display.TXT_MIDASHI_TITLE;
            //大文字
            toUpper.Content = Resource.Display.BTN_TO_UPPER;
            //小文字
            toLower.Content = Resource.Display.BTN_TO_LOWER;
            //罫線書式
            keisenSetG.Header = Resource.Display.TXT_KEISEN;
            //外枠
            keisenOutTypeLbl.Content = Resource.Display.TXT_SOTOWAKU_KEISEN;
            //内枠
            keisenInTypeLbl.Content = Resource.Display.TXT_UCHIWAKU_KEISEN;
            //印刷範囲指定
            injiSetG.Header = Resource.Display.TXT_INJI_SHITEI;
            //数量印刷
            suryoPrt.Content = Resource.Display.TXT_SURYO_INSATSU;
            //印刷する
            suryoPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            suryoPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単位印刷
            taniPrt.Content = Resource.Display.TXT_TANI_INSATSU;
            //印刷する
            taniPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            taniPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単価印刷
            tankaPrt.Content = Resource.Display.TXT_TANKA_INSATSU;
            //印刷する
            tankaPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            tankaPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //金額印刷
            kingakuPrt.Content = Resource.Display.TXT_KINGAKU_INSATSU;
            //印刷する
            kingakuPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            kingakuPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //備考印刷
            bikoPrt.Content = Resource.Display.TXT_BIKO_INSATSU;
            //印刷する
            bikoPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            bikoPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //タイトル印字設定
            titleSetG.Header = Resource.Display.TXT_TITELE_SETTEI;
            //総内訳
            oUchiwakeLbl.Content = Resource.Display.TXT_OUCHIWAKE;
            //印字位置
            oUchiwakePointLbl.Content = Resource.Display.TXT_INJI_ICHI;
            //内訳
            uchiwakeLbl.Content = Resource.Display.TXT_UCHIWAKE;
            //印字位置
            uchiwakePointLbl.Content = Resource.Display.TXT_INJI_ICHI;
            //別紙明細
            besshiMeisaiLbl.Content = Resource.Display.TXT_BESHI_MEISAI;
            //表示言語選択
            hyojiSelectG.Header = Resource.Display.TXT_HYOJI_SENTAKU;
            // Under KHK the display-language selection group is collapsed right after its header
            // text is set. The option switch further down collapses the same group for KH, so both
            // options lose it. The text is still assigned because it comes before this check.
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KHK)
            {
                // This method only ever sets Collapsed on hyojiSelectG and never sets it back to
                // Visible.
                this.hyojiSelectG.Visibility = Visibility.Collapsed;
            }
            //鏡種別
            kagamiTypeLbl.Content = Resource.Display.TXT_KAGAMI_TYPE;
            //表紙印刷
            hyoshiPrtLbl.Content = Resource.Display.TXT_HYOSHI_INSATSU;
            //フォント
            kagamiFontLbl.Content = Resource.Display.TXT_KAGAMI_FONT;
            //フォント
            yokoshoFontLbl.Content = Resource.Display.TXT_YOKOSHO_FONT;
            //全帳票
            kobetsuHaniAll.Content = Resource.Display.TXT_ALL_CHOHYO;
            //個別指定
            kobetsuHaniSitei.Content = Resource.Display.TXT_KOBETSU_SHITEI;
            //ページ指定
            pageHaniSitei.Content = Resource.Display.TXT_PAGE_SHITEI;
            //鏡印刷
            kagamiPrtLbl.Content = Resource.Display.TXT_KAGAMI;
            //横書印刷
            
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.KHK)
            {
                // Under KHK the horizontal-print label borrows the WIN_G060_010 window-title
                // string. This comparison uses OptionCode without the cast that the other option
                // checks in this method apply.
                yokoPrtLbl.Content = Resource.Display.WIN_G060_010;
            }
            else
            { 
                // Every option other than KHK, including KH and TIKEN, gets the TXT_YOKOSHO
                // caption for the horizontal-print label.
                yokoPrtLbl.Content = Resource.Display.TXT_YOKOSHO;
            }
              
            //総内訳明細印刷
            oUchiwakeLbl_kh.Content = Resource.Display.TXT_DAIICHIKAISO;
            //内訳印刷
            uchiwakeLbl_kh.Content = Resource.Display.TXT_DAINIKAISHO_IKO;
            //明細書印刷
            meisaiLbl.Content = Resource.Display.TXT_MEISAI;
            //別紙明細
            bessiMeisaiLbl.Content = Resource.Display.TXT_BESHI_MEISAI;
            //合成代価
            nijisanjiMeisaiLbl.Content = Resource.Display.TXT_GOUSEI_DAIKA;
            //印刷ページ指定
            prtPageSetG.Header = Resource.Display.TXT_PAGE_SHITEI_RANGE;
            //帳票印刷指定
            insatsuShiteiG.Header = Resource.Display.TXT_PRINT_RANGE;
            //ページ設定
            pageSeteiG.Header = Resource.Display.TXT_PAGE_SETTEI;
            //横書印刷
            //開始ページ
            yokoSPageLbl.Content = Resource.Display.TXT_START_PAGE;
            //～
            yokoEPageLbl.Content = Resource.Display.TXT_END_PAGE;
            //実際のページ
            yokoPageTrueLbl.Content = Resource.Display.TXT_JISSAIPAGE_INJI;
            //先頭ページ
            yokoPageChangeLbl.Content = Resource.Display.TXT_SENTOPAGE_INJI;
            //ページ番号変更
            pageHenkoLbl.Content = Resource.Display.TXT_PAGENO_CHANGE;
            //ＯＫ
            update.Content = Resource.Display.BTN_OK;
            //インポート
            import.Content = Resource.Display.BTN_IMPORT;
            //エクスポート
            export.Content = Resource.Display.BTN_EXPORT;

            //オプション判定
            switch ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode)
            {
                // Only KH and TIKEN have cases here. Any other option code leaves the controls in
                // this block as they were. The switch runs after every caption of the
                // format-settings region has been assigned, so collapsing a control does not skip
                // its text.
                case ClientConstant.OPT_CODE.KH:
                    // KH collapses the display-language group, matching what the earlier check
                    // does for KHK.
                    this.hyojiSelectG.Visibility = Visibility.Collapsed;
                    break;
                case ClientConstant.OPT_CODE.TIKEN:
                    // For TIKEN, the format grid stops accepting new rows through the grid itself.
                    // The following lines then collapse the mirror-type label and selector, the
                    // right footer label and both right footer inputs, and the pageSetteiG group.
                    this.syosikiSettei.CanUserAddRows = false;
                    this.kagamiTypeLbl.Visibility = Visibility.Collapsed;
                    // Both the kagamiType selector and its kagamiTypeLbl label are collapsed, so
                    // no orphaned label remains.
                    this.kagamiType.Visibility = Visibility.Collapsed;
                    this.rightFooterLbl.Visibility = Visibility.Collapsed;
                    // The right footer is hidden as a set: rightFooterLbl, rightFooter and
                    // rightShosaiFooter are all collapsed.
                    this.rightFooter.Visibility = Visibility.Collapsed;
                    this.rightShosaiFooter.Visibility = Visibility.Collapsed;
                    // pageSetteiG gets its Header only later, in the header and footer region, and
                    // that later assignment still runs after this collapse. It is a different
                    // control from pageSeteiG, whose header was set earlier from the same
                    // TXT_PAGE_SETTEI resource.
                    this.pageSetteiG.Visibility = Visibility.Collapsed;
                    break;
            }


            #endregion

            #region ***** ヘッダフッター設定 *****
            //ヘッダフッター設定
            headerfooterSettei.Header = Resource.Display.TXT_HEADERFOOTER_SETTEI;

            //内訳ヘッダ
            headG.Header = Resource.Display.TXT_UCHIWAKE_HEADER;
            //タイトル
            headTitleLbl.Content = Resource.Display.TXT_UCHIWAKE_TITLE;
            //総括のみ印字
            titleSentouLbl.Content = Resource.Display.TXT_UCHIWAKE_TITLE_INJIPAGE_KBN;
            //日付社名
            dateSyameiLbl.Content = Resource.Display.TXT_HIDUKE_SHAMEI;
            //印字位置
            injiIchiLbl.Content = Resource.Display.TXT_INJI_ICHI;
            //日付設定
            dateSetLbl.Content = Resource.Display.TXT_HIDUKE_SETTEI;
            //社名
            syameiLbl.Content = Resource.Display.TXT_SHAMEI;
            //フォント
            headFontLbl.Content = Resource.Display.TXT_FONT;
            //画像選択
            headImageSelect.Content = Resource.Display.BTN_IMAGE_SENTAKU;
            //画像削除
            headImageKaijyo.Content = Resource.Display.BTN_IMAGE_KAIJO;
            //画像表示位置
            headImageDispItiLbl.Content = Resource.Display.TXT_IMAGE_HYOJI;

            //内訳書明細列名
            uchiwakeshoMeisaiG.Header = Resource.Display.TXT_UCHIWAKESHO_MEISAI;
            //列名設定
            colNameSetG.Header = Resource.Display.TXT_COL_SETTEI;
            //名称
            colNnmLbl.Content = Resource.Display.TXT_NAME;
            //摘要
            colTekiyoLbl.Content = Resource.Display.TXT_SUMMARY;
            //数量
            colSuLbl.Content = Resource.Display.TXT_NUM;
            //単位
            colTaniLbl.Content = Resource.Display.TXT_UNIT;
            //単価
            colTankaLbl.Content = Resource.Display.TXT_UNIT_PRICE;
            //金額
            colKingakuLbl.Content = Resource.Display.TXT_MONEY;
            //備考
            colBikoLbl.Content = Resource.Display.TXT_REMARKS;

            //社内管理帳票
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KHK)
            {
                // This picks the header for the in-house report column-name area:
                // TXT_SHANAI_CHOHYO under KHK and TXT_SHANAIKANRI_CHOHYO for every other option.
                // The same KHK-versus-rest split is made again for the left footer label below.
                shanaiKanriColumnName.Header = Resource.Display.TXT_SHANAI_CHOHYO;
            }
            else
            { 
                // Non-KHK options reuse TXT_SHANAIKANRI_CHOHYO, the same string given to the
                // shanaiKanriChohyoG group in the format-settings region.
                shanaiKanriColumnName.Header = Resource.Display.TXT_SHANAIKANRI_CHOHYO;
            }
            //差額
            sagakuLabel.Content = Resource.Display.TXT_SAGAKU;
            //坪単価
            tsuboTankaLabel.Content = Resource.Display.TXT_TSUBO_TN;
            //コメント1
            meisaiComment1Label.Content = Resource.Display.TXT_MEI_COMMENT_1;
            //コメント2
            meisaiComment2Label.Content = Resource.Display.TXT_MEI_COMMENT_2;

            //項目フォント
            itemFontG.Header = Resource.Display.TXT_FONT;
            //列名
            colNameFontLbl.Content = Resource.Display.TXT_COLNAME;
            //内訳名
            coUchiwakeFontLbl.Content = Resource.Display.TXT_OYA_KAISO_NM;
            //コメント
            commentFontLbl.Content = Resource.Display.TXT_COMMENT;
            //明細
            meisaiFontLbl.Content = Resource.Display.TXT_MEISAI;
            //経営
            keiFontLbl.Content = Resource.Display.TXT_KEIGYO;

            //内訳書フッター
            footerG.Header = Resource.Display.TXT_UCHIWAKESHO_FOOTER;
            //左部
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KHK)
            {
                // Under KHK the left footer label uses the TXT_LEFT_PART_N variant. All other
                // options, including KH and TIKEN, get TXT_LEFT_PART, while the middle and right
                // footer labels below use the same resource for every option.
                lefttFooterLbl.Content = Resource.Display.TXT_LEFT_PART_N;
            }
            else
            { 
                lefttFooterLbl.Content = Resource.Display.TXT_LEFT_PART;
            }
            //中央部
            midFooterLbl.Content = Resource.Display.TXT_MID_PART;
            //右部
            rightFooterLbl.Content = Resource.Display.TXT_RIGHT_PART;
            //内訳書コメント
            uchiwakesyoCommentLbl.Content = Resource.Display.TXT_UCHIWAKE_COMMENT;
            //フォント
            footerFontLbl.Content = Resource.Display.TXT_FONT;

            //ページ設定
            pageSetteiG.Header = Resource.Display.TXT_PAGE_SETTEI;
            //ページタイプ
            pageTypeLbl.Content = Resource.Display.TXT_PAGE_TYPE;
            //頁番号下線設定
            pageTypeUnderlineLbl.Content = Resource.Display.TXT_PAGETYPE_UNDERLINE;
            //有効
            pageTypeUnderlineOn.Content = Resource.Display.TXT_ACTION;
            //無効
            pageTypeUnderlineOff.Content = Resource.Display.TXT_NOT_ACTION;
            //画像選択
            footImageSelect.Content = Resource.Display.BTN_IMAGE_SENTAKU;
            //画像削除
            footImageKaijyo.Content = Resource.Display.BTN_IMAGE_KAIJO;
            //画像表示位置
            footImageDispItiLbl.Content = Resource.Display.TXT_IMAGE_HYOJI;
            #endregion

            #region ***** 詳細設定前内訳 ****
            // This is the header of the detailed-settings tab for the leading breakdown. The group
            // headers and option captions that follow are set in the order the groups appear.
            shosaiSetteiZenUchi.Header = Resource.Display.TXT_SYOSAI_SETTEI_ZENPAN_UCHIWAKE;
            //前半
            zenpanG.Header = Resource.Display.TXT_ZENPAN;
            //基準面積単価
            kijunSuG.Header = Resource.Display.TXT_KIJUN_MENSEKI_TANKA;
            //基準面積単位
            kijunSuTaniG.Content = Resource.Display.TXT_KANZAN_MENSEKI_TANI;
            //坪
            kijunSuTaniTubo.Content = Resource.Display.TXT_TSUBO;
            //平方メートル
            kijunSuTaniHebe.Content = Resource.Display.TXT_HEIHO_METER;
            //基準数量(は)
            kijunsuhaLbl.Content = Resource.Display.TXT_KIJUNSURYO_WA;
            //基準数量
            kijunSuLbl.Content = Resource.Display.TXT_NYURYOKU;
            //単位
            taniLbl.Content = Resource.Display.TXT_UNIT;
            //単価印字
            kijunSuTankaLbl.Content = Resource.Display.TXT_TANKA_DISP;
            //印字する
            kijunSuTankaOn.Content = Resource.Display.TXT_ACTION;
            //印字しない
            kijunSuTankaOff.Content = Resource.Display.TXT_NOT_ACTION;

            //印刷共通設定
            kyotuSetG.Header = Resource.Display.TXT_UCHIWAKE_MEISAI_KYOTSU_SETTEI;
            //詳細列位置
            syokoColLbl.Content = Resource.Display.TXT_SYOKO_RETSUICHI;
            //詳細数量
            syokoSu.Content = Resource.Display.TXT_SYOKO_SURYO;
            //数量詳細
            suSyoko.Content = Resource.Display.TXT_SURYO_SYOKO;

            //集計単位印刷
            tsukaTaniPrtLbl.Content = Resource.Display.TXT_KINKAKURAN_TSUKATANI_INJI;

            //上段印刷
            upperPrtLbl.Content = Resource.Display.TXT_JODAN_INJI;
            //印刷する
            upperPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            upperPrtOff.Content = Resource.Display.TXT_NOT_ACTION;

            //摘要印刷
            tekiyoPrtLbl.Content = Resource.Display.TXT_TEKIYO_JOGE_INJI;
            //下段印刷
            lowerPrt.Content = Resource.Display.TXT_GEDAN_INJI;
            //上下段印刷
            upperLowerPrt.Content = Resource.Display.TXT_JOGE_INJI;

            //摘要行改行
            tekiyogyoGroupKaigyo.Content = Resource.Display.TXT_TEKIYOGYO_GROUP_KAIGYO;
            //印刷する
            tekiyogyoGroupKaigyoOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            tekiyogyoGroupKaigyoOff.Content = Resource.Display.TXT_NOT_ACTION;

            //事業区画印刷
            meisaititkeJigyoKuhaku.Content = Resource.Display.TXT_OYA_KAISO_NM_BLANK;
            //印刷する
            meisaititkeJigyoKuhakuOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            meisaititkeJigyoKuhakuoOff.Content = Resource.Display.TXT_NOT_ACTION;

            //数量ゼロ印刷
            suZeroPrtLbl.Content = Resource.Display.TXT_SURYO_ZERO_INJI;
            //印刷する
            suZeroPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            suZeroPrtOff.Content = Resource.Display.TXT_NOT_ACTION;

            //金額ゼロ規格備考なし明細印刷
            kinZeroKikakuBikoNashiMeigyoPrt.Content = Resource.Display.TXT_KINZERO_KIKAKUBIKONASHI;
            //印刷する
            kinZeroKikakuBikoNashiMeigyoPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            kinZeroKikakuBikoNashiMeigyoPrtOff.Content = Resource.Display.TXT_NOT_ACTION;

            //単価金額区切
            tankaKinSplitLbl.Content = Resource.Display.TXT_TANKA_KINGAKU_KUGIRI;
            //カンマ区切
            commaSplit.Content = Resource.Display.TXT_KANMA_KUGIRI;
            //点線区切
            tensenSplit.Content = Resource.Display.TXT_TENSEN_KUGIRI;
            //マイナス表示
            minusDispLbl.Content = Resource.Display.TXT_MAINASU_HYOJI;

            //少数以下ゼロ印字"0,000.00"
            syosuZeroPrtLbl.Content = Resource.Display.TXT_SHOSU_ZERO_INJI;
            //内訳少数点印刷
            suSyosutenPrt.Content = Resource.Display.TXT_SURYO_SHOSU_INJI;
            //カンマ区切
            suSyosutenOn.Content = Resource.Display.TXT_KANMA_KUGIRI;
            //点線区切
            suSyosutenOff.Content = Resource.Display.TXT_TENSEN_KUGIRI;

            //ページ遷移行合計
            rangaiPageKeiPrtLbl.Content = Resource.Display.TXT_RANGAIPAGEKEI_INJI;
            //印刷する
            rangaiPageKeiPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            rangaiPageKeiPrtOff.Content = Resource.Display.TXT_NOT_ACTION;

            //総括の経費単価印字
            keiTankaprtLbl.Content = Resource.Display.TXT_KIGYO_TANKA_INJI;
            //印刷する
            keiTankaprtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            keiTankaprtOff.Content = Resource.Display.TXT_NOT_ACTION;


            //社内帳票固有設定
            syanaiReportSetLbl.Header = Resource.Display.TXT_SHANAIKANRI_CHOHYO_KOYU_SETTEI;
            //構成比面積単価印字
            koseihiKijunsuPrtLbl.Content = Resource.Display.TXT_KOSEIHI_MENSEKI_TANKA;
            //印刷する
            koseihiKijunsuPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            koseihiKijunsuPrtOff.Content = Resource.Display.TXT_NOT_ACTION;


            //内訳設定
            uchiwakeSetG.Header = Resource.Display.TXT_UCHIWAKE_SETTEI;

            //値引項目名称
            nebikiKomokuNmLbl.Content = Resource.Display.TXT_NEBIKINAME;
            //内訳記号
            uchiwakeKigoG.Header = Resource.Display.TXT_BANGO;
            //内訳記号印刷
            uchiwakeKigoPrt.Content = Resource.Display.TXT_BANGOU_INJI;
            //入力印刷
            uchiwakeKigoPrtOn.Content = Resource.Display.TXT_TENYURYOKU_INJI;
            //マスタ印刷
            uchiwakeKigoSetPrtOn.Content = Resource.Display.TXT_BANGOU_MST_INJI;
            //未印刷
            uchiwakeKigoPrtOff.Content = Resource.Display.TXT_INIJI_SHINAI;

            //内訳記号印刷
            uchiwakeKigoSp.Columns[0].Header = Resource.Display.TXT_KAISO;
            // On uchiwakeKigoSp, column 1 gets TXT_UCHIWAKE_KIGO and column 2 gets
            // TXT_UCHIWAKE_KIGO_KAISHIICHI. Column 0 was labelled TXT_KAISO just above. This grid
            // is a SpreadGrid, so its cell types and header spans are configured here in code
            // rather than only labelled.
            uchiwakeKigoSp.Columns[1].Header = Resource.Display.TXT_UCHIWAKE_KIGO;
            uchiwakeKigoSp.Columns[2].Header = Resource.Display.TXT_UCHIWAKE_KIGO_KAISHIICHI;
            // Column 2 gets its own TextCellType with IsInputMethodEnabled set to false, so typing
            // in that column does not go through input method editor composition.
            TextCellType tct = new TextCellType();
            tct.IsInputMethodEnabled = false;
            uchiwakeKigoSp.Columns[2].CellType = tct;
            // The header cell at row 0, column 2 is set to span two columns. The
            // TXT_UCHIWAKE_KIGO_KAISHIICHI caption therefore also covers column 3, and column 3
            // receives no header text of its own. Adding or moving columns between 2 and 3 would
            // break this pairing.
            uchiwakeKigoSp.ColumnHeader[0, 2].ColumnSpan = 2;
            // Column 3 is marked Locked. It also gets a separate single-line TextCellType with
            // ShowRecommendedValue on and TXT_MOJIME as the recommended value. A second cell-type
            // instance is needed because its settings differ from those applied to column 2.
            uchiwakeKigoSp.Columns[3].Locked = true;
            TextCellType tct2 = new TextCellType();
            tct2.Multiline = false;
            tct2.ShowRecommendedValue = true;
            tct2.RecommendedValue = Resource.Display.TXT_MOJIME;
            uchiwakeKigoSp.Columns[3].CellType = tct2;
            // Column 4, the one after the spanned pair, takes TXT_UCHIWAKE_KIGO_KAISHIMOJI. The
            // grid must therefore have at least five columns, indices 0 to 4, for this block to
            // run.
            uchiwakeKigoSp.Columns[4].Header = Resource.Display.TXT_UCHIWAKE_KIGO_KAISHIMOJI;

            //総内訳詳細印字
            oUchiwakeSyosaiG.Header = Resource.Display.TXT_DAIICHIKAISO;
            //付加文字前
            dai1KaisoBukkenNmPrtG.Content = string.Format(Resource.Display.TXT_DAIICHIKAISO_BUKKEN_NAME_HYOJI, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //経表現タイプ
            okeiHyogenTypeG.Content = Resource.Display.TXT_KEIHYOGEN_TYPE;
            //単位一式印字
            oTaniIssikiPrtLbl.Content = Resource.Display.TXT_TANI_ISSHIKI_INJI;
            //印刷する
            oTaniIssikPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            oTaniIssikPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //動的単位表現
            oDojoTaniG.Content = Resource.Display.TXT_DOJOTANI_HYOGEN;

            //内訳詳細印字
            uchiwakeSyosaiG.Header = Resource.Display.TXT_DAINIKAISHO_IKO;
            //円未満ゼロ印字
            uEnZeroPrtLbl.Content = Resource.Display.TXT_ENZERO_INJI;
            //印刷する
            uEnZeroPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            uEnZeroPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //印刷する
            hiyoKyotuKohiPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            hiyoKyotuKohiPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単位一式印字
            uTaniIssikiPrtLbl.Content = Resource.Display.TXT_TANI_ISSHIKI_INJI;
            //印刷する
            uTaniIssikPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            uTaniIssikPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //費目共通工費印字
            hiyoKyotuKohiPrtLbl.Content = Resource.Display.TXT_HIMOKU_KYOTSUKOHI_INJI;
            //動的単位表現
            udojoTaniG.Content = Resource.Display.TXT_DOJOTANI_HYOGEN;

            //経費表現タイプ
            ukeiHyogenTypeG.Content = Resource.Display.TXT_KEIHYOGEN_TYPE;
            #endregion

            #region *****詳細設定明細 *****
            // This is the header of the detail-settings tab. The groups below it cover the detail
            // and remarks options, the dynamic-name labels, the equipment construction and usage
            // class print choices, and the remarks columns.
            shosaiSetteiMei.Header = Resource.Display.TXT_SYOSAI_SETTEI_MEISAI;
            //明細及び備考設定
            meisaiOyobiBikoSetG.Header = Resource.Display.TXT_MEISAI_OYOBI_BIKO_SETTEI;
            //明細
            meisaiG.Header = Resource.Display.TXT_MEISAI;
            //支給品印字
            mSikyuhinPrtLbl.Content = Resource.Display.TXT_SHIKYUHIN_INJI;
            //"0"印字
            mEnZeroPrtLbl.Content = Resource.Display.TXT_ZERO_INJI;
            //印刷する
            mEnZeroPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            mEnZeroPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //部位印字
            mBuiPrtLbl.Content = Resource.Display.TXT_BUI_INJI;
            //印刷する
            mBuiPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            mBuiPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単位センタリング
            mTaniCenterLbl.Content = Resource.Display.TXT_TANI_CENTERRING;
            //印刷する
            mTaniCenterOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            mTaniCenterOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単位一式印字
            mTaniIssikiLbl.Content = Resource.Display.TXT_TANI_ISSHIKI_HYOGEN;
            //印刷する
            mTaniIsikiSuru.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            mTaniIsikiShinai.Content = Resource.Display.TXT_NOT_ACTION;
            //経表現タイプ
            mkeiHyogenTypeG.Content = Resource.Display.TXT_KEIHYOGEN_TYPE;
            //明細小計印字後制御
            mSubTotalAfterLbl.Content = Resource.Display.TXT_MEISAISHOKEI_INJIGO_SEIGYO;
            //経内訳名称印字
            mKeiUchiwakeNmPrtLbl.Content = Resource.Display.TXT_KEIGYO_UCHIWAKENAME_INJI;
            //印刷する
            mKeiUchiwakeNmPrtOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            mKeiUchiwakeNmPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //単位数量印刷
            bMeisaiTaniG.Content = Resource.Display.TXT_TANI_SURYO_INJI;
            //印刷する
            bMeisaiTaniOn.Content = Resource.Display.TXT_ACTION;
            //印刷しない
            bMeisaiTaniOff.Content = Resource.Display.TXT_NOT_ACTION;
            //動的単位表現
            mDojoNameG.Header = Resource.Display.TXT_DOJONAME;
            // The mDojoNameG group header and its first label share the TXT_DOJONAME resource. The
            // other three labels use TXT_DOJOKIKAKU, TXT_DOJOBUI and TXT_DOJOTANI.
            mDojoNameLbl.Content = Resource.Display.TXT_DOJONAME;
            mDojoTekiyoLbl.Content = Resource.Display.TXT_DOJOKIKAKU;
            mDojoBuiLbl.Content = Resource.Display.TXT_DOJOBUI;
            mDojoTaniLbl.Content = Resource.Display.TXT_DOJOTANI;
            //設備施工用途区分印刷
            mSekouYoutoKbnPrtG.Header = Resource.Display.TXT_SETSUBI_SEKO_YOTO_KBN_INJI;
            //設備施工区分
            mSekouKbnPrtLbl.Content = Resource.Display.TXT_SETSUBI_SEKO_KBN;
            //摘要
            mSekouTekiyouPrtOn.Content = Resource.Display.TXT_SUMMARY;
            //名称（改行前）
            mSekouNmBefPrtOn.Content = Resource.Display.TXT_NAME_BEFORE_PRT;
            //名称（上段ページ印刷）
            mSekouUpBefPrtOn.Content = Resource.Display.TXT_NAME_UP_PRT;
            //印刷しない
            mSekouKbnPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //設備用途区分
            mYotoKbnPrtLbl.Content = Resource.Display.TXT_SETSUBI_YOTO_KBN;
            //摘要
            mYotoTekiyouPrtOn.Content = Resource.Display.TXT_SUMMARY;
            //名称（改行前）
            mYotoNmBefPrtOn.Content = Resource.Display.TXT_NAME_BEFORE_PRT;
            //名称（上段ページ印刷）
            mYotoUpBefPrtOn.Content = Resource.Display.TXT_NAME_UP_PRT;
            //印刷しない
            mYotoKbnPrtOff.Content = Resource.Display.TXT_NOT_ACTION;
            //設備備考欄
            bikoSetsubiG.Header = Resource.Display.TXT_SETSUBIBIKORAN;
            //印字欄クリア
            clearBtn.Content = Resource.Display.BTN_CLEAR;
            //頭出し印字
            bikoSetsubiInji.Content = Resource.Display.TXT_START_PAGE_INJI;
            //上段
            bikoSetsubiItiHighOn.Content = Resource.Display.TXT_JODAN;
            //下段
            bikoSetsubiItiLowOn.Content = Resource.Display.TXT_GEDAN;
            //印刷しない
            bikoSetsubiItiOff.Content = Resource.Display.TXT_INIJI_SHINAI;
            bikoSetsubiItiHighOn.Content = Resource.Display.TXT_JODAN;
            bikoSetsubiItiLowOn.Content = Resource.Display.TXT_GEDAN;
            bikoSetsubiItiOff.Content = Resource.Display.TXT_INIJI_SHINAI;
            //ドロップで変更
            bikoSetsubiChgLbl.Content = Resource.Display.TXT_DORP_AND_DRAG;
            //内訳印字
            mIssikiUchiwakePrtG.Header = Resource.Display.TXT_ISSHIKIUCHIWAKE_INJI;
            //備考欄
            bikoKentikuG.Header = Resource.Display.TXT_REMARKS_COL;
            //別紙番号
            bikoKentikuLbl.Content = Resource.Display.TXT_BESHI_BANGOH;
            //数量計算式
            suKeisanHigh.Content = Resource.Display.TXT_SURYOKEISANSHIKI_HIGH_INJI;
            //印字する
            suKeisanHighOn.Content = Resource.Display.TXT_ACTION;
            //印字しない
            suKeisanHighOff.Content = Resource.Display.TXT_NOT_ACTION;
            //数量計算式
            suKeisanLow.Content = Resource.Display.TXT_SURYOKEISANSHIKI_LOW_INJI;
            //印字する
            suKeisanLowOn.Content = Resource.Display.TXT_ACTION;
            //印字しない
            suKeisanLowOff.Content = Resource.Display.TXT_NOT_ACTION;
            //摘要内訳
            uMeisho.Content = Resource.Display.TXT_MEISHO;
            // TXT_MEISHO and TXT_KIKAKU are applied as a pair to the u-prefixed options here. The
            // same pair is then repeated for the o-, m- and z-prefixed options, so editing either
            // resource relabels all four pairs at once.
            uKikaku.Content = Resource.Display.TXT_KIKAKU;
            //内訳
            oMeisho.Content = Resource.Display.TXT_MEISHO;
            // This is the second use of the TXT_MEISHO and TXT_KIKAKU pair, this time for the
            // o-prefixed options under the breakdown group.
            oKikaku.Content = Resource.Display.TXT_KIKAKU;
            //名称印刷
            mMeisho.Content = Resource.Display.TXT_MEISHO;
            // This is the third use of the pair, for the m-prefixed name-print options.
            mKikaku.Content = Resource.Display.TXT_KIKAKU;
            //前ページ
            zMeisho.Content = Resource.Display.TXT_MEISHO;
            // This is the last use of the pair, for the z-prefixed previous-page options. The
            // separate-sheet group header and its expense expression type label come after it.
            zKikaku.Content = Resource.Display.TXT_KIKAKU;
            //別紙
            beshiG.Header = Resource.Display.TXT_BESHI;
            //経表現タイプ
            zkeiHyogenTypeG.Content = Resource.Display.TXT_KEIHYOGEN_TYPE;

            #endregion
        }

    }
}
