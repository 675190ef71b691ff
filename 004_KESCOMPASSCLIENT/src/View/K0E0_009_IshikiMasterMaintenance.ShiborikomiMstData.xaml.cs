/*
 * Shows and edits the UdtMstIshiki rows that belong to the node selected in masterTree.
 * shiborikomiMstData filters mstIshikiList by the node's MEISHO_CD and TEKIYO_CD into
 * mstIshikiEdit, binds that collection to masterSpread and switches the edit buttons on or off;
 * meishoTekiyoShiborikomi then rebuilds the combo cells of column 1 from
 * shiborikomiTekiyoInfoList. PasteInsertMasterData adds blank rows to mstIshikiEdit for each
 * clipboard block and sets updateMasterFlg. The combo handler writes the picked codes back into
 * the active row, and the row-edit handler rebuilds the combos before calling CommitMstData.
 * meishoTekiyoShiborikomi reads selectedTree, which shiborikomiMstData takes from masterTree, and
 * every row added to mstIshikiEdit here gets mstIshiki_PropertyChanged attached.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意識マスタ保守
    /// </summary>
    public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region　関数

        #region MakingUndoList

        /// <summary>
        /// 元に戻し関連メソッド呼び出し／
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current mstIshikiEdit collection onto the undo stack; as an override, it
            // runs whenever the base class calls it.
            MyUndoPush(mstIshikiEdit);
        }

        #endregion

        #region PasteInsert処理

        /// <summary>
        /// PasteInsert処理
        /// <para>親クラスのPasteInsertMasterDataメソッドをオーバーライドして、処理を追加する。</para>
        /// <para>更新用マスターに変更を行ったフラグを立てる（クラス変数：updateMasterFlg）</para>
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // クリップボードにある値をMasterGridに張り付ける際
            // 張り付けたGridの名称適用を種類ツリーによってスクリプトを当てる
            if (range != null)
            {
                // The active cell is saved here and restored after the rows are added, so the
                // active cell ends where the paste began.
                CellPosition startPosition = masterSpread.ActiveCellPosition;
                //新規行上にあるか
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    //CBを貼り付ける分追加
                    foreach (var item in range)
                    {
                        // Each clipboard block appends RowCount rows, so a paste of 3 rows adds 3
                        // blank rows.
                        for (int i = 1; item.RowCount >= i; i++)
                        {
                            var cIndex = mstIshikiEdit.IndexOf((UdtMstIshiki)masterSpread.SelectedItem);
                            var result = new UdtMstIshiki();

                            // Each pasted row starts as a blank record: UPDATE_CD "I", the
                            // generation from sedaiList, the node's codes where set, empty strings
                            // for the other codes and null for the numeric fields. The (int)
                            // unboxing needs sedaiList to have a selected value.
                            result.UPDATE_CD = "I";
                            result.SEDAI_NO = (int)sedaiList.SelectedValue;
                            // When the node's code is null the assignment is skipped, so the
                            // property keeps whatever value a new UdtMstIshiki starts with.
                            if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD != null)
                            {
                                result.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD;
                            }
                            if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                            {
                                result.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD;
                            }
                            result.YOTO_CD = string.Empty;
                            result.SEKO_CD = string.Empty;
                            result.ISHIKI_MEISHO_CD = string.Empty;
                            result.ISHIKI_TEKIYO_CD = string.Empty;
                            result.IKATSU_SHORI_NO = null;
                            result.MOTO_ISHIKI_KAKE_RT = null;
                            result.TEI_ISHIKI_KAKE_RT = null;
                            result.MOTO_MEISHO_CD = string.Empty;
                            result.MOTO_TEKIYO_CD = string.Empty;
                            // Attached here for the same reason as for loaded rows in
                            // shiborikomiMstData: edits to pasted rows must also reach
                            // mstIshiki_PropertyChanged.
                            result.PropertyChanged +=
                                new System.ComponentModel.PropertyChangedEventHandler(mstIshiki_PropertyChanged);
                            // Add appends at the end of mstIshikiEdit, so pasted rows pile up in
                            // order just above the grid's new-row line.
                            mstIshikiEdit.Add(result);
                        }
                    }
                }

                //行が選択されているか
                else if (masterSpread.SelectedItem != null)
                {
                    //行数分繰り返し
                    foreach (var item in range)
                    {
                        // A block with zero rows adds nothing; the for loop would skip it anyway.
                        if (item.RowCount > 0)
                        {
                            for (int i = 1; item.RowCount >= i; i++)
                            {
                                // The index is looked up again on every pass. While the selected
                                // record stays the same, each new row therefore goes directly
                                // above it: with the selection at 5, a 2-row paste inserts at 5
                                // and then at 6.
                                var index = mstIshikiEdit.IndexOf((UdtMstIshiki)masterSpread.SelectedItem);
                                //新規行作成
                                var result1 = new UdtMstIshiki();
                                result1.UPDATE_CD = "I";
                                result1.SEDAI_NO = (int)sedaiList.SelectedValue;
                                if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD != null)
                                {
                                    result1.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD;
                                }
                                if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                                {
                                    result1.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD;
                                }
                                result1.YOTO_CD = string.Empty;
                                result1.SEKO_CD = string.Empty;
                                result1.ISHIKI_MEISHO_CD = string.Empty;
                                result1.ISHIKI_TEKIYO_CD = string.Empty;
                                result1.IKATSU_SHORI_NO = null;
                                result1.MOTO_ISHIKI_KAKE_RT = null;
                                result1.TEI_ISHIKI_KAKE_RT = null;
                                result1.MOTO_MEISHO_CD = string.Empty;
                                result1.MOTO_TEKIYO_CD = string.Empty;
                                result1.PropertyChanged +=
                                    new System.ComponentModel.PropertyChangedEventHandler(mstIshiki_PropertyChanged);
                                //貼り付け前に行が選択されていれば、その上段に入る
                                mstIshikiEdit.Insert(index, result1);
                            }
                        }
                    }
                }

                // The flag is raised whenever range is non-null, even when neither branch added a
                // row because no row was selected.
                masterSpread.ActiveCellPosition = startPosition;
                updateMasterFlg = true;
            }
        }

        #endregion

        #region shiborikomiMstData

        /// <summary>
        /// マスタ表示データ抽出
        /// </summary>
        public override void shiborikomiMstData()
        {
            //ツリーで選択されているもの
            selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;

            // Three cases. No name code, or a name code without a tekiyo code, both give an empty
            // grid with editing off. Only a node with both codes loads the matching rows of
            // mstIshikiList, passed through CommonUtility.DeepCopy, and turns editing on. The cast
            // and the selectedTree.Tree access need masterTree to have a selected item.
            if(selectedTree.Tree.MEISHO_CD == null)
            {
                //表示用（画面表示用のみ使用する（マスタ格納用は別に用意しておく）
                mstIshikiEdit = new ObservableCollection<UdtMstIshiki>();
                //フィルヘッダーをグレーに
                this.masterSpread.Columns[0].Locked = true;
                // Columns 0 and 1 are locked in all three branches.
                this.masterSpread.Columns[1].Locked = true;
                //ツールバー変更
                this.save.IsEnabled = false;
                // The toolbar and footer buttons are disabled in both empty-grid branches and
                // enabled only in the branch with both codes.
                this.copy.IsEnabled = false;
                this.cut.IsEnabled = false;
                this.pasteInsert.IsEnabled = false;
                this.pasteUpdate.IsEnabled = false;
                this.insert.IsEnabled = false;
                this.delete.IsEnabled = false;
                //フッター制御
                //機能ボタン非活性
                this.insertFooter.IsEnabled = false;
                this.deleteFooter.IsEnabled = false;
                this.saveFooter.IsEnabled = false;

                //Menu制御
                menuItemChange();
            }
            // 資材名称が選択されている/資材適用が選択されていない状態
            else if(selectedTree.Tree.MEISHO_CD != null && 
                    selectedTree.Tree.TEKIYO_CD == null)
            {
                // 表示用（画面表示用のみ使用する（マスタ格納用は別に用意しておく）
                mstIshikiEdit = new ObservableCollection<UdtMstIshiki>();
                // フィルヘッダーをグレーに
                this.masterSpread.Columns[0].Locked = true;
                this.masterSpread.Columns[1].Locked = true;
                //ツールバー変更
                this.save.IsEnabled = false;
                this.copy.IsEnabled = false;
                this.cut.IsEnabled = false;
                this.pasteInsert.IsEnabled = false;
                this.pasteUpdate.IsEnabled = false;
                this.insert.IsEnabled = false;
                this.delete.IsEnabled = false;
                //フッター制御
                //機能ボタン非活性
                this.insertFooter.IsEnabled = false;
                this.deleteFooter.IsEnabled = false;
                this.saveFooter.IsEnabled = false;

                //Menu制御
                menuItemChange();
            }
            else
            {
                //表示用（画面表示用のみ使用する（マスタ格納用は別に用意しておく）
                mstIshikiEdit =
                    CommonUtility.DeepCopy<ObservableCollection<UdtMstIshiki>>
                    (new ObservableCollection<UdtMstIshiki>
                        (mstIshikiList.Where(s => s.MEISHO_CD == selectedTree.Tree.MEISHO_CD &&
                                                  s.TEKIYO_CD == selectedTree.Tree.TEKIYO_CD)));
                //フィルヘッダーをグレーに
                this.masterSpread.Columns[0].Locked = true;
                // Locking the two columns does not stop the combo handler from unlocking single
                // column-1 cells later.
                this.masterSpread.Columns[1].Locked = true;
                //ツールバー変更
                this.save.IsEnabled = true;
                this.copy.IsEnabled = true;
                this.cut.IsEnabled = true;
                this.pasteInsert.IsEnabled = true;
                this.pasteUpdate.IsEnabled = true;
                this.insert.IsEnabled = true;
                this.delete.IsEnabled = true;
                //フッター制御
                //機能ボタン活性
                this.insertFooter.IsEnabled = true;
                this.deleteFooter.IsEnabled = true;
                this.saveFooter.IsEnabled = true;
                
                //Menu制御
                //前回メニューと違いがあれば、メニュー変更する
                menuItemChangeLast();
            }
            

            //変更通知イベント登録
            foreach (var item in mstIshikiEdit)
            {
                // Handlers are attached to every row of the new collection. For the two empty
                // branches the loop does nothing.
                item.PropertyChanged +=
                        new System.ComponentModel.PropertyChangedEventHandler(mstIshiki_PropertyChanged);
            }

            // 行ポジッションを保存
            var position = masterSpread.ActiveCellPosition;
            // The active cell is read before rebinding because replacing ItemsSource rebuilds the
            // rows.
            masterSpread.ItemsSource = mstIshikiEdit;
            //行ポジッションを復活
            if (masterSpread.RowCount > position.Row)
            {
                // The old position is kept only if its row still exists. For example, row 2 stays
                // when RowCount becomes 5.
                masterSpread.ActiveCellPosition = position;
            }
            else
            {
                // Row 7 with a new RowCount of 4 falls back to the top-left cell instead.
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // Combo cell types are set per cell or per column, so they are rebuilt after each
            // rebinding.
            meishoTekiyoShiborikomi();
        }

        #endregion

        #region CreateTekiyo

        /// <summary>
        /// コンボ選択時テキスト切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty AddedItems means nothing new was picked, so there is nothing to write.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            //コンボで選択した値取得
            var obj = e.AddedItems[0] as UdtMstBuzaiMeisho;

            //現在の行が新規行ではないか
            if (masterSpread.NewRowIndex != masterSpread.ActiveRowIndex)
            {
                //資材名称コンボで選択されたオブジェクトのチェック
                if (obj != null)
                {
                    // On an existing row, picking a name sets MEISHO_CD and clears TEKIYO_CD, so
                    // the row keeps no tekiyo code from the previous name. The row's column-1 cell
                    // is then unlocked and the combos are rebuilt to offer the new name's tekiyo
                    // list.
                    var tekiyoTemp = (UdtMstIshiki)masterSpread.SelectedItem;
                    tekiyoTemp.MEISHO_CD = obj.MEISHO_CD;
                    tekiyoTemp.TEKIYO_CD = null;
                    masterSpread.Cells[masterSpread.ActiveRowIndex, 1].Locked = false;
                    meishoTekiyoShiborikomi();
                }
                else
                {
                    //資材適用コンボで選択されたオブジェクトのチェック
                    var obj1 = e.AddedItems[0] as UdtMstBuzaiTekiyoInf;
                    // Any picked item that is not a UdtMstBuzaiMeisho is read here as
                    // UdtMstBuzaiTekiyoInf, and only its TEKIYO_CD is written.
                    var tekiyoTemp = (UdtMstIshiki)masterSpread.SelectedItem;
                    tekiyoTemp.TEKIYO_CD = obj1.TEKIYO_CD;
                }
            }
            else
            {
                //名称が選ばれている
                if (obj != null)
                {
                    //新規行は、章名によって使えるセルが適用コンボに限定される
                    masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = false;

                    // The Where is deferred, so the combo re-runs the filter on the chosen
                    // MEISHO_CD each time it enumerates its items.
                    var tekiyoInfoList = shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == obj.MEISHO_CD);
                    var tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                    // This replaces the locked, empty combo that meishoTekiyoShiborikomi puts on
                    // the new row's column 1. Once a name is chosen, the new row can pick a
                    // tekiyo.
                    var tekiyoCombo = new ComboBoxCellType();

                    // コンボにリストを渡す
                    // 名称CDで抽出した条項適用情報で
                    tekiyoCombo.ItemsSource = tekiyoInfoList;
                    // The combo shows MOTO_TEKIYO_NM and stores TEKIYO_CD as the value. tekiyoInfo
                    // is only referenced inside these lambdas.
                    tekiyoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    tekiyoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    tekiyoCombo.ValueType = ComboBoxValueType.Value;

                    // collumnのタイプ変更
                    this.masterSpread[masterSpread.NewRowIndex, 1].CellType = tekiyoCombo;

                    // The data is committed before the combos are rebuilt and the selection is
                    // moved to the row above the new row.
                    CommitMstData();

                    meishoTekiyoShiborikomi();

                    // 常に新規行の一個上を編集選択状態にしておく
                    masterSpread.Select(new CellRange(masterSpread.NewRowIndex - 1, 0, 1, 1), SelectionType.Normal);
                }
            }

            // Runs after every non-empty pick in both branches. This meishoCombo is not the local
            // variable of the same name in meishoTekiyoShiborikomi.
            meishoCombo.UpdateProperties();
        }

        #endregion

        #region ツリー操作

        /// <summary>
        /// ツリー閉じる（同じ深さ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeCloseClick(object sender, RoutedEventArgs e)
        {
            // The tree data passes itself as the starting node, with false to collapse.
            meishoTekiyoTreeDataDisp.ChangeTreeExpanded(meishoTekiyoTreeDataDisp, false);  
        }

        /// <summary>
        /// ツリー開く（同じ深さ）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterTreeOpenClick(object sender, RoutedEventArgs e)
        {
            // The same call with true expands the nodes.
            meishoTekiyoTreeDataDisp.ChangeTreeExpanded(meishoTekiyoTreeDataDisp, true);
        }

        #endregion

        /// <summary>
        /// 名称適用コンボ作成
        /// <para>表示中データから再作成</para>
        /// </summary>
        private void meishoTekiyoShiborikomi()
        {
            //ツリーで選択された章で区分名称コンボ選択リスト取得
            //大項目選択されているかを確認する　されていなかったら新規行の名称コンボも出さない
            if (string.IsNullOrEmpty(selectedTree.Tree.MEISHO_CD))
            {
                //スプレッドの行数分繰り返し
                int count = mstIshikiEdit.Count<UdtMstIshiki>();
                // Each data row gets its own column-1 combo, filtered by that row's MEISHO_CD. The
                // new row is handled on the pass for the last index before it: with 3 rows and
                // NewRowIndex 3, that is at i = 2. An empty mstIshikiEdit skips the loop.
                for (int i = 0; i < count; i++)
                {
                    // 新規行が実際にアクティブか
                    if (masterSpread.NewRowIndex - 1 == i)
                    {
                        var tekiyoCombo = new ComboBoxCellType();
                        // The new row's column-1 cell is locked and given an empty combo until a
                        // name is chosen; the combo handler then unlocks it and fills it.
                        this.masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                        this.masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = tekiyoCombo;
                    }

                    var targetRecord = mstIshikiEdit.ElementAt(i);
                    // targetRecord is captured per pass, and the filter stays deferred until the
                    // combo reads it.
                    var tekiyoInfoList = shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == targetRecord.MEISHO_CD);
                    var tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                    var meishoCombo = new ComboBoxCellType();

                    // コンボにリストを渡す
                    // 名称CDで抽出した条項適用情報で
                    meishoCombo.ItemsSource = tekiyoInfoList;
                    meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                    meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                    meishoCombo.ValueType = ComboBoxValueType.Value;

                    // collumnのタイプ変更
                    this.masterSpread[i, 1].CellType = meishoCombo;
                }
            }
            else
            {
                //大項目が選択されていれば、そのリストから適用の一覧を取得
                var tekiyoInfoList = shiborikomiTekiyoInfoList.Where(s => s.MEISHO_CD == selectedTree.Tree.MEISHO_CD);
                // With a name selected in the tree, a single combo is filtered by that name and
                // set on the whole column 1, new row included, instead of one combo per row.
                var tekiyoInfo = new UdtMstBuzaiTekiyoInf();
                var meishoCombo = new ComboBoxCellType();
                meishoCombo.ItemsSource = tekiyoInfoList;
                meishoCombo.ContentPath = CommonUtility.GetPropertyName(() => tekiyoInfo.MOTO_TEKIYO_NM);
                meishoCombo.SelectedValuePath = CommonUtility.GetPropertyName(() => tekiyoInfo.TEKIYO_CD);
                meishoCombo.ValueType = ComboBoxValueType.Value;

                // collumnのタイプ変更
                this.masterSpread.Columns[1].CellType = meishoCombo;
            }
        }

        #endregion

        #region 表データ関連イベント

        #region RowEditEnded

        /// <summary>
        /// 表　編集終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Combos are rebuilt first, so a name edited on the row is reflected in its tekiyo
            // list before CommitMstData runs.
            meishoTekiyoShiborikomi();

            //マスタグリッドデータ格納処理
            CommitMstData();
        }

        #endregion

        #endregion
    }
}
