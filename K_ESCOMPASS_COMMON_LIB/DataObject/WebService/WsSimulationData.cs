using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// SimulationData (サービスのパラメータ)
    /// </summary>
    [DataContract]
    public partial class WsSimulationData
    {
        /// <summary>
        /// 行Uwagaki区分
        /// </summary>
        [DataMember]
        public IList<UdtReadIsshikiUwagakiListRet> RowUwagakiKbn { get; set; }

        /// <summary>
        /// 一式Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIshikiDetail> ishikiDetailList { get; set; }

        /// <summary>
        /// 一式NashiColor
        /// </summary>
        [DataMember]
        public int ishikiNashiColor { get; set; }

        /// <summary>
        /// 工費Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKohiDetail> kohiDetailList { get; set; }

        /// <summary>
        /// 明細DetailYuko一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetailYuko> meisaiDetailYukoList { get; set; }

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
        /// 内訳経費一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtUchiwakeKeihiInf> uchiwakeKeihiList { get; set; }

        /// <summary>
        /// 内訳Inf一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList { get; set; }
    }
}
