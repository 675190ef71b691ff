namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 鑑設定Priroza
    /// </summary>
    public partial class DObjKagamiSetei_Priroza
    {
        /// <summary>
        /// kagamiSentakuFLGpriroza
        /// </summary>
        public bool kagamiSentakuFLG_priroza { get; set; }

        /// <summary>
        /// shachoMeiInjiFLGpriroza
        /// </summary>
        public bool shachoMeiInjiFLG_priroza { get; set; }

        /// <summary>
        /// shohizeiFLGpriroza
        /// </summary>
        public bool shohizeiFLG_priroza { get; set; }
    }
}
