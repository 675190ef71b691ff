using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1
{
    /// <summary>
    /// COMPASS 収集データ（物件ごとの CP データ）
    /// </summary>
    [DataContract]
    public class WsCPCollection
    {
        /// <summary>
        /// CP データ
        /// </summary>
        [DataMember]
        public List<WsCpData> WsCpData { get; set; } = new List<WsCpData>();

        /// <summary>
        /// COMPASS からの送信か（false は ESCORT）
        /// </summary>
        [DataMember]
        public bool IsCompass { get; set; }
    }

    /// <summary>
    /// CP データ 1 件
    /// </summary>
    [DataContract]
    public class WsCpData
    {
        /// <summary>
        /// 最終更新日時（取得の間に変わっていれば他で更新された）
        /// </summary>
        [DataMember]
        public DateTime? SAISHU_UPDATE_DATE { get; set; }
    }
}
