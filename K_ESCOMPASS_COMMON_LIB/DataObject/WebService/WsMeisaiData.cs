using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 明細Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsMeisaiData
    {
        /// <summary>
        /// Errorコード
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// FilterItem
        /// </summary>
        [DataMember]
        public string FilterItem { get; set; }

        /// <summary>
        /// Hokatu一覧
        /// </summary>
        [DataMember]
        public IEnumerable<object> HokatuList { get; set; }

        /// <summary>
        /// Io明細Data
        /// </summary>
        [DataMember]
        public string IoMeisaiData { get; set; }

        /// <summary>
        /// Is明細ShutokuUnfinished
        /// </summary>
        [DataMember]
        public bool IsMeisaiShutokuUnfinished { get; set; }

        /// <summary>
        /// 一式Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOIshikiDetail> IshikiDetailList { get; set; }

        /// <summary>
        /// 工費Detail一覧
        /// </summary>
        [DataMember]
        public List<UdtIOKohiDetail> KohiDetailList { get; set; }

        /// <summary>
        /// 工費Syoukei一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKohiSyoukei> KohiSyoukeiList { get; set; }

        /// <summary>
        /// 明細DALRIVO備考一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDALRIVOBiko> MeisaiDALRIVOBikoList { get; set; }

        /// <summary>
        /// 明細Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList { get; set; }

        /// <summary>
        /// 明細Fukakin一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiFukakinList { get; set; }

        /// <summary>
        /// 明細Kai一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> MeisaiKaiList { get; set; }

        /// <summary>
        /// 明細Kazei一覧
        /// </summary>
        [DataMember]
        public IEnumerable<object> MeisaiKazeiList { get; set; }

        /// <summary>
        /// 明細一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiInf> MeisaiList { get; set; }

        /// <summary>
        /// 明細摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList { get; set; }

        /// <summary>
        /// Meisaikin一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaikinList { get; set; }

        /// <summary>
        /// 明細工程一覧
        /// </summary>
        [DataMember]
        public IEnumerable<object> MeisaiKotei { get; set; }

        /// <summary>
        /// 明細改訂一覧
        /// </summary>
        [DataMember]
        public IEnumerable<object> MeisaiRevision { get; set; }

        /// <summary>
        /// 明細換算工程一覧
        /// </summary>
        [DataMember]
        public IEnumerable<object> MeisaiCnvKotei { get; set; }

        /// <summary>
        /// 親Baisu一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }

        /// <summary>
        /// 親UID
        /// </summary>
        [DataMember]
        public string OyaUID { get; set; }

        /// <summary>
        /// 親内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }

        /// <summary>
        /// 親内訳Kai一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> OyaUchiwakeKaiList { get; set; }

        /// <summary>
        /// 親内訳経費一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeKeihiInf> OyaUchiwakeKeihiList { get; set; }

        /// <summary>
        /// 親内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }

        /// <summary>
        /// 下見積業者一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitaMitsumoriGyoshaList { get; set; }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeList { get; set; }

        /// <summary>
        /// gyoushabetsu明細一覧
        /// </summary>
        [DataMember]
        public object gyoushabetsuMeisaiList { get; set; }

        /// <summary>
        /// oldHantei
        /// </summary>
        [DataMember]
        public int? old_Hantei { get; set; }

        /// <summary>
        /// oldIndex
        /// </summary>
        [DataMember]
        public string old_Index { get; set; }

        /// <summary>
        /// result
        /// </summary>
        [DataMember]
        public string result { get; set; }
    }
}
