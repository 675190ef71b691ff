using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 見積出力データ：元共通データ
    /// </summary>
    [DataContract]
    [Serializable]
    public class WsMotoKyotsuData
    {
        /// <summary>文字明細データ１</summary>
        [DataMember]
        public List<string> MoziDetailData1List { get; set; } = new List<string>();
    }
}
