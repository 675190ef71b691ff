namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通 Web API のメソッド名。要求先は「コントローラ名/メソッド名」です。
    /// </summary>
    public class WebApiMethodNameConstant
    {
        /// <summary>支店: 支店一覧の取得 (Z010_Shiten.svc/GetShitenList)</summary>
        public const string OWN_SHITEN_GET_LIST = "GetShitenList";
    }
}
