/*
 * Holds the fixed values and shared state for exporting estimate and cost data to Excel workbooks.
 * The constants cover sheet names, unit and remark labels, Excel column letters and cell
 * addresses, zero-based row and column indexes for each sheet layout, pixel-to-point factors, and
 * codes for row attributes, rounding and print types. The fields hold the fetched project,
 * breakdown, detail and name-master data, the Excel creation object, and working values such as
 * column widths, page counters and flags. Some column positions are kept both as a letter and as a
 * zero-based index, so the two forms must be changed together.
 */
using System.Web;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Data.Linq;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.View;


using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json.Linq;
using IENUM = System.Collections.Generic.IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtDatateikyoMeisaiDetailRet>;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// H040.EXCEL出力機能
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        #region 単位等備考文字列
        /// <summary>
        /// Unit text for lump-sum rows, kept apart from SU_ISSHIKI: this is only the unit label,
        /// while SU_ISSHIKI is the quantity text shown when the unit is empty.
        /// </summary>
        private const string TANI_SHIKI = "式";                       // 単位：式
        private const string SU_ISSHIKI = "一式";                     // 単位が空かつ数量が1のとき
        /// <summary>
        /// Starts with one ideographic space (U+3000), so the subtotal label sits one full-width
        /// character in from the joined name it is placed beside.
        /// </summary>
        private const string KETUGOU_KEI = "\u3000計";                // 結合結果調整用文字(全角全角半端帰省)
        /// <summary>
        /// Same leading ideographic space as KETUGOU_KEI, for grand-total rows; both labels must
        /// keep the same padding so subtotal and total rows line up.
        /// </summary>
        private const string KETUGOU_GOUKEI = "\u3000合計";           // 結合結果調整用文字(全角全角半端帰省)
        /// <summary>
        /// Ends with a full-width colon, so any amount or text appended directly after it reads as
        /// the value of this remark label.
        /// </summary>
        private const string HIMOKUKYOUTUUKOUHI_MEI = "費目共通工費："; // 備考：費目共通工費
        /// <summary>
        /// Half-width space (U+0020); SPACE_WIDE is the full-width one, and the two are not
        /// interchangeable when text is padded to a fixed width.
        /// </summary>
        private const string SPACE = " ";                      // スペース(半角スペース)
        /// <summary>
        /// Ideographic space (U+3000), one full-width character wide, which keeps separated
        /// element-total text aligned with other full-width text.
        /// </summary>
        private const string SPACE_WIDE = "\u3000";                    // 要素計区切り(全角スペース
        /// <summary>
        /// Summary-column label for the row that absorbs the rounding difference produced by the
        /// HASU_CHOSEI_CD_* rounding codes.
        /// </summary>
        private const string TEKIYO_HASU = "端数調整";                // 摘要：端数調整

        /// <summary>
        /// Fixed label text; keeping it here means every use of it has the same spelling.
        /// </summary>
        private const string SETUBI_KOJI = "設備工事";

        //Sheet名
        private const string KAGAMI_UCHIWAKE = "鑑内訳";
        /// <summary>
        /// Portrait variant of the KAGAMI_UCHIWAKE sheet name; the landscape one follows.
        /// </summary>
        private const string KAGAMI_UCHIWAKE_TATE = "鑑内訳縦";
        /// <summary>
        /// Landscape variant of KAGAMI_UCHIWAKE; the name must match the sheet name in the workbook
        /// exactly, or a lookup by name finds nothing.
        /// </summary>
        private const string KAGAMI_UCHIWAKE_YOKO = "鑑内訳横";
        //鑑一階層選択区分
        public const string KAGAMI_TYPE_KBN_2_TEMPLATE = "第一階層を載せる";
        /// <summary>
        /// Sheet names from here through KAGAMI are compared as exact strings, so full-width and
        /// half-width characters must match the workbook.
        /// </summary>
        private const string KAGAMI_YOKOSYO = "要項書";
        private const string KAGAMI_DATA = "鑑データ";
        private const string KAGAMI_YOKOSYO_DATA = "要項書データ";
        /// <summary>
        /// Landscape layout whose column indexes are the *_YOKO constants; YOKO_RETSU_ADD applies
        /// to this layout.
        /// </summary>
        private const string YOKOSHO_1_YOKO = "要項書1横";
        /// <summary>
        /// Portrait layout whose column indexes are the *_TATE constants.
        /// </summary>
        private const string YOKOSHO_1_TATE = "要項書1縦";
        private const string MITSUMORI_JOKENSHO = "見積条件書";
        private const string KAGAMI_YOKO = "鑑横";
        private const string KAGAMI_TATE = "鑑縦";
        /// <summary>
        /// The four *_PRIROZA names are the A4 landscape and portrait variants of the 鑑 sheet, each
        /// split into an estimate (見積) and a breakdown (内訳) version.
        /// </summary>
        private const string KAGAMI_YOKO_MITSUMORI_PRIROZA = "鑑A4横_見積";
        private const string KAGAMI_YOKO_UCHIWAKE_PRIROZA = "鑑A4横_内訳";
        private const string KAGAMI_TATE_MITSUMORI_PRIROZA = "鑑A4縦_見積";
        private const string KAGAMI_TATE_UCHIWAKE_PRIROZA = "鑑A4縦_内訳";
        /// <summary>
        /// Shortest sheet name in the set; every other 鑑 sheet name begins with these same
        /// characters.
        /// </summary>
        private const string KAGAMI = "鑑";
        /// <summary>
        /// Label texts from here through DOLLAR_TANI are inserted into cell text rather than used
        /// as sheet names.
        /// </summary>
        private const string KIJUN_SURYO = "基準数量";
        private const string BESI = "別紙";
        private const string DAIKA = "代価";
        private const string PERCENT = "%";
        /// <summary>
        /// Full-width Latin T used as the tsubo unit mark, matching KIJUN_SURYO_TANI_KBN_TSUBO; a
        /// half-width T is a different character.
        /// </summary>
        private const string TUBO_TANI = "Ｔ";
        /// <summary>
        /// Single square-metre character (U+33A1), not the two characters m and 2.
        /// </summary>
        private const string SQUARE_METRE = "㎡";
        /// <summary>
        /// Currency suffixes written with half-width parentheses, one for yen and one for dollars.
        /// </summary>
        private const string YEN_TANI = "(円)";
        private const string DOLLAR_TANI = "($)";
        #endregion

        #region 前提見積設定の印刷区分の情報
        /// <summary>
        /// 前提見積設定の印刷区分【部位】
        /// </summary>
        private const string RETSU_BUI = "1";
        /// <summary>
        /// 前提見積設定の印刷区分【積算備考】
        /// </summary>
        private const string RETSU_SEKISAN_BIKO = "9";
        /// <summary>
        /// 前提見積設定の印刷区分【歩掛り率】
        /// </summary>
        private const string RETSU_SATEI_RITSU = "10";
        /// <summary>
        /// 前提見積設定の印刷区分【経費行等に表示する名称】
        /// </summary>
        private const string RETSU_KEIHIKOIM_TN = "11";
        /// <summary>
        /// 前提見積設定の印刷区分【見積明細備考積算参考歩掛区分】
        /// </summary>
        private const string RETSU_MITSUMORI_TN = "12";
        #endregion

        #region PIXEL等のサイズ情報
        /// <summary>
        /// Column width per character; a column meant to hold 10 characters comes to 10 × 8.59 =
        /// 85.9.
        /// </summary>
        private const double COL_MOJI_PIXEL = 8.59;                   // 1文字あたりの列幅
        /// <summary>
        /// Close to the inverse of PIXEL_TO_POINT: 1.33 × 0.75 = 0.9975, so converting a value one
        /// way with one factor and back with the other returns almost the same number.
        /// </summary>
        private const double ROW_MOJI_PIXEL = 1.33;                   // 1文字あたりの行幅
        /// <summary>
        /// Standard 96-DPI ratio of 72 points to 96 pixels; a 20-pixel height gives 20 × 0.75 = 15
        /// points.
        /// </summary>
        private const double PIXEL_TO_POINT = 0.75;                   // ピクセルからポイントに変換するときに用いる係数
        /// <summary>
        /// Kept apart from PIXEL_TO_POINT, so sheet scaling can be adjusted without changing the
        /// pixel-to-point conversion.
        /// </summary>
        private const double DPI_RATE = 0.89;                         // シートの大きさを拡張するための倍率

        /// <summary>
        /// Factor applied to portrait (縦) layouts only; landscape layouts have no such constant.
        /// </summary>
        private const double TATE_FONT_PIXEL = 0.71;                  // 縦の場合、論理計算上の文字列ピクセル数 * TateFontSizePixel > 実際の文字列ピクセル数であるため
        private const double SYOSUTEN_ICHI = 4.6D;                    // 小数点以下位置
        /// <summary>
        /// Added to the base column numbers of the 要項書1横 layout: quantity 2 becomes 3 + 5 = 8 and
        /// unit 2 becomes 4 + 5 = 9. Changing it moves both columns together.
        /// </summary>
        private const int YOKO_RETSU_ADD = 5;                       // 要項書1横フォーマットにあるB列とC列は空白列のため
        private const int KASEN_LONG = 16;
        private const int KASEN_SHORT = 2;

        /// <summary>
        /// 要項書1横の備考行、コメント2行は既存内訳明細画面にない。印刷区分のみある。固定値:23
        /// </summary>
        private const int PAGE_MIGISITA_SYANAIYOKO_RETU_3 = 23;

        #endregion

        #region 階層表示件数・数値情報

        /// <summary>
        /// 基準面積歩掛区分-歩掛正
        /// </summary>
        private const int KIJUN_MENSEKI_RENDO_KBN_HOTEI = 1;

        /// <summary>
        /// 基準面積歩掛区分-施工
        /// </summary>
        private const int KIJUN_MENSEKI_RENDO_KBN_SEKO = 2;

        /// <summary>
        /// 基準数量単位区分-坪
        /// </summary>
        private const int KIJUN_SURYO_TANI_KBN_TSUBO = 0;
        #endregion

        #region ログ用情報

        /// <summary>
        /// 小数点以下の有効行数
        /// </summary>
        private const int ROUND_DIGIT_DECIMAL_3 = 4;

        /// <summary>
        /// 有効行数
        /// </summary>
        private const int ROUND_DIGIT_INTEGER_0 = 0;

        /// <summary>
        /// 少数点以下行数
        /// </summary>
        private const int DECIMAL_COUNT_ZERO = 0;

        #endregion

        #region 要素計用情報
        /// <summary>
        /// マイナス記号
        /// </summary>
        private const string MINUS = "-";
        /// <summary>
        /// 明細属性：特殊行（別紙親）
        /// </summary>
        private const string GYO_ZOKUSEI_BESHI_OYA = "B";
        /// <summary>
        /// 明細属性ごと削除行
        /// </summary>
        private const string GYO_ZOKUSEI_DELETE = "D";
        /// <summary>
        /// 明細属性：特殊行（積上げ内訳内容行）
        /// </summary>
        private const string GYO_ZOKUSEI_GOUSEI_UCHIWAKE = "G";
        /// <summary>
        /// 明細属性：特殊行（別紙明細行）
        /// </summary>
        private const string GYO_ZOKUSEI_BESHI_MEISAI = "BM";
        /// <summary>
        /// 明細属性：附属合成行
        /// </summary>
        private const string GYO_ZOKUSEI_FUZOKU_GOUSEI = "F";
        /// <summary>
        /// 明細属性：附属合成明細行
        /// </summary>
        private const string GYO_ZOKUSEI_FUZOKU_GOUSEI_MEISAI = "FM";
        /// <summary>
        /// 摘要情報別紙記号
        /// </summary>
        private const string GYO_ZOKUSEI_BESHI_KIGO = "別";
        /// <summary>
        /// 端数調整コード：千円切捨て
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRISUTE = "000";
        /// <summary>
        /// 端数調整コード：千円切上げ
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRIAGE = "001";
        /// <summary>
        /// 端数調整コード：千円四捨五入
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_SHISHAGONYU = "999";
        /// <summary>
        /// 取引先印刷粋1：社内（再計算1)
        /// </summary>
        private const int COUNT_SHANAI_KANRI_KBN_1 = 1;
        /// <summary>
        /// 取引先印刷粋1：社内（取引先A単価計・原価再計算)
        /// </summary>
        private const int COUNT_SHANAI_KANRI_KBN_2 = 2;
        /// <summary>
        /// 取引先印刷粋1：社内1(工事毎、発盤毎原価計)
        /// </summary>
        private const int COUNT_SHANAI_KANRI_KBN_3 = 3;
        /// <summary>
        /// 取引先印刷粋1：社内2
        /// </summary>
        private const int COUNT_SHANAI_KANRI_KBN_4 = 4;
        #endregion

        #region 社内管理様の印刷用情報
        /// <summary>
        /// 列幅非表示
        /// </summary>
        private const double COL_WIDTH_NOT_DISPLAY = 0D;
        #region 要項書1横機能定義
        /// <summary>
        /// 改頁条件員左：無しなので0固定
        /// </summary>
        private const int ROW_INDEX_DUMMY = 0;

        /// <summary>
        /// 要項書1横の改頁条件：24行毎に改頁
        /// </summary>
        private const int ROW_COUNT_SHANAI_HEIRETSU = 24;

        /// <summary>
        /// 要項書1横の改頁条件：44行毎（常に）に改頁
        /// </summary>
        private const int ROW_COUNT_SHANAI_JOGE = 44;

        /// <summary>
        /// 改ページ条件列左：無しなので0固定
        /// </summary>
        private const int COLUMN_INDEX_DUMMY = 0;

        /// <summary>
        /// 要項書1横の数量2
        /// </summary>
        private const int COLUMN_INDEX_SURYO2_YOKO = 3 + YOKO_RETSU_ADD;

        /// <summary>
        /// 要項書1横の単位2
        /// </summary>
        private const int COLUMN_INDEX_TANI2_YOKO = 4 + YOKO_RETSU_ADD;

        /// <summary>
        /// 要項書1横の備考2行目
        /// </summary>
        private const int COLUMN_INDEX_BIKO2_YOKO = 13 - 1;

        /// <summary>
        /// 要項書1横の数量3
        /// </summary>
        private const int COLUMN_INDEX_SURYO3_YOKO = 14 - 1;

        /// <summary>
        /// 要項書1横の金額3
        /// </summary>
        private const int COLUMN_INDEX_KINGAKU3_YOKO = 17 - 1;

        /// <summary>
        /// 要項書1横の数量4
        /// </summary>
        private const int COLUMN_INDEX_SURYO4_YOKO = 19 - 1;

        /// <summary>
        /// 要項書1横の金額4
        /// </summary>
        private const int COLUMN_INDEX_KINGAKU4_YOKO = 22 - 1;

        /// <summary>
        /// 要項書1横の備考4
        /// </summary>
        private const int COLUMN_INDEX_BIKO4_YOKO = 23 - 1;

        /// <summary>
        /// 要項書1横の差額
        /// </summary>
        private const int COLUMN_INDEX_SAGAKU_YOKO = 24 - 1;

        /// <summary>
        /// 要項書1横のコメント1行目
        /// </summary>
        private const int COLUMN_INDEX_COMMENT1_YOKO = 25 - 1;

        /// <summary>
        /// 要項書1横のコメント2行目
        /// </summary>
        private const int COLUMN_INDEX_COMMENT2_YOKO = 26 - 1;

        /// <summary>
        /// 開始行番号：背景罫線用
        /// </summary>
        private const int INDEX_BORDER_START_SHANAI_KANRI_YOKO = 2;

        /// <summary>
        /// 終了行番号：背景罫線用
        /// </summary>
        private const int INDEX_BORDER_END_SHANAI_KANRI_YOKO = 22;

        #endregion

        #region 要項書1縦機能定義

        /// <summary>
        /// 要項書1縦の差額
        /// </summary>
        private const int COLUMN_INDEX_SAGAKU_TATE = 8 - 1;

        /// <summary>
        /// 要項書1縦のTSUBO単価
        /// </summary>
        private const int COLUMN_INDEX_TSUBO_TANKA_TATE = 9 - 1;

        /// <summary>
        /// 要項書1縦の備考
        /// </summary>
        private const int COLUMN_INDEX_BIKO_TATE = 10 - 1;

        /// <summary>
        /// 要項書1縦のコメント1行目
        /// </summary>
        private const int COLUMN_INDEX_COMMENT1_TATE = 12 - 1;

        /// <summary>
        /// 要項書1縦のコメント2行目
        /// </summary>
        private const int COLUMN_INDEX_COMMENT2_TATE = 13 - 1;


        /// <summary>
        /// 開始行番号：背景罫線用
        /// </summary>
        private const int INDEX_BORDER_START_SHANAI_KANRI_TATE = 3;

        /// <summary>
        /// 終了行番号：背景罫線用
        /// </summary>
        private const int INDEX_BORDER_END_SHANAI_KANRI_TATE = 41;
        #endregion

        #region 罫線
        /// <summary>
        /// 罫線の種類区分：細罫線
        /// </summary>
        private const int BORDER_STYLE_KBN_THIN = 0;
        #endregion
        #endregion

        #region 印刷出力列定義_見積書・内訳書 
        /// <summary>
        /// 工事名フォーマット文言
        /// </summary>
        private const string KOSHU_FORMAT_STR = "【{0} - {1}】";
        #endregion

        #region 印刷出力列定義_増減明細書定数 

        /// <summary>
        /// シート名(原価対比明細)
        /// </summary>
        private const string SHEET_ASG_GENKATAIHI = "原価対比明細";

        /// <summary>
        /// シート名(増減明細)
        /// </summary>
        private const string SHEET_ZOUGEN_ASG_MEISAI = "増減明細";

        // 列定義
        /// <summary>
        /// 増減額列位置
        /// </summary>
        private const int COLUMN_INDEX_ASG_ZOUGENGAKU = (14 - 1);

        /// <summary>
        /// 単原価列位置
        /// </summary>
        private const int COLUMN_INDEX_ASG_KIN_2 = (12 - 1);

        ///<summary>
        /// 番号列位置
        /// </summary>
        private const int COLUMN_INDEX_ASG_BIKO_1 = (8 - 1);

        /// <summary>
        /// 原価列位置
        /// </summary>
        private const int COLUMN_INDEX_ASG_KIN_3 = 17 - 1;

        /// <summary>
        /// 増減列位置
        /// </summary>
        private const int COLUMN_INDEX_ASG_KIN_4 = 22 - 1;


        #endregion

        #region 原価対比表 OPCD_6(COL_INDEX_系)
        //ASGエクセル用 行位置・列位置
        private const string COLUMN_INDEX_KIGO_OPCD_6 = "1";          //記号

        /// <summary>
        /// The OPCD_6 column indexes are strings, not ints, so they must be parsed before any
        /// arithmetic or numeric comparison; "2" and 2 do not compare equal.
        /// </summary>
        private const string COLUMN_INDEX_NAME_OPCD_6 = "2";           //名称

        /// <summary>
        /// Summary column, three columns to the right of the name column.
        /// </summary>
        private const string COLUMN_INDEX_TEKIYO_OPCD_6 = "5";         //摘要

        /// <summary>
        /// Same value as COLUMN_INDEX_TANKA_OPCD_6, so amount and unit price refer to one column; a
        /// change to one should be checked against the other.
        /// </summary>
        private const string COLUMN_INDEX_KINGAKU_OPCD_6 = "11";       //金額

        #region 請求金額
        /// <summary>
        /// Column letter L is the 12th column, which is zero-based index 11, the same column as
        /// COLUMN_INDEX_KINGAKU_OPCD_6.
        /// </summary>
        private const string COLUMN_KINGAKU_OPCD_6 = "L";              //請求金額

        /// <summary>
        /// Stored as an int, unlike the string indexes above it, so it can be used in arithmetic
        /// without parsing.
        /// </summary>
        private const int COLUMN_INDEX_BIKO_OPCD_6 = 7;                //請求金額備考

        #endregion

        #region 原価金額
        /// <summary>
        /// Letter S, the 19th column. The gross-profit section uses R (COLMUN_RIGHT_KG_OPCD_6) for
        /// cost amounts, so the two areas do not share a cost column.
        /// </summary>
        private const string COLUMN_KINGAKU_GENKA_OPCD_6 = "S";        //原価金額

        /// <summary>
        /// Integer offset for the cost-remark position; NEBIKI_BIKO_HOSEI_OPCD_6 plays the same
        /// role for discounts.
        /// </summary>
        private const int BIKO_HOSEI_OPCD_6 = 15;                      //原価備考

        #endregion

        /// <summary>
        /// Equal to COLUMN_INDEX_KINGAKU_OPCD_6 ("11").
        /// </summary>
        private const string COLUMN_INDEX_TANKA_OPCD_6 = "11";         //単価

        /// <summary>
        /// Column of the site cell, paired with ROW_INDEX_GENBA_OPCD_6.
        /// </summary>
        private const int COLUMN_INDEX_GENBA_OPCD_6 = 23;              //現場

        //鑑の粗利
        /// <summary>
        /// 鑑の粗利の金額（EXCELセル名称）
        /// </summary>
        private const string COLMUN_SONEKI_KG_KAGAMI_OPCD_6 = "V";
        /// <summary>
        /// 鑑の粗利の金額
        /// </summary>
        private const int COLMUN_INDEX_SONEKI_KG_KAGAMI_OPCD_6 = (22 - 1);
        /// <summary>
        /// 鑑の粗利の利率（EXCELセル名称）
        /// </summary>
        private const string COLMUN_SONEKI_RT_KAGAMI_OPCD_6 = "Y";
        /// <summary>
        /// 鑑の粗利の利率
        /// </summary>
        private const int COLMUN_INDEX_SONEKI_RT_KAGAMI_OPCD_6 = (25 - 1);

        /// <summary>
        /// Row of the site cell, paired with COLUMN_INDEX_GENBA_OPCD_6.
        /// </summary>
        private const int ROW_INDEX_GENBA_OPCD_6 = 9;                   //現場
        /// <summary>
        /// Names run from C29 to C52 and amounts from L29 to L52: 52 − 29 + 1 = 24 rows. The start
        /// and end addresses must be changed in pairs to keep the two ranges the same height.
        /// </summary>
        private const string CELL_NAME_START_OPCD_6 = "C29";
        private const string CELL_KINGAKU_START_OPCD_6 = "L29";
        private const string CELL_NAME_END_OPCD_6 = "C52";
        private const string CELL_KINGAKU_END_OPCD_6 = "L52";

        /// <summary>
        /// Discount-remark offset, larger than the cost-remark offset BIKO_HOSEI_OPCD_6 (15).
        /// </summary>
        private const int NEBIKI_BIKO_HOSEI_OPCD_6 = 20;                 //値引き備考補正位置

        /// <summary>
        /// Zero-based row indexes sit one below the Excel row number: ROW_INDEX_SHOKEI_OPCD_6 (53)
        /// goes with cell L54. Index 52 is therefore Excel row 53, the row just after the C29:C52
        /// and L29:L52 ranges end.
        /// </summary>
        private const int ROW_INDEX_NEBIKI_OPCD_6 = 52;                 //値引き

        /// <summary>
        /// Index 53 is Excel row 54, the same row as CELL_SHOKEI_OPCD_6.
        /// </summary>
        private const int ROW_INDEX_SHOKEI_OPCD_6 = 53;                 //正味合計

        /// <summary>
        /// The cell address and the row index must move together; shifting only one of them makes
        /// reads and writes land on different rows.
        /// </summary>
        private const string CELL_SHOKEI_OPCD_6 = "L54";                //正味合計

        /// <summary>
        /// Index 54 matches CELL_SHOHIZEI_OPCD_6 ("L55") under the same one-row offset.
        /// </summary>
        private const int ROW_INDEX_SHOHIZEI_OPCD_6 = 54;                 //消費税

        private const string CELL_SHOHIZEI_OPCD_6 = "L55";                //消費税

        /// <summary>
        /// Index 55 is Excel row 56, the row after consumption tax.
        /// </summary>
        private const int ROW_INDEX_GOKEI_OPCD_6 = 55;               //請負代金額

        #region 粗利
        /// <summary>
        /// MOTO and SAKI positions form source and destination pairs: gross-profit amount and rate
        /// move from columns 24 and 25 to columns 13 and 14, keeping the rate one column to the
        /// right of the amount.
        /// </summary>
        private const int COLUMN_INDEX_SONEKIGAKU_MOTO_OPCD_6 = 24;     //粗利金額

        private const int COLUMN_INDEX_SONEKIRITSU_MOTO_OPCD_6 = 25;    //粗利率

        /// <summary>
        /// Destination column for the gross-profit amount; the rate goes one column to its right.
        /// </summary>
        private const int COLUMN_INDEX_SONEKIGAKU_SAKI_OPCD_6 = 13;     //粗利金額

        private const int COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6 = 14;    //粗利率

        /// <summary>
        /// The L and R letters give the billed and cost amount columns on which the gross-profit
        /// columns below are based.
        /// </summary>
        private const string COLMUN_LEFT_KG_OPCD_6 = "L";               //請求金額

        private const string COLMUN_RIGHT_KG_OPCD_6 = "R";              //原価金額

        /// <summary>
        /// U is the 21st column, zero-based index 20, the same value as
        /// COL_INDEX_SONEKIGAKU_OPCD_6.
        /// </summary>
        private const string COLMUN_SONEKIGAKU_OPCD_6 = "U";            //粗利金額

        /// <summary>
        /// X is the 24th column, zero-based index 23, the same value as
        /// COL_INDEX_SONEKIRITSU_OPCD_6.
        /// </summary>
        private const string COLMUN_SONEKIRITSU_OPCD_6 = "X";           //粗利率

        /// <summary>
        /// Zero-based form of COLMUN_SONEKIGAKU_OPCD_6; the letter and the index must be changed
        /// together.
        /// </summary>
        private const int COL_INDEX_SONEKIGAKU_OPCD_6 = 20;

        /// <summary>
        /// Zero-based form of COLMUN_SONEKIRITSU_OPCD_6, three columns to the right of the amount
        /// index.
        /// </summary>
        private const int COL_INDEX_SONEKIRITSU_OPCD_6 = 23;

        #endregion
        #endregion

        #region 見積書内訳書明細書 OPCD_9(MEI_COL_INDEX_系)
        /// <summary>
        /// The MEI_* detail-row indexes are strings, like the OPCD_6 indexes, and must be parsed
        /// before numeric use.
        /// </summary>
        private const string MEI_COL_INDEX_KIGO_OPCD_6 = "1";             //明細の記号

        private const string MEI_COL_INDEX_TEI_NAME_OPCD_6 = "2";           //明細の摘要名称

        private const string MEI_COL_INDEX_TEI_TEKIYO_OPCD_6 = "5";             //明細の摘要

        /// <summary>
        /// Quantity, unit, unit price and amount sit in consecutive columns 8 to 11.
        /// </summary>
        private const string MEI_COL_INDEX_TEI_SURYO_OPCD_6 = "8";          //見積明細数量

        private const string MEI_COL_INDEX_TEI_TANI_OPCD_6 = "9";           //見積明細単位

        private const string MEI_COL_INDEX_TEI_TANKA_OPCD_6 = "10";          //見積明細単価

        /// <summary>
        /// The same value as COLUMN_INDEX_KINGAKU_OPCD_6, so detail-row amounts and summary amounts
        /// share one column.
        /// </summary>
        private const string MEI_COL_INDEX_TEI_KG_OPCD_6 = "11";           //見積明細金額

        /// <summary>
        /// Net unit price and net amount are two columns apart (15 and 17), and the net remark
        /// follows at 21.
        /// </summary>
        private const string MEI_COL_INDEX_NET_TANKA_OPCD_6 = "15";          //正味明細単価

        private const string MEI_COL_INDEX_NET_KG_OPCD_6 = "17";          //正味明細金額

        /// <summary>
        /// Rightmost column used by the detail-row layout.
        /// </summary>
        private const string MEI_COL_INDEX_NET_BIKO_OPCD_6 = "21";             //正味明細備考

        #endregion

        #region(現場代理人)費目書 OPCD_10
        //ASGエクセル用 行位置・列位置
        private const int ROW_INDEX_HEADER_OPCD_10 = 18;                  // ヘッダー行の位置

        /// <summary>
        /// Header text for the specification column: two ideographic spaces, 仕, three ideographic
        /// spaces, then 様. The padding is part of the text, so trimming it changes the header
        /// width.
        /// </summary>
        private const string COL_HEADINFO_KIKAKU_OPCD_10 = "\u3000\u3000仕\u3000\u3000\u3000様";     //仕様

        /// <summary>
        /// String column indexes for the OPCD_10 sheet, ascending from the symbol in column 1 to
        /// the remark in column 23.
        /// </summary>
        private const string COLUMN_INDEX_KIGO_OPCD_10 = "1";

        private const string COLUMN_INDEX_NAME_OPCD_10 = "2";           //名称

        private const string COLUMN_INDEX_KIKAKU_OPCD_10 = "7";         //規格

        /// <summary>
        /// Quantity, unit, unit price and amount are at 11, 14, 15 and 18, so quantity spans three
        /// columns and unit price three before the amount.
        /// </summary>
        private const string COLUMN_INDEX_SURYO_OPCD_10 = "11";         //数量

        private const string COLUMN_INDEX_TANI_OPCD_10 = "14";          //単位

        private const string COLUMN_INDEX_TANKA_OPCD_10 = "15";          //単価

        private const string COLUMN_INDEX_KINGAKU_OPCD_10 = "18";        //金額

        /// <summary>
        /// Right-most data column, below the print-area limit PRINT_AREA_MAX_X_OPCD_10 ("28").
        /// </summary>
        private const string COLUMN_INDEX_BIKO_OPCD_10 = "23";          //備考

        /// <summary>
        /// Rows 31, 32 and 33 are the total rows for items 6, 7 and 8; each footer row below is 7
        /// rows further down (38, 39, 40).
        /// </summary>
        private const int ROW_INDEX_GOKEI_TMP6_OPCD_10 = 31;             //出力先行数分OFFSET

        private const int ROW_INDEX_GOKEI_TMP7_OPCD_10 = 32;             //出力先行数分OFFSET

        private const int ROW_INDEX_GOKEI_TMP8_OPCD_10 = 33;             //出力先行数分OFFSET

        /// <summary>
        /// Footer row for item 6; it pairs with ROW_INDEX_GOKEI_TMP6_OPCD_10 (31) by the same 7-row
        /// gap as the other two pairs.
        /// </summary>
        private const int ROW_INDEX_FOOTER_TEMP6_OPCD_10 = 38;             //項目６　フッター出力先行位置

        private const int ROW_INDEX_FOOTER_TEMP7_OPCD_10 = 39;             //項目７　フッター出力先行位置

        private const int ROW_INDEX_FOOTER_TEMP8_OPCD_10 = 40;             //項目８　フッター出力先行位置

        /// <summary>
        /// Footer text positions: centred text uses column 10 and right-aligned text column 24,
        /// which stays left of the print-area limit of 28.
        /// </summary>
        private const int COLUMN_INDEX_FOOTER_CENTER_OPCD_10 = 10;         //フッター用中央揃え位置

        private const int COLUMN_INDEX_FOOTER_RIGHT_OPCD_10 = 24;          //フッター用右揃え位置

        /// <summary>
        /// Kept as a string like the other OPCD_10 positions, so it must be parsed before any
        /// numeric comparison with a column index.
        /// </summary>
        private const string PRINT_AREA_MAX_X_OPCD_10 = "28";               //印刷範囲X軸の最終値
        #endregion

        /// <summary>
        /// ExcelCreator関連定数
        /// </summary>
        /// <remarks>
        /// ExcelCreatorから返却される値を定数化
        /// </remarks>
        private const int EXCELCREATOR_RESULT = 0;

        #region DataTableのシート名・項目名情報
        /// <summary>
        /// テーブル用シート名
        /// </summary>
        private const string OUTPUT_SHEET_NAME = "実行予算(取込)";
        #region タイトル定義
        /// <summary>
        /// 原価Excel出力_行番号_タイトル1行目
        /// </summary>
        private const int ROW_GENKA_EXCEL_TITLE1 = 1;
        /// <summary>
        /// 原価Excel出力_行番号_タイトル2行目
        /// </summary>
        private const int ROW_GENKA_EXCEL_TITLE2 = 2;
        /// <summary>
        /// 原価Excel出力_行番号_リスト開始行
        /// </summary>
        private const int ROW_GENKA_EXCEL_LIST_START = 3;
        #endregion
        #region 列の位置(原価Excel出力)

        /// <summary>
        /// 列の位置(原価Excel出力)_階層
        /// </summary>
        private const int COL_GENKA_EXCEL_KAISO = 0;
        /// <summary>
        /// 列の位置(原価Excel出力)_小項目番号
        /// </summary>
        private const int COL_GENKA_EXCEL_SYO_KOMOKU_BANGO = 1;
        /// <summary>
        /// 列の位置(原価Excel出力)_品名
        /// </summary>
        private const int COL_GENKA_EXCEL_HINMEI = 2;
        /// <summary>
        /// 列の位置(原価Excel出力)_規格・寸法
        /// </summary>
        private const int COL_GENKA_EXCEL_KIKAKU_SUNPO = 3;
        /// <summary>
        /// 列の位置(原価Excel出力)_数量
        /// </summary>
        private const int COL_GENKA_EXCEL_SURYO = 4;
        /// <summary>
        /// 列の位置(原価Excel出力)_単位
        /// </summary>
        private const int COL_GENKA_EXCEL_TANI = 5;
        /// <summary>
        /// 列の位置(原価Excel出力)_単価
        /// </summary>
        private const int COL_GENKA_EXCEL_TANKA = 6;
        /// <summary>
        /// 列の位置(原価Excel出力)_金額
        /// </summary>
        private const int COL_GENKA_EXCEL_KINGAKU = 7;
        /// <summary>
        /// 列の位置(原価Excel出力)_備考
        /// </summary>
        private const int COL_GENKA_EXCEL_BIKO = 8;
        /// <summary>
        /// 列の位置(原価Excel出力)_明細属性
        /// </summary>
        private const int COL_GENKA_EXCEL_MEISAI_ZOKUSEI = 9;
        /// <summary>
        /// 列の位置(原価Excel出力)_調書番号
        /// </summary>
        private const int COL_GENKA_EXCEL_TYOSHO_BANGO = 10;
        /// <summary>
        /// 列の位置(原価Excel出力)_要素
        /// </summary>
        private const int COL_GENKA_EXCEL_YOSO = 11;
        #endregion
        #region ヘッダータイトル(原価Excel出力)
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_COMPASS
        /// </summary>
        private const string TITLE_COMPASS = "COMPASS出力";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_階層
        /// </summary>
        private const string TITLE_COL_KAISO = "階層";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_小項目番号
        /// </summary>
        private const string TITLE_COL_SYO_KOMOKU_BANGO = "小項目番号";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_品名
        /// </summary>
        private const string TITLE_COL_HINMEI = "品名";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_規格・寸法
        /// </summary>
        private const string TITLE_COL_KIKAKU_SUNPO = "規格・寸法";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_数量
        /// </summary>
        /// <remarks>書式修正のため、スペース残してます。</remarks>
        private const string TITLE_COL_SURYO = "数 量";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_単位
        /// </summary>
        private const string TITLE_COL_TANI = "単位";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_実行予算
        /// </summary>
        private const string TITLE_COL_JIKO_YOSAN = "実行予算";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_単価
        /// </summary>
        /// <remarks>書式修正のため、スペース残してます。</remarks>
        private const string TITLE_COL_TANKA = "単 価";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_金額
        /// </summary>
        /// <remarks>書式修正のため、スペース残してます。</remarks>
        private const string TITLE_COL_KINGAKU = "金  額 ";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_備考
        /// </summary>
        private const string TITLE_COL_BIKO = "備考(ｴｸｾﾙﾌｧｲﾙｺﾒﾝﾄ)";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_明細属性
        /// </summary>
        private const string TITLE_COL_MEISAI_ZOKUSEI = "明細属性";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_調書番号
        /// </summary>
        private const string TITLE_COL_TYOSHO_BANGO = "調書番号";
        /// <summary>
        /// ヘッダータイトル(原価Excel出力)_要素
        /// </summary>
        private const string TITLE_COL_YOSO = "要素";
        #endregion
        #endregion

        #region フィールド
        /// <summary>
        /// Data-provision result object for the current export.
        /// </summary>
        private WsDatateikyoRet datateikyoRet;

        /// <summary>
        /// Excel creation data object; the Backup field beside it has the same type and is held as
        /// a separate reference.
        /// </summary>
        private DObjExcelCreate dobjExcelCreate;
        /// <summary>
        /// Same type as dobjExcelCreate; replacing one field does not change what the other holds
        /// unless the two are set to the same object.
        /// </summary>
        private DObjExcelCreate dobjExcelCreateBackup;

        /// <summary>
        /// Project and property information for the export.
        /// </summary>
        private UdtIOProjectBukenInf projectBukenInf;

        #region 一般名称リスト

        /// <summary>
        /// 見積書ページコントロール
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> hanyoNameMaster;

        #endregion

        /// <summary>
        /// List of breakdown symbols, kept as an IEnumerable like the other master lists.
        /// </summary>
        private IEnumerable<UdtUchiwakeKigoListRet> uchiwakeKigoList;

        /// <summary>
        /// CASE判定のための情報
        /// </summary>
        private IList<DObjMitsumorishoAtoInf> mitsumorishoAtoInfList;  //OPCD_6


        /// <summary>
        /// 後付表示設定情報
        /// </summary>
        private DObjMitsumoriPageInf mitsumoriPageInf;  //OPCD_6

        /// <summary>
        /// 見積書Excel印刷―前提見積設定の指数印刷IndexRow
        /// </summary>
        private Dictionary<long, List<long>> mitsumoriIshikiShuyakuRow = new Dictionary<long, List<long>>();  //OPCD_9

        /// <summary>
        /// 明細情報
        /// </summary>
        private IEnumerable<UdtDatateikyoMeisaiInfRet> shukeiMeisaiInf;

        /// <summary>
        /// 明細付属情報(歩掛情報)
        /// </summary>
        private IENUM shukeiMeisaiDetail;

        /// <summary>
        /// 工事経費明細付属情報
        /// </summary>
        private IEnumerable<UdtDatateikyoKohiDetailRet> shukeiKohiDetail;

        /// <summary>
        /// 内訳情報
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> oUchiwakeInf;

        /// <summary>
        /// 見積書Excel印刷のワークデータ
        /// </summary>
        /// <remarks>各帳票Excel印刷で使用するワークデータをFormクラスで保持する</remarks>
        DObjMitsumorishoExcelWkRetsu mitsumorishoExcelWkRetsu;  //OPCD_9

        /// <summary>
        /// メニュー名のリスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> hanyoNameList;

        /// <summary>
        /// 別紙データのリスト
        /// </summary>
        private DObjMitsumorishoBeshiNo meisaiBesshiNo;
        /// <summary>
        /// 別紙データのリスト
        /// </summary>
        private List<DObjMitsumorishoBeshiNo> meisaiBesshiList;
        /// <summary>
        /// 代価データのリスト
        /// </summary>
        private DObjMitsumorishoDaikaNo meisaiDaikaNo;
        /// <summary>
        /// 代価データのリスト
        /// </summary>
        private List<DObjMitsumorishoBeshiNo> daikaNoList;

        //OPCD_10
        private WsDatateikyoRet dataTekiyoHyoshi;
        /// <summary>
        /// Breakdown data held beside dataTekiyoHyoshi, separately from oUchiwakeInf.
        /// </summary>
        private IEnumerable<UdtDatateikyoUchiwakeInfRet> hyoshiUchiwakeInf;

        /// <summary>
        /// 印刷完了フラグ
        /// </summary>
        bool printEnd;

        /// <summary>
        /// 歩掛の値保存用パラメータ
        /// </summary>
        private string kanzangokijyunSu_Biko;

        //OPCD_10
        /// <summary>
        /// 行番号の開始値
        /// </summary>
        private int startBRow;

        /// <summary>
        /// シート名の指定
        /// </summary>
        private string sheetNameB;

        /// <summary>
        /// 単位欄の幅調整
        /// </summary>
        private double RETSU_TANI_WIDTH;

        /// <summary>
        /// 単位欄の幅調整のとき用（初回フラグがtrueの時に実行）
        /// </summary>
        private double RETSU_TANI_WIDTH_FIRST;

        /// <summary>
        /// 数量欄の幅調整
        /// </summary>
        private double RETSU_SU_WIDTH;

        /// <summary>
        /// 注記（補正後ページ印刷）設定
        /// </summary>
        private int hoseiPageCnt;

        /// <summary>
        /// 注記出力（補正後ページ）フラグ
        /// </summary>
        private bool hoseiOutputFlg;

        /// <summary>
        /// 注記（補正後ページ枚数）設定
        /// </summary>
        private int hoseiPageSu;

        /// <summary>
        /// 第1階層のチェック文字
        /// </summary>
        private string daiichiKaisouBukkenMeisyo_LengthCheck;

        /// <summary>
        /// 出力データに、第一階層が含まれているか
        /// </summary>
        private bool outDaichikaisouFlg = false;

        /// <summary>
        /// 附属明細が含まれているかどうか
        /// </summary>
        bool Fuzokugousei;
        #endregion

        /// <summary>
        /// Starts at 0; the name suggests an on/off value, but only this initial value is shown.
        /// </summary>
        private int iGrpCellOnOff = 0;
        /// <summary>
        /// Starts false for every new instance.
        /// </summary>
        private bool beshiflg_dalrivo = false;
    }
}
