using System.Collections.Concurrent;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 受け取ったタグの結果の待ち行列
    /// </summary>
    public static class UdtTag
    {
        /// <summary>受け取ったタグの結果</summary>
        public static ConcurrentQueue<UdtTagResult> QueueTagResult { get; } = new ConcurrentQueue<UdtTagResult>();
    }
}
