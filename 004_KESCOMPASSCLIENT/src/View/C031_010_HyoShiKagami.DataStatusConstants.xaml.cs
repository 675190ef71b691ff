using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow {
        /// <summary> 登録時の処理ステータス名 </summary>
        public static readonly string DATA_INS = "I";
        /// <summary> 更新時の処理ステータス名 </summary>
        public static readonly string DATA_UPD = "U";
        /// <summary> 削除時の処理ステータス名 </summary>
        public static readonly string DATA_DEL = "D";
    }
}
