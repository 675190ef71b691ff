namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku の区分（表示タブ、置換方法）
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku
    {
        /// <summary>
        /// 入力チェックで検索しなかった場合の結果（ヒット件数と区別する値）
        /// </summary>
        private const int ASTERISKS = -1;

        /// <summary>
        /// 見積画面（E010_MitsumoriPanel.SystemType）のシステム種別のうち、この画面が表示を切り替えるもの。
        /// COMPASS(0)/ESCORT(1) のときはすべての項目とタブを表示する。
        /// </summary>
        private static class SystemType
        {
            /// <summary>実行予算</summary>
            public const int EXEC = 2;
            /// <summary>見積</summary>
            public const int ESTIMATE = 3;
        }

        /// <summary>
        /// タブの番号（tab.SelectedIndex）
        /// </summary>
        private enum tabIndex : int
        {
            /// <summary>内訳明細検索</summary>
            UchiwakeKensaku = 0,
            /// <summary>内訳明細置換</summary>
            UchiwakeChikan = 1,
            /// <summary>絞り込み検索</summary>
            ShiborikomiKensaku = 2,
        }

        /// <summary>
        /// タブ番号以外の開き方
        /// </summary>
        private enum OPEN_TYPE : int
        {
            /// <summary>単価分布（絞り込みタブで単価表示）</summary>
            SHIBORIKOMI_TANKA = 5,
        }
        /// <summary>
        /// 置換方法（chikanHohoList の値）
        /// </summary>
        private enum ChikanHoho : int
        {
            /// <summary>検索文字を削除</summary>
            Sakujo = 0,
            /// <summary>空文字に置換</summary>
            Kuhaku = 1,
            /// <summary>英数字（半角）</summary>
            Hankaku = 2,
            /// <summary>ひらがな（全角）</summary>
            Zenkaku = 3,
            /// <summary>カナ（半角）</summary>
            Hankaku_Katakana = 4,
            /// <summary>カタカナ（全角）</summary>
            Zenkaku_Katakana = 5,
        }

        /// <summary>
        /// コンボボックスの表示名と値
        /// </summary>
        private class HANYO_KBN
        {
            /// <summary>表示名</summary>
            public string Display { get; set; }

            /// <summary>値</summary>
            public int? Value { get; set; }
        }
    }
}
