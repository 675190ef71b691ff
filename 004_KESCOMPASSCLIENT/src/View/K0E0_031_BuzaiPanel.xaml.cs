/*
 * Code-behind for a WPF panel with four grid tabs (name, detail, summary, unit price) that fills
 * in every visible caption from the Display and MstDisplay text classes rather than leaving them
 * in the XAML. The parameterless constructor builds the XAML elements, then calls setDisplayNames
 * to label the menus, columns and buttons, then collapses the message element. The bool overload
 * chains to that constructor and only changes the message visibility afterwards. The shared state
 * is the set of named elements that InitializeComponent creates and that setDisplayNames writes
 * to.
 */
using System.Windows;
using System.Windows.Forms;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid.Data;
using System.Windows.Controls;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiPanel.xaml の相互作用ロジック
    /// 積算基本情報標準見積書部材データメンテナンス（部材）
    /// </summary>
    public partial class K0E0_031_BuzaiPanel
    {

        #region 初期化

        /// <summary>
        /// コンストラクタ（メッセージ非表示）
        /// </summary>
        public K0E0_031_BuzaiPanel()
        {
            // Must run first: the named XAML fields stay null until InitializeComponent creates
            // them, so setDisplayNames would throw a NullReferenceException if called earlier.
            InitializeComponent();
            // Captions are applied in code after the elements exist, so a column or menu item
            // added in the XAML keeps its XAML text until a matching assignment is added to
            // setDisplayNames.
            setDisplayNames();
            // The message is hidden by default. Collapsed also frees its layout space, unlike
            // Hidden. Its text is set at the end of setDisplayNames, but its visibility is decided
            // only in the constructors.
            this.message.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message_visible">メッセージを表示するかどうか</param>
        public K0E0_031_BuzaiPanel(bool message_visible)
            : this()
        {
            // The chained constructor has already collapsed the message, so only the true branch
            // changes what is shown. The else branch re-applies Collapsed and leaves the same
            // state.
            if (message_visible)
            {
                this.message.Visibility = Visibility.Visible;
            }
            else
            {
                this.message.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// コントロールの表示名を設定する
        /// </summary>
        private void setDisplayNames()
        {
            // Only the Header property is set on these two items. Their click behaviour is wired
            // elsewhere.
            this.allOpen.Header = Display.BTN_ALL_OPEN;
            this.allClose.Header = Display.BTN_ALL_CLOSE;

            // 各タブの右クリックメニューの表示設定
            this.menuCopyNm.Header = Display.BTN_COPY;                   // 名称タブ(コピー)
            // Each context-menu action is labelled identically on all four tabs. The items differ
            // only by the suffix Nm, De, Te or Tn, so a new menu action needs one assignment per
            // suffix to keep every tab captioned.
            this.menuCopyDe.Header = Display.BTN_COPY;                   // 明細タブ(コピー)
            this.menuCopyTe.Header = Display.BTN_COPY;                   // 摘要タブ(コピー)
            this.menuCopyTn.Header = Display.BTN_COPY;                   // 単価タブ(コピー)

            this.menuCutNm.Header = Display.BTN_CUT;                     // 名称タブ(切り取り)
            this.menuCutDe.Header = Display.BTN_CUT;                     // 明細タブ(切り取り)
            this.menuCutTe.Header = Display.BTN_CUT;                     // 摘要タブ(切り取り)
            this.menuCutTn.Header = Display.BTN_CUT;                     // 単価タブ(切り取り)

            this.menuPasteInsertNm.Header = Display.BTN_PASTE_INSERT;    // 名称タブ(挿入)
            this.menuPasteInsertDe.Header = Display.BTN_PASTE_INSERT;    // 明細タブ(挿入)
            this.menuPasteInsertTe.Header = Display.BTN_PASTE_INSERT;    // 摘要タブ(挿入)
            this.menuPasteInsertTn.Header = Display.BTN_PASTE_INSERT;    // 単価タブ(挿入)

            this.menuPasteUpdateNm.Header = Display.BTN_PASTE_OVERWRITE; // 名称タブ(上書き)
            this.menuPasteUpdateDe.Header = Display.BTN_PASTE_OVERWRITE; // 明細タブ(上書き)
            this.menuPasteUpdateTe.Header = Display.BTN_PASTE_OVERWRITE; // 摘要タブ(上書き)
            this.menuPasteUpdateTn.Header = Display.BTN_PASTE_OVERWRITE; // 単価タブ(上書き)

            this.menuInsertNm.Header = Display.BTN_ADD_ROW;              // 名称タブ(行の挿入)
            this.menuInsertDe.Header = Display.BTN_ADD_ROW;              // 明細タブ(行の挿入)
            this.menuInsertTe.Header = Display.BTN_ADD_ROW;              // 摘要タブ(行の挿入)
            this.menuInsertTn.Header = Display.BTN_ADD_ROW;              // 単価タブ(行の挿入)

            this.menuDeleteNm.Header = Display.BTN_DEL_ROW;              // 名称タブ(行の削除)
            this.menuDeleteDe.Header = Display.BTN_DEL_ROW;              // 明細タブ(行の削除)
            this.menuDeleteTe.Header = Display.BTN_DEL_ROW;              // 摘要タブ(行の削除)
            this.menuDeleteTn.Header = Display.BTN_DEL_ROW;              // 単価タブ(行の削除)

            // The Excel import and export items follow the same four-suffix pattern. They share
            // one caption per action, so changing a Display constant relabels all four tabs at
            // once.
            this.menuImportNm.Header = Display.BTN_IMPORT_EXCEL;         // 名称タブ(エクセル取込)
            this.menuImportDe.Header = Display.BTN_IMPORT_EXCEL;         // 明細タブ(エクセル取込)
            this.menuImportTe.Header = Display.BTN_IMPORT_EXCEL;         // 摘要タブ(エクセル取込)
            this.menuImportTn.Header = Display.BTN_IMPORT_EXCEL;         // 単価タブ(エクセル取込)

            this.menuExportNm.Header = Display.BTN_EXPORT_EXCEL;         // 名称タブ(エクセル出力)
            this.menuExportDe.Header = Display.BTN_EXPORT_EXCEL;         // 明細タブ(エクセル出力)
            this.menuExportTe.Header = Display.BTN_EXPORT_EXCEL;         // 摘要タブ(エクセル出力)
            this.menuExportTn.Header = Display.BTN_EXPORT_EXCEL;         // 単価タブ(エクセル出力)

            // 名称の列
            this.buzaiMeisho.Header = Display.TXT_BUZAI_NM;
            // Required columns are marked by appending TXT_REQUIRED_ITEM to the base label. This
            // header is TXT_MEISHO_CD followed by that suffix. The other name-tab columns get the
            // bare label.
            this.meishoCdNm.Header = MstDisplay.TXT_MEISHO_CD + MstDisplay.TXT_REQUIRED_ITEM;
            this.motoNm.Header = MstDisplay.TXT_MOTO_NM;
            this.teiNm.Header = MstDisplay.TXT_TEI_NM;
            this.motoNmLang2.Header = MstDisplay.TXT_MOTO_LANG2_NM;
            this.teiNmLang2.Header = MstDisplay.TXT_TEI_LANG2_NM;
            this.sortTypeKbn.Header = MstDisplay.TXT_SORTTYPE_KBN;

            // 詳細の列
            this.motoNmDetail.Header = MstDisplay.TXT_MOTO_NM;
            // The detail tab repeats the original-name column with the shared TXT_MOTO_NM label,
            // as the summary and unit-price tabs also do.
            this.buzaiDetail.Header = MstDisplay.TXT_BUZAI_DETAIL;
            // tekiyoCdDe, tani and the three classification columns below are marked required by
            // the same suffix concatenation.
            this.tekiyoCdDe.Header = MstDisplay.TXT_TEKIYO_CD + MstDisplay.TXT_REQUIRED_ITEM;
            this.tani.Header = MstDisplay.TXT_TANI + MstDisplay.TXT_REQUIRED_ITEM;
            this.sozaiKikiKbn.Header = MstDisplay.TXT_SOZAI_KIKI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.motoMeisaiKinUchiKbn.Header = MstDisplay.TXT_MOTO_MEISAI_KIN_UCHI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.teiMeisaiKinUchiKbn.Header = MstDisplay.TXT_TEI_MEISAI_KIN_UCHI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.meishoBunrui.Header = MstDisplay.TXT_MEISHO_BUNRUI;
            this.chotatsuBunrui.Header = MstDisplay.TXT_CHOTATSU_BUNRUI;
            // This is the only header routed through CaptionChangeUtility.CaptionChange. It is
            // given the fixed arguments 8650 and 0, with the TXT_TEI_KAKERITSU label as its third
            // argument, instead of a constant assigned directly.
            this.teiKakeritsu.Header = CaptionChangeUtility.CaptionChange(8650, 0, MstDisplay.TXT_TEI_KAKERITSU);
            // The ten aggregation-code columns each take their own numbered constant, so renaming
            // one does not affect the others.
            this.shukeiCd1.Header = MstDisplay.TXT_SHUKEI_1_CODE_TXT;
            this.shukeiCd2.Header = MstDisplay.TXT_SHUKEI_2_CODE_TXT;
            this.shukeiCd3.Header = MstDisplay.TXT_SHUKEI_3_CODE_TXT;
            this.shukeiCd4.Header = MstDisplay.TXT_SHUKEI_4_CODE_TXT;
            this.shukeiCd5.Header = MstDisplay.TXT_SHUKEI_5_CODE_TXT;
            this.shukeiCd6.Header = MstDisplay.TXT_SHUKEI_6_CODE_TXT;
            this.shukeiCd7.Header = MstDisplay.TXT_SHUKEI_7_CODE_TXT;
            this.shukeiCd8.Header = MstDisplay.TXT_SHUKEI_8_CODE_TXT;
            this.shukeiCd9.Header = MstDisplay.TXT_SHUKEI_9_CODE_TXT;
            this.shukeiCd10.Header = MstDisplay.TXT_SHUKEI_10_CODE_TXT;
            // From here on, the classification, fraction-adjustment, flag and type columns carry
            // the required suffix. Weight, diameter, length, rate and comment columns keep bare
            // labels.
            this.meisaiShubetsuKbn.Header = MstDisplay.TXT_MEISAI_SHUBETSU_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.keiKbn.Header = MstDisplay.TXT_KEI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.keisanBunkiKbn.Header = MstDisplay.TXT_KEISAN_BUNKI_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.hasuChosei.Header = MstDisplay.TXT_HASU_CHOSEI + MstDisplay.TXT_REQUIRED_ITEM;
            this.juryo.Header = MstDisplay.TXT_JURYO;
            this.kokei.Header = MstDisplay.TXT_KOKEI;
            this.shucho.Header = MstDisplay.TXT_SHUCHO;
            this.hokyuRt.Header = MstDisplay.TXT_HOKYU_RT;
            this.meisaiComment.Header = MstDisplay.TXT_MEISAI_COMMENT;
            this.meisaiCommentColor.Header = MstDisplay.TXT_MEISAI_COMMENT_COLOR;
            // A button exposes Content rather than Header, so the colour-picker caption is set
            // through Content. Both comment colour columns use the same BTN_SELECT_COLOR text.
            this.colorButton.Content = Display.BTN_SELECT_COLOR;
            this.meisaiComment2.Header = MstDisplay.TXT_MEISAI_COMMENT_2;
            this.meisaiCommentColor2.Header = MstDisplay.TXT_MEISAI_COMMENT_COLOR_2;
            this.colorButton2.Content = Display.BTN_SELECT_COLOR;
            this.kumiawaseBuzaiFlg.Header = MstDisplay.TXT_KUMIAWASE_BUZAI_FLG + MstDisplay.TXT_REQUIRED_ITEM;
            this.kinHasuChosei.Header = MstDisplay.TXT_KIN_HASU_CHOSEI + MstDisplay.TXT_REQUIRED_ITEM;
            this.suryoKetaKbn.Header = MstDisplay.TXT_SURYO_KETA_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            this.fukugoTaishogaiFlg.Header = MstDisplay.TXT_FUKUGO_TAISHOGAI_FLG + MstDisplay.TXT_REQUIRED_ITEM;
            this.kaiShubetsuKbn.Header = MstDisplay.TXT_KAI_SHUBETSU_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            // injiIshikiShikibetsuKbn and uwagakiKbn are the last two detail columns, and they
            // have no required suffix.
            this.injiIshikiShikibetsuKbn.Header = MstDisplay.TXT_INJI_ISHIKI_SHIKIBETSU_KBN;
            this.uwagakiKbn.Header = MstDisplay.TXT_UWAGAKI_KBN;

            // 摘要の列
            this.motoNmTekiyo.Header = MstDisplay.TXT_MOTO_NM;
            // The summary tab has no required-marked columns. Each of its headers is a bare
            // constant.
            this.buzaiTekiyo.Header = MstDisplay.TXT_BUZAI_TEKIYO;
            this.motoTekiyoNm.Header = MstDisplay.TXT_MOTO_TEKIYO_NM;
            this.teiTekiyoNm.Header = MstDisplay.TXT_TEI_TEKIYO_NM;
            this.motoTekiyoNmLang2.Header = MstDisplay.TXT_MOTO_TEKIYO_LANG2_NM;
            this.teiTekiyoNmLang2.Header = MstDisplay.TXT_TEI_TEKIYO_LANG2_NM;

            // 単価の列
            this.motoNmTanka.Header = MstDisplay.TXT_MOTO_NM;
            // mototeiTekiyoNm reuses TXT_MOTO_TEKIYO_NM, the same label as motoTekiyoNm on the
            // summary tab, so both tabs show identical captions for these columns.
            this.mototeiTekiyoNm.Header = MstDisplay.TXT_MOTO_TEKIYO_NM;
            this.buzaiTanka.Header = MstDisplay.TXT_BUZAI_TANKA;
            this.teikaKg.Header = MstDisplay.TXT_TEIKA;
            // TXT_BUZAI_SENTAKU_GAMEN is appended, not the required suffix. Only motoTeikaRt,
            // teiTeikaRt, motoTn and teiTn receive it.
            this.motoTeikaRt.Header = MstDisplay.TXT_MOTO_TEIKA_RT + MstDisplay.TXT_BUZAI_SENTAKU_GAMEN;
            this.teiTeikaRt.Header = MstDisplay.TXT_TEI_TEIKA_RT + MstDisplay.TXT_BUZAI_SENTAKU_GAMEN;
            // The original-side multiplier column takes TXT_MOTO_TN_RT, while its counterpart
            // below takes TXT_TEI_TNKA_KAKE_RT. The two constant names do not mirror each other.
            this.motoTnkaKakeRt.Header = MstDisplay.TXT_MOTO_TN_RT; //単価掛け率
            this.teiTnkaKakeRt.Header = MstDisplay.TXT_TEI_TNKA_KAKE_RT;
            this.motoTn.Header = MstDisplay.TXT_MOTO_TN + MstDisplay.TXT_BUZAI_SENTAKU_GAMEN;
            this.teiTn.Header = MstDisplay.TXT_TEI_TN + MstDisplay.TXT_BUZAI_SENTAKU_GAMEN;
            // tn1 gets the base-price label, and tn2 through tn10 each get their own memo label.
            this.tn1.Header = MstDisplay.TXT_KIJUN_TANKA;
            this.tn2.Header = MstDisplay.TXT_MEMO_TN2;
            this.tn3.Header = MstDisplay.TXT_MEMO_TN3;
            this.tn4.Header = MstDisplay.TXT_MEMO_TN4;
            this.tn5.Header = MstDisplay.TXT_MEMO_TN5;
            this.tn6.Header = MstDisplay.TXT_MEMO_TN6;
            this.tn7.Header = MstDisplay.TXT_MEMO_TN7;
            this.tn8.Header = MstDisplay.TXT_MEMO_TN8;
            this.tn9.Header = MstDisplay.TXT_MEMO_TN9;
            this.tn10.Header = MstDisplay.TXT_MEMO_TN10;
            this.kosuShubetsu.Header = MstDisplay.TXT_KOSU_SHUBETSU;
            this.motoBugakari.Header = MstDisplay.TXT_MOTO_BUGAKARI;
            this.teiBugakari.Header = MstDisplay.TXT_TEI_BUGAKARI;
            // deleteFlg and tankaKeisanKbn are the only unit-price columns marked required.
            this.deleteFlg.Header = MstDisplay.TXT_DELETE_FLG + MstDisplay.TXT_REQUIRED_ITEM;
            this.tankaKeisanKbn.Header = MstDisplay.TXT_TANKA_KEISAN_KBN + MstDisplay.TXT_REQUIRED_ITEM; // 単価計算区分
            this.honkansanSuchi.Header = MstDisplay.TXT_HONKANSAN_SUCHI; // 本官算値
            // gyakusunpoRt is the last column caption. After it, only the message text is
            // assigned.
            this.gyakusunpoRt.Header = MstDisplay.TXT_GYAKUSUNPO_RT; // 逆算歩掛

            // 部材解説メンテナンス導線用のメッセージ
            this.message.Content = Display.TXT_BUZAI_KAISO_MAINTENANCE_MESSAGE;
        }

        #endregion
    }
}
