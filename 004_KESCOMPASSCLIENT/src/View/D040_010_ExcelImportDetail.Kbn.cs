namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail 取込ワークの区分値
    /// (値は同じ項目を設定するセルタビック取込 D100 の値)
    /// </summary>
    public partial class D040_010_ExcelImportDetail
    {
        /// <summary>
        /// 内訳明細区分：内訳
        /// </summary>
        private enum UchiwakeMeisaiKbn
        {
            /// <summary>内訳</summary>
            UCHIWAKE = 0,
        }

        /// <summary>
        /// 内訳明細区分：明細
        /// </summary>
        private enum MeisaiKbn
        {
            /// <summary>明細</summary>
            MEISAI = 1,
        }

        /// <summary>
        /// 種別区分
        /// </summary>
        private enum ShubetsuKbn
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>工種</summary>
            KOJI = 3,
        }

        /// <summary>
        /// 金内訳区分
        /// </summary>
        private enum KinUchiKbn
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>金額</summary>
            KINGAKU = 3,
        }

        /// <summary>
        /// 属性区分
        /// </summary>
        private enum ZokuseiKbn
        {
            /// <summary>なし</summary>
            NONE = 0,
            /// <summary>備考</summary>
            COMMENT = 1,
            /// <summary>経レベル</summary>
            KEILEVEL = 3,
        }
    }
}
