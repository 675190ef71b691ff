namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 定義値（セルタイプ・汎用名称の小グループ）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>定義値</summary>
        private static class Define
        {
            /// <summary>汎用名称の小グループID：部材掛率</summary>
            public const string TK_BUZAI_RATIO = "TK_BUZAI_RATIO";

            /// <summary>列情報（DObjMitsumoriColumnInf.CellType）のセルタイプ：createCellType と同じ番号（1 文字、2～4 数値、5 チェック）</summary>
            public enum E010_CELL_TYPE : int
            {
                /// <summary>文字</summary>
                TEXT = 1,
                /// <summary>数値</summary>
                NUM = 2,
                /// <summary>数値（カンマなし）</summary>
                NUM_NO_COMMA = 3,
                /// <summary>率（パーセント表示）</summary>
                RATE = 4,
                /// <summary>チェックボックス</summary>
                TILTEDCHECK = 5,
            }
        }
    }
}
