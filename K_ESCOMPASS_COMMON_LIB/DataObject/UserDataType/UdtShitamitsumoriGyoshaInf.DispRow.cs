using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtShitamitsumoriGyoshaInf
    {
        /// <summary>
        /// 業者の明細を表示している最後の行
        /// </summary>
        [DataMember]
        public int? DISP_END_ROW { get; set; }
    }
}
