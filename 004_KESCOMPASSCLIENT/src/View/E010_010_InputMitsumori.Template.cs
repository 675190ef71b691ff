/*
 * Keeps the item template number in use and picks the owner for windows opened from estimate
 * input, falling back to itself when unowned.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori
    {
        /// <summary>
        /// 使っている項目のテンプレートの番号（見積入力のビューモデルの ItemTemplate の鍵）
        /// </summary>
        public int TemplateSetting { get; set; }

        /// <summary>
        /// 見積入力の画面から開く画面の持ち主（見積入力を開いた画面、無い時は見積入力）
        /// </summary>
        public Window KParentWin
        {
            get { return this.Owner ?? this; }
        }
    }
}
