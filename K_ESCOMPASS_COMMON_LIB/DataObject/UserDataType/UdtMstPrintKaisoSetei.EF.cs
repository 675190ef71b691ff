using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtMstPrintKaisoSetei
    {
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
