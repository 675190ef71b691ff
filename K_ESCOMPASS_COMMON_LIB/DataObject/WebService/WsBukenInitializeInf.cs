using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 物件InitializeInf (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsBukenInitializeInf
    {
        /// <summary>
        /// AppControlInf
        /// </summary>
        [DataMember]
        public string AppControlInf { get; set; }

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BUKEN_NM { get; set; }

        /// <summary>
        /// 物件No表示
        /// </summary>
        [DataMember]
        public string BUKEN_NO_DISP { get; set; }

        /// <summary>
        /// 部位一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstBui> BuiList { get; set; }

        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtBukenInf> BukenInf { get; set; }

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSetei> BukenSetei { get; set; }

        /// <summary>
        /// 物件設定Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }

        /// <summary>
        /// 分類HoushikiInf
        /// </summary>
        [DataMember]
        public string BunruiHoushikiInf { get; set; }

        /// <summary>
        /// 汎用名称一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> HanyoNameList { get; set; }

        /// <summary>
        /// 端数区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }

        /// <summary>
        /// 端数区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuKbnList { get; set; }

        /// <summary>
        /// ID物件単価
        /// </summary>
        [DataMember]
        public int? ID_BUKEN_TANKA { get; set; }

        /// <summary>
        /// Kaiso端数一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKaisoHasu> KaisoHasuList { get; set; }

        /// <summary>
        /// Kenchiku世代
        /// </summary>
        [DataMember]
        public UdtMstSedai KenchikuSedai { get; set; }

        /// <summary>
        /// Kikizairo一覧
        /// </summary>
        [DataMember]
        public string KikizairoList { get; set; }

        /// <summary>
        /// 金額Taishogai一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKigakuTaishogaiB> KingakuTaishogaiList { get; set; }

        /// <summary>
        /// KyouryokuGyousha一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKyouryokuGyousha> KyouryokuGyoushaList { get; set; }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> MeisaiInf { get; set; }

        /// <summary>
        /// Mst世代
        /// </summary>
        [DataMember]
        public UdtMstSedai MstSedai { get; set; }

        /// <summary>
        /// Regist下見積
        /// </summary>
        [DataMember]
        public bool RegistShitaMitsumori { get; set; }

        /// <summary>
        /// 労務単価一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstRomuTankaB> RomuTankaList { get; set; }

        /// <summary>
        /// Seko一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadSekoListRet> SekoList { get; set; }

        /// <summary>
        /// ShizaimoteCloseタイプ
        /// </summary>
        [DataMember]
        public string ShizaimoteCloseType { get; set; }

        /// <summary>
        /// 種目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadShumokuListRet> ShumokuList { get; set; }

        /// <summary>
        /// 単位一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTani> TaniList { get; set; }

        /// <summary>
        /// 単価Data
        /// </summary>
        [DataMember]
        public decimal? TankaData { get; set; }

        /// <summary>
        /// Tei掛率一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstTeiKakeritsuB> TeiKakeritsuList { get; set; }

        /// <summary>
        /// TesuryouKeisan計区分
        /// </summary>
        [DataMember]
        public string TesuryouKeisanKeiKbn { get; set; }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> UchiwakeInf { get; set; }

        /// <summary>
        /// Yakan区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtYakanKbnB> YakanKbnList { get; set; }

        /// <summary>
        /// Yoto一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadYotoListRet> YotoList { get; set; }

        /// <summary>
        /// 科目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadKamokuListRet> KamokuList { get; set; }

        /// <summary>
        /// 細目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadSaimokuListRet> SaimokuList { get; set; }
    }
}
