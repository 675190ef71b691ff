using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積PageInf
    /// </summary>
    public partial class DObjMitsumoriPageInf
    {
        /// <summary>
        /// BookPage
        /// </summary>
        public int BookPage { get; set; }

        /// <summary>
        /// CreatedPage
        /// </summary>
        public int CreatedPage { get; set; }

        /// <summary>
        /// CurrentPage
        /// </summary>
        public int CurrentPage { get; set; }

        /// <summary>
        /// CurrentPageKinTotal
        /// </summary>
        public Dictionary<int, List<decimal>> CurrentPageKinTotal { get; set; }

        /// <summary>
        /// Current行
        /// </summary>
        public int CurrentRow { get; set; }

        /// <summary>
        /// CurrentSheet
        /// </summary>
        public string CurrentSheet { get; set; }

        /// <summary>
        /// CurrentSheet行
        /// </summary>
        public int CurrentSheetRow { get; set; }

        /// <summary>
        /// MotoSheet
        /// </summary>
        public string MotoSheet { get; set; }

        /// <summary>
        /// Page行Inf
        /// </summary>
        public List<List<int>> PageRowInf { get; set; }

        /// <summary>
        /// PrintPage
        /// </summary>
        public int PrintPage { get; set; }

        /// <summary>
        /// SheetPage
        /// </summary>
        public int SheetPage { get; set; }

        /// <summary>
        /// kigoKubun
        /// </summary>
        public int kigoKubun { get; set; }

        /// <summary>
        /// kigoResetCount
        /// </summary>
        public int kigoResetCount { get; set; }
    }
}
