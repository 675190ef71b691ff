/*
 * When the window finishes loading, the handler awaits the window's Initialize inside an async
 * void event.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_000_MitsuMorishoInsatsu
    {
        /// <summary>
        /// 画面表示時の初期処理（印刷メニュー・見積画面は画面を開くだけなので、ここで読込む）
        /// </summary>
        private async void G010_010_Loaded(object sender, RoutedEventArgs e)
        {
            await this.Initialize();
        }
    }
}
