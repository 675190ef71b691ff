using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstPrintTemplate
    /// </summary>
    [DataContract]
    public partial class UdtMstPrintTemplate : KUserDataTypeBase
    {
        /// <summary>
        /// 備考MOJISUJOGEN
        /// </summary>
        [DataMember]
        public int BIKO_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// KGMOJISUJOGEN
        /// </summary>
        [DataMember]
        public int KG_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// 名称MOJISUJOGEN
        /// </summary>
        [DataMember]
        public int NM_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// SUMOJISUJOGEN
        /// </summary>
        [DataMember]
        public int SU_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// 単位MOJISUJOGEN
        /// </summary>
        [DataMember]
        public int TANI_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// 単価MOJISUJOGEN
        /// </summary>
        [DataMember]
        public int TANKA_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// 摘要MOJISUJOGEN
        /// </summary>
        [DataMember]
        public int TEKIYO_MOJISU_JOGEN { get; set; }

        /// <summary>
        /// TEMPLATE区分
        /// </summary>
        [DataMember]
        public int TEMPLATE_KBN { get; set; }

        /// <summary>
        /// TEMPLATE名称
        /// </summary>
        [DataMember]
        public string TEMPLATE_NM { get; set; }
    }
}
