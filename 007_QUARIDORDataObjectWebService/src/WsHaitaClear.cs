using System.Runtime.Serialization;
using QUARIDOR.DataObject.DObject;
using QUARIDOR.DataObject.UserDataType;

namespace QUARIDOR.DataObject.WebService
{
/// <summary>
/// ◆WebServerリクエストパラメータ
/// </summary> 
[DataContract]
public class WsHaitaClear: RcWsBase
{

        /// <summary>
        /// ★処理区分　1：物件クリア、2:選択部位クリア
        /// </summary>
        [DataMember]
        public int ShoriKubun { get; set; }

        /// <summary>
        /// ★ユーザー名
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// ★物件No
        /// </summary>
        [DataMember]
        public int BukenNo { get; set; }


        /// <summary>
        /// ★配筋クリア実行フラグ
        /// </summary>
        [DataMember]
        public bool BukenHaitaClearFlg { get; set; }

        /// <summary>
        /// ★物件名称
        /// </summary>
        [DataMember]
        public string BukenName { get; set; }

    }
}
