using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// ExcelFileExport
    /// </summary>
    public partial class DObjExcelFileExport
    {
        /// <summary>
        /// 物件設定
        /// </summary>
        public UdtIOBukenSetei BukenSetei { get; set; }

        /// <summary>
        /// Data摘要表紙
        /// </summary>
        public WsDatateikyoRet DataTekiyoHyoshi { get; set; }

        /// <summary>
        /// DatateikyoRet
        /// </summary>
        public WsDatateikyoRet DatateikyoRet { get; set; }

        /// <summary>
        /// ExcelCreateSetValue
        /// </summary>
        public DObjExcelCreate ExcelCreateSetValue { get; set; }

        /// <summary>
        /// 汎用名称Master
        /// </summary>
        public IEnumerable<UdtHanyoNameRet> HanyoNameMaster { get; set; }

        /// <summary>
        /// 表紙PrintPage
        /// </summary>
        public int HyoshiPrintPage { get; set; }

        /// <summary>
        /// KaiPage行Getフラグ
        /// </summary>
        public bool KaiPageRowGetFlg { get; set; }

        /// <summary>
        /// プロジェクト物件Inf
        /// </summary>
        public UdtIOProjectBukenInf ProjectBukenInf { get; set; }

        /// <summary>
        /// 内訳Kigo一覧Ret
        /// </summary>
        public IEnumerable<UdtUchiwakeKigoListRet> UchiwakeKigoListRet { get; set; }
    }
}
