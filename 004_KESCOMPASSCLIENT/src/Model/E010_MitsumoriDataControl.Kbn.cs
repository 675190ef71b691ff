/*
 * Declares the code sets used across this partial class. Private enums take their values from
 * CategoryConstant or from fixed attribute numbers, so the code compares named values instead of
 * raw numbers; the recalculation markers and the public cell type sit here too. The file also
 * holds forKikakuList, the set of provisional detail numbers used by ReflectOperationInfo. That
 * method empties the set at its start and adds a number whenever a detail's summary text is taken
 * from the existing row. Afterwards it reads the set to copy that row's summary back onto the
 * inserted record.
 */
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（汎用名称のカテゴリと区分コード）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>属性計区分の名称のカテゴリ表示区分</summary>
        private enum HENYO_CODE : int
        {
            /// <summary>内訳属性計区分</summary>
            HANYO_UCHIWAKE_ZOKUSEI_KEI = CategoryConstant.UCHIWAKE_ZOKUSEI_KEI_KBN,
            /// <summary>明細属性計区分</summary>
            HANYO_MEISAI_ZOKUSEI_KEI = CategoryConstant.MEISAI_ZOKUSEI_KEI_KBN,
            /// <summary>最終見積（明細）の属性計区分</summary>
            SAISHU_MITSUMORI_ZOKUSEI_KEI = CategoryConstant.MEISAI_ZOKUSEI_KEI_KBN,
        }

        /// <summary>明細の名称のカテゴリ表示区分</summary>
        private enum DATA_SYUBETSU : int
        {
            /// <summary>
            /// Each member equals the CategoryConstant of the same name, so casting a member to int
            /// gives that constant.
            /// </summary>
            MEISAI_ZOKUSEI_KBN = CategoryConstant.MEISAI_ZOKUSEI_KBN,
            MEISAI_SHUBETSU_KBN = CategoryConstant.MEISAI_SHUBETSU_KBN,
            KEI_KBN = CategoryConstant.KEI_KBN,
            MEISAI_ZOKUSEI_KEI_KBN = CategoryConstant.MEISAI_ZOKUSEI_KEI_KBN,
        }

        /// <summary>内訳の名称のカテゴリ表示区分</summary>
        private enum HanyoCode : int
        {
            /// <summary>
            /// KEI_KBN here and KEI_KBN in DATA_SYUBETSU map to the same CategoryConstant, so the
            /// two enums agree on that value.
            /// </summary>
            UCHIWAKE_ZOKUSEI_KBN = CategoryConstant.UCHIWAKE_ZOKUSEI_KBN,
            UCHIWAKE_SHUBETSU_KBN = CategoryConstant.UCHIWAKE_SHUBETSU_KBN,
            KEI_KBN = CategoryConstant.KEI_KBN,
        }

        /// <summary>内訳属性（空行からメイン行にする属性）</summary>
        private enum AttributeCD : int
        {
            /// <summary>メイン</summary>
            Main = 77,
        }

        /// <summary>元停区分</summary>
        private enum MOTO_TEI_KBN : int
        {
            /// <summary>1行目（消費税区分の1行目）</summary>
            VALUE_1 = 1,
        }

        /// <summary>見積パネルの属性</summary>
        private enum MITSUMORI_PANEL_ZOKUSEI : int
        {
            /// <summary>外空行（明細属性）</summary>
            SOTO_KARAGYO = 78,
            /// <summary>内個別時給例外（表示形式）</summary>
            UCHI_KOBETSU_JIKYUREIGAI = 34,
        }

        /// <summary>入力テーブルの区分</summary>
        private static class InputTable
        {
            /// <summary>内訳属性区分</summary>
            public enum UchiwakeTyp : int
            {
                /// <summary>賃貸</summary>
                CHINTAI = 79,
                /// <summary>呼箱</summary>
                YOBAKO = 80,
                /// <summary>平均</summary>
                HEIGIN = 81,
                /// <summary>連動あり</summary>
                RENDOARI = 82,
            }
        }

        /// <summary>列の再計算区分（UdtIOColumnPatternDetail.COL_TYPE）</summary>
        private static class ColumnTypeConstant
        {
            /// <summary>再計算する</summary>
            public const string RECAL = "RECAL";
            /// <summary>再計算しない</summary>
            public const string NOT_RECAL = "NOT_RECAL";
        }

        /// <summary>
        /// 列のセル型（DObjMitsumoriColumnInf.CellType。E010_MitsumoriColumn のセル型と同じ番号）
        /// </summary>
        public enum enmCellType : int
        {
            /// <summary>値（数値）</summary>
            Value = 2,
        }

        /// <summary>文字認識の反映で規格（摘要）を入れた明細の仮明細No</summary>
        private HashSet<long?> forKikakuList = new HashSet<long?>();
    }
}
