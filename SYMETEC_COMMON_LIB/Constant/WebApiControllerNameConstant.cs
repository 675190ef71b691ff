namespace SYMETEC_COMMON_LIB.Constant
{
    /// <summary>
    /// 共通 Web API のコントローラ名 (サービス名)。要求先は「コントローラ名/メソッド名」です。
    /// </summary>
    public class WebApiControllerNameConstant
    {
        /// <summary>汎用名称 (ServiceConstant の Z010_HanyoName.svc)</summary>
        public const string OWN_HANYO_NAME = "Z010_HanyoName.svc";

        /// <summary>支店 (ServiceConstant の Z010_Shiten.svc)</summary>
        public const string OWN_SHITEN = "Z010_Shiten.svc";
    }
}
