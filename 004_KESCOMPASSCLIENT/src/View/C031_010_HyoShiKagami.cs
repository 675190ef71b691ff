/*
 * Declares the constants and the control fields of a ribbon window built on
 * IG_CLIENT_CUSTOM.KXamRibbonWindow. It holds no methods, so these values take effect only through
 * code elsewhere in the class or assembly. The fields cover three tabs: a standard cover tab, a
 * second cover tab whose fields repeat the first under the _priroza suffix, and a yokosho tab with
 * two KSpreadGrid controls, a context menu and GrapeCity Column fields. The constants set .NET
 * custom number formats for amounts and tax, header and footer row counts for the condition sheet,
 * and cell and remark limits for two portrait layouts. The fields are internal and not readonly,
 * and as reference-type fields they hold null until something assigns them.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        //====================   書式：数値       ====================
        private const string FORMAT_STRING_SHOHIZEI = "#";    //ＦＯＲＭＡＴ＿ＮＵＭＳＴＲ＿０についは１桁で１つ確定のため、return速度向上を考慮し定数へ変更。

        //====================   定数       ====================
        private const int DETAIL_LINE_COUNT = 20;   //明細行の数
        /// <summary>
        /// The value -1 lies outside every valid sheet index, because indexes start at
        /// FIRST_SHEET_INDEX = 0. A lookup can therefore return it without clashing with a real
        /// sheet position.
        /// </summary>
        private const int SHEET_NOT_EXIST = -1; //シートが存在しない場合の判定結果
        private const int DELETE_SHEET_COUNT = 1;
        private const string TARGET_STRING_FOR_REPLACE = "1";
        private const int FIRST_SHEET_INDEX = 0; //シートの先頭インデックス

        //====================   パターン       ====================
        private const string MARK_EXCLAMATION = "!";

        //====================   拡張子名       ====================
        private const string YOKOSHO = "要項書";
        /// <summary>
        /// TATE and YOKO are one-character strings in the same group as YOKOSHO. Any text built
        /// from them or matched against them depends on that exact character, so changing one
        /// affects every such use.
        /// </summary>
        private const string TATE = "縦";
        private const string YOKO = "横";

        //====================   金額書式定数       ====================
        private const string FMT_KG_MIT = "\\\\#,0-";
        /// <summary>
        /// Same as FMT_KG_MIT but without the trailing hyphen, for the _priroza cover. Keep each
        /// pair in step, since the two covers differ only in that suffix.
        /// </summary>
        private const string FMT_KG_MIT_PRIROZA = "\\\\#,0";
        /// <summary>
        /// In a .NET custom format, #,0 groups thousands and always shows at least one digit, and
        /// the trailing - is a literal. So 1234567 gives "1,234,567-" and zero gives "0-".
        /// FMT_KG_MIT differs only by a leading escaped backslash. Its C# literal \\\\ becomes the
        /// two characters \\, which the formatter turns into one literal backslash, so 1234567
        /// gives "\1,234,567-".
        /// </summary>
        private const string FMT_KG = "#,0-";
        /// <summary>
        /// The _priroza counterpart of FMT_KG, e.g. 1234567 becomes "1,234,567" and zero becomes
        /// "0".
        /// </summary>
        private const string FMT_KG_PRIROZA = "#,0";

        #region 定数定義
        //条件書ヘッダフッタの行数定数を定義
        private const int JOKENSHO_HEADER_FIRSTPAGE_ROWCNT = 2;
        /// <summary>
        /// The first page reserves two header rows and each later page one, and every page also
        /// ends with JOKENSHO_FOOTER_ROWCNT footer rows. So page 1 spends 2 + 1 = 3 rows on header
        /// and footer, and every following page spends 1 + 1 = 2.
        /// </summary>
        private const int JOKENSHO_HEADER_SECONDPAGE_ROWCNT = 1;
        private const int JOKENSHO_FOOTER_ROWCNT = 1;
        #endregion

        #region セル名定義
        //条件書セルの定義
        private const string CELL_NM_CE1 = "CE1";
        #endregion

        #region 要項書（縦向き）OPCD⑥対応+ﾘﾊﾞｰｽ出力要項書で利用する定数定義

        /// <summary>
        /// These are limits for the OPCD_6 layout. Its X limit of 12 and Y limit of 55 differ from
        /// the OPCD_10 pair below (28 and 41), so code drawing one layout must use that layout's
        /// own constants.
        /// </summary>
        private const int TEISHUTSU_MAXCELL_X_OPCD_6 = 12;         //見積提出先.Xセルの最大値
        private const int TEISHUTSU_MAXCELL_Y_OPCD_6 = 55;         //見積提出先.Yセルの最大値
        private const int SHANAI_MAXCELL_X_OPCD_6 = 34;            //社内承認欄.Xセルの最大値
        /// <summary>
        /// Together with BIKO_MAX_ROW_BYTE_OPCD_6, this caps the remarks at 9 rows of 38 bytes,
        /// which is 342 bytes in all. The limit counts bytes, not characters, so how many
        /// characters fit in a row depends on the encoding used to measure the text.
        /// </summary>
        private const int BIKO_MAX_ROW_COUNT_OPCD_6 = 9;           //備考の最大行数
        private const int BIKO_MAX_ROW_BYTE_OPCD_6 = 38;           //備考の１行当たりのbyte数
        #endregion

        #region 要項書（縦向き）

        /// <summary>
        /// These play the same roles as the OPCD_6 X and Y limits, but this group has no
        /// internal-approval or remark limit. Code written for this layout cannot borrow
        /// SHANAI_MAXCELL_X_OPCD_6 or the remark limits without taking on OPCD_6 values.
        /// </summary>
        private const int TEISHUTSU_MAXCELL_X_OPCD_10 = 28;         //見積提出先.Xセルの最大値
        private const int TEISHUTSU_MAXCELL_Y_OPCD_10 = 41;         //見積提出先.Yセルの最大値
        #endregion

        /// <summary>
        /// Starts as false by C# field default.
        /// </summary>
        private bool IsClosingFlg;

        /// <summary>
        /// Controls of the standard cover tab. Almost every field here has a twin with the _priroza
        /// suffix on the kagami_priroza tab. A control added or renamed on one tab needs the same
        /// change on the other.
        /// </summary>
        internal System.Windows.Controls.TabItem kagamiTab;
        internal KGrid kagami;
        internal KLabel shohiZeiRitsu;
        /// <summary>
        /// This is a KNumTextBox rather than a KTextBox. writeMitsumori, writeKoji and
        /// writeShohizei below use the same numeric type, while most other entries are plain text
        /// boxes.
        /// </summary>
        internal KNumTextBox writeShohiZeiRitsu;
        internal KLabel zeiKigo;
        internal KButton zeiKeisan;
        internal KButton zeiClear;
        internal KLabel motoTeiKbn;
        internal KComboBox selectMotoTeiKbn;
        internal KButton hanei;
        internal KCheckBox writeKingaku;
        /// <summary>
        /// Most entries are declared as a KViewbox named after the control with a box suffix,
        /// followed by the control itself. When renaming one member of such a pair, keep both names
        /// in step so the pairing stays readable.
        /// </summary>
        internal KViewbox writeKagamiTitlebox;
        internal KTextBox writeKagamiTitle;
        /// <summary>
        /// A field with the _OPCD6 suffix is a twin of a plain field and can have a different type.
        /// Here the plain title is a KTextBox and its _OPCD6 twin is a KLabel, so code that writes
        /// text into both must use each control's own members.
        /// </summary>
        internal KViewbox writeKagamiTitlebox_OPCD6;
        internal KLabel writeKagamiTitle_OPCD6;
        internal KViewbox mitsumoriNoBox;
        internal KLabel mitsumoriNo;
        internal KViewbox writeMitsumoriNoBox;
        internal KTextBox writeMitsumoriNo;
        internal KViewbox mitsumoriNoBox_OPCD6;
        internal KLabel mitsumoriNo_OPCD6;
        internal KViewbox notWriteMitsumoriNoBox_OPCD6;
        internal KTextBox notWriteMitsumoriNo_OPCD6;
        internal KViewbox writeEdabanBox_OPCD6;
        internal KTextBox writeEdaban_OPCD6;
        internal KViewbox writeTeishutsuSaki1box;
        internal KTextBox writeTeishutsuSaki1;
        internal KViewbox writeTeishutsuSaki1box_OPCD6;
        internal KLabel chuigaki_OPCD6;
        internal KViewbox writeTeishutsuSaki2box;
        internal KTextBox writeTeishutsuSaki2;
        internal KViewbox writeTeishutsuSakiDonobox;
        internal KTextBox writeTeishutsuSakiDono;
        /// <summary>
        /// This pair is spelled with the suffix _OPDE6, not _OPCD6, so a search for _OPCD6 does not
        /// find it. Its twin on the _priroza tab uses the same spelling.
        /// </summary>
        internal KViewbox writeTeishutsuSakiDonobox_OPDE6;
        internal KLabel writeTeishutsuSakiDono_OPDE6;
        internal KViewbox writeTeishutsuSakikasenbox;
        internal KViewbox teishutsuDateBox_OPCD6;
        internal KLabel teishutsuDate_OPCD6;
        internal KViewbox writeTeishutsuHizukebox;
        internal KTextBox writeTeishutsuHizuke;
        internal KViewbox writeTeishutsuHizukebox_OPCD6;
        /// <summary>
        /// Here the _OPCD6 twin is a KDatePicker, while the plain writeTeishutsuHizuke is a
        /// KTextBox. keiyaku2_OPCD6 and keiyaku3_OPCD6 follow the same pattern, so these twins
        /// cannot be filled the same way as their plain counterparts.
        /// </summary>
        internal KDatePicker writeTeishutsuHizuke_OPCD6;
        internal KViewbox writeMitsumoriNamebox;
        internal KTextBox writeMitsumoriName;
        internal KViewbox writeMitsumoribox;
        internal KNumTextBox writeMitsumori;
        internal KViewbox mitsumoriKigobox;
        internal KLabel mitsumoriKigo;
        internal KViewbox writeMitsumorikasenbox;
        internal KViewbox writeKojiNamebox;
        internal KTextBox writeKojiName;
        internal KViewbox writeKojibox;
        internal KNumTextBox writeKoji;
        internal KViewbox kojiKigobox;
        internal KLabel kojiKigo;
        internal KViewbox kojiunderlinebox;
        /// <summary>
        /// The KBorder fields kojiunderline and shohizeiunderline each have their own KViewbox,
        /// just as the input controls do.
        /// </summary>
        internal KBorder kojiunderline;
        internal KViewbox writeShohizeiNamebox;
        internal KTextBox writeShohizeiName;
        internal KViewbox writeShohizeibox;
        internal KNumTextBox writeShohizei;
        internal KViewbox shohizeiKigobox;
        internal KLabel shohizeiKigo;
        internal KViewbox shohizeiunderlinebox;
        internal KBorder shohizeiunderline;
        internal KRadioButton shohizeiari;
        internal KRadioButton shohizeinashi;
        internal KLabel jokinotoori;
        internal KViewbox writeYukoKikanNamebox;
        internal KTextBox writeYukoKikanName;
        internal KViewbox writeYukoKikanNamebox_OPCD6;
        internal KLabel writeYukoKikanName_OPCD6;
        internal KViewbox writeYukoKikanbox;
        internal KTextBox writeYukoKikan;
        internal KViewbox yukoKikanbox;
        internal KComboBox yukoKikanCombo;
        /// <summary>
        /// One KComboBox comes before five KTextBox lines, ukeoiSha1 to ukeoiSha5. Only the first
        /// of these has an _OPCD6 twin, which is a KLabel.
        /// </summary>
        internal KComboBox selectUkeoiSha;
        internal KTextBox ukeoiSha1;
        internal KLabel ukeoiSha1_OPCD6;
        internal KTextBox ukeoiSha2;
        internal KTextBox ukeoiSha3;
        internal KTextBox ukeoiSha4;
        internal KTextBox ukeoiSha5;
        internal KViewbox kojiName1box;
        internal KTextBox kojiName1;
        internal KViewbox kojiName1box_OPCD6;
        internal KLabel kojiName1_OPCD6;
        internal KViewbox kojiName2box;
        internal KTextBox kojiName2;
        internal KTextBox kojiName3;
        internal KLabel kojiName3_OPCD6;
        internal KTextBox shiharaiJoken1;
        internal KLabel shiharaiJoken1_OPCD6;
        internal KTextBox shiharaiJoken2;
        internal KTextBox shiharaiJoken3;
        internal KTextBox biko;
        internal KTextBox biko_jigyo;
        internal KTextBox kojiGaiyo1;
        internal KTextBox kojiGaiyo2;
        internal KLabel kojiGaiyo2_OPCD6;
        internal KTextBox kojiGaiyo3;
        /// <summary>
        /// Unlike most _OPCD6 twins, this one keeps the KTextBox type of its plain field, while the
        /// neighbouring kojiGaiyo2_OPCD6 is a KLabel.
        /// </summary>
        internal KTextBox kojiGaiyo3_OPCD6;
        internal KTextBox kojiGaiyo4;
        internal KTextBox kojiGaiyo5;
        internal KTextBox kojiGaiyo6;
        internal KButton srcSakuseishaBtn;
        internal KTextBox koki1;
        internal KTextBox koki2;
        internal KTextBox koki3;
        internal KTextBox koki4;
        internal KLabel koki4_OPCD6;
        internal KTextBox koki5;
        internal KComboBox kakudoCombo;
        internal KTextBox keiyaku1;
        internal KLabel keiyaku1_OPCD6;
        internal KTextBox keiyaku2;
        internal KDatePicker keiyaku2_OPCD6;
        internal KTextBox keiyaku3;
        internal KDatePicker keiyaku3_OPCD6;
        internal KTextBox keiyaku4;
        internal KLabel keiyaku4_OPCD6;
        internal KTextBox keiyaku5;
        /// <summary>
        /// Eleven mitsumoriJoken text boxes follow. mitsumoriYotoKbnCombo, kojiShubetsuCombo and
        /// jutyuKbnCombo come after mitsumoriJoken5, mitsumoriJoken7 and mitsumoriJoken11, and
        /// mitsumoriJoken4, 6, 8 and 10 each have a KLabel _OPCD6 twin.
        /// </summary>
        internal KTextBox mitsumoriJoken1;
        internal KTextBox mitsumoriJoken2;
        internal KTextBox mitsumoriJoken3;
        internal KTextBox mitsumoriJoken4;
        internal KLabel mitsumoriJoken4_OPCD6;
        internal KTextBox mitsumoriJoken5;
        internal KComboBox mitsumoriYotoKbnCombo;
        internal KTextBox mitsumoriJoken6;
        internal KLabel mitsumoriJoken6_OPCD6;
        internal KTextBox mitsumoriJoken7;
        internal KComboBox kojiShubetsuCombo;
        internal KTextBox mitsumoriJoken8;
        internal KLabel mitsumoriJoken8_OPCD6;
        internal KTextBox mitsumoriJoken9;
        internal KTextBox mitsumoriJoken10;
        internal KLabel mitsumoriJoken10_OPCD6;
        internal KTextBox mitsumoriJoken11;
        /// <summary>
        /// This is the last field of the standard tab. The _priroza group below repeats the fields
        /// from kagamiTab_priroza down to jutyuKbnCombo_priroza, and it keeps the _OPDE6 spelling.
        /// </summary>
        internal KComboBox jutyuKbnCombo;
        /// <summary>
        /// From here on, the fields mirror the standard cover tab one for one, under the _priroza
        /// suffix.
        /// </summary>
        internal System.Windows.Controls.TabItem kagamiTab_priroza;
        internal KGrid kagami_priroza;
        internal KLabel shohiZeiRitsu_priroza;
        internal KNumTextBox writeShohiZeiRitsu_priroza;
        internal KLabel zeiKigo_priroza;
        internal KButton zeiKeisan_priroza;
        internal KButton zeiClear_priroza;
        internal KLabel motoTeiKbn_priroza;
        internal KComboBox selectMotoTeiKbn_priroza;
        internal KButton hanei_priroza;
        internal KCheckBox writeKingaku_priroza;
        internal KViewbox writeKagamiTitlebox_priroza;
        internal KTextBox writeKagamiTitle_priroza;
        internal KViewbox writeKagamiTitlebox_OPCD6_priroza;
        internal KLabel writeKagamiTitle_OPCD6_priroza;
        internal KViewbox mitsumoriNoBox_priroza;
        internal KLabel mitsumoriNo_priroza;
        internal KViewbox writeMitsumoriNoBox_priroza;
        internal KTextBox writeMitsumoriNo_priroza;
        internal KViewbox mitsumoriNoBox_OPCD6_priroza;
        internal KLabel mitsumoriNo_OPCD6_priroza;
        internal KViewbox notWriteMitsumoriNoBox_OPCD6_priroza;
        internal KTextBox notWriteMitsumoriNo_OPCD6_priroza;
        internal KViewbox writeEdabanBox_OPCD6_priroza;
        internal KTextBox writeEdaban_OPCD6_priroza;
        internal KViewbox writeTeishutsuSaki1box_priroza;
        internal KTextBox writeTeishutsuSaki1_priroza;
        internal KViewbox writeTeishutsuSaki1box_OPCD6_priroza;
        internal KLabel chuigaki_OPCD6_priroza;
        internal KViewbox writeTeishutsuSaki2box_priroza;
        internal KTextBox writeTeishutsuSaki2_priroza;
        internal KViewbox writeTeishutsuSakiDonobox_priroza;
        internal KTextBox writeTeishutsuSakiDono_priroza;
        internal KViewbox writeTeishutsuSakiDonobox_OPDE6_priroza;
        internal KLabel writeTeishutsuSakiDono_OPDE6_priroza;
        internal KViewbox writeTeishutsuSakikasenbox_priroza;
        internal KViewbox teishutsuDateBox_OPCD6_priroza;
        internal KLabel teishutsuDate_OPCD6_priroza;
        internal KViewbox writeTeishutsuHizukebox_priroza;
        internal KTextBox writeTeishutsuHizuke_priroza;
        internal KViewbox writeTeishutsuHizukebox_OPCD6_priroza;
        internal KDatePicker writeTeishutsuHizuke_OPCD6_priroza;
        internal KViewbox writeMitsumoriNamebox_priroza;
        internal KTextBox writeMitsumoriName_priroza;
        internal KViewbox writeMitsumoribox_priroza;
        internal KNumTextBox writeMitsumori_priroza;
        internal KViewbox mitsumoriKigobox_priroza;
        internal KLabel mitsumoriKigo_priroza;
        internal KViewbox writeMitsumorikasenbox_priroza;
        internal KViewbox writeKojiNamebox_priroza;
        internal KTextBox writeKojiName_priroza;
        internal KViewbox writeKojibox_priroza;
        internal KNumTextBox writeKoji_priroza;
        internal KViewbox kojiKigobox_priroza;
        internal KLabel kojiKigo_priroza;
        internal KViewbox kojiunderlinebox_priroza;
        internal KBorder kojiunderline_priroza;
        internal KViewbox writeShohizeiNamebox_priroza;
        internal KTextBox writeShohizeiName_priroza;
        internal KViewbox writeShohizeibox_priroza;
        internal KNumTextBox writeShohizei_priroza;
        internal KViewbox shohizeiKigobox_priroza;
        internal KLabel shohizeiKigo_priroza;
        internal KViewbox shohizeiunderlinebox_priroza;
        internal KBorder shohizeiunderline_priroza;
        internal KRadioButton shohizeiari_priroza;
        internal KRadioButton shohizeinashi_priroza;
        internal KLabel jokinotoori_priroza;
        internal KViewbox writeYukoKikanNamebox_priroza;
        internal KTextBox writeYukoKikanName_priroza;
        internal KViewbox writeYukoKikanNamebox_OPCD6_priroza;
        internal KLabel writeYukoKikanName_OPCD6_priroza;
        internal KViewbox writeYukoKikanbox_priroza;
        internal KTextBox writeYukoKikan_priroza;
        internal KViewbox yukoKikanbox_priroza;
        internal KComboBox yukoKikanCombo_priroza;
        internal KComboBox selectUkeoiSha_priroza;
        internal KTextBox ukeoiSha1_priroza;
        internal KLabel ukeoiSha1_OPCD6_priroza;
        internal KTextBox ukeoiSha2_priroza;
        internal KTextBox ukeoiSha3_priroza;
        internal KTextBox ukeoiSha4_priroza;
        internal KTextBox ukeoiSha5_priroza;
        internal KViewbox kojiName1box_priroza;
        internal KTextBox kojiName1_priroza;
        internal KViewbox kojiName1box_OPCD6_priroza;
        internal KLabel kojiName1_OPCD6_priroza;
        internal KViewbox kojiName2box_priroza;
        internal KTextBox kojiName2_priroza;
        internal KTextBox kojiName3_priroza;
        internal KLabel kojiName3_OPCD6_priroza;
        internal KTextBox shiharaiJoken1_priroza;
        internal KLabel shiharaiJoken1_OPCD6_priroza;
        internal KTextBox shiharaiJoken2_priroza;
        internal KTextBox shiharaiJoken3_priroza;
        internal KTextBox biko_priroza;
        internal KTextBox biko_jigyo_priroza;
        internal KTextBox kojiGaiyo1_priroza;
        internal KTextBox kojiGaiyo2_priroza;
        internal KLabel kojiGaiyo2_OPCD6_priroza;
        internal KTextBox kojiGaiyo3_priroza;
        internal KTextBox kojiGaiyo3_OPCD6_priroza;
        internal KTextBox kojiGaiyo4_priroza;
        internal KTextBox kojiGaiyo5_priroza;
        internal KTextBox kojiGaiyo6_priroza;
        internal KButton srcSakuseishaBtn_priroza;
        internal KTextBox koki1_priroza;
        internal KTextBox koki2_priroza;
        internal KTextBox koki3_priroza;
        internal KTextBox koki4_priroza;
        internal KLabel koki4_OPCD6_priroza;
        internal KTextBox koki5_priroza;
        internal KComboBox kakudoCombo_priroza;
        internal KTextBox keiyaku1_priroza;
        internal KLabel keiyaku1_OPCD6_priroza;
        internal KTextBox keiyaku2_priroza;
        internal KDatePicker keiyaku2_OPCD6_priroza;
        internal KTextBox keiyaku3_priroza;
        internal KDatePicker keiyaku3_OPCD6_priroza;
        internal KTextBox keiyaku4_priroza;
        internal KLabel keiyaku4_OPCD6_priroza;
        internal KTextBox keiyaku5_priroza;
        internal KTextBox mitsumoriJoken1_priroza;
        internal KTextBox mitsumoriJoken2_priroza;
        internal KTextBox mitsumoriJoken3_priroza;
        internal KTextBox mitsumoriJoken4_priroza;
        internal KLabel mitsumoriJoken4_OPCD6_priroza;
        internal KTextBox mitsumoriJoken5_priroza;
        internal KComboBox mitsumoriYotoKbnCombo_priroza;
        internal KTextBox mitsumoriJoken6_priroza;
        internal KLabel mitsumoriJoken6_OPCD6_priroza;
        internal KTextBox mitsumoriJoken7_priroza;
        internal KComboBox kojiShubetsuCombo_priroza;
        internal KTextBox mitsumoriJoken8_priroza;
        internal KLabel mitsumoriJoken8_OPCD6_priroza;
        internal KTextBox mitsumoriJoken9_priroza;
        internal KTextBox mitsumoriJoken10_priroza;
        internal KLabel mitsumoriJoken10_OPCD6_priroza;
        internal KTextBox mitsumoriJoken11_priroza;
        /// <summary>
        /// The mirrored group ends here, and none of the fields below has a _priroza twin. Controls
        /// added after this point belong to neither cover tab's set of pairs.
        /// </summary>
        internal KComboBox jutyuKbnCombo_priroza;
        /// <summary>
        /// These two pairs are declared as WPF's own RadioButton rather than the KRadioButton type
        /// used for the tax pair on the cover tabs. Code that handles both kinds has to treat them
        /// as separate types.
        /// </summary>
        internal System.Windows.Controls.RadioButton mitsumorinashi;
        internal System.Windows.Controls.RadioButton mitsumoriari;
        internal System.Windows.Controls.RadioButton utiwakenashi;
        internal System.Windows.Controls.RadioButton utiwakeari;
        internal System.Windows.Controls.TabItem yokoshoTab;
        internal KGrid yokosho;
        /// <summary>
        /// yokoshoTitle here and yokoshoHonbun below are two separate KSpreadGrid controls, each
        /// with its own rows and columns. A row or column index taken from one does not address the
        /// other.
        /// </summary>
        internal KSpreadGrid yokoshoTitle;
        internal Column yokoshoTitlePrintFlg;
        internal Column yokoTitle;
        internal KSpreadGrid yokoshoHonbun;
        /// <summary>
        /// A ContextMenu with four MenuItem fields, declared directly after yokoshoHonbun.
        /// </summary>
        internal System.Windows.Controls.ContextMenu contextMenuUchiwake;
        internal System.Windows.Controls.MenuItem cMenuCopy;
        internal System.Windows.Controls.MenuItem cMenuPaste;
        internal System.Windows.Controls.MenuItem cMenuAddRow;
        internal System.Windows.Controls.MenuItem cMenuDelRow;
        /// <summary>
        /// Column is the column type from GrapeCity.Windows.SpreadGrid, brought in by the using
        /// directive at the top. These eight fields name individual columns, so code can refer to
        /// them directly instead of by position.
        /// </summary>
        internal Column komokuKigo;
        internal Column komokuName;
        internal Column subKomokuKigo;
        internal Column subKomokuName;
        internal Column bukenNo;
        internal Column pageNo;
        internal Column dispNo;
        internal Column updateCd;
        /// <summary>
        /// The suffix reads _POCD6, not _OPCD6, so a search for _OPCD6 misses this button as well.
        /// </summary>
        internal KButton mitShoninIraiBtn_POCD6;
        internal KButton preview;
        internal KButton excelPrint;
        internal KButton pdfPrint;
        internal KButton print;
        internal KButton ok;
        internal KButton cancel;
    }
}
