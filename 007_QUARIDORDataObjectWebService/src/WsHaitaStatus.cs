using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
    /// <summary>
    /// ◆WebServerリクエストパラメータ
    /// </summary>
    [DataContract]
    public class WsHaitaStatus : RcWsBase
    {

        /// <summary>
        /// ★ログイン情報
        /// </summary>
        [DataMember]
        public DObjLoginInfo LoginInfo { get; set; }

        /// <summary>
        /// ★物件名称
        /// </summary>
        [DataMember]
        public string BukenName { get; set; }

        /// <summary>
        ///  ★配筋処理ステータス更新対象情報
        /// </summary>
        [DataMember]
        public UdtBukenHaita HaitaStatsus { get; set; }
    }
}
