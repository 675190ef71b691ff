namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// Web API のコントローラ名 (サービス名)。要求先は「コントローラ名/メソッド名」です。
    /// </summary>
    public class WebApiControllerNameConstant
    {
        /// <summary>ユーザーマスタ (ServiceConstant の K0A0_MstUser.svc)</summary>
        public const string MST_USER = "K0A0_MstUser.svc";
    }
}
