using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IOBunsekiSubject
    /// </summary>
    [DataContract]
    public partial class UdtIOBunsekiSubject : KUserDataTypeBase
    {
        /// <summary>
        /// 備考SYUBETSUコード
        /// </summary>
        [DataMember]
        public string BIKO_SYUBETSU_CD { get; set; }

        /// <summary>
        /// BKKNSRCHコード
        /// </summary>
        [DataMember]
        public List<string> BKKN_SRCH_CD { get; set; }

        /// <summary>
        /// 物件01No
        /// </summary>
        [DataMember]
        public int? BUKEN_01_NO { get; set; }

        /// <summary>
        /// 物件02No
        /// </summary>
        [DataMember]
        public int? BUKEN_02_NO { get; set; }

        /// <summary>
        /// 物件03No
        /// </summary>
        [DataMember]
        public int? BUKEN_03_NO { get; set; }

        /// <summary>
        /// 物件04No
        /// </summary>
        [DataMember]
        public int? BUKEN_04_NO { get; set; }

        /// <summary>
        /// 物件05No
        /// </summary>
        [DataMember]
        public int? BUKEN_05_NO { get; set; }

        /// <summary>
        /// 物件06No
        /// </summary>
        [DataMember]
        public int? BUKEN_06_NO { get; set; }

        /// <summary>
        /// 物件07No
        /// </summary>
        [DataMember]
        public int? BUKEN_07_NO { get; set; }

        /// <summary>
        /// 物件08No
        /// </summary>
        [DataMember]
        public int? BUKEN_08_NO { get; set; }

        /// <summary>
        /// 物件09No
        /// </summary>
        [DataMember]
        public int? BUKEN_09_NO { get; set; }

        /// <summary>
        /// 物件10No
        /// </summary>
        [DataMember]
        public int? BUKEN_10_NO { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// COLUMN
        /// </summary>
        [DataMember]
        public string COLUMN { get; set; }

        /// <summary>
        /// GETSRKIJUNYYYY
        /// </summary>
        [DataMember]
        public string GET_SR_KIJUN_YYYY { get; set; }

        /// <summary>
        /// HajimeScreenID
        /// </summary>
        [DataMember]
        public string HajimeScreenId { get; set; }

        /// <summary>
        /// 工事No
        /// </summary>
        [DataMember]
        public int KOJI_NO { get; set; }

        /// <summary>
        /// RYUIKIコード
        /// </summary>
        [DataMember]
        public List<string> RYUIKI_CD { get; set; }

        /// <summary>
        /// Taikyaku区分
        /// </summary>
        [DataMember]
        public string TaikyakuKbn { get; set; }

        /// <summary>
        /// Torihiki区分
        /// </summary>
        [DataMember]
        public int? TorihikiKbn { get; set; }

        /// <summary>
        /// USE
        /// </summary>
        [DataMember]
        public List<string> USE { get; set; }

        /// <summary>
        /// USE区分
        /// </summary>
        [DataMember]
        public List<string> USE_KBN { get; set; }
    }
}
