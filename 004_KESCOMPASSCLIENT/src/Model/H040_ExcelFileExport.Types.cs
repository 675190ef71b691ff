using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Drawing;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 対価内訳書・送り状・納品書・領収書エクセル出力
    /// </summary>
    public partial class H040_ExcelFileExport
    {
        /// <summary>
        /// Writes a formula into (outX, outY) that rounds the product of two cells to a few
        /// significant digits, so the sheet recalculates the rounded value when either input cell
        /// is edited.
        /// </summary>
        private void setKeihikomitan_Dalrivo(int outX, int outY, int keihikomirtColum, int mitsumoritnColum, decimal keisanKeka)
        {
            string strFuncFormula = string.Empty;
            // The cost-inclusive rate is read from the row above the output row (outY - 1), while
            // the estimate unit price is read from the output row itself. Both columns are taken
            // as given by the caller.
            String keihiKomiCol = ExcelUtility.Point2Alphabet(new Point(keihikomirtColum, outY - 1));
            String mitumoriCol = ExcelUtility.Point2Alphabet(new Point(mitsumoritnColum, outY));
            // The digit count is LEN(INT(ABS(product))). From 4 digits up it keeps 3 significant
            // digits, otherwise 2. For example 12345.6 has 5 digits, so ROUND(x,-2) gives 12300.
            // 123.4 has 3 digits, so ROUND(x,-1) gives 120. 0.5 has 1 digit ("0"), so ROUND(x,1)
            // leaves 0.5.
            strFuncFormula = "=IF(LEN(INT(ABS("
                    + keihiKomiCol + "*" + mitumoriCol
                    + ")))>=4, ROUND("
                    + keihiKomiCol + "*" + mitumoriCol
                    + ", -LEN(INT(ABS(" + keihiKomiCol + "*" + mitumoriCol
                    + ")))+3), ROUND(" + keihiKomiCol + "*" + mitumoriCol
                    + ", -LEN(INT(ABS(" + keihiKomiCol + "*" + mitumoriCol
                    + ")))+2))";
            // keisanKeka is passed to Func together with the formula. The formula text is not
            // checked against it.
            excelCreator.Pos(outX, outY).Func(strFuncFormula, keisanKeka);
        }

        /// <summary>坪換算係数定数</summary>
        private static readonly decimal TUBO_KANZAN_KEISU = 3.30579M;

        /// <summary> 対価計算書１ページ目　各行に対する総行数</summary>
        private static readonly int?[] KAGAMI1_SOUGYOUSU =
        {
            26, // 明細書A４横 17行
            27, // 明細書A４横 18行＝Topシート添付有り
            28, // 明細書A４横 19行＝Topシート添付無し
            39, // 明細書A４横 17行_２台目
            41, // 明細書A４横 18行＝Topシート添付有り_２台目
            43, // 明細書A４横 19行＝Topシート添付無し_２台目
            34, // 明細書A４縦 24行
            35, // 明細書A４縦 25行
            36, // 明細書A４縦 26行
            22, // 明細書車内 17行
            39, // 明細書車内 18行
        };

        /// <summary>対価計算書１ページ目 内1枚目の明細行数（内幅枠含む）</summary>
        private static readonly int[] KAGAMI_UCHIWAKE_1PAGE_MEISAI_GYOSU =
        {
            10, // 明細書A４横 17行
            11, // 明細書A４横 18行
            12, // 明細書A４横 19行
            10, // 明細書A４横 17行_２台目
            11, // 明細書A４横 18行_２台目
            12, // 明細書A４横 19行_２台目
            15, // 明細書A４縦 24行
            16, // 明細書A４縦 25行
            17, // 明細書A４縦 26行
            25, // 明細書車内 17行
        };

        /// <summary>版面右下明細行に対する列数</summary>
        private static readonly int?[] PAGE_MIGISITA_MEISAI_RETU =
        {
            8, // 明細書A４横
            8, // 明細書A４横
            8, // 明細書A４横
            8, // 明細書A４横_２台目
            8, // 明細書A４横_２台目
            8, // 明細書A４横_２台目
            8, // 明細書A４縦
            8, // 明細書A４縦
            8, // 明細書A４縦
            13, // 明細書車内
            8, // 明細書車内
        };

        #region model

        /// <summary>
        /// Work record for one detail line, keyed by MEISAI_NO, BUKEN_NO and UCHIWAKE_NO.
        /// OYA_MEISAI_NO points to a parent detail line. Every key may be null.
        /// </summary>
        private class syuyakuWork
        {
            /// <summary>明細No</summary>
            public Nullable<long> MEISAI_NO { get; set; }
            /// <summary>物件番号</summary>
            public Nullable<int> BUKEN_NO { get; set; }
            /// <summary>内訳No</summary>
            public Nullable<long> UCHIWAKE_NO { get; set; }
            /// <summary>親明細No</summary>
            public Nullable<long> OYA_MEISAI_NO { get; set; }
            /// <summary>部位名称</summary>
            public string BUI_NM { get; set; }
            public Nullable<int> MOTO_TEI_KBN { get; set; }
            /// <summary>明細名称</summary>

            public string MEISAI_NM { get; set; }
        }

        /// <summary>
        /// Records where a unit price cell and its total cell sit, each with its own sheet name.
        /// The two cells can be on different worksheets, so a reference between them needs the
        /// sheet name as well as X and Y.
        /// </summary>
        private class tankaSansyo
        {
            /// <summary>単価セルX</summary>
            public int tankaX { get; set; }

            /// <summary>単価セルY</summary>
            public int tankaY { get; set; }

            /// <summary>エクセルワークシート単価シート名称</summary>
            public string tankaSeetName { get; set; }

            /// <summary>計セルX</summary>
            public int keiX { get; set; }

            /// <summary>計セルY</summary>
            public int keiY { get; set; }

            /// <summary>エクセルワークシート計シート名称</summary>
            public string keiSeetName { get; set; }

            /// <summary>内訳No</summary>
            public System.Nullable<long> uchiwakeNo { get; set; }

            /// <summary>明細No</summary>
            public System.Nullable<long> meisaiNo { get; set; }

            /// <summary>元帳工種枝番</summary>
            public int motoTeiKbn { get; set; }

            /// <summary>付属合成フラグ、付属合成フラグ</summary>
            public bool fuzokuGoseiFlg { get; set; }

            /// <summary>計算結果</summary>
            public Nullable<decimal> keisanKekka { get; set; }

            /// <summary>単価シート非表示フラグ</summary>
            public bool tankaHiddenFlg { get; set; }

            /// <summary>関経理フラグ</summary>
            public bool kankeigiriFlg { get; set; }
        }

        /// <summary>
        /// Excel treats text that starts with "=" as a formula. A leading apostrophe makes it plain
        /// text, and the apostrophe itself does not show in the cell.
        /// </summary>
        private string AddApostropheIfStartsWithEqual(string input)
        {
            // Null and empty input are returned unchanged. Only a leading "=" is handled; other
            // formula-starting characters pass through as they are.
            if (!string.IsNullOrEmpty(input) && input.StartsWith("="))
            {
                return "'" + input;
            }
            return input;
        }

        #endregion model

        #region 対価計算書

        #region 型

        /// <summary>
        /// These members have no explicit values, so MEISAI is 0 and BESI_DAIKA is 1. Reordering
        /// them changes those values.
        /// </summary>
        private enum MEISAI_SYORI_KBN
        {
            MEISAI,
            BESI_DAIKA
        }

        /// <summary>
        /// 編集データ区分列挙型
        /// </summary>
        private enum EDIT_DATA_KBN
        {
            /// <summary>
            /// The values are set explicitly, so adding or reordering members does not change them.
            /// </summary>
            WK_HENSHU_KBN_MEISAI = 0,
            WK_HENSHU_KBN_HEAD = 1,
            WK_HENSHU_KBN_FOOTER = 2
        }

        /// <summary>
        /// 明細行データ区分列挙型
        /// </summary>
        private enum MEISAIGYO_DATA_KBN
        {
            /// <summary>通常</summary>
            WK_MEISAI_KBN_TSUJYO = 0,
            /// <summary>コメント</summary>
            WK_MEISAI_KBN_COMENT = 1,
            /// <summary>合計(小計)</summary>
            WK_MEISAI_KBN_GOKEI = 2,
            /// <summary>値引き</summary>
            WK_MEISAI_KBN_NEBIKI = 3,
            /// <summary>中項目タイトル</summary>
            WK_MEISAI_KBN_MTITLE = 4,
            /// <summary>品目</summary>
            WK_MEISAI_KBN_HIMOKU = 5,
            /// <summary>一式</summary>
            WK_MEISAI_KBN_ISSHIKI = 6,
            /// <summary>根拠有り</summary>
            WK_MEISAI_KBN_KONKYO = 7,
            /// <summary>端数</summary>
            WK_MEISAI_KBN_HASU = 8,
            /// <summary>不明</summary>
            WK_MEISAI_KBN_UNKNOWN = 9,
            /// <summary>A様式 直接工事費</summary>
            WK_MEISAI_KBN_KEILEVEL1 = 10,
            /// <summary>A様式 共通仮設費</summary>
            WK_MEISAI_KBN_KEILEVEL2 = 11,
            /// <summary>A様式 間接工事費</summary>
            WK_MEISAI_KBN_KEILEVEL3 = 12,
            /// <summary>A様式 一般管理費等</summary>
            WK_MEISAI_KBN_KEILEVEL4 = 13,
            /// <summary>A様式 工事原価</summary>
            WK_MEISAI_KBN_KEILEVEL5 = 14,
            /// <summary>A様式 工事価格</summary>
            WK_MEISAI_KBN_KEILEVEL6 = 15,
            /// <summary>A様式 消費税</summary>
            WK_MEISAI_KBN_KEILEVEL7 = 16,
            /// <summary>A様式 イ.共通仮設費(率分)</summary>
            WK_MEISAI_KBN_KEILEVEL8 = 17,
            /// <summary>A様式 ロ.現場管理費</summary>
            WK_MEISAI_KBN_KEILEVEL9 = 18,
            /// <summary>A様式 工事価格</summary>
            WK_MEISAI_KBN_KEILEVEL10 = 19,
            /// <summary>A様式 工事原価</summary>
            WK_MEISAI_KBN_KEILEVEL11 = 20,
            /// <summary>A様式 工事価格(施工内訳)</summary>
            WK_MEISAI_KBN_KEILEVEL12 = 21,
            /// <summary>A様式 一般管理費計</summary>
            WK_MEISAI_KBN_KEILEVEL13 = 22
        }

        /// <summary>
        /// 枠区分
        /// </summary>
        private enum getBorderPrm
        {
            /// <summary> 外枠 </summary>
            outerBorder,
            /// <summary> 内枠 </summary>
            innerBorder
        }

        /// <summary>
        /// 処理区分
        /// </summary>
        private enum SYORI_KBN
        {
            /// <summary>
            /// 外訳
            /// </summary>
            WK_SYORI_KBN_OUCHIWAKE = 0,
            /// <summary>
            /// 内訳
            /// </summary>
            WK_SYORI_KBN_UCHIWAKE = 1,
            /// <summary>
            /// 明細1次
            /// </summary>
            WK_SYORI_KBN_MEISAI = 2,
            /// <summary>
            /// 明細2次
            /// </summary>
            WK_SYORI_KBN_2JIMEISAI = 3
        };

        /// <summary>
        /// PRT被り仕切り区分
        /// </summary>
        private enum PRT_KINTOWARI_KBN
        {
            /// <summary> 工区被りなし </summary>
            WK_KITOU_KBN_SINAI,
            /// <summary> 工区跨り上 </summary>
            WK_KITOU_KBN_JYODAN,
            /// <summary> 工区跨り下 </summary>
            WK_KITOU_KBN_GEDAN,
            /// <summary> 工区跨り上下 </summary>
            WK_KITOU_KBN_JYOGEDAN,
            /// <summary> 物件被り </summary>
            WK_KITOU_KBN_BUKKEN
        };

        /// <summary>
        /// エクセル
        /// </summary>
        public enum PRINT_TEMPLATE
        {
            /// <summary>
            /// Member values come from declaration order, starting at 0. Inserting a member changes
            /// the value of every member after it.
            /// </summary>
            A4_YOKO_17_1, //明細書A4横１台 17行
            A4_YOKO_18_1, //明細書A4横1台 18行
            A4_YOKO_19_1, //明細書A4横1台 19行

            A4_YOKO_17_2, //明細書A4横２台 17行
            A4_YOKO_18_2, //明細書A4横２台 18行
            A4_YOKO_19_2, //明細書A4横２台 19行

            A4_TATE_24, //明細書A4縦 24行
            A4_TATE_25, //明細書A4縦 25行
            A4_TATE_26, //明細書A4縦 26行

            /// <summary>
            /// SYANAI_YOKO and SYANAI_TATE carry the same "18行" comment as SYANAI_YOKO_18 and
            /// SYANAI_TATE_18, but they are separate enum values.
            /// </summary>
            SYANAI_YOKO,        //明細書車内(横) 18行
            SYANAI_TATE,        //明細書車内(縦) 18行

            SYANAI_YOKO_18,     //明細書車内(横) 18行
            SYANAI_YOKO_19,     //明細書車内(横) 19行
            SYANAI_TATE_18,     //明細書車内(縦) 18行
            SYANAI_TATE_19      //明細書車内(縦) 19行
        }

        /// <summary>
        /// 枠数及び明細設定行結構体（下左）
        /// </summary>
        private struct BeshiBunboPosition
        {
            /// <summary>
            /// X
            /// </summary>
            public int X { get; set; }

            /// <summary>
            /// Y
            /// </summary>
            public int Y { get; set; }
        }
        #endregion

        #endregion 対価計算書
    }
}
