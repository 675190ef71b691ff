using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// PasteUpdatePJInfNt (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public class WsPasteUpdatePJInf_Nt
    {
        /// <summary>
        /// BKSELモード
        /// </summary>
        [DataMember]
        public bool BK_SEL_MODE { get; set; }

        /// <summary>
        /// BKSELモードPLUS
        /// </summary>
        [DataMember]
        public bool BK_SEL_MODE_PLUS { get; set; }

        /// <summary>
        /// FOLDERNo
        /// </summary>
        [DataMember]
        public int? FOLDER_NO { get; set; }

        /// <summary>
        /// FOLDERREAD区分
        /// </summary>
        [DataMember]
        public bool FOLDER_READ_KBN { get; set; }

        /// <summary>
        /// HANDANDATA
        /// </summary>
        [DataMember]
        public bool HANDAN_DATA { get; set; }

        /// <summary>
        /// IDOUP区分
        /// </summary>
        [DataMember]
        public int IDO_UP_KBN { get; set; }

        /// <summary>
        /// SPECIFYKEIJYO年月日
        /// </summary>
        [DataMember]
        public bool SPECIFY_KEIJYO_YMD { get; set; }

        /// <summary>
        /// UPDATECHECK
        /// </summary>
        [DataMember]
        public bool UPDATE_CHECK { get; set; }

        /// <summary>
        /// WsPJInf
        /// </summary>
        [DataMember]
        public string WsPJInf { get; set; }
    }
}
