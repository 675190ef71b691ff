namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義 (単位コード)
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// 単位コードの省略値 (書式を兼ねる)
        /// The COMPASS import formats a numeric unit name with it (D060 GetTaniByName) to match
        /// TANI_CD, and unit codes are two digits padded with zeros (E010_MitsumoriCalculate pads
        /// "5" to "05"), so it is the two-digit zero code.
        /// </summary>
        public const string LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6 = "00";
    }
}
