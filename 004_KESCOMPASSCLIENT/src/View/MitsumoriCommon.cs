/*
 * Holds layout positions for the comparison-sheet export as a single string constant, public
 * static int fields grouped in nested static classes, and two enums. The int fields can be changed
 * by any caller and are shared process-wide. Each reset method writes its literals back. The two
 * enums give fixed alternative column layouts where each vendor block is six columns wide instead
 * of four.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System.IO.Packaging;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// The class has no instance state, and every member shown is static or a nested type.
    /// </summary>
    public class MitsumoriCommon
    {
        #region 定数
        //見積比較表シート名称
        public const string UCHIWAKEMEISAI_SHEET_H_NM = "見積比較表_";

        //シート入力単位
        //1.MEISAI_KAKUNO_S_ROW = 10行目

        #region 科目別内訳明細設定用

        public static int MEISAI_KAKUNO_S_ROW_NUM = 10;


        public static void resetMEISAI_KAKUNO_S_ROW_NUM()
        {
            MEISAI_KAKUNO_S_ROW_NUM = 10;
        }


        #endregion


        public static class UM_ROW_SHEET_DATA
        {
            /// <summary>
            /// The BUKKEN_NO and UCWK_NO values share row 9 and differ only by column.
            /// </summary>
            public static int UM_ROW_BUKKEN_NO = 9;
            public static int UM_ROW_UCWK_NO = 9;
            public static int UM_ROW_UCWK_KAISO_NM = 7;
            public static int UM_ROW_UCWK_KG_TOTAL = 1;

            public static int UM_ROW_GYOSHA_NAME = 3;

            /// <summary>
            /// Restores all five row fields to their declared values.
            /// </summary>
            public static void resetUM_ROW_SHEET_DATA()
            {
                UM_ROW_BUKKEN_NO = 9;
                UM_ROW_UCWK_NO = 9;
                UM_ROW_UCWK_KAISO_NM = 7;
                UM_ROW_UCWK_KG_TOTAL = 1;

                UM_ROW_GYOSHA_NAME = 3;
            }

        }

        public static class UM_COL_SHEET_DATA
        {
            public static int UM_COL_BUKKEN_NO = 10;
            public static int UM_COL_UCWK_NO = 11;
            public static int UM_COL_UCWK_KAISO_NM = 2;
            public static int UM_COL_UCWK_KG_TOTAL = 7;

            /// <summary>
            /// Vendor name columns step by UM_COL_GYOSHA_COL_ADD: column = 9 + (n − 1) × 4, so
            /// vendor 3 is 9 + 2 × 4 = 17 and vendor 10 is 45.
            /// </summary>
            public static int UM_COL_GYOSHA1_NAME = 9;
            public static int UM_COL_GYOSHA2_NAME = 13;
            public static int UM_COL_GYOSHA3_NAME = 17;
            public static int UM_COL_GYOSHA4_NAME = 21;
            public static int UM_COL_GYOSHA5_NAME = 25;
            public static int UM_COL_GYOSHA6_NAME = 29;
            public static int UM_COL_GYOSHA7_NAME = 33;
            public static int UM_COL_GYOSHA8_NAME = 37;
            public static int UM_COL_GYOSHA9_NAME = 41;
            public static int UM_COL_GYOSHA10_NAME = 45;


            public static int UM_COL_GYOSHA_COL_ADD = 4;
            public static void resetUM_COL_SHEET_DATA()
            {
                // Only these two fields are written back. The other column fields keep whatever
                // values were last assigned to them.
                UM_COL_GYOSHA1_NAME = 9;
                UM_COL_GYOSHA_COL_ADD = 4;
            }
        }
        //西工種
        public enum UM_COL_SHEET_DATA_ELLEZA
        {
            UM_COL_BUKKEN_NO = 10,
            UM_COL_UCWK_NO = 11,
            UM_COL_UCWK_KAISO_NM = 2,
            UM_COL_UCWK_KG_TOTAL = 7,

            /// <summary>
            /// Same formula as the class above but with a step of 6: vendor 10 is 9 + 9 × 6 = 63.
            /// </summary>
            UM_COL_GYOSHA1_NAME = 9,
            UM_COL_GYOSHA2_NAME = 15,
            UM_COL_GYOSHA3_NAME = 21,
            UM_COL_GYOSHA4_NAME = 27,
            UM_COL_GYOSHA5_NAME = 33,
            UM_COL_GYOSHA6_NAME = 39,
            UM_COL_GYOSHA7_NAME = 45,
            UM_COL_GYOSHA8_NAME = 51,
            UM_COL_GYOSHA9_NAME = 57,
            UM_COL_GYOSHA10_NAME = 63,
            UM_COL_GYOSHA_COL_ADD = 6
        }


        public static class UM_COL_RECORD
        {
            public static int UM_COL_NO = 1;
            public static int UM_COL_MEISHO = 2;
            public static int UM_COL_KIKAKU = 3;
            public static int UM_COL_SURYO = 4;
            public static int UM_COL_TANI = 5;
            public static int UM_COL_TANKA = 6;
            public static int UM_COL_KG = 7;
            public static int UM_COL_BIKO = 7;
            public static int UM_COL_SAIYO = 8;

            //各業者列
            public static int UM_COL_GYOSHA1_KOMI_TANKA = 9;

            public static int UM_COL_GYOSHA1_SATEI_TANKA = 10;
            public static int UM_COL_GYOSHA1_SATEI_KINGAKU = 11;
            public static int UM_COL_GYOSHA1_SHITAMITSUMORI_COMMENT = 12;
            public static int UM_COL_GYOSHA_COL_ADD = 4;

            /// <summary>
            /// Restores the fields listed here. UM_COL_BIKO, UM_COL_SAIYO,
            /// UM_COL_GYOSHA1_SATEI_KINGAKU and UM_COL_GYOSHA1_SHITAMITSUMORI_COMMENT are not
            /// touched.
            /// </summary>
            public static void resetUM_COL_RECORD()
            {
                UM_COL_NO = 1;
                UM_COL_MEISHO = 2;
                UM_COL_KIKAKU = 3;
                UM_COL_SURYO = 4;
                UM_COL_TANI = 5;
                UM_COL_TANKA = 6;
                UM_COL_KG = 7;
                UM_COL_GYOSHA1_KOMI_TANKA = 9;
                UM_COL_GYOSHA1_SATEI_TANKA = 10;
                UM_COL_GYOSHA_COL_ADD = 4;
            }
        }

        public enum UM_COL_RECORD_NISNI
        {
            UM_COL_NO = 1,
            UM_COL_MEISHO = 2,
            UM_COL_KIKAKU = 3,
            UM_COL_SURYO = 4,
            UM_COL_TANI = 5,
            UM_COL_TANKA = 6,
            UM_COL_KG = 7,
            UM_COL_SAIYO = 8,
            //各業者列
            UM_COL_GYOSHA1_GYOSHA_TN = 9,
            UM_COL_GYOSHA1_GYOSHA_KG = 10,
            UM_COL_GYOSHA1_KOMI_TANKA = 11,
            UM_COL_GYOSHA1_KOMI_KG = 12,
            UM_COL_GYOSHA1_SATEI_TANKA = 13,
            UM_COL_GYOSHA1_SATEI_KINGAKU = 14,
            UM_COL_GYOSHA_COL_ADD = 6
        }

        #endregion

        /// <summary>
        /// The constructor does nothing, since the class keeps no per-instance data.
        /// </summary>
        public MitsumoriCommon()
        {
        }
    }
}
