/*
 * Holds the constants and fields that the other parts of this partial class share. The constants
 * cover number display format, tree top-node text, a row-count correction, name suffixes, a
 * detail-row offset, a 35000-row detail limit and three rounding-adjustment codes. The fields keep
 * the estimate panel, its initialization data and the detail calculation view model.
 */
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.View;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010/E060/E070用：業者別積算制御クラス
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region 定数

        /// <summary>
        /// 小数第何位までの数値表示を許容するか
        /// </summary>
        private const string DECIMAL_FORMAT_NORMAL = "#,##0.####";

        /// <summary>
        /// 優先単価区分ツリーの最上位ノードを表す文字列
        /// </summary>
        private const string TOP_NODE_STRING = "-1";

        /// <summary>
        /// 諸雑費対象で画面上複数行を表示する値
        /// </summary>
        private const int SHITASPL_MULTI_ROW_HOSEI = 2;

        /// <summary>
        /// NET金額の接尾辞
        /// </summary>
        private const string NET_SUFFIX = "_0";
        /// <summary>
        /// Suffix in the same set as NET_SUFFIX. The values "_0", "_90" and "_1" all differ, so
        /// when appended to one base name they give three separate names, such as X_0, X_90 and
        /// X_1.
        /// </summary>
        private const string GAIBU_SUFFIX = "_90";
        /// <summary>
        /// Has no summary comment of its own, so the suffix comment above NET_SUFFIX is the only
        /// description these three suffixes share.
        /// </summary>
        private const string TEISHUTSU_SUFFIX = "_1";

        /// <summary>
        /// 参照用VM接尾辞
        /// </summary>
        private const string STR_SUFFIX = "_STR";

        /// <summary>
        /// 明細_行処理区分に足す値
        /// </summary>
        private const int MEISAI_SHORI_KBN_OFFSET = 3;

        /// <summary>
        /// 明細部最大件数
        /// </summary>
        private const int MEISAI_MAX_COUNT = 35000;

        /// <summary>
        /// 端数調整コード：すべて切捨
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRISUTE = "000";

        /// <summary>
        /// 端数調整コード：すべて切上
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRIAGE = "001";

        /// <summary>
        /// 端数調整コード：すべて四捨五入
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_SHISHAGONYU = "999";

        #endregion

        #region フィールド

        /// <summary>
        /// 見積画面パネル
        /// </summary>
        private K_ESCOMPASS_CLIENT.View.E010_MitsumoriPanel _Panel;

        /// <summary>
        /// 初期化したデータを格納
        /// </summary>
        private WsMitsumoriInitializeInf _MitsumoriInitData;

        /// <summary>
        /// 明細ビューモデル
        /// </summary>
        private VmMeisaiCalc _MeisaiData;

        #endregion
    }
}
