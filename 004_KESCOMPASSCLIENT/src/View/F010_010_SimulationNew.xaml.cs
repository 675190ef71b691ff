/*
 * Declares part of the simulation ribbon window class: a nested code-and-amount pair type, string
 * constants that name data-table columns and grouping keys, number formats for the screen and for
 * Excel output, separator characters, and the window's instance state. The instance state covers
 * save flags, a flag for background simulation-data work, the in-side and out-side division codes
 * with their defaults, lists of parts-list rows, and two font color codes. Every field here is an
 * instance field, so each open window has its own copy.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid; //DataGroupに使用
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows;
using System.Windows.Controls;

///
/// <summary>
/// Simulation(価格ｼﾐｭﾚｰｼｮﾝ)画面クラス
/// </summary>
/// 
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region ダイアログクラス

        #region 見積工事原価表示のダイアログ

        /// -------------------------------------------------------------------------
        /// <summary>
        ///     コントロール(ComboBox)を生成するコンストラクタ </summary>
        /// <param name="code"></param>
        /// <param name="name"></param>
        /// -------------------------------------------------------------------------
        public class CmpKeiyaku
        {
            /// <summary>
            /// Both properties have private setters, so once the constructor has set them they can
            /// change only from inside this nested class.
            /// </summary>
            public string code { get; private set; }
            public string kingaku { get; private set; }

            /// <summary>
            /// The second argument, although named name, is stored in kingaku rather than in a name
            /// property, so callers must pass the amount text in that position.
            /// </summary>
            public CmpKeiyaku(string code, string name)
            {
                // Null is accepted and stored as is, because the constructor does no checking.
                this.code = code;
                this.kingaku = name;
            }
        }
        #endregion
        #endregion

        #region メンバー定数

        //DataColumnの定数
        private const string DT_SHUKEI_1_CODE_TXT = "SHUKEI_1_CODE_TXT";

        /// <summary>
        /// The ten summary code columns follow one pattern, SHUKEI_n_CODE_TXT with n from 1 to 10,
        /// so each constant's value matches its name.
        /// </summary>
        private const string DT_SHUKEI_2_CODE_TXT = "SHUKEI_2_CODE_TXT";
        private const string DT_SHUKEI_3_CODE_TXT = "SHUKEI_3_CODE_TXT";
        private const string DT_SHUKEI_4_CODE_TXT = "SHUKEI_4_CODE_TXT";
        private const string DT_SHUKEI_5_CODE_TXT = "SHUKEI_5_CODE_TXT";
        private const string DT_SHUKEI_6_CODE_TXT = "SHUKEI_6_CODE_TXT";
        private const string DT_SHUKEI_7_CODE_TXT = "SHUKEI_7_CODE_TXT";
        private const string DT_SHUKEI_8_CODE_TXT = "SHUKEI_8_CODE_TXT";
        private const string DT_SHUKEI_9_CODE_TXT = "SHUKEI_9_CODE_TXT";
        private const string DT_SHUKEI_10_CODE_TXT = "SHUKEI_10_CODE_TXT";

        /// <summary>
        /// Each classification level below has a code column and a name column, and most also have
        /// a DISP_NO column. The procurement classification and the maker have only a code and a
        /// name.
        /// </summary>
        private const string DT_CHOTATSU_BUNRUI_CD = "CHOTATSU_BUNRUI_CD";
        private const string DT_CHOTATSU_BUNRUI_NM = "CHOTATSU_BUNRUI_NM";
        private const string DT_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
        private const string DT_TEI_KAKERITSU_NM = "TEI_KAKERITSU_NM";
        private const string DT_TEI_KAKERITSU_DISP_NO = "TEI_KAKERITSU_DISP_NO";
        private const string DT_BUNYA_CD = "BUNYA_CD";
        private const string DT_BUNYA_NM = "BUNYA_NM";
        private const string DT_BUNYA_DISP_NO = "BUNYA_DISP_NO";
        private const string DT_DAIBUNRUI_CD = "DAIBUNRUI_CD";
        private const string DT_DAIBUNRUI_NM = "DAIBUNRUI_NM";
        private const string DT_DAIBUNRUI_DISP_NO = "DAIBUNRUI_DISP_NO";
        private const string DT_CHUBUNRUI_CD = "CHUBUNRUI_CD";
        private const string DT_CHUBUNRUI_NM = "CHUBUNRUI_NM";
        private const string DT_CHUBUNRUI_DISP_NO = "CHUBUNRUI_DISP_NO";
        private const string DT_SHOBUNRUI_CD = "SHOBUNRUI_CD";
        private const string DT_SHOBUNRUI_NM = "SHOBUNRUI_NM";
        private const string DT_SHOBUNRUI_DISP_NO = "SHOBUNRUI_DISP_NO";
        private const string DT_SAIBUNRUI_CD = "SAIBUNRUI_CD";
        private const string DT_SAIBUNRUI_NM = "SAIBUNRUI_NM";
        private const string DT_SAIBUNRUI_DISP_NO = "SAIBUNRUI_DISP_NO";
        private const string DT_SHUMOKU_CD = "SHUMOKU_CD";
        private const string DT_SHUMOKU_NM = "SHUMOKU_NM";
        private const string DT_SHUMOKU_DISP_NO = "SHUMOKU_DISP_NO";
        private const string DT_KAMOKU_CD = "KAMOKU_CD";
        private const string DT_KAMOKU_NM = "KAMOKU_NM";
        private const string DT_KAMOKU_DISP_NO = "KAMOKU_DISP_NO";
        private const string DT_SAIMOKU_CD = "SAIMOKU_CD";
        private const string DT_SAIMOKU_NM = "SAIMOKU_NM";
        private const string DT_SAIMOKU_DISP_NO = "SAIMOKU_DISP_NO";
        /// <summary>
        /// The display-order column for this level is spelled SOZAI_KIKI_DISP_NO, without the KBN
        /// that its code and name columns carry.
        /// </summary>
        private const string DT_SOZAI_KIKI_KBN = "SOZAI_KIKI_KBN";
        private const string DT_SOZAI_KIKI_KBN_NM = "SOZAI_KIKI_KBN_NM";
        private const string DT_SOZAI_KIKI_DISP_NO = "SOZAI_KIKI_DISP_NO";
        private const string DT_MAKER_CD = "MAKER_CD";
        private const string DT_MAKER_NM = "MAKER_NM";

        private const string DT_TEIKA_KG = "TEIKA_KG";
        /// <summary>
        /// This is a separate column from TEIKA_KG, so tree aggregate rows can hold a summed list
        /// price without overwriting the row's own value.
        /// </summary>
        private const string DT_TEIKA_KG_SUM = "TEIKA_KG_SUM"; //ツリー集計行用
        private const string DT_INPUT_KG = "INPUT_KG";
        private const string DT_IN_TEIKA_RT = "IN_TEIKA_RT"; //入りの定価率
        private const string DT_IN_KG = "IN_KG"; //入りの金額
        private const string DT_IN_RT = "IN_RT"; //掛け率
        private const string DT_IN_KEISU = "IN_KEISU"; //入の掛け計算で掛けた率
        private const string DT_OUT_TEIKA_RT = "OUT_TEIKA_RT"; //出の定価率
        private const string DT_OUT_TANKA_KAKE_RT = "OUT_TANKA_KAKE_RT"; //単価掛率
        private const string DT_OUT_SU_RT = "OUT_SU_RT"; //出の数量率
        private const string DT_OUT_KG = "OUT_KG"; //出の金額
        /// <summary>
        /// The out side keeps its own input amount column, alongside the shared INPUT_KG.
        /// </summary>
        private const string DT_OUT_INPUT_KG = "OUT_INPUT_KG";
        private const string DT_OUT_GROUP_CD = "OUT_GROUP_CD";
        private const string DT_OUT_GROUP_NM = "OUT_GROUP_NM";
        private const string DT_OUT_GROUP_KG = "OUT_GROUP_KG";
        private const string DT_ZOUGEN = "ZOUGEN";
        private const string DT_MEISAI_LINE_CNT = "MEISAI_LINE_CNT";
        private const string DT_RIRONVAL = "RIRONVAL";
        private const string DT_RIRONVAL_SAGAKU = "RIRONVAL_SAGAKU";
        private const string DT_WARIKAKE = "WARIKAKE";
        private const string DT_COMMENT = "COMMENT";
        private const string DT_JIDO_SAKUSEI_FLG = "JIDO_SAKUSEI_FLG";
        private const string DT_MEISAI_SHUBETSU_KBN = "MEISAI_SHUBETSU_KBN";
        private const string DT_SIM_SU_RT_UMU_FLG = "SIM_SU_RT_UMU_FLG";
        private const string DT_ROW_NO = "ROW_NO";
        private const string DT_IS_PINK = "IS_PINK";
        private const string DT_GROUP_NO = "GROUP_NO";
        private const string DT_GENKASHUKEI_NO = "GENKASHUKEI_NO";
        /// <summary>
        /// The constant name and the column string differ: DT_KIJUN_TANKA refers to the column
        /// SATEI_TN.
        /// </summary>
        private const string DT_KIJUN_TANKA = "SATEI_TN";
        /// <summary>
        /// The constant name and the column string differ here as well: DT_ISHIKI_JOUHOU refers to
        /// ISHIKIMONO_JOHO.
        /// </summary>
        private const string DT_ISHIKI_JOUHOU = "ISHIKIMONO_JOHO";
        private const string DT_DIFF_RT_ISHIKI_KONKYO_INI = "DIFF_RT_ISHIKI_KONKYO_INI";
        /// <summary>
        /// Four rate columns share the _RT suffix: HJ_RT, L_RT, M_RT and S_RT.
        /// </summary>
        private const string DT_HJ_RT = "HJ_RT";
        private const string DT_L_RT = "L_RT";
        private const string DT_M_RT = "M_RT";
        private const string DT_S_RT = "S_RT";
        private const string DT_REF = "REF";
        private const string DT_SHOKEIHI_SHUBETSU_KBN = "SHOKEIHI_SHUBETSU_KBN";
        private const string DT_SHIJIZAI_IKATSU_SHORI_KBN = "SHIJIZAI_IKATSU_SHORI_KBN";
        private const string DT_ISHIKI_EDIT_KBN = "ISHIKI_EDIT_KBN";
        //MAkerMasterなどに記載されているは多少表示形式が異なる
        private const string FORMAT1 = "###,###,###,##0,,,-,"; //数量

        /// <summary>
        /// Three fixed decimal places, so an amount of 1234.5 displays as 1,234.500.
        /// </summary>
        private const string FORMAT2 = "###,###,###,##0.000,,,,"; //金額
        private const string FORMAT3 = "###0.0,,,,"; //数量比,定価率
        /// <summary>
        /// The # placeholders after the decimal point show up to ten decimal digits and drop
        /// trailing zeros, so 12.5 displays as 12.5 rather than being padded.
        /// </summary>
        private const string FORMAT4 = "###,###,##0.##########,,,-,"; //金額(*の値を最大埋める,10桁)
        private const string FORMAT5 = "###0.00,,,,"; //掛け率
        private const string FORMAT6 = "###,###,###,##0.0,,%,-,%";
        private const string FORMAT7 = "###,###,###,##0.0000,,,-,"; //金額
        /// <summary>
        /// Uses the same integer grouping as FORMAT1, but adds a 円 suffix.
        /// </summary>
        private const string FORMAT8 = "###,###,###,##0,,円,-,円"; //平均基準単価
        private const string FORMAT9 = "###,###,###,##0.000,,,-,"; //金額
        /// <summary>
        /// The .NET fixed-point format string, giving three decimals: 1.5.ToString("f3") produces
        /// "1.500".
        /// </summary>
        private const string F3 = "f3"; //Rtrimして数値比較を行うのに使用

        /// <summary>
        /// These strings name the detail grouping and the relation, not data columns.
        /// </summary>
        private const string MEISAI_GROUP = "meisaiGroup";
        private const string RELATION = "Relation";
        private const string MEISAI_NO = "MEISAI_NO";
        private const string SLASH = "/"; //工事区分/機器区分 構成文字列
        private const string MINUS = "-"; //機器区分 未設定文字列

        /// <summary>
        /// Comma followed by a space. It differs from COMMA_NOSPACE, which is the Japanese
        /// ideographic comma.
        /// </summary>
        private const string COMMA = ", ";

        /// <summary>
        /// This is the full-width "、" character, not an ASCII comma.
        /// </summary>
        private const string COMMA_NOSPACE = "、"; //リスト型で文字列をつなげる際の区切り文字

        /// <summary>
        /// Full-width colon. The ASCII colon is the separate COLON constant below.
        /// </summary>
        private const string COLON_SYMBOL = "：";

        /// <summary>
        /// Held as a string, so matching against it is a text comparison, not a numeric one.
        /// </summary>
        private const string GENKASHUKEI_ROMU = "700"; //労務費

        private const string PERCENT = "%";

        private const string ASTERISK = "*"; //定価率に使用
        private const string COLON = ":";
        /// <summary>
        /// Composite format template: string.Format(SUM, "X") yields "SUM(X)".
        /// </summary>
        private const string SUM = "SUM({0})";
        private const string ROOT = "ROOT";
        private const string TOTAL = "合計";
        private const string SIMULATION_FILE = "シミュレーション_";
        private const string TEMPLATE_FILE_NAME = "シミュレーションExcel出力.xlsx"; //Excel出力テンプレート
        private const string EXCEL_FORMAT_PRCNT = "#,##0.0%"; //Excel出力用フォーマット
        /// <summary>
        /// The 0 placeholders force at least three integer digits, so 0.05 prints as 005.0%. The
        /// trailing # allows a second decimal digit only when it is needed.
        /// </summary>
        private const string EXCEL_FORMAT_PRCNT_2 = "#,000.0#%"; //Excel出力用フォーマット
        /// <summary>
        /// Excel section format: negative values use the second section, which shows the minus sign
        /// and colors the text red.
        /// </summary>
        private const string EXCEL_FORMAT_DECIMAL = "#,##0.000;[赤]-#,##0.000"; //Excel出力用フォーマット
        private const string EXCEL_FORMAT1 = "###,###,###,##0"; //Excel出力用フォーマット
        /// <summary>
        /// The trailing "_ " in Excel reserves the width of one space after the number, so values
        /// do not sit flush against the cell edge.
        /// </summary>
        private const string EXCEL_DECIMAL_FORMAT = "#,##0.000_ ";//Excel出力用フォーマット

        #endregion メンバー定数

        #region メンバー変数

        /// <summary>
        /// Starts false, so nothing is marked for saving until this is set.
        /// </summary>
        private bool kohiSaveFlag = false; //連想型入力対応

        //明細工種共通経費/明細共通経費の表示フラグ
        private bool kohiSaveFlag_meisaiDetail = false;

        /// <summary>
        /// This flag is separate from kohiSaveFlag_meisaiDetail, so the two kinds of shared expense
        /// can be tracked independently.
        /// </summary>
        private bool kohiSaveFlag_meisaiInf = false;

        //意匠登録の更新フラグ 常設試算用
        private bool ishikiSaveFlag = false;

        //シミュレーションデータ作成バックグラウンド実行中フラグ
        private bool isSimulationDataBgWork = false;

        //入り側区分（工種、パターン参照）
        private int inMotoKbn = K_ESCOMPASS_COMMON_LIB.A0005_InMotoKbn.KOSHU;

        //出側区分（工種、工種ｸﾞﾙｰﾌﾟ、ﾊﾟﾀｰﾝ、パターン参照）
        private int outMotoKbn = K_ESCOMPASS_COMMON_LIB.A0009_OutMotoKbn.KOSHU;

        //全列表示フラグ
        private bool isShowAllColumns = false;

        //Agl製作時にベースBを作成してその機器を使った
        //Aのシミュレーションの表示対応
        //表示のみなので更新等は考慮しない
        private IEnumerable<UdtReadIsshikiUwagakiListRet> buzaiIchiranInf;

        //建設物価改定対応
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiDenki;

        /// <summary>
        /// This list and queryBuzaiKuucho share an element type with queryBuzaiDenki and
        /// buzaiIchiranInf. All of them are null until they are assigned.
        /// </summary>
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiEisei;
        private IList<UdtReadIsshikiUwagakiListRet> queryBuzaiKuucho;

        //フォント色
        private int meishoColor = K_ESCOMPASS_COMMON_LIB.A0164_HyojiKensakuIroKbn.KOTEI7;

        /// <summary>
        /// Holds a color code from the A0164 constants, not a color value. It defaults to KOTEI9,
        /// whereas meishoColor defaults to KOTEI7.
        /// </summary>
        private int kakeritsuColor = K_ESCOMPASS_COMMON_LIB.A0164_HyojiKensakuIroKbn.KOTEI9;

        #endregion メンバー変数

        /// <summary>
        /// 表示モードの種類
        /// </summary>
        public TEIKA_RT_DISP_TYPE TeikaRtDispType;

    }
}
