namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// Web API のメソッド名。要求先は「コントローラ名/メソッド名」です。
    /// </summary>
    public class WebApiMethodNameConstant
    {
        /// <summary>ユーザーマスタ: ユーザー一覧の取得 (K0A0_MstUser.svc/GetUserList)</summary>
        public const string MST_USER_GET_USER_LIST = "GetUserList";

        /// <summary>ユーザーマスタ: ユーザーマスタの更新 (K0A0_MstUser.svc/EditUserMst)</summary>
        public const string MST_USER_EDIT_USER_MST = "EditUserMst";

        /// <summary>汎用名称: 汎用名称一覧の取得 (Z010_HanyoName.svc/GetHanyoNameList)</summary>
        public const string OWN_HANYO_NAME_GET_LIST = "GetHanyoNameList";
    }
}
