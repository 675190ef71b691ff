/*
 * Event handlers for a window that shows a materials grid (buzaiList) beside a tree (allBuzaiTree)
 * and a second list (sekoList). Checkable menu items switch grid filtering, multi-select on
 * sekoList, window transparency and a single-click mode; each handler reads IsChecked and updates
 * both the behaviour and the item's Header text. Another handler puts every grid column setting
 * back to its default and rebinds the grid. The search handlers copy three search strings into
 * jyoken and step up, down or to a row, but only when searchCheck passes. When the grid selection
 * changes, the matching tree node is selected. The shared flag IsBuzaiTreeSelectedItemChangedRun
 * stops that tree selection from feeding back into the tree's own handler.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Utility;

using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Data;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E012_010_BuzaiSelect
    {
        /// <summary>
        /// 資機材一覧表示の初期化
        /// </summary>
        private void hyojiretsuWoModosu_Click(object sender, RoutedEventArgs e)
        {
            // The flag is raised for the whole reset and lowered at the last step, so any code
            // this method reaches, including the rebind and the tree refresh, sees it as true.
            hyojiretuModosuFlg = true;
            // 資機材選択ウィンドウ
            Properties.Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59          = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_PERM_59   ));
            Properties.Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59         = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_SINGL_BTN_CLICK_WIDTH_59  ));
            // Every column has a pair of settings, an int PERM and a double WIDTH, and each gets
            // its default from getDefaultValueInt or getDefaultValueDouble. The key is taken from
            // a lambda over the same property rather than from a literal string, so renaming the
            // setting keeps both sides in step. A new column needs its own pair of lines here.
            // Only the in-memory Settings.Default values change in this method; nothing here saves
            // them.
            Properties.Settings.Default.BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59         = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKAKE_CODE_COL_PERM_59    ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59        = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKAKE_CODE_COL_WIDTH_59 ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59           = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKAKE_RT_COL_PERM_59      ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59          = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKAKE_RT_COL_WIDTH_59   ));
            Properties.Settings.Default.BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59          = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_UWAGAKI_KBN_COL_PERM_59     ));
            Properties.Settings.Default.BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59         = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_UWAGAKI_KBN_COL_WIDTH_59  ));
            Properties.Settings.Default.BUZAI_SELECT_BUGAKARI_COL_PERM_59             = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_BUGAKARI_COL_PERM_59        ));
            Properties.Settings.Default.BUZAI_SELECT_BUGAKARI_COL_WIDTH_59            = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_BUGAKARI_COL_WIDTH_59     ));
            Properties.Settings.Default.BUZAI_SELECT_BUZAI_NM_COL_PERM_59              = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_BUZAI_NM_COL_PERM_59         ));
            Properties.Settings.Default.BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59             = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_BUZAI_NM_COL_WIDTH_59      ));
            Properties.Settings.Default.BUZAI_SELECT_KIKAKU_NM_COL_PERM_59             = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KIKAKU_NM_COL_PERM_59       ));
            Properties.Settings.Default.BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59            = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KIKAKU_NM_COL_WIDTH_59    ));
            Properties.Settings.Default.BUZAI_SELECT_TANI_NM_COL_PERM_59               = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TANI_NM_COL_PERM_59          ));
            Properties.Settings.Default.BUZAI_SELECT_TANI_NM_COL_WIDTH_59              = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TANI_NM_COL_WIDTH_59       ));
            Properties.Settings.Default.BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59           = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KIJUN_TANKA_COL_PERM_59    ));
            Properties.Settings.Default.BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59          = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KIJUN_TANKA_COL_WIDTH_59 ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKA_COL_PERM_59                 = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKA_COL_PERM_59            ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKA_COL_WIDTH_59                = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKA_COL_WIDTH_59         ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKA_RT_COL_PERM_59              = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKA_RT_COL_PERM_59         ));
            Properties.Settings.Default.BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59             = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEIKA_RT_COL_WIDTH_59      ));
            Properties.Settings.Default.BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59      = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_PERM_59   ));
            Properties.Settings.Default.BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59     = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KOHI_SHUBETSU_NM_COL_WIDTH_59));
            Properties.Settings.Default.BUZAI_SELECT_SONOTA_COL_PERM_59                = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_SONOTA_COL_PERM_59           ));
            Properties.Settings.Default.BUZAI_SELECT_SONOTA_COL_WIDTH_59               = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_SONOTA_COL_WIDTH_59        ));
            Properties.Settings.Default.BUZAI_SELECT_HYOJUN_COL_PERM_59                = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_HYOJUN_COL_PERM_59           ));
            Properties.Settings.Default.BUZAI_SELECT_HYOJUN_COL_WIDTH_59               = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_HYOJUN_COL_WIDTH_59        ));
            Properties.Settings.Default.BUZAI_SELECT_NM_CODE_COL_PERM_59               = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_CODE_COL_PERM_59          ));
            Properties.Settings.Default.BUZAI_SELECT_NM_CODE_COL_WIDTH_59              = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_CODE_COL_WIDTH_59       ));
            Properties.Settings.Default.BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59           = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEKIYO_CODE_COL_PERM_59       ));
            Properties.Settings.Default.BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59          = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TEKIYO_CODE_COL_WIDTH_59   ));
            Properties.Settings.Default.BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59          = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_BUNRUI_CD_COL_PERM_59     ));
            Properties.Settings.Default.BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59         = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_BUNRUI_CD_COL_WIDTH_59  ));
            Properties.Settings.Default.BUZAI_SELECT_NM_BUNRUI_COL_PERM_59             = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_BUNRUI_COL_PERM_59        ));
            Properties.Settings.Default.BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59            = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_NM_BUNRUI_COL_WIDTH_59     ));
            Properties.Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59    = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_PERM_59));
            Properties.Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59   = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_CD_COL_WIDTH_59 ));
            Properties.Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59       = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_COL_PERM_59  ));
            Properties.Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59      = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TYOTATSU_BUNRUI_COL_WIDTH_59));
            Properties.Settings.Default.BUZAI_SELECT_MAKER_NM_COL_PERM_59              = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_MAKER_NM_COL_PERM_59         ));
            Properties.Settings.Default.BUZAI_SELECT_MAKER_NM_COL_WIDTH_59             = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_MAKER_NM_COL_WIDTH_59      ));
            Properties.Settings.Default.BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59        = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_MEISAI_COMMENT_COL_PERM_59   ));
            Properties.Settings.Default.BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59       = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_MEISAI_COMMENT_COL_WIDTH_59));
            Properties.Settings.Default.BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59          = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KOHI_NM_CODE_COL_PERM_59     ));
            Properties.Settings.Default.BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59         = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_KOHI_NM_CODE_COL_WIDTH_59  ));
            Properties.Settings.Default.BUZAI_SELECT_TANKA_COL_PERM_59                 = getDefaultValueInt(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TANKA_COL_PERM_59            ));
            Properties.Settings.Default.BUZAI_SELECT_TANKA_COL_WIDTH_59                = getDefaultValueDouble(CommonUtility.GetPropertyName(() => Settings.Default.BUZAI_SELECT_TANKA_COL_WIDTH_59         ));
            // The grid is fed the current list again only after every setting has been reset, so
            // whatever setBuzaiListItemsSource reads from the settings sees the defaults.
            setBuzaiListItemsSource(buzaiIchiranInf);
            // The tree is refreshed only when the active row index is above 0; with the first row
            // (index 0) active, this step is skipped. The tree handler is called with null
            // arguments, which it never reads; it only checks IsBuzaiTreeSelectedItemChangedRun
            // before doing its work.
            if ((buzaiList.ActiveRowIndex > 0))
            {
                buzaiTree_SelectedItemChanged(null, null);
            }
            hyojiretuModosuFlg = false;
        }

        /// <summary>
        /// 全ての詳細でフィルター機能をOnOff
        /// </summary>
        private void filterOnOff_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so comparing with true sends both false and null to
            // the off branch.
            if (filterOnOff.IsChecked == true)
            {
                buzaiList.CanUserFilterColumns = true;
                filterOnOff.Header = Display.BTN_FILTER_ON;
            }
            else
            {
                buzaiList.CanUserFilterColumns = false;
                // Turning filtering off also clears any filters already applied. Otherwise rows
                // hidden by those filters would stay hidden after the user loses the filter
                // controls that could clear them.
                buzaiList.FilterDescriptions.Clear();
                filterOnOff.Header = Display.BTN_FILTER_OFF;
            }
        }

        /// <summary>
        /// セコリストの複数選択切替
        /// </summary>
        private void sekoSelectOnOff_Click(object sender, RoutedEventArgs e)
        {
            if (sekoSelectOnOff.IsChecked == true)
            {
                // Extended lets the user select several entries with Shift or Ctrl.
                sekoList.SelectionMode = SelectionMode.Extended;
                sekoSelectOnOff.Header = Display.BTN_SEKO_HUKUSU_ON;
            }
            else
            {
                // Single mode keeps at most one entry selected.
                sekoList.SelectionMode = SelectionMode.Single;
                sekoSelectOnOff.Header = Display.BTN_SEKO_HUKUSU_OFF;
            }
        }

        /// <summary>
        /// セコのチェックボックスのクリア
        /// </summary>
        private void sekoSelectClear_Click(object sender, RoutedEventArgs e)
        {
            // Selection goes back to the first entry, not to no selection.
            sekoList.SelectedIndex = 0;
        }

        /// <summary>
        /// 透明度の設定
        /// </summary>
        private void transparency_Click(object sender, RoutedEventArgs e)
        {
            if (transparency.IsChecked == true)
            {
                // The Closing handler is detached while the dialog runs. It is added back at the
                // end of this branch, whether the dialog was accepted or cancelled.
                Closing -= E012_010_BuzaiSelect_Closing; //ウィンドウを閉じた時のイベントを除外

                // ウィンドウ生成前に透明度を保存する。
                E010_040_ChangeToumeido win = new E010_040_ChangeToumeido(Opacity);
                UseOSNonClientArea = false;

                // バインディング有効化
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
                // This window's Opacity is bound to win.NewOpacity, so it follows that value while
                // the modal dialog is open. DataContext is also set to the dialog.
                binding.Source = win;
                binding.Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => win.NewOpacity));
                this.SetBinding(OpacityProperty, binding);
                DataContext = win;
                win.Topmost = true;
                // ShowDialog blocks until the dialog closes, so DialogResult and toumeido are read
                // only after the user has finished.
                win.ShowDialog();
                if (win.DialogResult == true)
                {
                    transparency.Header = Display.BTN_TRANSPARENCY_CLEAR;
                    // The dialog value is treated as a percentage of transparency: a larger value
                    // gives a lower opacity. Assigning Opacity a local value replaces the binding
                    // set above, so the window stops following NewOpacity.
                    Opacity = 1 - win.toumeido.Value / 100;
                }
                else
                {
                    // On cancel the menu item is unchecked, so its check mark matches the window's
                    // state.
                    transparency.IsChecked = false;
                }
                Closing += E012_010_BuzaiSelect_Closing; //ウィンドウを閉じた時のイベントを戻す
            }
            else
            {
                // Full opacity is restored, and the button text goes back to its normal label.
                transparency.Header = Display.BTN_TRANSPARENCY;
                Opacity = 1;
            }
        }

        /// <summary>
        /// ダブルクリックモードのOnOff切替
        /// </summary>
        private void singleClickOnOff_Click(object sender, RoutedEventArgs e)
        {
            if (singleClickOnOff.IsChecked == true)
            {
                singleClick.IsVisible = true;
                // Passing true means buzaiList_SingleClick still runs when the grid has already
                // marked the mouse-down as handled.
                buzaiList.AddHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(buzaiList_SingleClick), true);
                singleClickOnOff.Header = Display.BTN_SINGLE_CLICK_ON;
            }
            else
            {
                singleClick.IsVisible = false;
                // A fresh delegate can remove the earlier one because delegates are compared by
                // target and method, not by instance.
                buzaiList.RemoveHandler(MouseLeftButtonDownEvent, new MouseButtonEventHandler(buzaiList_SingleClick));
                singleClickOnOff.Header = Display.BTN_SINGLE_CLICK_OFF;
            }
        }

        /// <summary>
        /// 選択文字列検索
        /// </summary>
        private void searchWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in any of the three boxes copies all three strings, so the search always
                // uses the current text of every box.
                jyoken.SearchMoji1 = searchWord1.Text;
                jyoken.SearchMoji2 = searchWord2.Text;
                jyoken.SearchMoji3 = searchWord3.Text;

                // Shift+Enter searches upward and plain Enter searches downward. The sender is
                // cast to KTextBox, so this handler should only be attached to KTextBox controls.
                if((Keyboard.Modifiers & ModifierKeys.Shift) > 0)
                {
                    // up_Click and down_Click ignore their arguments, so a new empty
                    // RoutedEventArgs is enough.
                    up_Click((KTextBox)sender, new RoutedEventArgs());
                }
                else
                {
                    down_Click((KTextBox)sender, new RoutedEventArgs());
                }
                ((KTextBox)sender).Focus();
            }
        }
        
        /// <summary>
        /// 上へ (選択文字列検索)
        /// </summary>
        private void up_Click(object sender, RoutedEventArgs e)
        {
            // When searchCheck returns false, nothing moves; the same gate guards the down and
            // jump handlers.
            if (searchCheck())
            {
                upSearchBuzaiList();
            }
        }

        /// <summary>
        /// 下へ (選択文字列検索)
        /// </summary>
        private void down_Click(object sender, RoutedEventArgs e)
        {
            if (searchCheck())
            {
                // Steps to the next match below the current position.
                downSearchBuzaiList();
            }
        }

        /// <summary>
        /// 指定行ジャンプ
        /// </summary>
        private void jump_Click(object sender, RoutedEventArgs e)
        {
            if (searchCheck())
            {
                // Moves to the requested row, but only after the same searchCheck gate passes.
                jumpSearchBuzaiList();
            }
        }

        /// <summary>
        /// 資機材構成TreeView ボタン右クリック時動作
        /// </summary>
        private void KTreeView_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The tree's context menu opens as soon as the right button goes down.
            TreeRightButtunClickMenu.IsOpen = true;
        }

        /// <summary>
        /// 構成一覧リスト全オープン
        /// </summary>
        private void allOpen_Click(object sender, RoutedEventArgs e)
        {
            // The tree passes itself as the root, so every node beneath it is expanded.
            allBuzaiTree.ChangeTreeExpanded(allBuzaiTree, true);
        }

        /// <summary>
        /// 構成一覧リスト全クローズ
        /// </summary>
        private void allClose_Click(object sender, RoutedEventArgs e)
        {
            // With no tree, the click does nothing.
            if(allBuzaiTree == null)
            {
                return;
            }
            // The tree passes itself as the root, so every node beneath it is collapsed.
            allBuzaiTree.ChangeTreeExpanded(allBuzaiTree, false);
        }

        /// <summary>
        /// 構成一覧リストセレクト変更時処理
        /// </summary>
        private void buzaiTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The work runs only while the flag is true. buzaiList_SelectionChanged lowers the
            // flag while it selects a tree node itself, so that selection does not run
            // buzaiTreeSelectedItemChanged.
            if (IsBuzaiTreeSelectedItemChangedRun)
            {
                buzaiTreeSelectedItemChanged();
            }
        }

        /// <summary>
        /// 資機材一覧リストセレクト変更時処理
        /// </summary>
        private void buzaiList_SelectionChanged(object sender, EventArgs e)
        {
            // The flag stays down across both the node selection and UpdateLayout, so any tree
            // selection event raised during either step skips the tree handler.
            IsBuzaiTreeSelectedItemChangedRun = false;
            if (buzaiList.SelectedItem != null)
            {
                // Every selected grid row must be a UdtReadBuzaiListRet; its BUZAI_KAISO_NO is
                // used to find the node to select in allBuzaiTree. With no selected row, no node
                // is selected.
                setBuzaiTreeTokuteiData(((UdtReadBuzaiListRet)buzaiList.SelectedItem).BUZAI_KAISO_NO, allBuzaiTree);
            }
            buzaiList.UpdateLayout();
            IsBuzaiTreeSelectedItemChangedRun = true;
            // This runs after the flag is restored and whether or not a row is selected.
            ChangeBuzaiUwagakiKbn();
        }
    }
}
