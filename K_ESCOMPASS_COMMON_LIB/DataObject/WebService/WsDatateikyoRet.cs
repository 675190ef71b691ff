using System;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// DatateikyoRet (サービスのパラメータ)
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class WsDatateikyoRet
    {
        /// <summary>
        /// Baisu明細一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtBaisuMeisaiList> BaisuMeisaiList { get; set; }

        /// <summary>
        /// 物件Detail設定Ret一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenDetailSeteiRetList { get; set; }

        /// <summary>
        /// 物件グループSimulation一覧
        /// </summary>
        [DataMember]
        public List<UdtGroupSimulation> BukenGroupSimulationList { get; set; }

        /// <summary>
        /// 端数区分Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuKbnDetailList { get; set; }

        /// <summary>
        /// 一式DetailRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoIshikiDetailRet> IshikiDetailRetList { get; set; }

        /// <summary>
        /// 鑑Kg一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKagamiKingakuRet> KagamiKgList { get; set; }

        /// <summary>
        /// 鑑Ret一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoKagamiRet> KagamiRetList { get; set; }

        /// <summary>
        /// 経費InfRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> KeihiInfRetList { get; set; }

        /// <summary>
        /// 工費DetailRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoKohiDetailRet> KohiDetailRetList { get; set; }

        /// <summary>
        /// 明細DetailRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoMeisaiDetailRet> MeisaiDetailRetList { get; set; }

        /// <summary>
        /// 明細InfRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoMeisaiInfRet> MeisaiInfRetList { get; set; }

        /// <summary>
        /// Meisaike摘要Ret一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoMeisaiTekiyoRet> MeisaikeTekiyoRetList { get; set; }

        /// <summary>
        /// 見積HistoryData
        /// </summary>
        [DataMember]
        public string MitsumoriHistoryData { get; set; }

        /// <summary>
        /// 見積一式IchiranData
        /// </summary>
        [DataMember]
        public List<VmMitsumoriIshikiUchiInjiInf> MitsumoriIshikiIchiranData { get; set; }

        /// <summary>
        /// MotoKyotsuData
        /// </summary>
        [DataMember]
        public WsMotoKyotsuData MotoKyotsuData { get; set; }

        /// <summary>
        /// MotoTei区分汎用名称Ret
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MotoTeiKbnHanyoNameRet { get; set; }

        /// <summary>
        /// Mst汎用名称Mst一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> MstHanyoNameMstList { get; set; }

        /// <summary>
        /// Mst科目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstKamoku> MstKamokuList { get; set; }

        /// <summary>
        /// Mst細目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstSaimoku> MstSaimokuList { get; set; }

        /// <summary>
        /// Mst種目一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstShumoku> MstShumokuList { get; set; }

        /// <summary>
        /// Mst単位一覧
        /// </summary>
        [DataMember]
        public List<UdtMstTani> MstTaniList { get; set; }

        /// <summary>
        /// Ret
        /// </summary>
        [DataMember]
        public string Ret { get; set; }

        /// <summary>
        /// Shitamitsumori業者一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriGyoshaInf> ShitamitsumoriGyoshaList { get; set; }

        /// <summary>
        /// Shitamitsumori明細Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtShitamitsumoriMeisaiDetail> ShitamitsumoriMeisaiDetailList { get; set; }

        /// <summary>
        /// 内訳DetailRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoUchiwakeDetailRet> UchiwakeDetailRetList { get; set; }

        /// <summary>
        /// 内訳InfRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoUchiwakeInfRet> UchiwakeInfRetList { get; set; }

        /// <summary>
        /// 内訳労務InfRet一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoUchiwakeRomuInfRet> UchiwakeRomuInfRetList { get; set; }

        /// <summary>
        /// 内訳摘要Ret一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> UchiwakeTekiyoRetList { get; set; }
    }
}
