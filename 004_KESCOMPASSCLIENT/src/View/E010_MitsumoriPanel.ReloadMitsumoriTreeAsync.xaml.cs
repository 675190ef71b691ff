/*
 * Three async methods that refetch, save or reload the estimate tree and report success as a bool.
 * They share CurrentNode, DataControl, the uchiwakeTree control and the 排他 calls made through
 * SetHaitaAsync. GetMitsumoriTreeAsync reselects the node that was current before the refetch.
 * SaveMitsumoriAndRefreshAsync saves and then refreshes by one of two paths.
 * ReloadMitsumoriTreeAsync selects a given breakdown number and starts a fresh undo history.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {

        /// <summary>
        /// 見積木構造を取得する非同期処理
        /// </summary>
        /// <returns>非同期処理</returns>
        public async Task<bool> GetMitsumoriTreeAsync() {
            // The four numbers are read before the refetch so that the node selected before it can
            // be looked up again in the rebuilt tree.
            long? uchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
            long? karishukoNo = this.CurrentNode.Tree.KARI_UCHIWAKE_NO;
            long? meisaiNo = this.CurrentNode.Tree.MEISAI_NO;
            long? karimeisaiNo = this.CurrentNode.Tree.KARI_MEISAI_NO;
            // On failure an error dialog is shown and false is returned, before the tree display
            // or the selection is touched.
            if (!await this.getMitsumoriTree()) {
                MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            try {
                // The handler is detached so that rebuilding the tree and setting IsSelected do
                // not run it; the finally block reattaches it on every exit, including exceptions.
                this.uchiwakeTree.SelectedItemChanged -= this.uchiwakeTree_SelectedItemChanged;
                this.setUchiwakeTree();
                this.CurrentNode = this.DataControl.GetBeshiOyaTreeNode(uchiwakeNo, karishukoNo, meisaiNo, karimeisaiNo);

                // nullだった場合はひとつ目を選択
                if (this.CurrentNode == null) {
                    this.CurrentNode = this.DataControl.GetBeshiOyaTreeNode(null);
                }

                this.CurrentNode.IsSelected = true;

                // The 排他 is taken on the newly selected breakdown only when the panel is editable.
                if (!this.IsReadOnly) {
                    await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false);
                }
            } finally {
                this.uchiwakeTree.SelectedItemChanged += this.uchiwakeTree_SelectedItemChanged;
            }
            return true;
        }

        /// <summary>
        /// 見積を保存して再表示する
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> SaveMitsumoriAndRefreshAsync() {
            // 見積全体の場合は排他を取得
            if (this.CurrentNode.Tree.TREE_LEVEL == 0) {
                // At tree level 0 the 排他 is requested with null numbers instead of a single
                // breakdown number; if that is refused, the current breakdown's 排他 is requested
                // again and nothing is saved.
                bool canLock = await this.SetHaitaAsync(null, null, false);
                if (!canLock) {
                    // 排他を取得できない場合は元の内訳で排他を取り直す
                    await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false);
                    return false;
                }
            }

            // 保存
            bool saveAll = true;
            // If the save fails, false is returned and no refresh runs.
            if (!await this.SaveMitsumoriDataMainAsync(saveAll)) {
                return false;
            }

            // 再表示
            bool refreshed;
            // The refresh path depends on the application's option code: garretia uses
            // RefreshMitsumori_OP5(true), and every other code uses RefreshMitsumori.
            if (((App)(System.Windows.Application.Current)).OptionCode == ClientConstant.OPT_CODE.garretia) {
                refreshed = await this.RefreshMitsumori_OP5(true);
            } else {
                refreshed = await this.RefreshMitsumori();
            }
            if (!refreshed) {
                return false;
            }

            // Focus returns to the grid only after both the save and the refresh have succeeded.
            this.spread.Focus();
            return true;
        }

        /// <summary>
        /// 見積木構造を再取得し、指定した内訳を選択する
        /// </summary>
        /// <param name="uchiwakeNo">選択する内訳番号</param>
        /// <returns>処理結果</returns>
        public async Task<bool> ReloadMitsumoriTreeAsync(long? uchiwakeNo) {
            try {
                // The flag stays true for the whole reload; the finally block clears it on every
                // return path, including the early false returns.
                this.IsTreeChanging = true;

                if (!await this.getMitsumoriTree()) {
                    return false;
                }

                // 表示も変更
                this.setUchiwakeTree();
                this.bgSettingViewCancel();
                this.CurrentNode = this.DataControl.GetBeshiOyaTreeNode(uchiwakeNo, null, null, null);

                // 見つからない場合はひとつ目を選択
                if (this.CurrentNode == null) {
                    // First() throws if BeshiOyaTreeData is empty, so this fallback relies on the
                    // refetched tree having at least one node.
                    this.CurrentNode = this.DataControl.BeshiOyaTreeData.First();
                }

                this.uchiwakeTreeSelectedCancel(this.CurrentNode);

                if (!this.IsReadOnly) {
                    await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false);
                }

                // A failed renewal returns false before the header, status path and undo history
                // are reset.
                if (!await this.refreshForRenewAsync()) {
                    return false;
                }

                this.SetContentPaneHeader();
                this.Win.ResetStatusPath();
                // The undo history is cleared and a first entry is then pushed for the reloaded
                // state.
                this.mitUndoRedo.Reset();
                this.PushUndo(true);

                return true;
            } finally {
                // 処理中状態を終了する
                this.IsTreeChanging = false;
            }
        }
    }
}
