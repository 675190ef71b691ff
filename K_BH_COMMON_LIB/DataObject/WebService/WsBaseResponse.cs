using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_BH_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// Web サービスの応答
    /// </summary>
    [DataContract]
    public class WsBaseResponse
    {
        /// <summary>
        /// 結果コード（WsConst.RESULTS_～）
        /// </summary>
        [DataMember]
        public int ResultsCode { get; set; }

        /// <summary>
        /// 戻り値（サービスごとのデータオブジェクト）
        /// </summary>
        [DataMember]
        public List<object> ReturnValues { get; set; } = new List<object>();
    }
}
