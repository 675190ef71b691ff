namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// HoteiFukuriFileWork
    /// </summary>
    public partial class DObjHoteiFukuriFileWork
    {
        /// <summary>
        /// hoteiFukuri金額
        /// </summary>
        public decimal? hoteiFukuriKingaku { get; set; }

        /// <summary>
        /// hoteiFukurihi率
        /// </summary>
        public string hoteiFukurihiRitsu { get; set; }

        /// <summary>
        /// kaiso
        /// </summary>
        public string kaiso { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string meisho { get; set; }

        /// <summary>
        /// shiyo
        /// </summary>
        public string shiyo { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal? suryo { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string tani { get; set; }

        /// <summary>
        /// 内訳金額
        /// </summary>
        public decimal? uchiwakeKingaku { get; set; }
    }
}
