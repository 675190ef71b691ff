using System;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 他のユーザーが更新中のデータを読み書きしようとしたときの例外
    /// </summary>
    public class ExclusiveException : Exception
    {
        /// <summary>
        /// 排他エラー
        /// </summary>
        public ExclusiveException()
        {
        }
    }
}
