using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// CompassExcelImportInput
    /// </summary>
    [DataContract]
    public partial class UdtCompassExcelImportInput : KUserDataTypeBase
    {
        /// <summary>
        /// Cmdタイプ
        /// </summary>
        [DataMember]
        public string CmdType { get; set; }

        /// <summary>
        /// FilePath
        /// </summary>
        [DataMember]
        public string[] FilePath { get; set; }

        /// <summary>
        /// Importタイプ
        /// </summary>
        [DataMember]
        public int ImportType { get; set; }

        /// <summary>
        /// UniqueキーM
        /// </summary>
        [DataMember]
        public string UniqueKeyM { get; set; }
    }
}
