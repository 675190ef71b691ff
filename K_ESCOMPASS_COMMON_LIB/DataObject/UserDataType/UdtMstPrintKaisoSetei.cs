using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrintKaiso設定
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintKaisoSetei : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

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
        /// KAISOレベルNo
        /// </summary>
        [DataMember]
        public int? KAISO_LEVEL_NO { get; set; }

        /// <summary>
        /// KAISSHIKI
        /// </summary>
        [DataMember]
        public int? KAIS_SHIKI { get; set; }

        /// <summary>
        /// 見積No
        /// </summary>
        [DataMember]
        public int? MITSUMORI_NO { get; set; }

        /// <summary>
        /// PERSONALID
        /// </summary>
        [DataMember]
        public string PERSONAL_ID { get; set; }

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

        /// <summary>
        /// KAISHIICHI
        /// </summary>
        [DataMember]
        public int? KAISHI_ICHI { get; set; }

        /// <summary>
        /// 内訳KIGONo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_KIGO_NO { get; set; }
    }
}
