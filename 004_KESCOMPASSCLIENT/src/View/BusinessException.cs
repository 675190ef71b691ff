/*
 * Carries a message number and its insertion values, and builds the exception message from both.
 * For example, ("M1", {"a","b"}) gives "M1 a,b". The one-argument form passes an empty array,
 * which gives just "M1".
 */
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 業務チェックで処理を止める例外（メッセージ番号とその差込み値を持つ）
    /// </summary>
    public class BusinessException : Exception
    {
        /// <summary>メッセージ番号</summary>
        public string MessageNo { get; }

        /// <summary>差込み値</summary>
        public string[] Parameters { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusinessException(string messageNo) : this(messageNo, new string[0])
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BusinessException(string messageNo, string[] parameters) : base(messageNo + (parameters.Length > 0 ? " " + string.Join(",", parameters) : string.Empty))
        {
            this.MessageNo = messageNo;
            this.Parameters = parameters;
        }
    }
}
