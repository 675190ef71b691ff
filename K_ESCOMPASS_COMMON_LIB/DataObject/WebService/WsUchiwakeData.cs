using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 内訳Data (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsUchiwakeData
    {
        /// <summary>
        /// 親内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> OyaUchiwakeDetailList { get; set; }

        /// <summary>
        /// 親内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> OyaUchiwakeList { get; set; }

        /// <summary>
        /// 親内訳倍数一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeMeisaiBaisu> OyaBaisuList { get; set; }

        /// <summary>
        /// 内訳下位判定一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeKaiList { get; set; }

        /// <summary>
        /// 内訳労務フラグ一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakemeisaiKaiJugde> UchiwakeRomuFlgList { get; set; }

        /// <summary>
        /// 内訳DALRIVO備考一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDALRIVOBiko> UchiwakeDALRIVOBikoList { get; set; }

        /// <summary>
        /// 内訳Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList { get; set; }

        /// <summary>
        /// 内訳経費一覧
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeKeihiInf> UchiwakeKeihiList { get; set; }

        /// <summary>
        /// 内訳一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeList { get; set; }

        /// <summary>
        /// 内訳労務一覧
        /// </summary>
        [DataMember]
        public List<UdtIOUchiwakeRomuInf> UchiwakeRomuList { get; set; }

        /// <summary>
        /// 内訳摘要一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyoList { get; set; }
    }
}
