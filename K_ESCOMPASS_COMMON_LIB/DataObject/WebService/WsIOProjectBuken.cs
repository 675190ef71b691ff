using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// IOプロジェクト物件 (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsIOProjectBuken
    {
        /// <summary>
        /// LogInf
        /// </summary>
        [DataMember]
        public string LogInf { get; set; }

        /// <summary>
        /// MASSAGEID
        /// </summary>
        [DataMember]
        public string MASSAGE_ID { get; set; }

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode { get; set; }

        /// <summary>
        /// Permitedユーザー一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtPermitedUserList> PermitedUserList { get; set; }

        /// <summary>
        /// プロジェクト物件Info
        /// </summary>
        [DataMember]
        public UdtIOProjectBukenInf[] ProjectBukenInfo { get; set; }

        /// <summary>
        /// ProjectBukenInfoList
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOProjectBukenInf_List> ProjectBukenInfo_List { get; set; }

        /// <summary>
        /// プロジェクトDALRIVOInf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtProjectDALRIVOInf> ProjectDALRIVOInf { get; set; }

        /// <summary>
        /// プロジェクトInf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtProjectInf> ProjectInf { get; set; }

        /// <summary>
        /// commentLimit
        /// </summary>
        [DataMember]
        public decimal commentLimit { get; set; }
    }
}
