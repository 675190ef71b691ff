/*
 * Opens a detail row's children as the current level of the estimate grid. Both methods refuse to
 * go deeper than the configured maximum depth, make the given row the current parent, and reload
 * the current node while background view-setting is suppressed. The garretia option code switches
 * each method to its own OP5 reload routine, and moveSelectedNodeAsync also hands that routine the
 * selected tree node. After a successful reload, both refresh the pane header and move the
 * selection and scroll to the first tab-ordered cell. Each returns the reload result, or false
 * when the depth limit is reached.
 */
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using System.ComponentModel;
    using Microsoft.Win32;

    using GrapeCity.Windows.SpreadGrid;

    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.Resource;
    using Infragistics.Controls.Charts;
    using Infragistics.Windows.DockManager.Events;
    using System.Windows.Interactivity;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    
    using SYMETEC_COMMON_LIB.DataObject.Base;
    using SYMETEC_COMMON_LIB.DataObject;

    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        private async Task<bool> SetMeisaiByOyaWsMeisaiNoAsync(
            UdtIOMeisaiInf udtKihon
        )
        {
            // MeisaiKaisoKbn is checked as the current depth. At or above MAX_KAISO_MEISAI the
            // method returns before touching any state, so the parent numbers and the grid stay as
            // they were.
            if (this.MeisaiKaisoKbn >= Properties.Settings.Default.MAX_KAISO_MEISAI)
            {
                // (max F100)階層以上の明細を開こうとしました。
                var msg = String.Format(Message.EE010_009, Properties.Settings.Default.MAX_KAISO_MEISAI);
                MessageBox.Show(this.Win, msg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            // A row whose two parent numbers are both null is a top-level group, so it is also
            // remembered as the top. A row with either parent number set leaves the earlier top
            // values unchanged.
            if (udtKihon.OYA_MEISAI_NO == null)
            {
                if (udtKihon.OYA_KARI_MEISAI_NO == null)
                {
                    // 親明細グループ選択
                    this.topMeisaiNo = udtKihon.MEISAI_NO;
                    this.topKariMeisaiNo = udtKihon.KARI_MEISAI_NO;
                }
            }

            // These are set before any cancel or reload, and they stay set even if the reload then
            // fails.
            this.OyaMeisaiNo = udtKihon.MEISAI_NO;
            this.OyaKariMeisaiNo = udtKihon.KARI_MEISAI_NO;

            // A background view job that is still running is cancelled first, so it does not load
            // in parallel with the reload below.
            if (this.RunningAsyncView)
            {
                this.bgSettingViewCancel();
            }

            bool bl;
            try
            {
                // The flag is raised for the whole reload and cleared in finally, so it is reset
                // even when the reload throws. The exception still propagates to the caller.
                ignoreBackgroundSettingView = true;

                bool isGetSuccess;
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    isGetSuccess = await this.RenewCurrentNodeAsync_OP5();
                }
                else
                {
                    isGetSuccess = await this.RenewCurrentNodeAsync();
                }

                bl = isGetSuccess;
            }
            finally
            {
                // 並列に読んでしまうバグ回避用
                ignoreBackgroundSettingView = false;
            }

            if (bl)
            {
                this.SetContentPaneHeader();

                // Selection is only attempted when the reload produced rows. An empty view leaves
                // the grid unselected but still returns true.
                if (this.MeisaiView.Count > 0)
                {
                    // ViewTypes 2 and 3 start at row 1, and others at row 0. ViewType 3 keeps
                    // column 0. Otherwise the column with the smallest positive TabIndex is used:
                    // for example, TabIndex values 0, 3 and 1 pick the column whose TabIndex is 1.
                    // If no column has a positive TabIndex, column 0 is used.
                    int rowIndex = 0;
                    int columnIndex = 0;
                    switch (this.ViewModel.ViewType)
                    {
                        case 2:
                        case 3:
                            rowIndex = 1;
                            break;
                    }

                    if (this.ViewModel.ViewType != 3)
                    {

                        var firstColumn = ((GcSpreadGrid)this.spread).Columns
                            .Where(A => A.TabIndex > 0)
                            .OrderBy(A => A.TabIndex)
                            .FirstOrDefault(); // 品名

                        if (firstColumn != null)
                        {
                            columnIndex = firstColumn.Index;
                        }
                    }

                    // RowSelectingFlg is held true only while the selection and scroll below run.
                    this.RowSelectingFlg = true;

                    var selectRange = new CellRange(rowIndex, columnIndex, 1, 1);
                    ((GcSpreadGrid)this.spread).Select(selectRange, SelectionType.Single); // 選択
                    // A layout pass is forced between Select and ShowCell, so the scroll is
                    // computed against the grid's current layout.
                    this.spread.UpdateLayout();
                    ((GcSpreadGrid)this.spread).ShowCell(rowIndex, columnIndex, VerticalPosition.Center, HorizontalPosition.Center); // 一覧が対象セルにスクロールする

                    this.RowSelectingFlg = false;
                }
            }
            return bl;
        }

        private async Task<bool> moveSelectedNodeAsync(
            VmTree<UdtReadBeshiOyaTreeRet> selectTree,
            UdtIOMeisaiInf udtKihon
            )
        {
            // This repeats the depth check and parent bookkeeping of
            // SetMeisaiByOyaWsMeisaiNoAsync. Keep both methods in step when changing either one.
            if (this.MeisaiKaisoKbn >= Properties.Settings.Default.MAX_KAISO_MEISAI)
            {
                // (max F100)階層以上の明細を開こうとしました。
                var msg = String.Format(Message.EE010_009, Properties.Settings.Default.MAX_KAISO_MEISAI);
                MessageBox.Show(this.Win, msg, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            if (udtKihon.OYA_MEISAI_NO == null)
            {
                if (udtKihon.OYA_KARI_MEISAI_NO == null)
                {
                    // 親明細グループ選択
                    this.topMeisaiNo = udtKihon.MEISAI_NO;
                    this.topKariMeisaiNo = udtKihon.KARI_MEISAI_NO;
                }
            }

            this.OyaMeisaiNo = udtKihon.MEISAI_NO;
            this.OyaKariMeisaiNo = udtKihon.KARI_MEISAI_NO;

            if (this.RunningAsyncView)
            {
                this.bgSettingViewCancel();
            }

            bool bl;
            try
            {
                ignoreBackgroundSettingView = true;

                bool isGetSuccess;
                // Only the garretia path uses selectTree. Other option codes reload the current
                // node exactly as SetMeisaiByOyaWsMeisaiNoAsync does.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                {
                    isGetSuccess = await this.renewSelectNodeAsync_OP5(selectTree);
                }
                else
                {
                    isGetSuccess = await this.RenewCurrentNodeAsync();
                }

                bl = isGetSuccess;
            }
            finally
            {
                // 並列に読んでしまうバグ回避用
                ignoreBackgroundSettingView = false;
            }

            if (bl)
            {
                // 表領域の設定
                this.SetContentPaneHeader();

                // This is the same first-cell selection as in SetMeisaiByOyaWsMeisaiNoAsync: row 1
                // for ViewType 2 or 3, and the column with the lowest positive TabIndex unless
                // ViewType is 3.
                if (this.MeisaiView.Count > 0)
                {
                    int rowIndex = 0;
                    int columnIndex = 0;
                    switch (this.ViewModel.ViewType)
                    {
                        case 2:
                        case 3:
                            rowIndex = 1;
                            break;
                    }

                    if (this.ViewModel.ViewType != 3)
                    {
                        
                        var firstColumn = ((GcSpreadGrid)this.spread).Columns
                            .Where(A => A.TabIndex > 0)
                            .OrderBy(A => A.TabIndex)
                            .FirstOrDefault(); // 品名

                        if (firstColumn != null)
                        {
                            columnIndex = firstColumn.Index;
                        }
                    }

                    this.RowSelectingFlg = true;

                    var selectRange = new CellRange(rowIndex, columnIndex, 1, 1);
                    ((GcSpreadGrid)this.spread).Select(selectRange, SelectionType.Single); // 選択
                    this.spread.UpdateLayout();
                    ((GcSpreadGrid)this.spread).ShowCell(rowIndex, columnIndex, VerticalPosition.Center, HorizontalPosition.Center); // 一覧が対象セルにスクロールする

                    this.RowSelectingFlg = false;
                }
            }
            // False comes back both from the depth limit and from a failed reload, so callers
            // cannot tell the two apart by the value.
            return bl;
        }
    }
}
