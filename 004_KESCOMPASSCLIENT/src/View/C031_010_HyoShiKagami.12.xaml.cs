using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.BusinessLogic;
using K_ESCOMPASS_CLIENT.Util;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.ScriptDBAccess;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.ScriptDBAccess;
using SYMETEC_COMMON_LIB.DataObject.DObject;
using IG_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM.MainStack;
using IG_CLIENT_CUSTOM.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM.AttachmentFileControl;
using SYMETEC_CLIENT_CUSTOM.SearchControl;
using SYMETEC_COMMON_LIB.Enum;
using SYMETEC_CLIENT_CUSTOM.Util;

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
