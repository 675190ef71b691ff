using System.Collections.Generic;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別内訳見積のコントロールクラスです。
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 小数桁フォーマット
        /// </summary>
        private const string DECIMAL_FORMAT_NORMAL = "#,##0.####";

        /// <summary>
        /// 内訳項目を持っているパネル
        /// </summary>
        private View.E010_MitsumoriPanel _Panel;

        /// <summary>
        /// 科目別内訳見積のデータ
        /// </summary>
        private IEnumerable<UdtKamokubetsuMeisaiListRet> _MeisaiData;

        /// <summary>
        /// 末端ノード文字列
        /// </summary>
        private const string TOP_NODE_STRING = "Top";

        /// <summary>
        /// 下請施工情報明細分の行番号補正値（以前の科目明細 - 新しい科目明細の差分）
        /// </summary>
        private const int SHITASPL_MULTI_ROW_HOSEI = 2;

        /// <summary>
        /// NET項目に追加する内部接尾辞
        /// </summary>
        private const string NET_SUFFIX = "_0";

        /// <summary>
        /// 外部項目に追加する内部接尾辞
        /// </summary>
        private const string GAIBU_SUFFIX = "_90";

        /// <summary>
        /// 提出項目に追加する内部接尾辞
        /// </summary>
        private const string TEISHUTSU_SUFFIX = "_1";

        /// <summary>
        /// Strクラスのフィールドには “_STR”を付ける
        /// </summary>
        private const string STR_SUFFIX = "_STR";
    }
}
