using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Kamokubetsu明細一覧Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsKamokubetsuMeisaiListPrm
    {
        /// <summary>
        /// Allフラグ
        /// </summary>
        [DataMember]
        public int AllFlg { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BukenNo { get; set; }

        /// <summary>
        /// Bukken区分
        /// </summary>
        [DataMember]
        public string BukkenKbn { get; set; }

        /// <summary>
        /// Bukken種目区分
        /// </summary>
        [DataMember]
        public string BukkenShumokuKbn { get; set; }

        /// <summary>
        /// CanInput単価Degit
        /// </summary>
        [DataMember]
        public bool CanInputTankaDegit { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCd { get; set; }

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KamokuCode { get; set; }

        /// <summary>
        /// モード
        /// </summary>
        [DataMember]
        public string MODE { get; set; }

        /// <summary>
        /// 見積キー
        /// </summary>
        [DataMember]
        public string MitsumoriKey { get; set; }

        /// <summary>
        /// モードフラグ
        /// </summary>
        [DataMember]
        public string ModeFlg { get; set; }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int MotoTeiKbn { get; set; }

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCd { get; set; }

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string ShumokuCode { get; set; }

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
