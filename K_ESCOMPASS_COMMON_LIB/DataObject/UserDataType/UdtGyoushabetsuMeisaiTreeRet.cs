using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Gyoushabetsu明細TreeRet
    /// </summary>
    [DataContract]
    public partial class UdtGyoushabetsuMeisaiTreeRet : KUserDataTypeBase
    {
        /// <summary>
        /// ESTIMATENo
        /// </summary>
        [DataMember]
        public int? ESTIMATE_NO { get; set; }

        /// <summary>
        /// GYOUSYANo
        /// </summary>
        [DataMember]
        public int? GYOUSYA_NO { get; set; }

        /// <summary>
        /// KYOURYOKUGYOUSHANo
        /// </summary>
        [DataMember]
        public int? KYOURYOKU_GYOUSHA_NO { get; set; }

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public string MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// REVISIONNo
        /// </summary>
        [DataMember]
        public int? REVISION_NO { get; set; }

        /// <summary>
        /// 仕入確認フラグ（0～6：基準日・他業者実績・他業者特上連の組合せ）
        /// </summary>
        [DataMember]
        public string SIR_KAKUNIN_FLG { get; set; }

        /// <summary>
        /// 基準日
        /// </summary>
        [DataMember]
        public string KIJUN_BI { get; set; }

        /// <summary>
        /// 他業者実績有無
        /// </summary>
        [DataMember]
        public bool? IS_THAN_GYOUSHU { get; set; }

        /// <summary>
        /// 他業者特上連有無
        /// </summary>
        [DataMember]
        public bool? IS_THAN_TOKUZYOUREN { get; set; }

        /// <summary>
        /// 予定表示テキスト
        /// </summary>
        [DataMember]
        public string YOTEI_HYOUJI_TEXT { get; set; }

        /// <summary>
        /// 業者NG_OK
        /// </summary>
        [DataMember]
        public string NG_OK { get; set; }
    }
}
