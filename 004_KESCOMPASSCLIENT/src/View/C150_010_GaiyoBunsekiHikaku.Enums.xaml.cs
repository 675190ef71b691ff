/*
 * Declares three private enums that give names to fixed column and row positions for the
 * C150_010_GaiyoBunsekiHikaku window. They are gathered in this part of the partial class and
 * carry no logic. Each member's number is its position, so inserting, removing or reordering a
 * member moves every member after it.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using System.Windows.Threading;
using SYMETEC_COMMON_LIB.Constant;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C150_010_GaiyoBunsekiHikaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        #region 定数（クラス定数）
        /// <summary>
        /// Zero-based column positions: KAMOKU is 0, and the eleven members run up to SHUKEI1_TO,
        /// which is 10.
        /// </summary>
        private enum EXCEL_COL
        {
            KAMOKU = 0,
            KOMOKU,
            KG_SU,
            KG_SU_TANI_NM,
            SAIYO_SUTI,
            SAIYO_TANI_NM,
            SANSHUTSU_SUTI,
            SANSHUTSU_TANI_NM,
            JIDO_SHUDO_KBN,
            SHUKEI1_FROM,
            SHUKEI1_TO
        }
        /// <summary>
        /// One-based, unlike the other two enums: NO is 1 and each following member adds one, so
        /// DENKITSUBO_TANKA_HEIKIN is 7, KOMOKU_START is 8 and KOMOKU_START_HEIKIN is 9.
        /// </summary>
        private enum GRAPH_COL
        {
            /// <summary>No</summary>
            NO = 1,
            /// <summary>物件名</summary>
            BUKEN_NM,
            /// <summary>物件名サブ</summary>
            BUKEN_NM_SUB,
            /// <summary>延床面積</summary>
            NOBEYUKA,
            /// <summary>延床面積(坪)</summary>
            NOBEYUKATSUBO,
            /// <summary>直接工事費坪単価</summary>
            DENKITSUBO_TANKA,
            /// <summary>直接工事費坪単価の平均</summary>
            DENKITSUBO_TANKA_HEIKIN,
            /// <summary>項目グラフ</summary>
            KOMOKU_START,
            /// <summary>項目グラフ平均</summary>
            KOMOKU_START_HEIKIN,
        }
        /// <summary>
        /// Zero-based row positions: NENGAPI_1 is 0, and the eleven members run up to
        /// SETSUBI_GENKA, which is 10.
        /// </summary>
        private enum ROW_INF
        {
            /// <summary>工事年月</summary>
            NENGAPI_1 = 0,
            /// <summary>支店</summary>
            SHITEN_NM,
            /// <summary>建築地</summary>
            KENCHIKUCHI_NM,
            /// <summary>建物用途1</summary>
            TATEMONO_YOUTO_NM_1,
            /// <summary>敷地面積</summary>
            SHIKICHI_MENSEKI,
            /// <summary>建築面積</summary>
            KENCHIKU_MENSEKI,
            /// <summary>延床面積</summary>
            NOBEYUKA_MENSEKI,
            /// <summary>地上階数</summary>
            CHIJO_KAI_SU,
            /// <summary>地下階数</summary>
            CHIKA_KAI_SU,
            /// <summary>工期</summary>
            KOKI_KIKAN_TSUKI,
            /// <summary>設備原価</summary>
            SETSUBI_GENKA,
        }
        #endregion
    }
}
