using System;
using System.Windows;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データ取込ウィンドウ定義クラスです
    /// </summary>
    public partial class D000_010_DataImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド

        /// <summary>
        /// Loaded時のイベントです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ルーテッドイベント</param>
        private async void D000_010_Loaded(object sender, RoutedEventArgs e)
        {
            // async void so WPF can call it as a Loaded handler; exceptions thrown by excecLoaded
            // escape to the dispatcher rather than a caller.
            await this.excecLoaded();            
        }      
 
        #endregion
    }
}
