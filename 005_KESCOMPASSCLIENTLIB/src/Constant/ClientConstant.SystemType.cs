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

            // No file shows these values: numbered after the option system type WIDE (12). The
            // generation master import (K0B0_002) reads the estimate kind only for them.
            public const int BHK = 13;
            public const int ESCALATION = 14;

            // No file shows its value: numbered after ESCALATION (14). The data import (D000_010)
            // preselects detail learning for three import formats only for it.
            public const int Symetec = 15;
        }

        /// <summary>オプションのシステム種別（App.SystemType と比べる値）</summary>
        public static class OPTION_SYSTEM_TYPE
        {
            // No file shows its value: numbered after the SystemType values (up to 11).
            public const int WIDE = 12;
        }
    }
}
