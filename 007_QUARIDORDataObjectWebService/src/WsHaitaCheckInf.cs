using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;

namespace QUARIDOR.DataObject.WebService
{
    /// <summary>
    /// ↓WebServerリクエストパラメータ
    /// </summary> 
    [DataContract]
    public class WsHaitaCheckInf : RcWsBase
    {
        /// <summary>
        /// ★FunctionID
        /// </summary> 
        [DataMember]
        public string FunctionID { get; set; }


        /// <summary>
        /// ★FunctionName
        /// </summary> 
        [DataMember]
        public string FunctionName { get; set; }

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
    }
}
