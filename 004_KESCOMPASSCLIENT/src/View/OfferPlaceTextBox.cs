using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提供先の入力欄（入力チェックの対象になるテキストボックスを持つ）
    /// </summary>
    public class OfferPlaceTextBox : ContentControl
    {
        public OfferPlaceTextBox()
        {
            this.InputTextBox = new TextBox();
            this.Content = this.InputTextBox;
        }

        /// <summary>入力欄</summary>
        public TextBox InputTextBox { get; }
    }
}
