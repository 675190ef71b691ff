/*
 * Handles the dialog's cancel button and its Closed event, which removes the temporary working
 * folder and clears the target project folder once the window is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using static SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using GrapeCity.Windows.SpreadGrid;
using System.IO.Compression;


namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport
        : KXamRibbonWindow {

        /// <summary>
        /// キャンセルクリック時、画面を閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cancel_Click(object sender, RoutedEventArgs e) {
            // Assigning false to DialogResult ends the modal dialog with a negative result.
            this.DialogResult = false;
        }
        void C062_010_Closed(object sender, EventArgs e) {
            // 一時作業フォルダを削除
            if (tempDirectory != null && tempDirectory.Exists) {
                // Any exception from the recursive delete, such as a locked file, is swallowed so
                // it does not escape the Closed handler; the folder may then stay on disk.
                try {
                    tempDirectory.Delete(recursive: true);
                } catch {
                }
            }
            // This is cleared whether or not the folder was deleted.
            targetFolderProject = null;
        }
    }
}
