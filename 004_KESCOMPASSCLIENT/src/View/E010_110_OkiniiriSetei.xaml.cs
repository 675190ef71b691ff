/*
 * Provides a modal dialog for editing a favorites tree. In that tree, the children of the first
 * root node are groups ("G") and their children are functions ("F"). ShowDialog(dic, treeData)
 * copies both inputs, and the Loaded handler binds the copied tree and fills the left list with
 * the functions that no group holds yet. Button handlers add or remove functions and groups and
 * move items up or down, while okiniiriTree_SelectedItemChanged enables those buttons by item type
 * and position. Each change to group membership is followed by setBindFunctionList so the left
 * list stays in step with the tree. OK publishes the edited copy as ReturnValue, and any other way
 * of closing leaves it null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_110_OkiniiriSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_110_OkiniiriSetei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region フィールド

        /// <summary>
        /// Working copy of the tree handed to ShowDialog, which every handler edits in place;
        /// throughout the class only vmOkiniiri[0].Children is treated as the list of groups.
        /// </summary>
        private ObservableCollection<VmTree<VmOkiniiriItem>> vmOkiniiri = null;
        /// <summary>
        /// Copy of the full function key/name list; setBindFunctionList filters it and never
        /// changes it.
        /// </summary>
        private IEnumerable<KeyValuePair<string, string>> dicOriginal = null;
        /// <summary>
        /// The functions from dicOriginal whose key appears in no group; a new list is built on
        /// each setBindFunctionList call and bound to functionList.
        /// </summary>
        private IList<KeyValuePair<string, string>> dicFunction = null;

        #endregion

        #region プロパティ
        /// <summary>
        /// 戻り値
        /// </summary>
        public ObservableCollection<VmTree<VmOkiniiriItem>> ReturnValue { get; private set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_110_OkiniiriSetei()
        {
            InitializeComponent();
        }

        #endregion

        #region イベント

        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void E010_110_Loaded(object sender, RoutedEventArgs e)
        {
            // Every action button starts disabled and is enabled only by
            // okiniiriTree_SelectedItemChanged once a node is selected.
            this.addFunction.IsEnabled = false;
            this.deleteFunction.IsEnabled = false;
            this.addGroup.IsEnabled = false;
            this.deleteGroup.IsEnabled = false;
            this.upItem.IsEnabled = false;
            this.downItem.IsEnabled = false;

            // Builds the left list before the tree is bound; it also selects index 0 when any
            // function is left.
            this.setBindFunctionList();

            // The tree is bound here rather than in ShowDialog because Loaded runs after
            // ShowDialog has stored the copied tree in vmOkiniiri.
            this.okiniiriTree.ItemsSource = this.vmOkiniiri;

            // Focus goes to the function list when it has anything to add, otherwise to the tree.
            if (this.functionList.Items.Count > 0)
            {
                this.functionList.Focus();
            }
            else
            {
                this.okiniiriTree.Focus();
            }
        }

        /// <summary>
        /// 表示文言を設定します。
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E010_110;
            this.addFunction.Content = Display.BTN_ADD_WITH_GREATER;
            this.deleteFunction.Content = Display.BTN_DEL_WITH_LESS;
            this.upItem.Content = Display.BTN_UP_BY_SIGN;
            this.downItem.Content = Display.BTN_DOWN_BY_SIGN;
            this.addGroup.Content = Display.BTN_ADD_GROUP;
            this.deleteGroup.Content = Display.BTN_DEL_GROUP;
            this.menuChangeName.Header = Display.BTN_RENAME;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }

        private void E010_110_Closing(object sender, CancelEventArgs e)
        {
            // Cancel, the window close box, or any close that leaves DialogResult not true clears
            // ReturnValue, so the caller sees null rather than the edited copy.
            if (this.DialogResult != true)
            {
                this.ReturnValue = null;
            }
        }

        /// <summary>
        ///　単独での利用させないためオーバーライド
        /// </summary>
        [Obsolete("", true)]
        public new void Show()
        {
            // 何もしない。
        }

        /// <summary>
        ///　単独での利用させないためオーバーライド
        /// </summary>
        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            // The Obsolete attribute with its error flag set makes a direct call to this
            // parameterless overload a compile error, so callers must use the overload that
            // supplies the data.
            return false;
        }

        /// <summary>
        ///　画面を開く
        /// </summary>
        /// <param name="dic">機能一覧</param>
        /// <param name="treeData">お気に入り設定</param>
        /// <returns>
        /// DialogResult　：決定：true、キャンセル：false
        /// </returns>
        public bool? ShowDialog(IEnumerable<KeyValuePair<string, string>> dic, ObservableCollection<VmTree<VmOkiniiriItem>> treeData)
        {
            // The dialog works only on what CommonUtility.DeepCopy returns, so a cancelled edit is
            // meant to leave the caller's collections untouched.
            this.dicOriginal = CommonUtility.DeepCopy(dic);
            this.vmOkiniiri = CommonUtility.DeepCopy(treeData);

            // Returns false without opening the window when either copy is null or the tree has no
            // root; the handlers index vmOkiniiri[0] without checking, and this guard keeps that
            // index valid.
            if (this.dicOriginal == null || this.vmOkiniiri == null || this.vmOkiniiri.Count == 0)
            {
                return false;
            }

            return base.ShowDialog();
        }

        /// <summary>
        /// 決定ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Hands back the edited working tree; the Closing handler keeps it because
            // DialogResult is true.
            this.ReturnValue = this.vmOkiniiri;
            // Setting DialogResult on a modal window closes it, which runs E010_110_Closing.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog, and E010_110_Closing then sets ReturnValue to null.
            this.DialogResult = false;
        }

        /// <summary>
        /// 「↑」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void upItem_Click(object sender, RoutedEventArgs e)
        {
            // The up button is enabled only while a group or function is selected, so a non-null
            // selection of type "G" or "F" is expected here.
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            // Any other item type matches no case, so nothing moves.
            switch (selected.Tree.ItemType)
            {
                case "G":
                    // Starts at 1 because the first group has nowhere to go; a group found at
                    // index 2 is removed and reinserted at 1, which swaps it with the group above.
                    for (int i = 1; i < this.vmOkiniiri[0].Children.Count; i++)
                    {
                        if (this.vmOkiniiri[0].Children[i].Tree.Key == selected.Tree.Key)
                        {
                            this.vmOkiniiri[0].Children.Remove(selected);
                            // Marks the moved node as selected again before it is reinserted, so
                            // the selection follows it.
                            selected.IsSelected = true;
                            this.vmOkiniiri[0].Children.Insert(i - 1, selected);
                            return;
                        }
                    }
                    return;
                case "F":
                    // Functions are found by key across every group under the first root.
                    for (int i = 0; i < this.vmOkiniiri[0].Children.Count; i++)
                    {
                        var group = this.vmOkiniiri[0].Children[i];

                        for (int j = 0; j < group.Children.Count; j++)
                        {
                            var child = group.Children[j];

                            if (child.Tree.Key == selected.Tree.Key)
                            {
                                // A function that is first in its group crosses into the previous
                                // group and becomes that group's last child; for example, the top
                                // function of group 2 moves to the end of group 1.
                                if (j == 0)
                                {
                                    group.Children.Remove(selected);
                                    selected.IsSelected = true;
                                    this.vmOkiniiri[0].Children[i - 1].Children.Add(selected);
                                }
                                else
                                {
                                    group.Children.Remove(selected);
                                    selected.IsSelected = true;
                                    // Otherwise the function swaps with its preceding sibling in
                                    // the same group.
                                    group.Children.Insert(j - 1, selected);
                                }

                                return;
                            }
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// 「↓」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void downItem_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            switch (selected.Tree.ItemType)
            {
                case "G":
                    // Reinserting at i + 1 after the removal moves the group one place down; for
                    // example, the group at index 1 of three ends at index 2.
                    for (int i = 0; i < this.vmOkiniiri[0].Children.Count; i++)
                    {
                        if (this.vmOkiniiri[0].Children[i].Tree.Key == selected.Tree.Key)
                        {
                            this.vmOkiniiri[0].Children.Remove(selected);
                            selected.IsSelected = true;
                            this.vmOkiniiri[0].Children.Insert(i + 1, selected);
                            return;
                        }
                    }
                    return;
                case "F":
                    for (int i = 0; i < this.vmOkiniiri[0].Children.Count; i++)
                    {
                        var group = this.vmOkiniiri[0].Children[i];

                        for (int j = 0; j < group.Children.Count; j++)
                        {
                            var child = group.Children[j];

                            if (child.Tree.Key == selected.Tree.Key)
                            {
                                var newi = 0;
                                var newj = 0;

                                // The last function in a group moves to the top of the next group.
                                // Any other function moves one place down: removing b from [a,b,c]
                                // and inserting at 2 gives [a,c,b].
                                if (j == group.Children.Count - 1)
                                {
                                    newi = i + 1;
                                    newj = 0;
                                }
                                else
                                {
                                    newi = i;
                                    newj = j + 1;
                                }

                                group.Children.Remove(selected);
                                selected.IsSelected = true;
                                this.vmOkiniiri[0].Children[newi].Children.Insert(newj, selected);

                                return;
                            }
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// 「→」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void addItem_Click(object sender, RoutedEventArgs e)
        {
            // Unboxes the selected pair and remembers its index, so the selection can stay in
            // place after the list is rebuilt.
            var added = (KeyValuePair<string, string>)this.functionList.SelectedItem;
            var selectindex = this.functionList.SelectedIndex;

            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            // The new function node records the selected group's key as its ParentKey, since
            // addFunction is enabled only while a group is selected.
            VmOkiniiriItem addItem = new VmOkiniiriItem();
            addItem.ParentKey = selected.Tree.Key;
            addItem.Key = added.Key;
            addItem.Name = added.Value;
            addItem.ItemType = "F";

            selected.Children.Add(new VmTree<VmOkiniiriItem>(addItem));

            // Rebuilding drops the just-added function from the left list and resets the selection
            // to index 0.
            this.setBindFunctionList();

            // Overrides that reset so the same position stays selected. If the removed entry was
            // last, the selection steps back one: with three entries and index 2 chosen, two
            // remain, 2 >= 3 fails, and index 1 is selected.
            if (this.functionList.Items.Count > 0)
            {
                if (this.functionList.Items.Count >= selectindex + 1)
                {
                    this.functionList.SelectedIndex = selectindex;
                }
                else
                {
                    this.functionList.SelectedIndex = selectindex - 1;
                }
            }
        }

        /// <summary>
        /// 「←」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void deleteItem_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            // Finds the groups under the first root that hold a child with the selected key; the
            // query is evaluated again by both Count and First.
            var orgitems = this.vmOkiniiri[0].Children
                                .Where(node => node.Children
                                .Where(child => child.Tree.Key == selected.Tree.Key).Count() > 0);

            if (orgitems.Count() > 0)
            {
                // Only the first matching group loses the function.
                orgitems.First().Children.Remove(selected);
            }

            // The removed function returns to the left list.
            this.setBindFunctionList();
        }

        /// <summary>
        /// 「グループ追加」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void addGroup_Click(object sender, RoutedEventArgs e)
        {
            // addGroup is enabled only for a "T" node, so the new group is added under that node.
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            var subWindow = new E010_120_InputOkiniiriGroup(Display.TXT_NEW_GROUP);
            subWindow.Owner = this;
            subWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            if(subWindow.ShowDialog() == true)
            {
                // The key is the current local time down to milliseconds as a 17-digit string,
                // which differs between groups created at least a millisecond apart.
                var newGroup = new VmTree<VmOkiniiriItem>(new VmOkiniiriItem() { ParentKey = selected.Tree.Key,
                                                                                 Key = DateTime.Now.ToString("yyyyMMddHHmmssfff"),
                                                                                 Name = subWindow.ReturnValue,
                                                                                 ItemType = "G"
                                                                                });

                // Creates an empty Children collection so that later loops and Add calls on this
                // group find a collection.
                newGroup.Children = new ObservableCollection<VmTree<VmOkiniiriItem>>();

                selected.Children.Add(newGroup);

                newGroup.IsSelected = true;
            }
        }

        /// <summary>
        /// 「グループ削除」ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void deleteGroup_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;
            // Asks for confirmation only when the group still holds functions; the dialog's
            // default button is Cancel.
            if (selected.Children.Count() > 0)
            {
                var result = MessageBox.Show(Message.QE010_001, Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                if (result != MessageBoxResult.OK)
                {
                    return;
                }
            }

            // Removing the group drops its functions with it, and the rebuild then lists them
            // again on the left.
            this.vmOkiniiri[0].Children.Remove(selected);
            this.setBindFunctionList();
        }

        /// <summary>
        /// TreeView選択変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void okiniiriTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            // Disables all buttons first, then re-enables only those that fit the new selection; a
            // null selection leaves all of them disabled.
            this.addFunction.IsEnabled = false;
            this.deleteFunction.IsEnabled = false;
            this.addGroup.IsEnabled = false;
            this.deleteGroup.IsEnabled = false;
            this.upItem.IsEnabled = false;
            this.downItem.IsEnabled = false;

            if (selected == null)
            {
                return;
            }

            // "T" allows only adding a group. "G" allows delete, add function when the left list
            // has entries, and moving within the group list. "F" allows delete and moving,
            // including across groups.
            switch (selected.Tree.ItemType)
            {
                case "T":
                    this.addGroup.IsEnabled = true;
                    break;
                case "G":
                    this.deleteGroup.IsEnabled = true;

                    if (this.functionList.Items.Count > 0)
                    {
                        this.addFunction.IsEnabled = true;
                    }
                    else
                    {
                        this.addFunction.IsEnabled = false;
                    }

                    // A lone group cannot move in either direction.
                    if (this.vmOkiniiri[0].Children.Count() == 1)
                    {
                        this.upItem.IsEnabled = false;
                        this.downItem.IsEnabled = false;
                        break;
                    }

                    // Up is disabled for the first group and down for the last, matched by key.
                    if (this.vmOkiniiri[0].Children[0].Tree.Key == selected.Tree.Key)
                    {
                        this.upItem.IsEnabled = false;
                    }
                    else
                    {
                        this.upItem.IsEnabled = true;
                    }

                    if (this.vmOkiniiri[0].Children[this.vmOkiniiri[0].Children.Count - 1].Tree.Key == selected.Tree.Key)
                    {
                        this.downItem.IsEnabled = false;
                    }
                    else
                    {
                        this.downItem.IsEnabled = true;
                    }
                    break;
                case "F":
                    this.deleteFunction.IsEnabled = true;

                    // Up is disabled only for the first function of the first group; any other
                    // function can move up, possibly into the previous group.
                    var firstGroup = this.vmOkiniiri[0].Children[0];
                    var orgitems = firstGroup.Children.Where(node => node.Tree.Key == selected.Tree.Key);
                    if (orgitems.Count() != 0)
                    {
                        if (firstGroup.Children[0].Tree.Key == selected.Tree.Key)
                        {
                            this.upItem.IsEnabled = false;
                        }
                        else
                        {
                            this.upItem.IsEnabled = true;
                        }
                    }
                    else
                    {
                        this.upItem.IsEnabled = true;
                    }

                    // Likewise, down is disabled only for the last function of the last group.
                    var lastGroup = this.vmOkiniiri[0].Children[this.vmOkiniiri[0].Children.Count - 1];
                    var orglastitems = lastGroup.Children.Where(node => node.Tree.Key == selected.Tree.Key);
                    if (orglastitems.Count() != 0)
                    {
                        if (lastGroup.Children[lastGroup.Children.Count - 1].Tree.Key == selected.Tree.Key)
                        {
                            this.downItem.IsEnabled = false;
                        }
                        else
                        {
                            this.downItem.IsEnabled = true;
                        }
                    }
                    else
                    {
                        this.downItem.IsEnabled = true;
                    }

                    break;
            }
        }

        /// <summary>
        /// コンテキストメニュー表示時(Tree)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void okiniiriTree_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;

            // The context menu, which holds rename, opens only for groups; marking the event
            // handled keeps it from opening for anything else.
            if (selected == null || selected.Tree.ItemType != "G")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 名称変更ボタンクリック(Tree)
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void menuChangeName_Click(object sender, RoutedEventArgs e)
        {
            var selected = this.okiniiriTree.SelectedItem as VmTree<VmOkiniiriItem>;
            // The input dialog opens prefilled with the current name, and on OK the name is
            // written straight onto the node.
            var subWindow = new E010_120_InputOkiniiriGroup(selected.Tree.Name);
            subWindow.Owner = this;
            subWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            if (subWindow.ShowDialog() == true)
            {
                selected.Tree.Name = subWindow.ReturnValue;
            }
        }

        /// <summary>
        /// お気に入りに登録済みの機能を除いたリストを作成する。(List)
        /// </summary>
        private void setBindFunctionList()
        {
            this.dicFunction = new List<KeyValuePair<string, string>>();

            foreach (var item in this.dicOriginal)
            {
                // For each function, looks for any group under the first root with a child of the
                // same key; the function is kept only if none matches. The work grows with
                // functions × groups × children.
                var org = this.vmOkiniiri[0].Children
                            .Where(node => node.Children
                            .Where(child => child.Tree.Key == item.Key).Count() > 0)
                            .ToList();

                if(org.Count() == 0)
                {
                    this.dicFunction.Add(new KeyValuePair<string, string>(item.Key, item.Value));
                }
            }

            this.functionList.ItemsSource = this.dicFunction;

            // Selects the first remaining function; with none left, addFunction is disabled
            // because there is nothing to add.
            if (this.functionList.Items.Count > 0)
            {
                this.functionList.SelectedIndex = 0;
            }
            else
            {
                this.addFunction.IsEnabled = false;
            }
        }

    }
        #endregion
}
