/*
 * Partial class members of the estimate input window that build the Okiniiri ribbon from a tree of
 * tab and group nodes, search the active panel's grid for text, clear quantity or unit price
 * cells, and open child windows. Ribbon building moves controls stored in the window resources
 * into newly created ribbon groups, and it prunes unusable nodes from the tree it is given. The
 * Return key and the search button both call searchOnSpread, which wraps around from the active
 * cell. ClearFormula checks the active column and the row's classification before it calls the
 * panel's clear routine. The remaining methods are thin wrappers that delegate to the active panel
 * or to other members of this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Ink;
using System.Windows.Input.StylusPlugIns;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.TextFormatting;
using System.Threading.Tasks;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Controls;

using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Resource;
using System.Net.Http.Headers;
using System.Windows.Interactivity;
using GC_CLIENT_CUSTOM;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// IE010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region　クイックアクセスツールバーに追加する機能のKeyリスト
        #endregion

      

        #region　リボンを設定

        /// <summary>
        /// オキニイリのリボンを設定
        /// </summary>
        private void setOkiniiriRibbon(ObservableCollection<VmTree<VmOkiniiriItem>> treeNode)
        {
            // The target tab and fixed group come from SystemType: 1 selects the esc tab and
            // group, and 0 selects the com tab and group.
            RibbonTabItem rtMain = null;
            RibbonGroup rgMain = null;
            switch (SystemType)
            {
                case 1:
                    rtMain = escOkiniiriTab;
                    rgMain = escOkiniiriGroup;
                    break;
                case 0:
                    rtMain = comOkiniiriTab;
                    rgMain = comOkiniiriGroup;
                    break;
            }

            // Walks the tree recursively. A "T" node resets the tab and descends into its
            // children, and a "G" node becomes a ribbon group built from its children.
            foreach (var item in treeNode)
            {
                switch (item.Tree.ItemType)
                {
                    // Tabの場合
                    case "T":
                        // Clearing the tab and re-adding rgMain leaves only the fixed group, so
                        // the groups built below are appended to a clean tab and do not stack on
                        // top of groups from an earlier call.
                        rtMain.RibbonGroups.Clear();
                        rtMain.RibbonGroups.Add(rgMain);
                        setOkiniiriRibbon(item.Children);

                        break;
                    //Groupの場合
                    case "G":
                        {
                            // 子が空ならフォルダを作らない。
                            if (item.Children == null || item.Children.Count() == 0)
                            {
                                // A group with no children is skipped entirely, and no empty group
                                // is shown.
                                continue;
                            }
                            RibbonGroup rbGroup = new RibbonGroup();
                            rbGroup.Caption = item.Tree.Name;
                            int countTotal;
                            #region　プロセスフローフォルダ内の子メンバー
                            List<VmTree<VmOkiniiriItem>> groupChildList = new List<VmTree<VmOkiniiriItem>>();
                            foreach (var childItem in item.Children)
                            {
                                // A child whose key has no entry in dicFunction is queued for
                                // removal rather than placed.
                                countTotal = dicFunction.Where(A => A.Key == childItem.Tree.Key).Count();
                                if (countTotal == 0)
                                {
                                    groupChildList.Add(childItem);
                                    continue;
                                }
                                // The control for each key comes from this window's Resources. A
                                // key with no Control resource is also queued for removal.
                                var element = this.Resources[childItem.Tree.Key] as Control;
                                //存在しない場合、他の配置済みオブジェクトに配置しないように「Chideren」リストから削除
                                if (element == null)
                                {
                                    groupChildList.Add(childItem);
                                    continue;
                                }
                                // A WPF element can have only one logical parent, so the control
                                // is detached from its current RibbonGroup before it is added to
                                // the new group.
                                var ic = element.Parent as RibbonGroup;
                                if (ic != null)
                                {
                                    ic.Items.Remove(element);
                                }

                                rbGroup.Items.Add(element);
                            }

                            #endregion
                            //グループ移動タブ選択で、削除して再配置
                            foreach (var removeChild in groupChildList)
                            {
                                // Removal runs after the loop because changing item.Children while
                                // enumerating it would throw. It also changes the caller's tree,
                                // so pruned nodes are gone for later uses of that tree.
                                item.Children.Remove(removeChild);
                            }

                            // フォルダ内の子がゼロならフォルダを作らない。
                            if (rbGroup.Items.Count > 0)
                            {
                                // A group is added only if at least one control was moved into it.
                                rtMain.RibbonGroups.Add(rbGroup);
                            }
                        }
                        break;
                }

            }
        }
        #endregion

        private void searchInput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Focus leaves searchInput during the search and then returns, so pressing Return
                // again continues from the new active cell.
                Keyboard.Focus(ActivePanel.TxtDummy);
                searchOnSpread(searchInput);
                Keyboard.Focus(searchInput);
            }
        }

        private void search_Click(object sender, RoutedEventArgs e)
        {
            searchOnSpread(searchInput);
        }

        private void searchOnSpread(KTextBox txtBox)
        {
            KSpreadGrid spread = null;

            // The search targets spreadMeisho while it is visible, otherwise the panel's main
            // Spread.
            if (ActivePanel.spreadMeisho.IsVisible)
            {
                spread = ActivePanel.spreadMeisho;

            }
            else
            {
                spread = ActivePanel.Spread;

            }

            var Query = txtBox.Text;
            // An empty query shows a message and returns focus to the box without searching.
            if (string.IsNullOrEmpty(Query))
            {
                MessageBox.Show(this, Message.IE010_031, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                txtBox.Focus();
                return;
            }

            // A grid with no rows or no active cell ends the search silently.
            if (spread.RowCount < 1 || spread.ActiveCell == null)
            {
                return;
            }

            // アクティブセルの座標を取得
            var activeRowIndex = spread.ActiveRowIndex;
            var activeColumnIndex = spread.ActiveColumnIndex;

            // The first pass scans row by row from the cell after the active cell to the end of
            // the grid. With the active cell at (2,3), it checks row 2 from column 4, then every
            // column of rows 3 onward.
            for (int i = activeRowIndex; i < spread.RowCount; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    if (i == activeRowIndex && j <= activeColumnIndex)
                    {
                        continue;
                    }

                    // The match is a case-sensitive substring test, and cells in hidden columns
                    // are never matched.
                    if (spread.Cells[i, j].Text != null && spread.Cells[i, j].Text.Contains(Query)
                        && spread.Columns[j].IsVisible)
                    {
                        // Moving the active cell makes the next search start after this match.
                        spread.ActiveCellPosition = new CellPosition(i, j);
                        spread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return;
                    }                    
                }
            }

            // The second pass wraps to the top and stops at the active cell itself. With the
            // active cell at (2,3), it checks rows 0 and 1 fully and row 2 columns 0 to 3. A lone
            // match in the active cell is therefore found again.
            for (int i = 0; i <= activeRowIndex; i++)
            {

                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    if (i == activeRowIndex && j > activeColumnIndex)
                    {
                        break;
                    }

                    if (spread.Cells[i, j].Text != null && spread.Cells[i, j].Text.Contains(Query)
                        && spread.Columns[j].IsVisible)
                    {
                        spread.ActiveCellPosition = new CellPosition(i, j);
                        spread.ShowCell(i, j, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        return;
                    }
                }

            }
            // This message appears only when neither pass found a visible match.
            MessageBox.Show(this, MstMessage.IK000_004, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);

        }

        /// <summary>
        /// KENSAKUウィンドウの表示
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="kbn"></param>
        public async Task<bool> ShowKensakuWindowAsync(E010_MitsumoriPanel panel, int kbn)
        {
            // Returns the result of showUchiwakeMeisaiKensaku unchanged.
            return await this.showUchiwakeMeisaiKensaku(panel, kbn);
        }

        #region　「数量・単価クリア」リボンボタンのクリックイベント

        public void ClearFormula(E010_MitsumoriPanel panel)
        {
            #region　現在選択している行の区分チェック
            // The row comes from the panel argument, while the column is read below from
            // ActivePanel.
            int rowIndex = panel.Spread.ActiveRowIndex;
            VmUchiwakeView vmUchiwakeView = null;      // 内訳見積
            VmMeisaiView vmMeisaiView = null;       // 明細見積

            // Only the view matching the panel's DataKbn is fetched. Uchiwake columns below read
            // vmUchiwakeView, and Meisai columns read vmMeisaiView.
            switch (panel.DataKbn)
            {
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    vmUchiwakeView = panel.DataControl.GetUchiwakeViewMainRow(rowIndex, true);
                    break;
                case K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    vmMeisaiView = panel.DataControl.GetMeisaiViewMainRow(rowIndex, true);
                    break;
            }
            #endregion

            #region　クリア対象のセルかどうかのチェック
            E010_MitsumoriCommon.TANKA_SURYO_KBN _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.OTHER;

            bool canConfirm = false;

            //セル毎に条件分岐
            string columnName = this.ActivePanel.Spread.ActiveCell.Position.ColumnName;

            // The header info supplies ItemName, which selects the case below, and MototeiKbn,
            // which indexes the row's detail collection.
            DObjMitsumoriColumnHeader m_headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

            switch (m_headerInfo.ItemName)
            {
                case "UCHIWAKE_SU":
                case "UCHIWAKE_SU_KEISANSHIKI":
                    _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO;
                    // A quantity is cleared only when UCHIWAKE_SU_UCHI_KBN equals 2. Any other
                    // value ends the method without change.
                    if (vmUchiwakeView.UchiwakeDetail[m_headerInfo.MototeiKbn.Value].UCHIWAKE_SU_UCHI_KBN != 2)
                    {
                        return;
                    }
                    break;
                case "UCHIWAKE_TN":
                case "UCHIWAKE_TN_KEISANSHIKI":
                    _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA;
                    // A unit price is cleared only when UCHIWAKE_KIN_UCHI_KBN equals 5. If
                    // SelUpdateDirectUchiwake returns any rows for the KanriNo, the user is asked
                    // to confirm first.
                    if (vmUchiwakeView.UchiwakeDetail[m_headerInfo.MototeiKbn.Value].UCHIWAKE_KIN_UCHI_KBN != 5)
                    {
                        return;
                    }
                    // 内訳単価
                    if (this.ActivePanel.DataControl.SelUpdateDirectUchiwake(vmUchiwakeView.KanriNo).Count() > 0)
                    {
                        canConfirm = true;
                    }
                    break;
                case "SEKEI_SU":
                case "SEKEI_SU_KEISANSHIKI":
                    // SEKEI quantity columns are cleared without a classification check or
                    // confirmation.
                    _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO;
                    break;
                case "MEISAI_SU":
                case "MEISAI_SU_KEISANSHIKI":
                    _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO;
                    // Same rule as the Uchiwake quantity: MEISAI_SU_UCHI_KBN must equal 2.
                    if (vmMeisaiView.MeisaiDetail[m_headerInfo.MototeiKbn.Value].MEISAI_SU_UCHI_KBN != 2)
                    {
                        return;
                    }
                    break;
                case "MEISAI_TN":
                case "MEISAI_TN_KEISANSHIKI":
                    _tankaSuryoKBN = E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA;
                    // Same rule as the Uchiwake unit price: MEISAI_KIN_UCHI_KBN must equal 5, with
                    // confirmation when SelUpdateDirectMeisai returns rows.
                    if (vmMeisaiView.MeisaiDetail[m_headerInfo.MototeiKbn.Value].MEISAI_KIN_UCHI_KBN != 5)
                    {
                        return;
                    }
                    // 明細単価
                    if (this.ActivePanel.DataControl.SelUpdateDirectMeisai(vmMeisaiView.KanriNo).Count() > 0)
                    {
                        canConfirm = true;
                    }
                    break;
                default:
                    // Clicking while any other column is active does nothing.
                    return;
            }
            #endregion

            if (canConfirm)
            {
                string msgText = Message.QE010_016;
                // The dialog defaults to No, so pressing Enter cancels the clear.
                var msgResult = MessageBox.Show(this, msgText, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                if (msgResult == MessageBoxResult.No)
                {
                    return;
                }
            }

            // Only the kind of value, quantity or unit price, is passed; ClearTankaSuryo works
            // from the active panel's own state.
            ActivePanel.ClearTankaSuryo(_tankaSuryoKBN);
        }
        #endregion

        #region　「各子画面」リボンボタンのクリックイベント

        /// <summary>
        /// 「セキュリティ設定」リボンボタンのクリックイベント
        /// </summary>
        public void ShowZokusei()
        {
            // Delegates to rowAttributeInfoExecute.
            this.rowAttributeInfoExecute();
        }

        /// <summary>
        /// 子画面表示メソッド
        /// </summary>
        /// <param name="child_Kbn"></param>
        /// <param name="shcutKeyFlg"></param>
        async public Task ShowChild(E010_MitsumoriCommon.CHILD_KBN child_Kbn, bool shcutKeyFlg)
        {
            // Passes both arguments through to callChildWindow and awaits it.
            await this.callChildWindow(child_Kbn, shcutKeyFlg);
        }

        /// <summary>
        /// ワンクリックLCAの表示処理を行う。
        /// </summary>
        private void showOneClickLCA()
        {
            // Delegates to the active panel.
            this.ActivePanel.ShowOneClickLCA();
        }
       

        /// <summary>
        /// [ショートカットキー] 内訳見積画面の表示メソッド
        /// </summary>
        private void showUchiwakeDetail()
        {
            // The detail window is created once per panel, owned by this window, and reused on
            // later calls.
            if (this.ActivePanel.WinUchiwake == null)
            {
                this.ActivePanel.WinUchiwake = new E013_010_UchiwakeShousai(ActivePanel);
                this.ActivePanel.WinUchiwake.Owner = this;
            }

            int rowIndex = this.ActivePanel.Spread.ActiveRowIndex;

            VmUchiwakeView vmUchiwakeView = this.ActivePanel.DataControl.GetUchiwakeViewMainRow(rowIndex, true);
            // A row in state "N" is first moved into the main data with UchiwakeKaraToMain, and
            // the grid design is refreshed before the window shows it.
            switch (vmUchiwakeView.KanriRowState)
            {
                case "N":
                    this.ActivePanel.DataControl.UchiwakeKaraToMain(vmUchiwakeView.UchiwakeKihon);
                    this.ActivePanel.SetSpreadDesign();
                    break;
            }

            // The window receives the panel's UchiwakeData and the row's UchiwakeKihon.
            this.ActivePanel.WinUchiwake.Show(this.ActivePanel.UchiwakeData, vmUchiwakeView.UchiwakeKihon);
        }

        /// <summary>
        /// [ショートカットキー] 明細見積画面の表示メソッド
        /// </summary>
        private void showMeisaiDetail()
        {
            // Created once per panel and reused, in the same way as the Uchiwake detail window.
            if (this.ActivePanel.WinMeisai == null)
            {
                this.ActivePanel.WinMeisai = new E014_010_MeisaiShosai(ActivePanel);
                this.ActivePanel.WinMeisai.Owner = this;
            }
            int rowIndex = this.ActivePanel.Spread.ActiveRowIndex;
            VmMeisaiView vmMeisaiView = this.ActivePanel.DataControl.GetMeisaiViewMainRow(rowIndex, true);

            // A row in state "N" is promoted with MeisaiKaraToMainWithTekiyo, passing null for
            // both extra arguments, and the grid is redrawn before showing.
            switch (vmMeisaiView.KanriRowState)
            {
                case "N":
                    this.ActivePanel.DataControl.MeisaiKaraToMainWithTekiyo(vmMeisaiView.MeisaiKihon, null, null);
                    this.ActivePanel.SetSpreadDesign();
                    break;
            }

            this.ActivePanel.WinMeisai.Show(ActivePanel.MeisaiData, vmMeisaiView.MeisaiKihon);
        }

        /// <summary>
        /// 「アップロードファイル」子画面表示非同期メソッド
        /// </summary>
        private void showUploadAsync()
        {
            // Calls the click handler directly with null sender and arguments, so that handler
            // must not depend on them.
            this.btnUpload_Click(null, null);
        }

        /// <summary>
        /// 「ファイル一覧」子画面表示非同期メソッド
        /// </summary>
        private void showFileListAsync()
        {
            // Same pattern: the file browse click handler is called with null sender and
            // arguments.
            this.btnFileBrowse_Click(null, null);
        }
        #endregion
    }
}
