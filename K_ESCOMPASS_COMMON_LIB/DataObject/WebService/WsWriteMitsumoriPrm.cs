using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Write見積Prm (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsWriteMitsumoriPrm
    {
        /// <summary>
        /// 物件Inf
        /// </summary>
        [DataMember]
        public UdtBukenInf BukenInf { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BukenNo { get; set; }

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei { get; set; }

        /// <summary>
        /// 物件設定Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetail { get; set; }

        /// <summary>
        /// ChildDel明細Inf
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> ChildDelMeisaiInf { get; set; }

        /// <summary>
        /// ChildDel内訳InfOn明細
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> ChildDelUchiwakeInfOnMeisai { get; set; }

        /// <summary>
        /// ChildDel内訳InfOn内訳
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> ChildDelUchiwakeInfOnUchiwake { get; set; }

        /// <summary>
        /// IsReCalc
        /// </summary>
        [DataMember]
        public bool IsReCalc { get; set; }

        /// <summary>
        /// 一式Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOIshikiDetail> IshikiDetail { get; set; }

        /// <summary>
        /// キー物件内訳Prm
        /// </summary>
        [DataMember]
        public List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm> KeyBukenUchiwakePrm { get; set; }

        /// <summary>
        /// 工費Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOKohiDetail> KohiDetail { get; set; }

        /// <summary>
        /// 明細DALRIVO備考一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBikoList { get; set; }

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail { get; set; }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail[] MeisaiDetailList { get; set; }

        /// <summary>
        /// 明細表示No
        /// </summary>
        [DataMember]
        public List<UdtMeisaiDispNo> MeisaiDispNo { get; set; }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiInf> MeisaiInf { get; set; }

        /// <summary>
        /// 明細摘要
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyo { get; set; }

        /// <summary>
        /// Move明細Inf
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiInf> MoveMeisaiInf { get; set; }

        /// <summary>
        /// MoveOut仮明細No
        /// </summary>
        [DataMember]
        public long? MoveOutKariMeisaiNo { get; set; }

        /// <summary>
        /// MoveOut明細No
        /// </summary>
        [DataMember]
        public long? MoveOutMeisaiNo { get; set; }

        /// <summary>
        /// MoveOut内訳No
        /// </summary>
        [DataMember]
        public long? MoveOutUchiwakeNo { get; set; }

        /// <summary>
        /// Move内訳Inf
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeInf> MoveUchiwakeInf { get; set; }

        /// <summary>
        /// New表示No
        /// </summary>
        [DataMember]
        public int NewDispNo { get; set; }

        /// <summary>
        /// OptionCd
        /// </summary>
        [DataMember]
        public int Option_Cd { get; set; }

        /// <summary>
        /// 内訳DALRIVO備考一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtIOUchiwakeDALRIVOBiko> UchiwakeDALRIVOBikoList { get; set; }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail { get; set; }

        /// <summary>
        /// 内訳表示No
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeDispNo> UchiwakeDispNo { get; set; }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInf { get; set; }

        /// <summary>
        /// 内訳経費Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeKeihiInf> UchiwakeKeihiInf { get; set; }

        /// <summary>
        /// 内訳労務Inf
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeRomuInf> UchiwakeRomuInf { get; set; }

        /// <summary>
        /// 内訳摘要
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo { get; set; }
    }
}
