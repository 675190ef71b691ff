/*
 * Declares a contract carrying one integer code, and a generic holder whose Value returns whatever
 * Lazy currently holds.
 */
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.WebService
{
    /// <summary>
    /// 取込連携の出力優先設定
    /// </summary>
    [DataContract]
    public class WsB30JIOUBPri
    {
        /// <summary>ユーザー選択コード２（1：地盤情報あり）</summary>
        [DataMember]
        public int USER_2_SELECT_CD { get; set; }
    }

    /// <summary>
    /// あとで設定する値（Lazy に値を入れ、Value で読む）
    /// </summary>
    [DataContract]
    public class WsLazyValue<T>
    {
        [DataMember]
        public T Lazy { get; set; }

        /// <summary>
        /// Value has no storage and no DataMember, so it is never serialized and always mirrors
        /// Lazy.
        /// </summary>
        public T Value => this.Lazy;
    }
}
