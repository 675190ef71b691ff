using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 貼付時の下級単価・回り端数調整の変更件数
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// 内訳ごとの変更件数(貼付時の一括変更判定に使う．件数を受け取るまで空)
        /// </summary>
        private readonly List<MitsumoriChangeTotalNum> vmMitsumoriChangeTotalNum = new List<MitsumoriChangeTotalNum>();

        /// <summary>
        /// 内訳の変更件数
        /// </summary>
        private sealed class MitsumoriChangeTotalNum
        {
            /// <summary>内訳ヘッダー</summary>
            public ChangeTotalNumHeader UchiwakeHeader { get; set; }
        }

        /// <summary>
        /// 内訳ヘッダーの変更件数
        /// </summary>
        private sealed class ChangeTotalNumHeader
        {
            /// <summary>現場ID</summary>
            public long? GENBA_ID { get; set; }

            /// <summary>見積ID</summary>
            public long? ESTIMATE_ID { get; set; }

            /// <summary>内訳区分</summary>
            public int UCHIWAKE_KBN { get; set; }

            /// <summary>内訳番号</summary>
            public long? UCHIWAKE_NO { get; set; }

            /// <summary>SEQ</summary>
            public int SEQ { get; set; }

            /// <summary>積算SEQ</summary>
            public int SEKISAN_SEQ { get; set; }

            /// <summary>内訳単価の件数</summary>
            public int UCHIWAKE_TN_CNT { get; set; }

            /// <summary>内訳単価率の件数</summary>
            public int UCHIWAKE_TN_RT_CNT { get; set; }

            /// <summary>明細単価の件数</summary>
            public int MEISAI_TN_CNT { get; set; }

            /// <summary>単価掛率の件数</summary>
            public int TNKA_KAKE_RT_CNT { get; set; }
        }
    }
}
