using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// MitsumorishoHoseiData
    /// </summary>
    public partial class DObjMitsumorishoHoseiData
    {
        /// <summary>
        /// mojiData
        /// </summary>
        public List<string> mojiData { get; set; }

        /// <summary>
        /// mojiEdit
        /// </summary>
        public List<string> mojiEdit { get; set; }

        /// <summary>
        /// su
        /// </summary>
        public List<decimal?> su { get; set; }
    }
}
