using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Read下見積FileRet
    /// </summary>
    [DataContract]
    public partial class UdtReadShitaMitsumoriFileRet : KUserDataTypeBase
    {
        /// <summary>
        /// TORIKOMISAKI
        /// </summary>
        [DataMember]
        public string TORIKOMI_SAKI { get; set; }

        /// <summary>
        /// TORIKOMISAKI物件No
        /// </summary>
        [DataMember]
        public int? TORIKOMI_SAKI_BUKEN_NO { get; set; }

        /// <summary>
        /// TORIKOMISAKICLIENTFLG
        /// </summary>
        [DataMember]
        public int TORIKOMI_SAKI_CLIENTFLG { get; set; }

        /// <summary>
        /// TORIKOMISAKIDBNo
        /// </summary>
        [DataMember]
        public int TORIKOMI_SAKI_DB_NO { get; set; }

        /// <summary>
        /// TORIKOMISAKIKEIJOGRPID
        /// </summary>
        [DataMember]
        public string TORIKOMI_SAKI_KEIJO_GRP_ID { get; set; }

        /// <summary>
        /// TORIKOMISAKIKEIJOGRP名称
        /// </summary>
        [DataMember]
        public string TORIKOMI_SAKI_KEIJO_GRP_NM { get; set; }

        /// <summary>
        /// TORIKOMISAKI名称
        /// </summary>
        [DataMember]
        public string TORIKOMI_SAKI_NM { get; set; }
    }
}
