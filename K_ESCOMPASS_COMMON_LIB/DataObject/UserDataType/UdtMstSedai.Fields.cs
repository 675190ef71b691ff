using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtMstSedai
    {
        /// <summary>会社CD(世代管理詳細と照合する)</summary>
        [DataMember]
        public string COMPANY_CD { get; set; }

        /// <summary>管理種別(世代管理詳細と照合する)</summary>
        [DataMember]
        public string KANRI_SHUBETSU { get; set; }
    }
}
