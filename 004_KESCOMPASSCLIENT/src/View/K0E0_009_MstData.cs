namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意匠マスタメンテナンス画面（K0E0_009）のスプレッドの列番号と列数。
    /// settingSpreadField が列を作る順（名称・摘要・用途・施工・意匠名称・意匠摘要・一括処理番号・元/定意匠掛率・元名称・元摘要、非表示の更新区分と世代No）
    /// </summary>
    internal static class K0E0_009_MstData
    {
        /// <summary>名称コード</summary>
        internal const int MEISHO = 0;

        /// <summary>摘要コード（摘要コンボ）</summary>
        internal const int TEKIYO_INFO = 1;

        /// <summary>用途コード</summary>
        internal const int YOTO = 2;

        /// <summary>施工コード</summary>
        internal const int SEKO = 3;

        /// <summary>意匠名称コード</summary>
        internal const int ISHIKI_MEISHO = 4;

        /// <summary>意匠摘要コード</summary>
        internal const int ISHIKI_TEKIYO = 5;

        /// <summary>一括処理番号</summary>
        internal const int IKATSU_SHORI_NO = 6;

        /// <summary>元意匠掛率</summary>
        internal const int MOTO_ISHIKI_KAKE_RT = 7;

        /// <summary>定意匠掛率</summary>
        internal const int TEI_ISHIKI_KAKE_RT = 8;

        /// <summary>元名称コード</summary>
        internal const int MOTO_MEISHO = 9;

        /// <summary>元摘要コード</summary>
        internal const int MOTO_TEKIYO_CD = 10;

        /// <summary>更新区分（非表示）</summary>
        internal const int UPDCD = 11;

        /// <summary>世代No（非表示）</summary>
        internal const int SEDAINO = 12;

        /// <summary>列数</summary>
        internal const int SPREAD_FIELD_COUNT = 13;
    }
}
