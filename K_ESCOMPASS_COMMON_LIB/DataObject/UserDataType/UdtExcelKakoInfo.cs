using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ExcelKakoInfo
    /// </summary>
    [DataContract]
    public partial class UdtExcelKakoInfo : KUserDataTypeBase
    {
        /// <summary>
        /// DOWNLOADFILEPATH
        /// </summary>
        [DataMember]
        public string DOWNLOAD_FILE_PATH { get; set; }

        /// <summary>
        /// 名称MOJISU区分
        /// </summary>
        [DataMember]
        public int? MEISHO_MOJISU_KBN { get; set; }

        /// <summary>
        /// SELECTCOLUMNKAISO一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtExcelKakoColumnName> SELECT_COLUMN_KAISO_LIST { get; set; }

        /// <summary>
        /// SELECTCOLUMN一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtExcelKakoColumnName> SELECT_COLUMN_LIST { get; set; }

        /// <summary>
        /// SELECTFILEINFO
        /// </summary>
        [DataMember]
        public VmUploadFile SELECT_FILE_INFO { get; set; }

        /// <summary>
        /// SELECTSHEET一覧
        /// </summary>
        [DataMember]
        public IEnumerable<string> SELECT_SHEET_LIST { get; set; }

        /// <summary>
        /// SHEETNo
        /// </summary>
        [DataMember]
        public int SHEET_NO { get; set; }

        /// <summary>
        /// START行
        /// </summary>
        [DataMember]
        public int? START_ROW { get; set; }

        /// <summary>
        /// 摘要MOJISU区分
        /// </summary>
        [DataMember]
        public int? TEKIYO_MOJISU_KBN { get; set; }
    }
}
