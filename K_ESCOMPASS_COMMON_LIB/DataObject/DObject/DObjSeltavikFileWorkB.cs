namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// SeltavikFileWorkB
    /// </summary>
    public partial class DObjSeltavikFileWorkB
    {
        /// <summary>
        /// Jv区分
        /// </summary>
        public string JvKbn { get; set; }

        /// <summary>
        /// 工事Kikan
        /// </summary>
        public string KojiKikan { get; set; }

        /// <summary>
        /// 種別KanMin
        /// </summary>
        public string ShubetsuKanMin { get; set; }
    }
}
