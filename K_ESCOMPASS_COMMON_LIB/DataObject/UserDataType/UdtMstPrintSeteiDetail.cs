using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrint設定Detail
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintSeteiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get; set; }

        /// <summary>
        /// FORMAT区分
        /// </summary>
        [DataMember]
        public string FORMAT_KBN { get; set; }

        /// <summary>
        /// INSATSU区分
        /// </summary>
        [DataMember]
        public string INSATSU_KBN { get; set; }

        /// <summary>
        /// 管理CHOHYOITEMNo
        /// </summary>
        [DataMember]
        public string KANRI_CHOHYO_ITEM_NO { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// PERSONALID
        /// </summary>
        [DataMember]
        public string PERSONAL_ID { get; set; }

        /// <summary>
        /// SELECTフラグ
        /// </summary>
        [DataMember]
        public bool? SELECT_FLG { get; set; }

        /// <summary>
        /// SHANAIKANRICHOHYOTITLE
        /// </summary>
        [DataMember]
        public string SHANAIKANRI_CHOHYO_TITLE { get; set; }

        /// <summary>
        /// 社内管理帳票の並び順
        /// </summary>
        [DataMember]
        public int? SHANAIKANRI_CHOHYO_SORT { get; set; }

        /// <summary>
        /// SHOSHIKINo
        /// </summary>
        [DataMember]
        public int? SHOSHIKI_NO { get; set; }

        /// <summary>
        /// TEMPLATE区分
        /// </summary>
        [DataMember]
        public string TEMPLATE_KBN { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
