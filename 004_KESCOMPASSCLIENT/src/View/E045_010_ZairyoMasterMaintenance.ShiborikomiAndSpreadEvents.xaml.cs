/*
 * Filters the material list by the node selected in masterTree and binds the matching rows to
 * masterSpread. It also locks or unlocks the first two columns according to how deep that node is.
 * shumokuKamokuShiborikomi then gives column 1 combo box cell types, so each row offers only
 * KAMOKU entries whose SHUMOKU_CD matches that row, and it enables refOk when rows exist. The
 * combo selection handler and the row-edit-ended handler re-run that step and call CommitMstData.
 * switch_Click toggles between WRITE and REFERENCE, and setMode reshapes the window, the grid and
 * the column states. In REFERENCE mode a double-click, refOk or the Enter handler pass the
 * selected rows through setSelectInfo to the caller chosen by dispKbn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using K_ESCOMPASS_CLIENT.Utility;

using SYMETEC_CLIENT_CUSTOM;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E045_資材マスタメンテナンス.xaml の相互作用ロジック
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {

        #region イベント

        #region 条件項目抽出

        /// <summary>
        /// 項目科目細目マスタ抽出時の処理
        /// </summary>
        public override void shiborikomiMstData()
        {
            // 選択された項目を取得
            selectedTree = (VmTree<UdtShumokuKamokuSaimokuTree>)masterTree.SelectedItem;

            // 抽出後のツリー構造での表示位置をプログラムで設定
            masterTree.TreeNodeIntoView(selectedTree);

            // ビュー自体へのフォーカスを付ける
            masterTree.Focus();

            // ツリー選択数により、スプレッド抽出方法を変える
            // 項目軽視ツリー
            if (selectedTree.Tree.SHUMOKU_CD == null)
            {
                // Root-level node (no SHUMOKU_CD): selectList is the unfiltered master list
                // itself, and every material row goes into the edit collection.
                selectList = mstKenMeishoList;
                // 編集用一覧に格納
                mstKenMeishoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenMeisho>(mstKenMeishoList));

                // 新規行の項目を削除、科目を編集可能にする。
                masterSpread.Columns[0].Locked = false;
                // Neither code is fixed by the node, so columns 0 and 1 both stay editable for any
                // SHUMOKU and KAMOKU.
                masterSpread.Columns[1].Locked = false;
            }
            // 科目軽視ツリー
            else if (selectedTree.Tree.SHUMOKU_CD != null && selectedTree.Tree.KAMOKU_CD == null)
            {
                // 該当する項目科目の資材を抽出
                selectList = mstKenMeishoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD).ToArray();
                // 編集用一覧に格納
                mstKenMeishoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenMeisho>(selectList));

                // 項目を指定したものにする。科目は変更可能にする。
                masterSpread.Columns[0].Locked = true;
                // The node fixes SHUMOKU_CD, so column 0 is locked while column 1 stays editable
                // within that SHUMOKU.
                masterSpread.Columns[1].Locked = false;
            }
            else
            {
                // 該当する項目科目の資材を抽出
                selectList = mstKenMeishoList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD && s.KAMOKU_CD == selectedTree.Tree.KAMOKU_CD).ToArray();
                // 編集用一覧に格納
                mstKenMeishoEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKenMeisho>(selectList));

                // 項目、科目は変更不可にする。
                masterSpread.Columns[0].Locked = true;
                // The node fixes both SHUMOKU_CD and KAMOKU_CD, so both columns are locked; rows
                // here can only differ in their other fields.
                masterSpread.Columns[1].Locked = true;
            }

            // Each call builds a new edit collection, so the PropertyChanged handler is attached
            // to every row object of that new collection before it is bound.
            foreach (var d in mstKenMeishoEdit)
            {
                d.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            }

            masterSpread.ItemsSource = mstKenMeishoEdit;

            // Keeps the previous active cell when the new source still has that row, otherwise
            // falls back to (0,0). Example: active row 5 and a new source of 3 rows gives 3 > 5
            // false, so the cursor moves to (0,0). With zero rows neither assignment runs.
            var position = masterSpread.ActiveCellPosition;

            if (masterSpread.RowCount > position.Row)
            {
                masterSpread.ActiveCellPosition = position;
            }
            else if (masterSpread.RowCount > 0)
            {
                // 先頭行を選択
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // Rebuilds the column 1 combo lists for the newly bound rows and sets refOk from the
            // new row count.
            shumokuKamokuShiborikomi();
        }
        #endregion
        #region masterSpread

        #region デリゲート
        /// <summary>
        /// COMBOBOXの選択時の処理
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 選択パラメータの取得
            if (e.AddedItems.Count == 0)
            {
                // A cleared selection adds no items, so there is nothing to apply.
                return;
            }
            // ele is non-null only when the combo that fired lists UdtMstShumoku items; otherwise
            // the else branch below reads the item as a UdtMstKamoku.
            var ele = e.AddedItems[0] as UdtMstShumoku;
            // 新規行以外のとき
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                if (ele != null)
                {
                    var ret = (UdtMstKenMeisho)masterSpread.SelectedItem;
                    // Changing SHUMOKU clears KAMOKU_CD, because the previous KAMOKU belonged to
                    // the old SHUMOKU. The row's column 1 is then unlocked and the combos are
                    // rebuilt so that it lists the new SHUMOKU's entries.
                    ret.SHUMOKU_CD = ele.SHUMOKU_CD;
                    ret.KAMOKU_CD = null;

                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;
                    shumokuKamokuShiborikomi();
                }
                else
                {
                    var ele1 = e.AddedItems[0] as UdtMstKamoku;
                    var ret = (UdtMstKenMeisho)masterSpread.SelectedItem;
                    ret.KAMOKU_CD = ele1.KAMOKU_CD;
                }
            }
            // 新規行の値を入力していたとき
            else
            {
                // 項目途中入力チェック
                if (ele != null)
                {
                    // 項目に紐づく科目のみ表示する
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;
                    // On the new-entry row, column 1 gets its own TextAndSelect combo that lists
                    // only the KAMOKU entries of the chosen SHUMOKU. This replaces the empty
                    // locked combo that shumokuKamokuShiborikomi places there.
                    var kamoku_List = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == ele.SHUMOKU_CD).ToArray();
                    // DataContext作成用の科目のみのデータ
                    UdtMstKamoku kamoku = new UdtMstKamoku();
                    // 指定桁の科目のデータをCOMBOに入れる
                    ComboBoxCellType comboKamoku = new ComboBoxCellType
                    {
                        ItemsSource = kamoku_List,
                        ContentPath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM),
                        SelectedValuePath = CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD),
                        // テキストボックスとセレクタで入力可能に
                        ValueType = ComboBoxValueType.TextAndSelect
                    };
                    masterSpread[masterSpread.NewRowIndex, 1].CellType = comboKamoku;
                    // The pending row is committed and the combos are rebuilt. Selection then
                    // moves to NewRowIndex - 1, the row just above the new-entry row, which the
                    // inline comment identifies as the saved row.
                    CommitMstData();
                    // 編集できる科目を限定する
                    shumokuKamokuShiborikomi();
                    // 値が置かれた保存行を選択する
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1));
                }
            }

            //コンボ更新
            shumokuCombo.UpdateProperties();
        }

        /// <summary>
        /// ツリー部分のクローズボタンが押下されたとき
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ルーティングイベント</param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // Passes false to ChangeTreeExpanded; the open handler below passes true to the same
            // call.
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, false);
        }

        /// <summary>
        /// ツリー部分のオープンボタンが押下されたとき
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ルーティングイベント</param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            shumokuKamokuTreeDataDisp.ChangeTreeExpanded(shumokuKamokuTreeDataDisp, true);
        }

        /// <summary>
        /// 項目科目抽出処理
        /// </summary>
        private void shumokuKamokuShiborikomi()
        {
            #region 共通ラベル単純化
            // The instance exists only so GetPropertyName can read the KAMOKU_NM and KAMOKU_CD
            // property names from lambdas. Those names become ContentPath and SelectedValuePath
            // for every combo built here.
            var shumokuKamoku = new UdtMstKamoku();
            var contentName = CommonUtility.GetPropertyName(() => shumokuKamoku.KAMOKU_NM);
            var selectedValueName = CommonUtility.GetPropertyName(() => shumokuKamoku.KAMOKU_CD);
            #endregion

            // ツリーが項目選択状態
            if (string.IsNullOrEmpty(selectedTree.Tree.SHUMOKU_CD))
            {
                // 漏れなく示すためdictionaryでINDEX作る
                var shumokuCdKeyDic = mstKenMeishoEdit.Select((zairyo, index) => new { zairyo, index }).ToLookup((x => x.zairyo.SHUMOKU_CD));

                // Root case (null or empty SHUMOKU_CD): rows are grouped with their positions by
                // SHUMOKU_CD, and one combo is built per group and shared by its rows. Example:
                // rows 0 and 2 with SHUMOKU A and row 1 with B give two combos; A's goes on rows 0
                // and 2 and B's on row 1. Rows with a null code form one group, whose list holds
                // KAMOKU entries with a null SHUMOKU_CD.
                foreach (var block in shumokuCdKeyDic)
                {
                    // 科目一覧を付ける予定
                    var kamokuList = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == block.Key).ToArray();
                    // 指定桁の科目のデータをCOMBOに入れる
                    ComboBoxCellType comboKamoku = new ComboBoxCellType
                    {
                        ItemsSource = kamokuList,
                        ContentPath = contentName,
                        SelectedValuePath = selectedValueName
                    };
                    // 漏れなくあてがう
                    foreach (var e in block)
                    {
                        // The index is the item's position in mstKenMeishoEdit, which is the
                        // ItemsSource, and it is used directly as the spread row index.
                        masterSpread[e.index, 1].CellType = comboKamoku;
                    }
                }

                // 新規入力行の科目のコンボボックスを項目指定の無効なものにする
                if (masterSpread.CanUserAddRows)
                {
                    // The new-entry row's column 1 gets an empty combo and is locked until a
                    // SHUMOKU is chosen there. The combo handler's new-row branch then unlocks it
                    // and swaps in a filtered list.
                    var combo = new ComboBoxCellType { };
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = combo;
                }
            }
            else
            {
                // 項目に紐づく科目のみ表示する
                var kamoku_List = shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD).ToArray();

                // 指定桁の科目のデータをCOMBOに入れる
                ComboBoxCellType comboKamoku = new ComboBoxCellType
                {
                    ItemsSource = kamoku_List,
                    ContentPath = contentName,
                    SelectedValuePath = selectedValueName
                };
                // Under a SHUMOKU node all rows share that SHUMOKU, so one column-wide cell type
                // covers every row, including the new-entry row.
                masterSpread.Columns[1].CellType = comboKamoku;
            }

            // refOk, the button that returns a selection, is enabled only while the spread has at
            // least one row.
            if (masterSpread.RowCount > 0)
            {
                refOk.IsEnabled = true;
            }
            else
            {
                refOk.IsEnabled = false;
            }
        }

        /// <summary>
        /// 編集完了時の処理　
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Combos are rebuilt before committing so that a row whose SHUMOKU changed during the
            // edit gets the matching KAMOKU list.
            shumokuKamokuShiborikomi();

            // 保存時
            CommitMstData();
        }

        #endregion

        #region EventHandle
        /// <summary>
        /// モード切替ボタンが押下されたとき
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ルーティングイベント</param>
        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // 表示状態を変更する

            switch (myMode)
            {
                // Only WRITE and REFERENCE are toggled. Any other mode value leaves myMode
                // unchanged, but setMode still runs.
                case WindowMode.WRITE:
                    myMode = WindowMode.REFERENCE;
                    break;

                case WindowMode.REFERENCE:
                    myMode = WindowMode.WRITE;
                    break;
            }

            setMode();
        }

        /// <summary>
        /// ウィンドウの表示設定を行います
        /// </summary>
        private void setMode()
        {
            // 表示情報を保持する
            switch (myMode)
            {
                case WindowMode.WRITE:

                    changeVisibility(Visibility.Visible);

                    // 画面表示
                    this.masterSpread.MouseDoubleClick -= new MouseButtonEventHandler(masterSpread_MouseDoubleClick);
                    // The double-click handler is detached just above, so double-click no longer
                    // returns a selection in WRITE mode. Rows can be added, and selection works
                    // per cell with multiple ranges.
                    this.masterSpread.CanUserAddRows = true;
                    this.masterSpread.SelectionUnit = SelectionUnit.Cell;
                    this.masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;
                    this.HeaderRibbon.IsMinimized = false;
                    // Editing layout: a 1024x768 window with the tree and the grid split 1:4.
                    this.Height = 768;
                    this.Width = 1024;

                    // Column widths are applied only when a KGrid is found inside contentArea;
                    // otherwise the tree-to-grid split is left as it was.
                    var contentAreaGrid = ClientUtility.FindVisualChild<KGrid>(contentArea);

                    if (contentAreaGrid != null)
                    {
                        ((Grid)contentAreaGrid).ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                        ((Grid)contentAreaGrid).ColumnDefinitions[1].Width = new GridLength(4, GridUnitType.Star);
                        contentArea.Content = contentAreaGrid;
                    }

                    // WRITE shows columns 0 and 1 and unlocks and widens columns 2 and 3; the
                    // REFERENCE branch reverses each of these settings.
                    masterSpread.Columns[0].IsVisible = true; // チェックボックスカラム表示
                    masterSpread.Columns[1].IsVisible = true; // 項目カラム表示
                    masterSpread.Columns[2].Locked = false; // 科目カラム編集可能
                    masterSpread.Columns[3].Locked = false; // 資材コードカラム編集可能
                    masterSpread.Columns[2].Width = 100; // 科目カラム
                    masterSpread.Columns[3].Width = 140; // 資材コードカラム
                    // Called in both branches after the column states are set.
                    setMasterSpreadContextMenu();
                    break;

                case WindowMode.REFERENCE:

                    // Hides the editing controls; changeVisibility then shows the reference footer
                    // in their place.
                    changeVisibility(Visibility.Collapsed);

                    // 画面表示
                    this.masterSpread.MouseDoubleClick += new MouseButtonEventHandler(masterSpread_MouseDoubleClick);
                    // The double-click handler is attached just above. Because switch_Click
                    // alternates between modes, each entry into REFERENCE adds it once and each
                    // entry into WRITE removes it once.
                    this.masterSpread.CanUserAddRows = false;
                    this.masterSpread.SelectionUnit = SelectionUnit.Row;
                    // Multi-row selection only for INPUT_MITSUMORI. That matches setSelectInfo,
                    // which passes all SelectedItems there and only the single SelectedItem for
                    // MST_TANKA.
                    this.masterSpread.SelectionPolicy = dispKbn == DISP_KBN.INPUT_MITSUMORI ? SelectionPolicy.MultiRange : SelectionPolicy.Single;
                    this.HeaderRibbon.IsMinimized = true;

                    if (this.masterSpread.RowCount > 0)
                    {
                        this.refOk.IsEnabled = true;
                    }
                    else
                    {
                        this.refOk.IsEnabled = false;
                    }

                    // Compact picker layout: a 530x700 window with a wider tree share of 3:4.
                    this.Height = 700;
                    this.Width = 530;

                    var contentAreaGridR = ClientUtility.FindVisualChild<KGrid>(contentArea);

                    if (contentAreaGridR != null)
                    {
                        ((Grid)contentAreaGridR).ColumnDefinitions[0].Width = new GridLength(3, GridUnitType.Star);
                        ((Grid)contentAreaGridR).ColumnDefinitions[1].Width = new GridLength(4, GridUnitType.Star);
                        contentArea.Content = contentAreaGridR;
                    }

                    masterSpread.Columns[0].IsVisible = false; // チェックボックスカラム非表示
                    masterSpread.Columns[1].IsVisible = false; // 項目カラム非表示
                    masterSpread.Columns[2].Locked = true; // 科目カラム編集不可
                    masterSpread.Columns[3].Locked = true; // 資材コードカラム編集不可
                    masterSpread.Columns[2].Width = 26; // 科目カラム
                    masterSpread.Columns[3].Width = 215; // 資材コードカラム
                    setMasterSpreadContextMenu();
                    break;
            }

            // ウィンドウ表示確認
            CheckWindowMode();
        }

        /// <summary>
        /// Applies vis to the editing controls and the opposite to footerAreaReference. A value
        /// other than Visible or Collapsed, such as Hidden, leaves footerAreaReference unchanged.
        /// </summary>
        private void changeVisibility(Visibility vis)
        {
            this.save.Visibility = vis;
            this.quickAcToolbar.Visibility = vis;
            this.ribbonHelpArea.Visibility = vis;
            this.editing.Visibility = vis;
            this.importAndExport.Visibility = vis;
            this.footerAreaEdit.Visibility = vis;

            switch (vis)
            {
                case Visibility.Visible:
                    this.footerAreaReference.Visibility = Visibility.Collapsed;
                    break;

                case Visibility.Collapsed:
                    this.footerAreaReference.Visibility = Visibility.Visible;
                    break;
            }
        }

        /// <summary>
        /// 資材マスタダブルクリック時
        /// </summary>
        private void masterSpread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The selection is returned only when SpreadUtility.checkSpreadArea accepts the
            // double-click event.
            if (SpreadUtility.checkSpreadArea(masterSpread, e))
            {
                // 参照ウィンドウから資材情報を格納
                setSelectInfo();
            }
        }

        /// <summary>
        /// 件名の参照画面でOKが押下されたとき
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">ルーティングイベント</param>
        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
            // 参照ウィンドウから資材情報を格納
            setSelectInfo();

        }

        /// <summary>
        /// 参照ウィンドウから資材情報を格納
        /// </summary>
        private void setSelectInfo()
        {
            // dispKbn values other than INPUT_MITSUMORI and MST_TANKA fall through the switch, so
            // nothing is returned.
            switch (dispKbn)
            {
                case DISP_KBN.INPUT_MITSUMORI:
                    // 複数選択したデータを入れるため
                    List<UdtMstKenMeisho> functionSelectList = new List<UdtMstKenMeisho>();
                    // どこから呼ばれたか判断して、入力欄に選択行を返却する
                    foreach (UdtMstKenMeisho zairyo in masterSpread.SelectedItems)
                    {
                        // Gathers every selected row so mitPanel receives the full multi-row
                        // selection in one call.
                        functionSelectList.Add(zairyo);
                    }
                    mitPanel.SetValueZairyo(functionSelectList);
                    break;

                case DISP_KBN.MST_TANKA:
                    // For MST_TANKA the owner window is cast to E050_010_TankaMasterMaintenance
                    // and receives only the single selected row.
                    E050_010_TankaMasterMaintenance indexM = (E050_010_TankaMasterMaintenance)this.Owner;
                    indexM.SetValue((UdtMstKenMeisho)masterSpread.SelectedItem);
                    break;
            }
        }


        /// <summary>
        /// 参照画面で行選択状態の際のエンターキー押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void masterSpread_PreviewKeyDown_Enter(object sender, KeyEventArgs e)
        {
            // Acts only in REFERENCE mode on Return. After passing the selection, it calls
            // Activate on this window.
            if (this.myMode == WindowMode.REFERENCE && e.Key == Key.Return)
            {
                // 参照ウィンドウから資材情報を格納する
                this.setSelectInfo();
                
                // 参照ウィンドウ前画面をアクティブにする。
                this.Activate();
            }
        }

        #endregion
        #endregion
        #endregion
    }
}
