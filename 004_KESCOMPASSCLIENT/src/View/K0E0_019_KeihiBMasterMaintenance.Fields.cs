namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 経費Bマスタメンテナンス画面：行の追加・元に戻す・やり直し・Excel出力が使う数と列番号
    /// </summary>
    public partial class K0E0_019_KeihiBMasterMaintenance
    {
        /// <summary>
        /// 数の定数
        /// </summary>
        private static class Constant
        {
            /// <summary>0（先頭の行・列、件数なし）</summary>
            internal const int ZERO = 0;

            /// <summary>1（1行・1列）</summary>
            internal const int ONE = 1;

            /// <summary>-1（行全体を選ぶときの列）</summary>
            internal const int MINUS_ONE = -1;
        }

        /// <summary>
        /// 経費B Excel の列番号（0列目は行番号、Excel取込 excelRead と同じ並び）
        /// </summary>
        private static class KEIHIB_KOUMOKU
        {
            /// <summary>No</summary>
            internal const int NO = 0;

            /// <summary>種目コード</summary>
            internal const int SHUMOKU_CD = 1;

            /// <summary>科目コード</summary>
            internal const int KAMOKU_CD = 2;

            /// <summary>細目コード</summary>
            internal const int SAIMOKU_CD = 3;

            /// <summary>名称コード</summary>
            internal const int MEISHO_CD = 4;

            /// <summary>摘要コード</summary>
            internal const int TEKIYO_CD = 5;

            /// <summary>一括処理番号</summary>
            internal const int IKATSU_SIHORI_NO = 6;

            /// <summary>元意匠掛率</summary>
            internal const int MOTO_ISHIKI_KAKE_RT = 7;

            /// <summary>定意匠掛率</summary>
            internal const int TEI_ISHIKI_KAKE_RT = 8;

            /// <summary>作成ログインID</summary>
            internal const int CREATE_LOGIN_ID = 9;

            /// <summary>作成日時</summary>
            internal const int CREATE_DT = 10;

            /// <summary>作成PG</summary>
            internal const int CREATE_PG = 11;

            /// <summary>更新ログインID</summary>
            internal const int UPDATE_LOGIN_ID = 12;

            /// <summary>更新日時</summary>
            internal const int UPDATE_DT = 13;

            /// <summary>更新PG</summary>
            internal const int UPDATE_PG = 14;
        }
    }
}
