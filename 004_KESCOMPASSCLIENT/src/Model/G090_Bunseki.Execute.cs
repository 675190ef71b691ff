/*
 * Adds a shared reload flag and two private helpers that await a server call: one runs any call it
 * is given, the other writes a subject through a new G090_Bunseki instance.
 */
using System;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class G090_Bunseki
    {
        /// <summary>
        /// 物件比較備考の読込状態
        /// </summary>
        public static class HikakuComparationDB
        {
            /// <summary>サーバ側で読み直す(フラッシュする)か</summary>
            public static bool Flash { get; set; }
        }

        /// <summary>
        /// サーバ要求を実行し、結果を返す
        /// </summary>
        /// <param name="api">要求</param>
        private static async Task<T> ExecuteExceptionApi<T>(Func<Task<T>> api)
        {
            // The call's result or exception reaches the caller unchanged.
            return await api();
        }

        /// <summary>
        /// 物件比較表サブジェクトを書込む
        /// </summary>
        /// <param name="param">サブジェクト</param>
        private static async Task<bool> DoExecAsync(UdtIOBunsekiSubject param)
        {
            // Each write creates its own G090_Bunseki.
            return await new G090_Bunseki().writeBunsekiSubject(param);
        }
    }
}
