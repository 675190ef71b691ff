using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrintKaiso設定
    /// </summary>
    [DataContract]
    public class UdtMstPrintKaisoSetei : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get; set; }

        /// <summary>
        /// KAISHIICHI
        /// </summary>
        [DataMember]
        public string KAISHI_ICHI { get; set; }

        /// <summary>
        /// KAISOレベルNo
        /// </summary>
        [DataMember]
        public int KAISO_LEVEL_NO { get; set; }

        /// <summary>
        /// SHOSHIKINo
        /// </summary>
        [DataMember]
        public int? SHOSHIKI_NO { get; set; }

        /// <summary>
        /// 内訳KIGONo
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIGO_NO { get; set; }

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get; set; }
    }
}
