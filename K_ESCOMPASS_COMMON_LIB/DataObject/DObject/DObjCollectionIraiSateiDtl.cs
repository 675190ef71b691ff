namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CollectionIraiSateiDtl
    /// </summary>
    public partial class DObjCollectionIraiSateiDtl
    {
        /// <summary>
        /// KOMOKUSHITEIHOHO区分TEXT
        /// </summary>
        public int KOMOKU_SHITEI_HOHO_KBN_TEXT { get; set; }

        /// <summary>
        /// NIKINYURYOKUSAKIBANGOTEXT
        /// </summary>
        public int NIKI_NYURYOKU_SAKI_BANGO_TEXT { get; set; }

        /// <summary>
        /// RENSOキー1TEXT
        /// </summary>
        public int RENSO_KEY_1_TEXT { get; set; }

        /// <summary>
        /// RENSOキー2TEXT
        /// </summary>
        public int RENSO_KEY_2_TEXT { get; set; }

        /// <summary>
        /// SATEIPG区分4TEXT
        /// </summary>
        public int SATEI_PG_KBN_4_TEXT { get; set; }
    }
}
