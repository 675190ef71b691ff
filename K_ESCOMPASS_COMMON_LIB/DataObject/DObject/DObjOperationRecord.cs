using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// OperationRecord
    /// </summary>
    public partial class DObjOperationRecord
    {
        /// <summary>
        /// afterData
        /// </summary>
        public List<decimal?> afterData { get; set; }

        /// <summary>
        /// afterDataColor
        /// </summary>
        public List<int?> afterDataColor { get; set; }

        /// <summary>
        /// afterDatastr
        /// </summary>
        public List<string> afterDatastr { get; set; }

        /// <summary>
        /// beforeData
        /// </summary>
        public List<decimal?> beforeData { get; set; }

        /// <summary>
        /// beforeDataColor
        /// </summary>
        public List<int?> beforeDataColor { get; set; }

        /// <summary>
        /// beforeDatastr
        /// </summary>
        public List<string> beforeDatastr { get; set; }

        /// <summary>
        /// cellPosition
        /// </summary>
        public List<object> cellPosition { get; set; }

        /// <summary>
        /// isBackGround
        /// </summary>
        public bool isBackGround { get; set; }

        /// <summary>
        /// isPasted
        /// </summary>
        public bool isPasted { get; set; }

        /// <summary>
        /// isString
        /// </summary>
        public List<bool> isString { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        public List<int> rowNo { get; set; }
    }
}
