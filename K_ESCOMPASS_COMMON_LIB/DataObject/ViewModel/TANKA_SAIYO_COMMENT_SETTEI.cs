namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 単価採用コメント設定 (下見積の単価を採用したとき明細に書くコメントの形)。
    /// 設定 ENV_TANKA_SAIYO_SETTEI には XML で名前のまま保存されます。
    /// </summary>
    // No caller shows the numbers (the setting is stored by name): numbered in order from 0, NotSet the default.
    public enum TANKA_SAIYO_COMMENT_SETTEI
    {
        /// <summary>未設定</summary>
        NotSet = 0,

        /// <summary>コメント無し</summary>
        NO_COMMENT = 1,

        /// <summary>業者名のみ</summary>
        COMPANY_NAME = 2,

        /// <summary>業者名と見積単価率</summary>
        COMPANY_NAME_BUAIRITU = 3,

        /// <summary>業者名と見積単価率と採用率 (設定が空のときの既定)</summary>
        COMPANY_NAME_BUAIRITU_KEIHIRITSU = 4,
    }
}
