/*
 * Fixed category codes and display names for rounding options, kept in nested static classes of
 * the window.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_000_MitsuMorishoInsatsu
    {
        /// <summary>端数処理の汎用名称の分類番号</summary>
        private static class KCodeName
        {
            /// <summary>端数切捨て</summary>
            public const int HASUUKIRISUTE = 8786;

            /// <summary>端数切上げ・四捨五入</summary>
            public const int HASUUKIRIAGEROUND = 8787;
        }

        /// <summary>端数処理の名称（表示順）</summary>
        private static class KName
        {
            /// <summary>
            /// The array order is the display order, so index 0, 1 and 2 map to truncate, round up
            /// and round half up.
            /// </summary>
            public static readonly string[] confHantekiyokeisanHasuName = { "切捨て", "切上げ", "四捨五入" };
        }
    }
}
