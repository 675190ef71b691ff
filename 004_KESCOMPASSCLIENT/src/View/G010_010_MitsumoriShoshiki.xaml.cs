/*
 * Holds the constants and fields for one part of a partial ribbon-window class, with no methods of
 * its own. The money bounds are the signed 64-bit integer range divided by 10,000, which matches
 * the four fractional digits in shosubuKetasu; for example, long.MaxValue 9223372036854775807
 * becomes 922337203685477.5807. The remaining members are offsets, form type numbers, edit-state
 * codes, drag state, a date flag, a temporary image folder and an OK/cancel result.
 */
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書書式画面
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : KXamRibbonWindow
    {
        #region 定数

        /// <summary>
        /// 最小金額
        /// </summary>
        private const decimal MIN_MONEY_VALUE = -922337203685477.5808m;

        /// <summary>
        /// 最大金額
        /// </summary>
        private const decimal MAX_MONEY_VALUE = 922337203685477.5807m;

        /// <summary>
        /// 小数部桁数
        /// </summary>
        private const int shosubuKetasu = 4;

        /// <summary>
        /// 経区分
        /// </summary>
        private const int KEI_KBN = 1;

        /// <summary>
        /// 四隅位置
        /// </summary>
        private const double y_c1 = 5;              // 左上X
        private const double y_c2 = -40;            // 左下X
        private const double y_c3 = -20;
        private const double y_c4 = -5;
        private const double y_c5 = -75;
        private const double y_c6 = -280;
        private const double y_c7 = 0;
        private const double y_c8 = 100;

        /// <summary>
        /// 社内管理帳票の用紙タイプ
        /// </summary>
        private const int SHOSHIKI_NO_SHANAI_KANRI_YOKO = 9;    // 横
        private const int SHOSHIKI_NO_SHANAI_KANRI_TATE = 10;   // 縦
        private const int SHOSHIKI_NO_SHANAI_1_TANKA    = 11;
        /// <summary>
        /// The vertical label is a bare character, while the horizontal label is wrapped in
        /// full-width parentheses.
        /// </summary>
        private const string TATE = "縦";
        private const string YOKO_KAKKO = "（横）";

        private const string ZEN_SPACE = "　";                  // 全角スペース

        private const int KAGAMITYPE_KAISO = 1;
        /// <summary>
        /// 編集状態
        /// </summary>
        public static readonly string DATA_INS = "1";
        /// <summary>
        /// These codes are strings, so comparisons must use "1", "2" and "3", not integers.
        /// </summary>
        public static readonly string DATA_UPD = "2";
        public static readonly string DATA_DEL = "3";
        #endregion
        #region メンバー変数

        /// <summary>ドラッグ対象のコントロール</summary>
        private System.Windows.Controls.ListBoxItem dragItem;

        /// <summary>ドラッグ対象のコントロールのドラッグ開始座標</summary>
        private System.Windows.Point dragStartPos;

        /// <summary>日付変更フラグ</summary>
        private bool hizuke_henko_flg;

        /// <summary>画像情報のテンポラリフォルダ</summary>
        private System.IO.DirectoryInfo tempDirectory;
        #endregion

        #region OkCancel制御
        /// <summary>
        /// This is a public field that stays at its default of false until it is assigned.
        /// </summary>
        public bool Result;
        #endregion
    }
}
