using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Bunsekihyo
    /// </summary>
    [DataContract]
    public partial class UdtBunsekihyo : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// BUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? BUNSEKIHYO_NO { get; set; }

        /// <summary>
        /// BUNSEKISHUKEINo
        /// </summary>
        [DataMember]
        public int? BUNSEKISHUKEI_NO { get; set; }

        /// <summary>
        /// BUNSEKI集計コード
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUKEI_CD { get; set; }

        /// <summary>
        /// BUNSEKI集計名称
        /// </summary>
        [DataMember]
        public string BUNSEKI_SHUKEI_NM { get; set; }

        /// <summary>
        /// DAIRITEN名称
        /// </summary>
        [DataMember]
        public string DAIRITEN_NM { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get; set; }

        /// <summary>
        /// KAISHANo
        /// </summary>
        [DataMember]
        public int? KAISHA_NO { get; set; }

        /// <summary>
        /// KAITOUKG
        /// </summary>
        [DataMember]
        public decimal? KAITOU_KG { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get; set; }

        /// <summary>
        /// KIKI名称
        /// </summary>
        [DataMember]
        public string KIKI_NM { get; set; }

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get; set; }

        /// <summary>
        /// NEWBUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? NEW_BUNSEKIHYO_NO { get; set; }

        /// <summary>
        /// SETSUBIGAIYO
        /// </summary>
        [DataMember]
        public string SETSUBI_GAIYO { get; set; }

        /// <summary>
        /// TEIKAKG
        /// </summary>
        [DataMember]
        public decimal? TEIKA_KG { get; set; }

        /// <summary>
        /// TEIKART
        /// </summary>
        [DataMember]
        public object TEIKA_RT { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
