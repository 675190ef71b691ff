using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// WriteKamokubetsu明細Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteKamokubetsuMeisaiPrm
    {
        /// <summary>
        /// Kamokubetsu明細一覧
        /// </summary>
        [DataMember]
        public List<UdtKamokubetsuMeisaiListRet> KamokubetsuMeisaiList { get; set; }

        /// <summary>
        /// Kamokubetsu摘要一覧
        /// </summary>
        [DataMember]
        public List<UdtKamokubetsuTekiyoPrm> KamokubetsuTekiyoList { get; set; }

        /// <summary>
        /// 見積キー
        /// </summary>
        [DataMember]
        public string MitsumoriKey { get; set; }

        /// <summary>
        /// TblMtsmr
        /// </summary>
        [DataMember]
        public string TblMtsmr { get; set; }

        /// <summary>
        /// TblMtsmr名称
        /// </summary>
        [DataMember]
        public string TblMtsmrNm { get; set; }

        /// <summary>
        /// TblMtsmrSe
        /// </summary>
        [DataMember]
        public string TblMtsmrSe { get; set; }

        /// <summary>
        /// TblMtsmrSe名称
        /// </summary>
        [DataMember]
        public string TblMtsmrSeNm { get; set; }

        /// <summary>
        /// TblTori科目
        /// </summary>
        [DataMember]
        public string TblToriKamoku { get; set; }

        /// <summary>
        /// TblTori科目Item
        /// </summary>
        [DataMember]
        public string TblToriKamokuItem { get; set; }

        /// <summary>
        /// TblTori科目Item名称
        /// </summary>
        [DataMember]
        public string TblToriKamokuItemNm { get; set; }

        /// <summary>
        /// TblTori科目名称
        /// </summary>
        [DataMember]
        public string TblToriKamokuNm { get; set; }

        /// <summary>
        /// TblTori科目Sede
        /// </summary>
        [DataMember]
        public string TblToriKamokuSede { get; set; }

        /// <summary>
        /// TblTori科目Sede名称
        /// </summary>
        [DataMember]
        public string TblToriKamokuSedeNm { get; set; }
    }
}
