/*
 * Blocks mouse presses in the panel area, at the preview stage, whenever no panel is active.
 */
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View;
public partial class E010_010_InputMitsumori
{
    /// <summary>パネルエリアのマウスクリック処理</summary>
    private async void OnMitViewerPreviewMouseDown(object sender, MouseButtonEventArgs e)
    { 
        if (ActivePanel == null)
        {
            e.Handled = true;
        }
    }
}
