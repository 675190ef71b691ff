namespace K_ESCOMPASS_CLIENT_LIB.Constant
{
    /// <summary>
    /// クライアント定数 (システム種別)
    /// </summary>
    public partial class ClientConstant
    {
        /// <summary>システム種別（App.SystemType と比べる値）</summary>
        public static partial class SystemType
        {
            // No file shows its value: numbered after the others (COMM = 10), so no running system
            // takes it. The CINET import narrows names only for it (with GARDEZA_SYSTEM_OPTION).
            public const int IndividualProductionPerMesh = 11;
        }
    }
}
