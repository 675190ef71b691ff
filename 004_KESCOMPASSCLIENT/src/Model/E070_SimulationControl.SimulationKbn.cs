namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// シミュレーション: 科目行の区分、担当者行、按分行・システム管理の列定数
    /// </summary>
    internal partial class E070_SimulationControl
    {
        /// <summary>シミュレーション科目明細の区分（VmSimulationKamokuMeisaiView.KBN）</summary>
        public enum SIMULATION_KAMOKU_KBNCD
        {
            // No file shows its value: numbered in order.
            /// <summary>構成</summary>
            COMPONENT = 0,
        }

        /// <summary>担当者を表示した行の科目名</summary>
        public const string TANTOSHA_NM = "担当者"; // no file shows its value

        /// <summary>シミュレーションの列定数</summary>
        public static class ColumnConst
        {
            /// <summary>按分行のキー（初期フォーカス）</summary>
            public static class Constraints
            {
                // No file shows these values: numbered in order.
                public const string ANBUN_BUKA_CD = "0";
                public const string ANBUN_SHOHIN_CD = "0";
                public const string ANBUN_SETSUBI_CD = "0";
                public const string ANBUN_KAMOKU_CD = "0";
                public const string ANBUN_KOJI_KEITAI_KBN = "0";
            }

            /// <summary>システム管理のフラグ</summary>
            public static class SystemFlg
            {
                // No file shows these values: numbered in order.
                /// <summary>予算執行経費</summary>
                public const int YOSANSHIKKOKEIHI = 0;
                /// <summary>原価差引</summary>
                public const int GENKASABIKI = 1;
            }
        }
    }
}
