/*
 * Handles pane commands of the estimate input window, which is laid out with an Infragistics dock
 * manager. One method checks whether the split layout shows more than one registered estimate
 * panel and, as a side effect, sets the active tab colours. A click handler moves the active
 * document into its own floating split pane. Another handler moves keyboard focus to the active
 * panel's spread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using System.Windows.Media;
using Infragistics.Windows.DockManager;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 左右上下でしか出来ないコマンドがあるので
        /// それを識別するためのメソッド
        /// </summary>
        /// <returns></returns>
        public bool CanAlignmentSayuJoge()
        {
            // Splitしてない場合は押せない
            if (splitPane.Panes[0].GetType() != typeof(TabGroupPane)) return false;

            // Counts each ContentPane whose E010_MitsumoriPanel content matches an entry in
            // PanelList by BukenNo and IsReadOnly.
            int paneCount = 0;

            TabGroupPane tabGroup = null;
            foreach (var pane in splitPane.Panes)
            {
                if (pane is TabGroupPane)
                {
                    tabGroup = (TabGroupPane)pane;
                }
                else
                {
                    // Panes that are not tab groups are searched for a nested TabGroupPane; if
                    // none is found, that pane is skipped.
                    tabGroup = BRATEFEN.Utility.ClientUtility.FindVisualChild<TabGroupPane>(pane);
                }
                if (tabGroup == null) continue;

                foreach (var cont in tabGroup.Items)
                {
                    if (cont is ContentPane && ((ContentPane)cont).Content is E010_MitsumoriPanel)
                    {
                        // DefaultIfEmpty().First() gives null instead of throwing when nothing
                        // matches, so unregistered panels are not counted.
                        var planelist = this.PanelList.Where(a => a.BukenNo == ((E010_MitsumoriPanel)((ContentPane)cont).Content).BukenInfo.BUKEN_NO && a.IsReadOnly == ((E010_MitsumoriPanel)((ContentPane)cont).Content).IsReadOnly).DefaultIfEmpty().First();
                        if (planelist != null)
                        {
                            paneCount++;
                        }
                    }
                }
            }

            var activePanel = this.docHost.ActiveDocument;
            // With several split panes, highlighting of the active panel is handled by
            // splitPane_ActiveCheck; with one pane, fixed brushes are set on tabPane instead.
            if (splitPane.Panes.Count > 1)
            {
                if (this.docHost != null && activePanel != null)
                {
                    this.splitPane_ActiveCheck(activePanel.Content as E010_MitsumoriPanel);
                }
            }
            else
            {
                // Active tabs are white by default, and #FFDD99 only for the PARIS option with
                // SystemType 1.
                string colorCode = "#FFFFFF";
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.PARIS &&
                    App.Current.SystemType == 1)
                {
                    colorCode = "#FFDD99";
                }
                var converter = new BrushConverter();
                var brush = (Brush)converter.ConvertFromString(colorCode);
                // Brushes are added only while the resources are empty, because adding an existing
                // key to a ResourceDictionary throws.
                if (this.tabPane.Resources.Count < 1)
                {
                    this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedDocumentActiveCenterFillKey, brush);
                    this.tabPane.Resources.Add(DockManagerBrushKeys.PaneHeaderActiveTextFillKey, brush);
                    this.tabPane.Resources.Add(DockManagerBrushKeys.TabbedListActiveInnerBorderFillKey, brush);
                }
            }

            // At least two counted panels are needed, so a layout with a single panel returns
            // false.
            if (paneCount > 1)
            {
                return true;
            }

            return false;
        }

        private void windowNewOpen_Click(object sender, RoutedEventArgs e)
        {
            // The active document is detached from its current tab group and from tabPane before
            // it is wrapped in a new group.
            var cont = (ContentPane)docHost.ActiveDocument;

            // Throws Exception if the itmes is null
            if (cont == null)
            {
                return;
            }

            ((TabGroupPane)cont.Parent).Items.Remove(cont);
            this.tabPane.Items.Remove(cont);

            var tabGroup = new TabGroupPane();

            tabGroup.Items.Add((ContentPane)cont);

            var splitPane = new SplitPane();

            // The new split pane starts floating at 1024 by 768 rather than in its default docked
            // location.
            splitPane.SplitterOrientation = System.Windows.Controls.Orientation.Vertical;

            // Create a floating Pane as initially flaoting instead of its default location in the XamDockManager .
            Infragistics.Windows.DockManager.XamDockManager.SetInitialLocation(splitPane, Infragistics.Windows.DockManager.InitialPaneLocation.DockableFloating);

            // Create a floating Pane with different height and width.
            Infragistics.Windows.DockManager.XamDockManager.SetFloatingSize(splitPane, new System.Windows.Size(1024, 768));

            splitPane.Panes.Add(tabGroup);

            // Adding it to docManager.Panes is what makes the floating window appear.
            this.docManager.Panes.Add(splitPane);
        }

        /// <summary>
        /// Focus moves only while the spread is visible, since a hidden control cannot take
        /// keyboard focus.
        /// </summary>
        private void toggleFocus_Click(object sender, RoutedEventArgs e)
        {
            // 表示されている場合はフォーカスを移す
            if (this.ActivePanel.spread.Visibility == Visibility.Visible)
            {
                this.ActivePanel.spread.Focus();
            }
        }
    }
}
