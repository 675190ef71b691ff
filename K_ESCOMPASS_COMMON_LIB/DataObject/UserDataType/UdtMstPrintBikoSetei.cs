using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrint備考設定
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintBikoSetei : KUserDataTypeBase
    {
        /// <summary>
        /// BIKORANINJINAIYO区分
        /// </summary>
        [DataMember]
        public int? BIKORAN_INJI_NAIYO_KBN { get; set; }

        /// <summary>
        /// 備考名称
        /// </summary>
        [DataMember]
        public string BIKO_NM { get; set; }

        /// <summary>
        /// 備考種別区分
        /// </summary>
        [DataMember]
        public int BIKO_SHUBETSU_KBN { get; set; }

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
        /// GAMENICHI
        /// </summary>
        [DataMember]
        public int GAMEN_ICHI { get; set; }

        /// <summary>
        /// 汎用KBN1
        /// </summary>
        [DataMember]
        public string HANYO_KBN1 { get; set; }

        /// <summary>
        /// 汎用KBN2
        /// </summary>
        [DataMember]
        public string HANYO_KBN2 { get; set; }

        /// <summary>
        /// 汎用KBN3
        /// </summary>
        [DataMember]
        public string HANYO_KBN3 { get; set; }

        /// <summary>
        /// INF区分
        /// </summary>
        [DataMember]
        public int INF_KBN { get; set; }

        /// <summary>
        /// INJIICHI区分
        /// </summary>
        [DataMember]
        public int? INJI_ICHI_KBN { get; set; }

        /// <summary>
        /// INSATSU区分
        /// </summary>
        [DataMember]
        public string INSATSU_KBN { get; set; }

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
        /// RAMBAIINJIICHI区分
        /// </summary>
        [DataMember]
        public int RAMBAI_INJI_ICHI_KBN { get; set; }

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
