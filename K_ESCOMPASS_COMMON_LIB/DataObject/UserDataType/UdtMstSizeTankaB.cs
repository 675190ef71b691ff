using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstSize単価B
    /// </summary>
    [DataContract]
    public partial class UdtMstSizeTankaB : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public DateTime? CREATE_DT { get; set; }

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get; set; }

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get; set; }

        /// <summary>
        /// JURYO
        /// </summary>
        [DataMember]
        public decimal? JURYO { get; set; }

        /// <summary>
        /// KOKEI
        /// </summary>
        [DataMember]
        public decimal? KOKEI { get; set; }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get; set; }

        /// <summary>
        /// MOTOTN
        /// </summary>
        [DataMember]
        public decimal? MOTO_TN { get; set; }

        /// <summary>
        /// SHUCHO
        /// </summary>
        [DataMember]
        public decimal? SHUCHO { get; set; }

        /// <summary>
        /// SUNPO1
        /// </summary>
        [DataMember]
        public decimal? SUNPO_1 { get; set; }

        /// <summary>
        /// SUNPO2
        /// </summary>
        [DataMember]
        public decimal? SUNPO_2 { get; set; }

        /// <summary>
        /// SUNPO3
        /// </summary>
        [DataMember]
        public decimal? SUNPO_3 { get; set; }

        /// <summary>
        /// ShuchoTmpSpread
        /// </summary>
        [DataMember]
        public string ShuchoTmpSpread { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEITN
        /// </summary>
        [DataMember]
        public decimal? TEI_TN { get; set; }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public DateTime? UPDATE_DT { get; set; }

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get; set; }

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get; set; }
    }
}
