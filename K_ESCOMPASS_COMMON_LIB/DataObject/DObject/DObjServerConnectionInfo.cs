namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// ランチャーから渡されたサーバー接続情報
    /// </summary>
    public class DObjServerConnectionInfo
    {
        /// <summary>モード (0:ローカル 1:スタンドアローンサーバー 2:クラウドサーバー)</summary>
        public int SelectMode { get; set; }

        /// <summary>サーバー名</summary>
        public string ServerName { get; set; }

        /// <summary>顧客ID (物件番号)</summary>
        public string KokyakuId { get; set; }
    }
}
