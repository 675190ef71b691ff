/*
 * Handles the window's Loaded event by awaiting execLoaded, and holds one simulation data object
 * shared by every instance of this window. It also declares a small private key record of code,
 * name and display order, all kept as strings.
 */
using System;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class F010_010_SimulationNew : KXamRibbonWindow {

        #region Field

        /// <summary>
        /// Static, so this one object is created once for the type and shared by all open windows
        /// of this class; readonly fixes the reference, not its contents.
        /// </summary>
        private static readonly VmSimulationData SIMULATIONDATA = new VmSimulationData();

        #endregion

        /// <summary>
        /// キー情報
        /// </summary>
        private struct keyInfo {
            /// <summary>
            /// コード
            /// </summary>
            public string Code { get; set; }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// 表示順
            /// </summary>
            public string DispNo { get; set; }
        }

        #region ロード処理

        /// <summary>
        /// Windowが読み込まれた時に呼び出される処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private async void F010_010_Loaded(object sender, RoutedEventArgs e) {
            // Awaiting inside an async void handler frees the UI thread during loading, and any
            // exception surfaces on the dispatcher rather than to the event sender.
            await execLoaded();
        }

        #endregion
    }
}
