using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Kamokubetsu集計一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuShukeiListPrm
    {
        /// <summary>
        /// CanInput単価Degit
        /// </summary>
        [DataMember]
        public bool CanInputTankaDegit { get; set; }

        /// <summary>
        /// KojKaiso区分
        /// </summary>
        [DataMember]
        public string KojKaisoKbn { get; set; }

        /// <summary>
        /// KojNo
        /// </summary>
        [DataMember]
        public string KojNo { get; set; }

        /// <summary>
        /// 見積キー
        /// </summary>
        [DataMember]
        public string MitsumoriKey { get; set; }

        /// <summary>
        /// 単価Keisan区分
        /// </summary>
        [DataMember]
        public int TankaKeisanKbn { get; set; }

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

        /// <summary>
        /// ユーザーコード
        /// </summary>
        [DataMember]
        public string UserCd { get; set; }
    }
}
