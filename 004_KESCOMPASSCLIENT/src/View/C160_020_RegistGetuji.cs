/*
 * Holds constants for the site-by-site summary input window: resident-flag values, the labels of
 * the subtotal and total rows, and a fixed set of column widths. The non-resident and resident
 * flags are bools, but the total flag is a string set to null, so it has a different type from the
 * other two.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;


using K_ESCOMPASS_COMMON_LIB.DataObject;


using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
	    /// <summary>
    /// 現場別総括表画面(入力用） クラス
    /// </summary>
    public partial class C160_020_RegistGetuji : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数

        /// <summary>
        /// 常駐フラグ.非常駐
        /// </summary>
        private const bool JOCHUFLG_HIJOCHU = false;

        /// <summary>
        /// 常駐フラグ.常駐
        /// </summary>
        private const bool JOCHUFLG_JOCHU = true;

        /// <summary>
        /// 常駐フラグ.合計
        /// </summary>
        private const string JOCHUFLG_GOKEI = null;

        // 現場小計名称（非常駐）
        private const string SHOKEI_KOJI_NM_HIJOCHU = "非常駐現場計";
        // 現場小計名称（常駐 ）
        private const string SHOKEI_KOJI_NM_JOCHU = "常駐現場計";
        // 現場小計名称（合計）
        private const string DAIKEI_KOJI_NM_GOKEI = "合計";


        #endregion

        #region 列幅定数

        //1行目から0行目を引いた幅
        //※２行で組んだ場合、列数の幅は1行の数値を使用する事

        private const double width_1 = 30;
        /// <summary>
        /// width_2 repeats width_1 at 30, and width_3 is the narrowest width at 15.
        /// </summary>
        private const double width_2 = 30;
        private const double width_3 = 15;
        private const double width_4 = 200;
        private const double width_5 = 80;
        private const double width_6 = 55;
        private const double width_7 = 55;
        private const double width_8 = 55;
        private const double width_9 = 55;
        /// <summary>
        /// width_10 and widths 15 through 18 are 60, slightly wider than the 55 used for most
        /// middle columns.
        /// </summary>
        private const double width_10 = 60;
        private const double width_11 = 55;
        private const double width_12 = 55;
        private const double width_13 = 55;
        private const double width_14 = 55;
        private const double width_15 = 60;
        private const double width_16 = 60;
        private const double width_17 = 60;
        private const double width_18 = 60;
        private const double width_19 = 55;
        /// <summary>
        /// Among widths 6 through 21, width_20 is the only one below 55.
        /// </summary>
        private const double width_20 = 50;
        private const double width_21 = 55;
        /// <summary>
        /// The last width matches width_4 at 200, the widest value, and all 22 widths add up to
        /// 1455.
        /// </summary>
        private const double width_22 = 200;

        #endregion
    }
}
