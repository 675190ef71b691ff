/*
 * Adds the estimate panel's save entry point and a tree drag-and-drop handler. The save method
 * picks a writer according to ShoriMode and reports success as a bool. The drop handler reads the
 * view models behind the dragged and target tree items, then checks the move before applying it.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region WriteMitsumoriData関数呼び出し用非同期メソッド
        /// <summary>
        /// Returns false only when a write reports failure; read-only panels, unedited data and
        /// unlisted modes all count as success.
        /// </summary>
        public async Task<bool> WriteMitsumoriDataAllときAsync()
        {
            // Readonlyだったら成功で終わる
            if (IsReadOnly == true)
            {
                return true;
            }

            switch (ShoriMode)
            {
                // ＳＨモード
                case E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI:
                    return await writeShitaMitsumori();

                // 科目別
                case E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU:
                    // 編集してたら
                    if (KamokuControl.IsUpdateFlg == true)
                    {
                        return await KamokuControl.WriteKamokubetsuDataAsync();
                    }
                    // Without edits in the per-subject control, nothing is written and the method
                    // falls through to return true.
                    break;

                // シミュレーション
                case E010_MitsumoriCommon.SHORI_MODE.SIMULATION:
                    // Only group simulation with pending changes is written; other simulation
                    // functions save nothing here.
                    if (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP
                        && SimulationControl.IsUpdate)
                    {
                        // グループ編集の際はグループ算定作成
                        return await SimulationControl.writeGroupSimulation(false);   //自動計算は指定しない
                    }

                    break;
                // 通常
                case E010_MitsumoriCommon.SHORI_MODE.NORMAL:
                    {
                        var shiagari = createWriteData();
                        // A null from createWriteData means there is nothing to write, so it
                        // counts as success.
                        if(shiagari == null)
                        {
                            return true;
                        }
                        var ret = await WriteMitsumoriDataAsync(shiagari);
                        // A null result from the write is treated as failure.
                        if (ret == null)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                default:
                    break;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// ドラッグアンドドロップのDropイベント用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TVGRouping_Drop(object sender, DragEventArgs e)
        {
            // Only move drops are processed; any other effect leaves the event unhandled.
            if (e.Effects != DragDropEffects.Move)
            {
                return;
            }
            // Marks the event handled and reports no drop effect back to the drag source.
            e.Handled = true;
            e.Effects = DragDropEffects.None;

            // ドラッグ元を取得
            TreeViewItem dragSource = e.Data.GetData(typeof(TreeViewItem)) as TreeViewItem;
            // Both the dragged item and the target must carry a VmTree<UdtReadBeshiOyaTreeRet>
            // DataContext, or the casts throw.
            VmTree<UdtReadBeshiOyaTreeRet> dragData
                = (VmTree<UdtReadBeshiOyaTreeRet>)dragSource.DataContext;

            // ドロップ先を取得
            TreeViewItem dropTarget = sender as TreeViewItem;
            VmTree<UdtReadBeshiOyaTreeRet> dropData
                = (VmTree<UdtReadBeshiOyaTreeRet>)dropTarget.DataContext;

            // ドロップ先が変わっていない時は何もしない
            if (await chkDtragDropAsync(dragData, dropData) == false)
            {
                return;
            }

            // 指定したグループにアイテムを追加する
            await dropTreeNodeAsync(dragData, dropData);
        }
    }
}
