using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect の部材一覧の列設定（並び順と幅の保存）
    /// </summary>
    public partial class E012_010_BuzaiSelect
    {
        /// <summary>
        /// 部材一覧の列の並び順と幅を設定に保存します（表示列を元に戻す時は既定値に戻ります）。
        /// </summary>
        private void columnSetting()
        {
            Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59 = this.singleClick.Index;
            Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59 = this.singleClick.Width;
        }
    }
}
