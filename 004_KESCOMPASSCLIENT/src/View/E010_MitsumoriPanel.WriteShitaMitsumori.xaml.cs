/*
 * Writes ShitaMitsumori data: writeShitaMitsumori builds the parameters, then
 * writeShitaMitsumoriAsync calls WriteShitaMitsumoriData, shows an error dialog on failure and
 * clears ShitaMitControl.IsUpdateFlg on success.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged {

        #region 下見積書き込み

        public async Task<bool> writeShitaMitsumori() {
            WsWriteShitaMitsumoriPrm wsPrm = createShitaMitsumoriWritePrm();
            // A null parameter counts as success, so nothing is written and no dialog appears.
            if (wsPrm == null) {
                return true;
            }

            bool msgResult = await writeShitaMitsumoriAsync(wsPrm);
            if (!msgResult) {
                return false;
            }
            return true;
        }

        #endregion 下見積書き込み


        public async Task<bool> writeShitaMitsumoriAsync(WsWriteShitaMitsumoriPrm wsPrm) {
            bool writeResult = await WriteShitaMitsumoriData(wsPrm);
            if (!writeResult) {
                // The error is reported here, so callers only receive false.
                MessageBox.Show(Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            // Reached only after a successful write, so a failed write leaves the flag set.
            ShitaMitControl.IsUpdateFlg = false;
            return true;
        }

    }
}
