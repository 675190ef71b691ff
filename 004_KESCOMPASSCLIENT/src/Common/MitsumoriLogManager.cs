/*
 * Writes start and end markers for an estimate operation to the trace listeners, each naming the
 * operation and the calling method's class and name.
 */
using System.Diagnostics;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// 見積の操作の開始・終了をトレースに記録する
    /// </summary>
    public static class MitsumoriLogManager
    {
        /// <summary>操作の開始を記録する</summary>
        public static void OperationLogStart(MethodBase method, string operationName)
        {
            // A null method leaves the class and method parts empty instead of throwing, e.g.
            // "[Start] Save ." for an operation named Save.
            Trace.WriteLine(string.Format("[Start] {0} {1}.{2}", operationName, method?.DeclaringType?.Name, method?.Name));
        }

        /// <summary>操作の終了を記録する</summary>
        public static void OperationLogEnd(MethodBase method, string operationName)
        {
            Trace.WriteLine(string.Format("[End] {0} {1}.{2}", operationName, method?.DeclaringType?.Name, method?.Name));
        }
    }
}
