using System.Windows.Controls;
using System.Windows.Data;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 提供先の入力欄（入力チェックの対象になるテキストボックスを持つ）
    /// </summary>
    public class OfferPlaceTextBox : ContentControl
    {
        public OfferPlaceTextBox()
        {
            // The box takes the screen's data context (VmExportInfo) and writes the place into
            // WriteOfferPlace; ok_Click names an invalid box by its Tag.
            this.InputTextBox = new TextBox { Tag = "writeOfferPlace" };
            this.InputTextBox.SetBinding(TextBox.TextProperty, new Binding("WriteOfferPlace") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            this.Content = this.InputTextBox;
        }

        /// <summary>入力欄</summary>
        public TextBox InputTextBox { get; }
    }
}
