using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Markup;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Documents;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材マスタ画面
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        private async void SelectedDataIdChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (this.updateMasterFlg)
            {
                // The event args are kept so the pending tree selection stays available while the
                // save dialog is open.
                this.SelectedTreeObj = e;
                var messageBoxResult = MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (messageBoxResult)
                {
                    case MessageBoxResult.Cancel:
                        // Cancel puts the tree back on the previous node and returns before the
                        // grid is rebuilt, so the unsaved edits stay on screen.
                        panel.bunyaTree.SelectedCancel((ITreeNode)e.OldValue);
                        return;

                    case MessageBoxResult.No:
                        // Choosing No drops the dirty flag, so the edits are discarded when the
                        // grid is rebuilt below.
                        refreshMasterFlg();
                        break;

                    case MessageBoxResult.Yes:
                        // Because the handler is async void, the tree has already moved on while
                        // this save is awaited; the rollback above and below undoes that move.
                        var updateResult = await UpdateMasterData();
                        if (updateResult == true)
                        {
                            MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            GetMasterData();
                            refreshMasterFlg();
                            // After a successful save the pending selection has been handled, so
                            // it is cleared.
                            SelectedTreeObj = null;
                        }
                        else
                        {
                            MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            // When the save fails, the selection is rolled back in the same way,
                            // so the failed edits are not discarded by reloading for the new node.
                            panel.bunyaTree.SelectedCancel((ITreeNode)e.OldValue);
                            return;
                        }
                        break;
                }
            }
            // The grid is always reset to the member-name tab and its first cell, whatever tab was
            // open before.
            panel.buzaiTab.SelectedItem = panel.buzaiMeisho;
            await refreshSelectInfo();
            activeSpread.Select(new CellRange(0, 0, 1, 1));
        }

        /// <summary>
        /// ツリー部材情報取得
        /// </summary>
        protected async Task refreshSelectInfo()
        {
            IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList = new List<UdtMstBuzaiMeisho>();

            //部品ツリー明細対応
            List<UdtReadBuzaiTreeRet> parentMeisai = new List<UdtReadBuzaiTreeRet>();
            IEnumerable<string> meisho_cd = new List<string>();
            //親明細の情報
            // selectedNode is null while no material node is selected, which also shows every name.
            if (this.selectedNode == null || this.selectedNode.Tree.BUZAI_KAISO_NO == null)
            {
                //全部
                buzaiMeishoList = this.allBuzaiMeishoList.OrderBy(n => n.MEISHO_CD).ToArray();
            }
            // 全体ツリー選択
            else if (this.selectedNode.Tree.BUZAI_KAISO_NO == -1)
            {
                var bzlst = new List<int>();
                this.getTreeChildren(this.allBuzaiTree, parentMeisai);
                foreach (var j in parentMeisai)
                {
                    if (j.BUZAI_KAISO_NO != null)
                        bzlst.Add(j.BUZAI_KAISO_NO.Value);
                }
                await this.setBuzaiIchiranInfo(parentMeisai);
                // Entries without a BUZAI_KAISO_NO are skipped, because .Value throws on a null
                // one; the query is lazy, so it is only evaluated when line 115 enumerates it.
                meisho_cd = this.buzaiIchiranInf?.Where(i => i.BUZAI_KAISO_NO != null && bzlst.Contains(i.BUZAI_KAISO_NO.Value)).Select(i => i.MEISHO_CD);
                // The query above yields null for a missing buzaiIchiranInf, which this check handles.
                if (this.buzaiIchiranInf != null)
                {
                    // For the "(部材階層未設定)" node (-1) the list is inverted: it keeps only names
                    // that no group in the tree uses yet. For example, if the groups use codes A and C out
                    // of A, B, C, only B is shown.
                    buzaiMeishoList = this.allBuzaiMeishoList.Where(item => !meisho_cd.Contains(item.MEISHO_CD)).OrderBy(n => n.MEISHO_CD);
                }
                else
                {
                    buzaiMeishoList = new List<UdtMstBuzaiMeisho>();
                }
            }
            else
            {
                //　子ノードがある場合
                if (this.selectedNode.Children.Count > 0)
                {
                    var bzlst = new List<int>();

                    this.getTreeChildren(this.selectedNode, parentMeisai);

                    foreach (var j in parentMeisai)
                    {
                        if (j.BUZAI_KAISO_NO != null)
                            bzlst.Add(j.BUZAI_KAISO_NO.Value);
                    }
                    await this.setBuzaiIchiranInfo(parentMeisai);
                    // Names are gathered for every descendant group, so a parent node lists the
                    // names used anywhere beneath it.
                    meisho_cd = this.buzaiIchiranInf?.Where(i => i.BUZAI_KAISO_NO != null && bzlst.Contains(i.BUZAI_KAISO_NO.Value)).Select(i => i.MEISHO_CD);
                }
                else
                {
                    //子ノードがない 明細　場合
                    parentMeisai.Add(this.selectedNode.Tree);
                    await this.setBuzaiIchiranInfo(parentMeisai);
                    // A leaf node matches only its own BUZAI_KAISO_NO.
                    meisho_cd = this.buzaiIchiranInf?.Where(i => i.BUZAI_KAISO_NO == this.selectedNode.Tree.BUZAI_KAISO_NO).Select(i => i.MEISHO_CD);
                }

                if (this.buzaiIchiranInf != null)
                {
                    //２回取る　⇒　整理する
                    buzaiMeishoList = this.allBuzaiMeishoList.Where(item => meisho_cd.Contains(item.MEISHO_CD)).OrderBy(n => n.MEISHO_CD);
                }
                else
                {
                    buzaiMeishoList = new List<UdtMstBuzaiMeisho>();
                }
            }
            //メモリ上の元データ
            this.boundBuzaiMeishoList = new ObservableCollection<UdtMstBuzaiMeisho>(CommonUtility.DeepCopy(buzaiMeishoList));
            //ポップアップ用の資料
            buzaiMeishoDic = this.boundBuzaiMeishoList.ToDictionary(n => n, n => n.MEISHO_CD);

            foreach(UdtMstBuzaiMeisho buzaimeisho in this.boundBuzaiMeishoList)
            {
                // Each bound item is hooked so that an edit raises buzaiMeisho_PropertyChanged;
                // these are fresh copies, so no earlier subscription is duplicated.
                buzaimeisho.PropertyChanged += buzaiMeisho_PropertyChanged; 
            }
            ((GcSpreadGrid)this.panel.buzaiMeishoSpread).ItemsSource = this.boundBuzaiMeishoList;
            // The loop stops one row short of RowCount, so the last row stays unlocked as the
            // new-entry row. Locking column 0 keeps existing MEISHO_CD keys from being edited.
            for (var i = 0; i < ((GcSpreadGrid)this.panel.buzaiMeishoSpread).RowCount - 1; i++)
            {
                ((GcSpreadGrid)this.panel.buzaiMeishoSpread).Cells[i, 0].Locked = true;
            }
            // The temporary codes are cleared so that values held for the previous selection do
            // not carry over to the new list.
            this.tempMeishoCd = null;
            this.tempTekiyoCd = null;
        }

        /// <summary>
        /// タブ変更時
        /// </summary>
        protected async void panel_ItemChange(object sender, MouseButtonEventArgs e)
        {
            var tabItem = sender as TabItem;
            if (this.updateMasterFlg)
            {
                var messageBoxResult = MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (messageBoxResult)
                {
                    case MessageBoxResult.Cancel:
                        // Cancel leaves the current tab and grid unchanged; the tab switch itself
                        // is not undone here.
                        return;

                    case MessageBoxResult.No:
                        refreshMasterFlg();
                        break;

                    case MessageBoxResult.Yes:
                        var updateResult = await UpdateMasterData();
                        if (updateResult == true)
                        {
                            MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            GetMasterData();
                            refreshMasterFlg();
                        }
                        else
                        {
                            MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            // After a failed save the method returns without rebuilding the grid,
                            // so the edits survive.
                            return;
                        }
                        break;
                }
            }
            // Past the prompt, the grid is rebuilt for the newly chosen tab and its first cell is
            // selected.
            // refreshSelectInfo, once it has finished, clears the two codes that the window's
            // OnPreviewMouseLeftButtonDown (.OnPreviewMouseLeftButtonDown.xaml.cs) has just set for the chosen tab. New rows
            // take them (initNewBuzai*), so they are kept on the detail, application and price
            // tabs; on the names tab they stay cleared, so the next move from it rebuilds the other
            // grids (.OnPreviewMouseLeftButtonDown.xaml.cs only rebuilds on a change).
            var meishoCd = this.tempMeishoCd;
            var tekiyoCd = this.tempTekiyoCd;
            await this.refreshSelectInfo();
            if (tabItem != this.panel.buzaiMeisho)
            {
                this.tempMeishoCd = meishoCd;
                this.tempTekiyoCd = tekiyoCd;
            }
            this.activeSpread.Select(new CellRange(0, 0, 1, 1));
        }
    }
}
