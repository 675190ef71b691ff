using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積Panel
    /// </summary>
    public partial class DObjMitsumoriPanel
    {
        /// <summary>
        /// 物件Info
        /// </summary>
        public UdtBukenInf BukenInfo { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        public int? BukenNo { get; set; }

        /// <summary>
        /// IsClosed
        /// </summary>
        public bool IsClosed { get; set; }

        /// <summary>
        /// IsReadOnly
        /// </summary>
        public bool? IsReadOnly { get; set; }

        /// <summary>
        /// IsUpdateByClose
        /// </summary>
        public bool IsUpdateByClose { get; set; }

        /// <summary>
        /// IsValidView
        /// </summary>
        public bool IsValidView { get; set; }

        /// <summary>
        /// 見積Panel
        /// </summary>
        public string MitsumoriPanel { get; set; }

        /// <summary>
        /// Panel
        /// </summary>
        public object Panel { get; set; }
    }
}
