namespace SYMETEC_COMMON_LIB.Enums
{
    /// <summary>法定福利費の印字区分</summary>
    public enum NasInAmtResultFlg
    {
        /// <summary>印字しない</summary>
        None = 0,

        /// <summary>法定福利費を展開して印字する</summary>
        HoteifukuriheTenkbn = 1,
    }

    /// <summary>明細レベル（階層）</summary>
    public enum RootGyoFmtFlg
    {
        /// <summary>第一階層</summary>
        Level1 = 1,

        /// <summary>第二階層</summary>
        Level2 = 2,

        /// <summary>第三階層</summary>
        Level3 = 3,
    }

    /// <summary>処理履歴区分</summary>
    public enum PrgHistoryKbn
    {
        /// <summary>単価設定書作成</summary>
        TANKA_SETTEISYO_SAKUSEI_TEST = 1,
    }
}
