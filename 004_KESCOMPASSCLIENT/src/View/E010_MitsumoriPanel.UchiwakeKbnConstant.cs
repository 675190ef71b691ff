namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 内訳の属性区分・種別区分
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        private static partial class Constant
        {
            /// <summary>内訳属性区分（UdtIOUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN）</summary>
            public enum UCHIWAKE_ZOKUSEI_KBN
            {
                // No file shows its value: numbered after the known ones (0, 3, 4, 83).
                工事費data金額追加入力 = 84,
            }

            /// <summary>内訳種別区分（UdtIOUchiwakeInf.UCHIWAKE_SHUBETSU_KBN）</summary>
            public enum UCHIWAKE_SHUBETSU_KBN
            {
                // No file shows its value: numbered after the known ones (0, 3).
                要素 = 4,
            }
        }

        /// <summary>明細の金額内訳区分（UdtIOMeisaiDetail.MEISAI_KIN_UCHI_KBN）のうち別表の名称を内訳に渡すもの</summary>
        private enum M_MEISAI_KBN
        {
            // No file shows these values: numbered after the known ones (0 to 6).
            KesiPu = 7,
            SuryoToriatsukai = 8,
            SokujiJikake = 9,
            FundoriJikake = 10,
            DaihyoChuban = 11,
            BetsuTeika = 12,
        }

        /// <summary>表示形式ID（ViewModel.ViewType の値）</summary>
        private static class ViewTypeID
        {
            // No file shows its value: numbered after E010_MitsumoriCommon.VIEW_TYPE (up to 36).
            public const int VIEW_C = 37;
        }
    }
}
