using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 内訳ごとの在庫の変更
        /// </summary>
        public class UchiwakeStockChange
        {
            /// <summary>内訳のキー</summary>
            public long?[] Keylist { get; set; }

            /// <summary>在庫</summary>
            public List<D_StockItem> StockList { get; set; } = new List<D_StockItem>();

            /// <summary>保存した在庫</summary>
            public List<D_StockItem> Stock { get; set; }

            /// <summary>品番（全桁）</summary>
            public string HINBAN_FULL { get; set; }

            /// <summary>見積の先頭の番号</summary>
            public int? Top_No { get; set; }
        }

        /// <summary>
        /// 内訳ごとの在庫の変更の一覧
        /// </summary>
        public List<UchiwakeStockChange> UchiwakeStockChangeList { get; set; } = new List<UchiwakeStockChange>();
    }
}
