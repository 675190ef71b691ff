using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 表紙View
    /// </summary>
    public partial class DObjHyoshiView
    {
        /// <summary>
        /// 表紙Detail
        /// </summary>
        public UdtIOHyoshiDetail HyoshiDetail { get; set; }

        /// <summary>
        /// 表紙Kihon
        /// </summary>
        public UdtIOHyoshiInf HyoshiKihon { get; set; }

        /// <summary>
        /// 管理CopyBukkenNo
        /// </summary>
        public string KanriCopyBukkenNo { get; set; }

        /// <summary>
        /// 管理Copy内訳No
        /// </summary>
        public string KanriCopyUchiwakeNo { get; set; }

        /// <summary>
        /// 管理行Edaban
        /// </summary>
        public int KanriRowEdaban { get; set; }

        /// <summary>
        /// 管理行State
        /// </summary>
        public string KanriRowState { get; set; }

        /// <summary>
        /// 管理行タイプ
        /// </summary>
        public string KanriRowType { get; set; }

        /// <summary>
        /// 管理内訳No
        /// </summary>
        public long? KanriUchiwakeNo { get; set; }

        /// <summary>
        /// 摘要
        /// </summary>
        public string Tekiyo { get; set; }
    }
}
