using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SimulationCalcData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSimulationCalcData
    {
        /// <summary>
        /// GCBETSUTESURATE
        /// </summary>
        [DataMember]
        public int GC_BETSU_TESU_RATE { get; set; }

        /// <summary>
        /// GCIRYOHI1
        /// </summary>
        [DataMember]
        public int GC_IRYOHI_1 { get; set; }

        /// <summary>
        /// GCIRYOHI2
        /// </summary>
        [DataMember]
        public int GC_IRYOHI_2 { get; set; }

        /// <summary>
        /// GCIRYOHI3
        /// </summary>
        [DataMember]
        public int GC_IRYOHI_3 { get; set; }

        /// <summary>
        /// GCKOTERATE
        /// </summary>
        [DataMember]
        public int GC_KOTE_RATE { get; set; }

        /// <summary>
        /// GCURIKAKERATE
        /// </summary>
        [DataMember]
        public int GC_URIKAKE_RATE { get; set; }

        /// <summary>
        /// 明細LINECNT
        /// </summary>
        [DataMember]
        public int MEISAI_LINE_CNT { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int ROW_NO { get; set; }

        /// <summary>
        /// SGBETSUTESURATE
        /// </summary>
        [DataMember]
        public int SG_BETSU_TESU_RATE { get; set; }

        /// <summary>
        /// SGIRYOHI1
        /// </summary>
        [DataMember]
        public int SG_IRYOHI_1 { get; set; }

        /// <summary>
        /// SGIRYOHI2
        /// </summary>
        [DataMember]
        public int SG_IRYOHI_2 { get; set; }

        /// <summary>
        /// SGIRYOHI3
        /// </summary>
        [DataMember]
        public int SG_IRYOHI_3 { get; set; }

        /// <summary>
        /// SGKOTERATE
        /// </summary>
        [DataMember]
        public int SG_KOTE_RATE { get; set; }

        /// <summary>
        /// SGURIKAKERATE
        /// </summary>
        [DataMember]
        public int SG_URIKAKE_RATE { get; set; }

        /// <summary>
        /// SHBETSUTESURATE
        /// </summary>
        [DataMember]
        public int SH_BETSU_TESU_RATE { get; set; }

        /// <summary>
        /// SHIRYOHI1
        /// </summary>
        [DataMember]
        public int SH_IRYOHI_1 { get; set; }

        /// <summary>
        /// SHIRYOHI2
        /// </summary>
        [DataMember]
        public int SH_IRYOHI_2 { get; set; }

        /// <summary>
        /// SHIRYOHI3
        /// </summary>
        [DataMember]
        public int SH_IRYOHI_3 { get; set; }

        /// <summary>
        /// SHKOTERATE
        /// </summary>
        [DataMember]
        public int SH_KOTE_RATE { get; set; }

        /// <summary>
        /// SHURIKAKERATE
        /// </summary>
        [DataMember]
        public int SH_URIKAKE_RATE { get; set; }

        /// <summary>
        /// changeFlag
        /// </summary>
        [DataMember]
        public bool changeFlag { get; set; }

        /// <summary>
        /// genkashukeigyoFlag
        /// </summary>
        [DataMember]
        public bool genkashukeigyoFlag { get; set; }

        /// <summary>
        /// 一式Detail一覧Moto
        /// </summary>
        [DataMember]
        public List<UdtIshikiDetail> ishikiDetailListMoto { get; set; }

        /// <summary>
        /// 一式Detail一覧Saki
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIshikiDetail> ishikiDetailListSaki { get; set; }

        /// <summary>
        /// 工費Detail一覧Moto
        /// </summary>
        [DataMember]
        public List<UdtKohiDetail> kohiDetailListMoto { get; set; }

        /// <summary>
        /// 明細DetailYuko一覧Moto
        /// </summary>
        [DataMember]
        public List<UdtIOMeisaiDetailYuko> meisaiDetailYukoListMoto { get; set; }

        /// <summary>
        /// 明細DetailYuko一覧Saki
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetailYuko> meisaiDetailYukoListSaki { get; set; }

        /// <summary>
        /// 明細表示Only一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOSimulationDispOnly> meisaiDispOnlyList { get; set; }

        /// <summary>
        /// 明細InfYuko一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiInfYuko> meisaiInfYukoList { get; set; }

        /// <summary>
        /// setsubiSimulation一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSetsubiSimulationInf> setsubiSimulationList { get; set; }

        /// <summary>
        /// tei掛率コード
        /// </summary>
        [DataMember]
        public string teiKakeritsuCd { get; set; }

        /// <summary>
        /// 内訳経費一覧Moto
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeKeihiInf> uchiwakeKeihiListMoto { get; set; }

        /// <summary>
        /// 内訳経費一覧Saki
        /// </summary>
        [DataMember]
        public List<UdtUchiwakeKeihiInf> uchiwakeKeihiListSaki { get; set; }
    }
}
