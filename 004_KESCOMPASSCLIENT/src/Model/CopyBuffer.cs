/*
 * One app-wide copy buffer, holding at most one buffer per copy range.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 行の種類ごとのコピーバッファ（アプリで一つ）
    /// </summary>
    public sealed class CopyBuffer
    {
        private static readonly CopyBuffer instance = new CopyBuffer();

        private readonly Dictionary<E010_MitsumoriCommon.COPY_RANGE, DObjCopyBuffer> buffers = new Dictionary<E010_MitsumoriCommon.COPY_RANGE, DObjCopyBuffer>();

        private CopyBuffer()
        {
        }

        /// <summary>
        /// コピーバッファを返す
        /// </summary>
        public static CopyBuffer getInstance()
        {
            return instance;
        }

        /// <summary>
        /// 行の種類のバッファを入れ替える
        /// </summary>
        public void SetObject(E010_MitsumoriCommon.COPY_RANGE range, DObjCopyBuffer buffer)
        {
            // The indexer replaces an existing buffer or adds a new one; a null buffer is stored
            // as null.
            this.buffers[range] = buffer;
        }

        /// <summary>
        /// 行の種類のバッファを消す
        /// </summary>
        public bool Remove(E010_MitsumoriCommon.COPY_RANGE range)
        {
            // Returns false when no buffer was held for that range.
            return this.buffers.Remove(range);
        }
    }
}
