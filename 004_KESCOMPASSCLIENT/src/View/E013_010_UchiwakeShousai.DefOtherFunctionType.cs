namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai の区分（汎用名称の HANYO_MEISHO_KBN と比べる値）
    /// </summary>
    public partial class E013_010_UchiwakeShousai
    {
        /// <summary>
        /// 内訳詳細の区分
        /// </summary>
        private static class DefOtherFunctionType
        {
            /// <summary>数量区分</summary>
            public enum IchiKbn : int
            {
                /// <summary>直接入力</summary>
                Entered = 0,
                /// <summary>掛率</summary>
                Magnification = 1,
                /// <summary>計算式</summary>
                Calculation = 2,
            }

            /// <summary>金額内訳区分</summary>
            public enum ShuUchiwakeKingaku : int
            {
                /// <summary>直接入力</summary>
                Entered = 0,
                /// <summary>掛率</summary>
                Magnification = 1,
                /// <summary>計算式</summary>
                Calculation = 2,
                /// <summary>一般経費</summary>
                IppanKeihi = 3,
            }

            /// <summary>内訳属性区分（参照 = 83 の後に番号を振る）</summary>
            public enum ShuUchiwakeZokuseiKbn : int
            {
                /// <summary>一般廃棄物</summary>
                GeneralWaste = 84,
                /// <summary>屋根計上</summary>
                CountedRoof = 85,
                /// <summary>空きスペース</summary>
                FreeSpace = 86,
                /// <summary>産業</summary>
                Industrial = 87,
                /// <summary>EPS</summary>
                EPS = 88,
            }

            /// <summary>基準数量算出区分</summary>
            public enum KijunSuryoSanshutuKbn : int
            {
                /// <summary>直接入力</summary>
                DirectInput = 0,
            }
        }
    }
}
