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
        public IEnumerable<decimal?> afterData { get; set; }

        /// <summary>
        /// afterDataColor
        /// </summary>
        public IEnumerable<int?> afterDataColor { get; set; }

        /// <summary>
        /// afterDatastr
        /// </summary>
        public IEnumerable<string> afterDatastr { get; set; }

        /// <summary>
        /// beforeData
        /// </summary>
        public IEnumerable<decimal?> beforeData { get; set; }

        /// <summary>
        /// beforeDataColor
        /// </summary>
        public IEnumerable<int?> beforeDataColor { get; set; }

        /// <summary>
        /// beforeDatastr
        /// </summary>
        public IEnumerable<string> beforeDatastr { get; set; }

        /// <summary>
        /// cellPosition
        /// </summary>
        public IEnumerable<object> cellPosition { get; set; }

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
