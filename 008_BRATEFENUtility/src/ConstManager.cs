namespace BRATEFEN
{
    /// <summary>
    /// 共通の定数
    /// </summary>
    public static class ConstManager
    {
        /// <summary>オプション値：0（オフ）</summary>
        public const int INT_VALUE_ZERO = 0;

        /// <summary>オプション値：1（オン）</summary>
        public const int INT_VALUE_ONE = 1;

        /// <summary>物件データ保存場所の出力フォルダ名</summary>
        public const string INT_PFMG_DATA_SAVE_FOLDER_NAME_OUTPUT = "Output";

        /// <summary>出力フォルダの中のグループコード集計データのフォルダ名</summary>
        public const string STR_PFMG_DATA_SAVE_FOLDER_NAME_GROUP_SHUKEI = "GroupShukei";

        /// <summary>提供Excel設定（プリセット）の保存先エンドポイント</summary>
        public const string SAVE_POINTS_SETTE = "H040_ExcelFileTeikyo.svc/WriteExcelTeikyo";

        /// <summary>提供Excel設定（プリセット）の削除先エンドポイント</summary>
        public const string DELETE_POINTS_SETTE = "H040_ExcelFileTeikyo.svc/DeleteExcelTeikyo";
    }
}
