using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrint一式設定
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintIshikiSetei : KUserDataTypeBase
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
        /// INJI一式SHIKIBETSU区分
        /// </summary>
        [DataMember]
        public int? INJI_ISHIKI_SHIKIBETSU_KBN { get; set; }

        /// <summary>
        /// INSATSU区分
        /// </summary>
        [DataMember]
        public string INSATSU_KBN { get; set; }

        /// <summary>
        /// 一式ID
        /// </summary>
        [DataMember]
        public string ISHIKI_ID { get; set; }

        /// <summary>
        /// 一式KONKYOINJI区分
        /// </summary>
        [DataMember]
        public int? ISHIKI_KONKYO_INJI_KBN { get; set; }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember]
        public int KBN { get; set; }

        /// <summary>
        /// 規格表示ICHI区分
        /// </summary>
        [DataMember]
        public int KIKAKU_HYOJI_ICHI_KBN { get; set; }

        /// <summary>
        /// MEISYO表示ICHI区分
        /// </summary>
        [DataMember]
        public int MEISYO_HYOJI_ICHI_KBN { get; set; }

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
        /// SHURUI区分
        /// </summary>
        [DataMember]
        public int SHURUI_KBN { get; set; }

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
