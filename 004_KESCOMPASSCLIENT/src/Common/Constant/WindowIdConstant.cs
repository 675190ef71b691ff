/*
 * Holds window id strings such as "C010_010" and the two screen-mode codes, 0 and 1, as
 * compile-time constants for the client.
 */
namespace K_ESCOMPASS_CLIENT.Common.Constant
{
    /// <summary>
    /// 画面ID定数
    /// </summary>
    public class WindowIdConstant
    {
        public const string WINDOW_ID_C010_010 = "C010_010";
        public const string WINDOW_ID_E010_010 = "E010_010";
        public const string WINDOW_ID_C150_010 = "C150_010";

        /// <summary>
        /// 画面モード区分：内訳
        /// </summary>
        public const int GAMEN_MODE_KBN_UCHIWAKE = 0;

        /// <summary>
        /// 画面モード区分：明細
        /// </summary>
        public const int GAMEN_MODE_KBN_MEISAI = 1;
    }
}
