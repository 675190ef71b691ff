using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// コンボボックスの値の取得
    /// </summary>
    public class ComboBoxUtil
    {
        private readonly object source;

        /// <summary>
        /// 項目の一覧 (null は画面のコンボボックスそのもの)
        /// </summary>
        public ComboBoxUtil(object source)
        {
            this.source = source;
        }

        /// <summary>
        /// 選択中の項目の表示文字列 (未選択は空)
        /// </summary>
        public string GetComboText(ComboBox combo)
        {
            return combo.SelectedItem?.ToString() ?? combo.Text ?? string.Empty;
        }
    }
}
