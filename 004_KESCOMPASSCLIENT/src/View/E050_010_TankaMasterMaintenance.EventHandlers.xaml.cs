/*
 * Handles the events and commands of a grid-based master maintenance window whose grid,
 * masterSpread, shows the mstKenTankaEdit records. When a row edit ends, shumokuKamokuShiborikomi
 * rebuilds the column-1 drop-downs, filtered by SHUMOKU_CD, and sets which paste and sub-window
 * buttons are enabled. CommitMstData then runs. switch_Click flips myMode, and setMode applies
 * that mode's row adding, selection style, column locks and visible areas through
 * changeVisibility. The paste buttons use getTanka to pick one of the TANKA_A to TANKA_J values of
 * the selected record, chosen by tankaKbnList, and pass it on with that record. The SetValue
 * overloads make sure a record exists at the active row before writing codes into it, and the
 * RowHeightAdjust methods size rows by the line breaks in two text columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /* ========================================================================= */
    /// <summary>
    ///     歩掛マスタ画面・クラス </summary>
    /// <remarks>
    ///     歩掛登録画面で使用するマスタメンテナンス画面です。
    /// </remarks>
    /* ========================================================================= */
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region イベント処理

        // 科目・歩掛項目選択時の標準歩掛 組み合わせ リストデータソースを設定
        private void shumokuKamokuShiborikomi()
        {
            // 科目コードからドロップダウンリストを作成(歩掛(新規行)の場合は絞り込まない、確定済み歩掛の場合、科目で絞り込み)
            if (string.IsNullOrEmpty(this.selectedTree.Tree.SHUMOKU_CD))
            {
                // With no SHUMOKU_CD on the selected tree node, rows may differ in SHUMOKU_CD, so
                // each row gets its own combo box filtered by its own record's SHUMOKU_CD.
                for (int i = 0; i < this.mstKenTankaEdit.Count(); i++)
                {
                    // 歩掛(新規行の場合はコード入力不可とする)
                    if (masterSpread.NewRowIndex - 1 == i)
                    {
                        ComboBoxCellType cb = new ComboBoxCellType();

                        masterSpread.Cells[masterSpread.NewRowIndex, 1].Locked = true;
                        masterSpread.Cells[masterSpread.NewRowIndex, 1].CellType = cb;
                    }

                    // 既定科目コードで絞込
                    UdtMstKenTankaMeisaiInf targetRecord = this.mstKenTankaEdit.ElementAt(i);
                    // Where is deferred, so the filter runs against shiborikomiKamokuList when the
                    // combo box enumerates its items, not when this line runs.
                    var listFiltered = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == targetRecord.SHUMOKU_CD);
                    // This instance is only the target of the expressions passed to
                    // GetPropertyName. Its property values are never read.
                    var kamoku = new UdtMstKamoku();

                    ComboBoxCellType cb2 = new ComboBoxCellType();
                    cb2.ItemsSource = listFiltered;
                    cb2.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                    cb2.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                    // With SelectedValue as the value type, the cell stores the item's KAMOKU_CD
                    // while the list shows KAMOKU_NM.
                    cb2.ValueType = ComboBoxValueType.SelectedValue;

                    // The cell type is set on the single cell (i, 1), so each row keeps its own
                    // filtered list.
                    masterSpread[i, 1].CellType = cb2;
                }
            }
            else
            {
                // 確定済み歩掛選択状態の場合、科目で絞り込み
                var listFiltered = this.shiborikomiKamokuList.Where(s => s.SHUMOKU_CD == this.selectedTree.Tree.SHUMOKU_CD);
                var kamoku = new UdtMstKamoku();

                ComboBoxCellType cb = new ComboBoxCellType();
                cb.ItemsSource = listFiltered;
                cb.ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_NM);
                cb.SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => kamoku.KAMOKU_CD);
                cb.ValueType = ComboBoxValueType.SelectedValue;

                // Here every row is filtered by the tree node's SHUMOKU_CD, so one column-wide
                // cell type for column 1 is enough.
                masterSpread.Columns[1].CellType = cb;
            }

            // 歩掛が登録した場合、貼付ボタンは有効化する
            if (this.masterSpread.RowCount > 0)
            {
                // The six controls are enabled together only when the grid has rows. For example,
                // a RowCount of 0 disables all of them.
                this.rowPaste.IsEnabled = true;
                this.tankaPaste.IsEnabled = true;
                this.tankaKbnList.IsEnabled = true;
                this.mstBui.IsEnabled = true;
                this.mstZai.IsEnabled = true;
                this.mstTek.IsEnabled = true;
            }
            else
            {
                this.rowPaste.IsEnabled = false;
                this.tankaPaste.IsEnabled = false;
                this.tankaKbnList.IsEnabled = false;
                this.mstBui.IsEnabled = false;
                this.mstZai.IsEnabled = false;
                this.mstTek.IsEnabled = false;
            }

            // 歩掛取込の起動とオプションコードが一致の場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DESEIN
                && this.shiborikomiList != null)
            {
                // This runs after the enable block, so under the DESEIN option with
                // shiborikomiList set, rowPaste stays disabled even when rows exist.
                this.rowPaste.IsEnabled = false;
            }
        }

        // 「RowEditEndedイベント」
        // ドロップダウンから科目が入力されたと同時に
        // 科目で絞ったドロップダウンリストを表示させるため、処理を追加。
        private void masterSpread_RowEditEnded(object sender, GrapeCity.Windows.SpreadGrid.SpreadRowEditEndedEventArgs e)
        {
            // The drop-downs are rebuilt from the current records before CommitMstData runs. A row
            // whose SHUMOKU_CD just changed therefore gets a list filtered by the new value.
            this.shumokuKamokuShiborikomi();
            CommitMstData();
        }

        // 「EditElementShowingイベント」
        private void masterSpread_EditElementShowing(object sender, GrapeCity.Windows.SpreadGrid.EditElementShowingEventArgs e)
        {
            // Multi-line editing applies only to the column whose header equals TXT_MEISAI_NM.
            // Other columns keep their default editor.
            if (this.masterSpread.ActiveColumn.Header == MstDisplay.TXT_MEISAI_NM)
            {
                TextEditElement ele = e.EditElement as TextEditElement;
                // If the editor is not a TextEditElement, the cast yields null and the editor is
                // left untouched.
                if (ele == null)
                {
                    return;
                }
                ele.AcceptsReturn = true;
                ele.Multiline = true;
                // Removing the character limit leaves MaxLineCount as the only length rule for
                // this cell.
                ele.MaxLength = int.MaxValue;
                // CRLF is normalized to LF so each line break counts once in the split. For
                // example, "a\r\nb\r\nc" gives three lines, so the text becomes "a\r\nb" and "c"
                // is dropped. Text with two or fewer lines keeps its original line endings.
                string checkText = ele.Text.Replace("\r\n", "\n");
                string[] lines = checkText.ToString().Split(new string[] { "\n" }, StringSplitOptions.None);
                if (lines.Count() > 2)
                {
                    ele.Text = lines[0] + "\r\n" + lines[1];
                }
                ele.MaxLineCount = 2;
            }
        }

        // 「RowCollectionChangedイベント」
        private void masterSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // An Add only resizes the rows around the first added index. Every other action
            // recalculates the height of every row.
            if (e.Action == CollectionChangedAction.Add)
            {
                this.RowHeightAdjust_OnAdded(e.NewStartingIndex);
            }
            else
            {
                this.RowHeightAdjust();
            }
        }

        /* ========================================================================= */
        /// <summary>
        /// サブ画面におけるボタン制御
        /// </summary>
        /* ========================================================================= */
        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // Only WRITE and REFERENCE are swapped. Any other myMode value stays unchanged, but
            // setMode still runs.
            switch (myMode)
            {
                case WindowMode.WRITE:  //参照モードに切り替え
                    myMode = WindowMode.REFERENCE;
                    break;
                case WindowMode.REFERENCE: //編集モードに切り替え
                    myMode = WindowMode.WRITE;
                    break;
            }
            this.setMode();
        }

        /* ========================================================================= */
        /// <summary>
        /// myModeに応じた初期化処理
        /// </summary>
        /* ========================================================================= */
        private void setMode()
        {
            // WRITE allows adding rows and multi-range cell selection, shows the edit areas,
            // expands the ribbon and unlocks columns. REFERENCE allows only single-row selection,
            // shows the reference areas, folds the ribbon and locks every column.
            switch (this.myMode)
            {
                case WindowMode.WRITE:
                    masterSpread.CanUserAddRows = true;
                    masterSpread.SelectionUnit = SelectionUnit.Cell;
                    masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;

                    // 歩掛が登録した場合、貼付ボタンは有効化する
                    if (this.masterSpread.RowCount > 0)
                    {
                        this.mstBui.IsEnabled = true;
                        this.mstZai.IsEnabled = true;
                        this.mstTek.IsEnabled = true;
                    }
                    else
                    {
                        this.mstBui.IsEnabled = false;
                        this.mstZai.IsEnabled = false;
                        this.mstTek.IsEnabled = false;
                    }
                    this.changeVisibility(Visibility.Visible);
                    this.HeaderRibbon.IsMinimized = false;  // リボンを展開
                    // The loop indexes columns 0 to 20, so the grid must have at least 21 columns.
                    for (int i = 0; i < 21; i++)
                    { // 歩掛コード以外の列はロック解除
                        // Column 2 is skipped, so after REFERENCE mode has locked it, it stays
                        // locked in WRITE mode.
                        if (i != 2)
                        {
                            this.masterSpread.Columns[i].Locked = false;
                        }
                    }
                    break;
                case WindowMode.REFERENCE:
                    masterSpread.CanUserAddRows = false;
                    masterSpread.SelectionUnit = SelectionUnit.Row;
                    masterSpread.SelectionPolicy = SelectionPolicy.Single;

                    // 歩掛が登録した場合、貼付ボタンは有効化する
                    if (this.masterSpread.RowCount > 0)
                    {
                        this.rowPaste.IsEnabled = true;
                        this.tankaPaste.IsEnabled = true;
                        this.tankaKbnList.IsEnabled = true;
                    }
                    else
                    {
                        this.rowPaste.IsEnabled = false;
                        this.tankaPaste.IsEnabled = false;
                        this.tankaKbnList.IsEnabled = false;
                    }

                    this.changeVisibility(Visibility.Collapsed);
                    this.HeaderRibbon.IsMinimized = true;  // リボン折りたたみ
                    for (int i = 0; i < 21; i++)
                    { // 全列をロックする
                        this.masterSpread.Columns[i].Locked = true;
                    }
                    break;
            }
            // Both calls run after the locks and visibility for either mode are in place.
            this.setMasterSpreadContextMenu();
            this.CheckWindowMode();
        }

        /* ========================================================================= */
        /// <summary>
        /// 画面の表示状態を切り替える
        /// </summary>
        /// <param name="vis">表示変更する値</param>
        /* ========================================================================= */
        private void changeVisibility(Visibility vis)
        {
            // These eight elements take the given value directly, while footerAreaReference and
            // mstTankaArea take the opposite value.
            this.save.Visibility = vis;
            this.quickAcToolbar.Visibility = vis;
            this.contentsArea.Visibility = vis;
            this.editing.Visibility = vis;
            this.importAndExport.Visibility = vis;
            this.footerAreaEdit.Visibility = vis;
            this.refOk.Visibility = vis;
            this.mstCallArea.Visibility = vis;

            // Only Visible and Collapsed are handled. If Hidden is passed, the two reference areas
            // are left as they were.
            switch (vis)
            {
                case Visibility.Visible:
                    this.footerAreaReference.Visibility = Visibility.Collapsed;
                    this.mstTankaArea.Visibility = Visibility.Collapsed;
                    break;

                case Visibility.Collapsed:
                    this.footerAreaReference.Visibility = Visibility.Visible;
                    this.mstTankaArea.Visibility = Visibility.Visible;
                    break;
            }
        }

        /* ========================================================================= */
        /// <summary>
        /// 「参照ModeのOKボタン」押下時の処理
        /// </summary>
        /* ========================================================================= */
        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
        }

        /* ========================================================================= */
        /// <summary>
        /// 「単価」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">Click</param>
        /* ========================================================================= */
        private void rowPaste_Click(object sender, RoutedEventArgs e)
        {
            // The selected record is cast straight from SelectedItem and passed with the price
            // that getTanka picked.
            this.mitPanel.SetValueTankaRow(this.getTanka(), (UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem);
        }

        /* ========================================================================= */
        /// <summary>
        /// 「歩掛貼付」ボタン押下時の処理
        /// </summary>
        /// <param name="sender">Click</param>
        /* ========================================================================= */
        private void tankaPaste_Click(object sender, RoutedEventArgs e)
        {
            // Under the DESEIN option the target is shiborikomiList when it is set and mitPanel
            // otherwise. Under every other option the target is always mitPanel.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DESEIN)
            {
                if (this.shiborikomiList != null)
                {
                    this.shiborikomiList.SetValueTanka(this.getTanka(), (UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem);
                }
                else
                {
                    this.mitPanel.SetValueTanka(this.getTanka(), (UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem);
                }
            }
            else
            {
                this.mitPanel.SetValueTanka(this.getTanka(), (UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem);
            }
        }

        /* ========================================================================= */
        /// <summary>
        /// 取得した歩掛（A～J）を元に金額を返します。
        /// </summary>
        /// <returns>歩掛（A～J）の金額</returns>
        /* ========================================================================= */
        private decimal? getTanka()
        {
            // The result starts at 0, so a tankaKbnList value outside 1 to 10 returns 0. A matched
            // but empty TANKA field returns null instead.
            decimal? tanka = 0;
            UdtMstKenTankaMeisaiInf mstkennTanka = (UdtMstKenTankaMeisaiInf)this.masterSpread.SelectedItem;
            // SelectedValue must be a boxed int, because unboxing a null value throws. For
            // example, a value of 3 returns TANKA_C of the selected record. If no row is selected,
            // reading a matched field throws.
            switch ((int)this.tankaKbnList.SelectedValue)
            {
                case 1:
                    tanka = mstkennTanka.TANKA_A;
                    break;
                case 2:
                    tanka = mstkennTanka.TANKA_B;
                    break;
                case 3:
                    tanka = mstkennTanka.TANKA_C;
                    break;
                case 4:
                    tanka = mstkennTanka.TANKA_D;
                    break;
                case 5:
                    tanka = mstkennTanka.TANKA_E;
                    break;
                case 6:
                    tanka = mstkennTanka.TANKA_F;
                    break;
                case 7:
                    tanka = mstkennTanka.TANKA_G;
                    break;
                case 8:
                    tanka = mstkennTanka.TANKA_H;
                    break;
                case 9:
                    tanka = mstkennTanka.TANKA_I;
                    break;
                case 10:
                    tanka = mstkennTanka.TANKA_J;
                    break;
            }
            return tanka;
        }

        /* ========================================================================= */
        /// <summary>
        /// 歩掛内訳画面の表示
        /// </summary>
        /// <param name="sender">Click</param>
        /* ========================================================================= */
        private void mstBui_Click(object sender, RoutedEventArgs e)
        {
            // The open window is reused while it is visible and restored from the minimized state.
            // A window that is closed or not yet created is replaced by a new one in REFERENCE
            // mode for shumokuKamokuSedaiNo, owned by this window.
            if (this.buiMst == null || !this.buiMst.IsVisible)
            {
                // 内訳参照モードで表示
                buiMst = new E044_010_BuiMasterMaintenance(WindowMode.REFERENCE, this.shumokuKamokuSedaiNo);
                buiMst.Owner = this;
            }
            else
            {
                this.buiMst.WindowState = WindowState.Normal;
            }
            buiMst.Show();
        }

        /* ========================================================================= */
        /// <summary>
        /// 歩掛材料画面の表示
        /// </summary>
        /// <param name="sender">Click</param>
        /* ========================================================================= */
        private void mstZai_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same reuse-or-create pattern as mstBui_Click, here for zairyoMst.
            if (this.zairyoMst == null || !this.zairyoMst.IsVisible)
            {
                // 内訳参照モードで表示
                zairyoMst = new E045_010_ZairyoMasterMaintenance(WindowMode.REFERENCE, this.shumokuKamokuSedaiNo);
                zairyoMst.Owner = this;
            }
            else
            {
                this.zairyoMst.WindowState = WindowState.Normal;
            }
            zairyoMst.Show();
        }

        /* ========================================================================= */
        /// <summary>
        /// 歩掛摘要画面の表示
        /// </summary>
        /// <param name="sender">Click</param>
        /* ========================================================================= */
        private void mstTek_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same reuse-or-create pattern as mstBui_Click, here for tekiyoMst.
            if (this.tekiyoMst == null || !this.tekiyoMst.IsVisible)
            {
                // 内訳参照モードで表示
                tekiyoMst = new E046_010_TekiyoMasterMaintenance(WindowMode.REFERENCE, this.shumokuKamokuSedaiNo);
                tekiyoMst.Owner = this;
            }
            else
            {
                this.tekiyoMst.WindowState = WindowState.Normal;
            }
            tekiyoMst.Show();
        }

        #endregion

        #region メソッド

        /* ========================================================================= */
        /// <summary>
        /// 選択した歩掛内訳、名称、摘要名称をバインディング（新規行作成）
        /// </summary>
        /// <param name="mstBuiInfo">選択した歩掛内訳</param>
        /* ========================================================================= */
        public void SetValue(UdtMstBui mstBuiInfo)
        {
            //選択したMasterSpreedのListViewからActiveRowIndexを取得
            int rowIdx = getActiveRowIndex();

            // createNewRow appends at most one record, so ElementAt(rowIdx) only succeeds when
            // rowIdx is below Count or equal to it. For example, with 3 records and active row 3,
            // the new record becomes index 3 and receives BUI_CD and BUI_NM.
            this.createNewRow(rowIdx);

            this.mstKenTankaEdit.ElementAt(rowIdx).BUI_CD = mstBuiInfo.BUI_CD;
            this.mstKenTankaEdit.ElementAt(rowIdx).BUI_NM = mstBuiInfo.BUI_NM;
        }

        /* ========================================================================= */
        /// <summary>
        /// 選択した名称コードをバインディング（新規行作成）
        /// </summary>
        /// <param name="mstKenMeishoInfo">選択した名称</param>
        /* ========================================================================= */
        public void SetValue(UdtMstKenMeisho mstKenMeishoInfo)
        {
            //選択したMasterSpreedのListViewからActiveRowIndexを取得
            int rowIdx = getActiveRowIndex();

            // As in the other overloads, a record at an existing index is overwritten in place. A
            // record at the index just past the end is created first.
            this.createNewRow(rowIdx);

            this.mstKenTankaEdit.ElementAt(rowIdx).MEISHO_CD = mstKenMeishoInfo.MEISHO_CD;
            this.mstKenTankaEdit.ElementAt(rowIdx).MEISAI_NM = mstKenMeishoInfo.MEISAI_NM;
        }

        /* ========================================================================= */
        /// <summary>
        /// 選択した摘要名称をバインディング（新規行作成）
        /// </summary>
        /// <param name="mstKenTekiyoInfo">選択した摘要</param>
        /* ========================================================================= */
        public void SetValue(UdtMstKenTekiyo mstKenTekiyoInfo)
        {
            //選択したMasterSpreedのListViewからActiveRowIndexを取得
            int rowIdx = getActiveRowIndex();

            // MasterSpread's active row picks the record, so the focus logic in getActiveRowIndex
            // decides which record receives TEKIYO_CD and TEKIYO_NM.
            this.createNewRow(rowIdx);

            this.mstKenTankaEdit.ElementAt(rowIdx).TEKIYO_CD = mstKenTekiyoInfo.TEKIYO_CD;
            this.mstKenTankaEdit.ElementAt(rowIdx).TEKIYO_NM = mstKenTekiyoInfo.TEKIYO_NM;
        }

        /* ========================================================================= */
        /// <summary>
        /// 選択した行番号を取得する
        /// </summary>
        /// <returns>選択した行</returns>
        /* ========================================================================= */
        private int getActiveRowIndex()
        {
            // The grid gets focus first. If no row is active, a focus selection starting at row 0
            // is requested, and ActiveRowIndex is read only after that.
            this.masterSpread.Focus();

            if (this.masterSpread.ActiveRowIndex < 0)
            {
                this.masterSpread.Select(new CellRange(0, -1, 1, 1), SelectionType.Focus);
            }
            int rowIdx = this.masterSpread.ActiveRowIndex;
            return rowIdx;
        }

        /* ========================================================================= */
        /// <summary>
        /// 名称・内訳貼付用に新規行を作成
        /// </summary>
        /* ========================================================================= */
        private void createNewRow(int rowIdx)
        {
            // When a record already exists at rowIdx, nothing is added. For example, with Count 5
            // and rowIdx 2, the caller writes into the existing record at index 2.
            if (this.mstKenTankaEdit.Count > rowIdx)
            {
                return;
            }
            UdtMstKenTankaMeisaiInf temp = new UdtMstKenTankaMeisaiInf();
            // The new record gets UPDATE_CD "I" and the SEDAI_NO from sedaiList. sedaiList's
            // selected value must be a boxed int.
            temp.UPDATE_CD = "I";
            temp.SEDAI_NO = (int)this.sedaiList.SelectedValue;
            // A tree node must be selected, because the cast result is dereferenced. Its
            // SHUMOKU_CD and KAMOKU_CD are copied only when they are not null.
            var selectedNode = (VmTree<UdtShumokuKamokuSaimokuTree>)(this.masterTree.SelectedItem);
            if (selectedNode.Tree.SHUMOKU_CD != null)
                temp.SHUMOKU_CD = selectedNode.Tree.SHUMOKU_CD;
            if (selectedNode.Tree.KAMOKU_CD != null)
                temp.KAMOKU_CD = selectedNode.Tree.KAMOKU_CD;
            // The PropertyChanged handler is attached before the record joins the collection, so
            // the later code writes in SetValue already raise it.
            temp.PropertyChanged += mstKamokuKensaku_PropertyChanged;
            mstKenTankaEdit.Add(temp);
        }

        // 明細名称及び摘要の文字数に応じて行の高さを調節
        // 1.行単位
        public void RowHeightAdjust()
        {
            // Finds the indexes of the columns headed TXT_MEISAI_NM and TXT_TEKIYO_NM. If neither
            // exists, every row gets the base height.
            int[] colIdx = masterSpread.Columns.Where(x => (
                                                    x.Header == MstDisplay.TXT_MEISAI_NM
                                                    || x.Header == MstDisplay.TXT_TEKIYO_NM
                                                    )).Select(x => x.Index).ToArray();

            foreach (var row in masterSpread.Rows)
            {
                var strCnt = new List<int>();

                foreach (var col in colIdx)
                {
                    // Only string values are counted, and only '\n' characters, so a CRLF break
                    // counts once.
                    if (row.Cells[col].Value is string)
                    {
                        strCnt.Add((row.Cells[col].Value as string).
                            Count(x => x == '\n'));
                    }
                }

                int maxCnt = 0;
                if (strCnt.Count() > 0)
                {
                    maxCnt = strCnt.Max();
                }
                // The height is 22 plus 17 per line break of the fullest of the two cells. For
                // example, two breaks give 2 × 17 + 22 = 56.
                this.masterSpread.Rows[row.Index].Height = maxCnt * 17 + 22;
            }
        }

        // 行が追加された時専用
        public void RowHeightAdjust_OnAdded(int rowIdx)
        {
            int newRowIdx;
            int myRowIdx;
            // When the added index is the next-to-last row, the text is measured from the row
            // after it. The resulting height goes on the added row, and the last row is reset to
            // the base height of 22. For example, with RowCount 5 and rowIdx 3, row 4 is measured,
            // row 3 is sized and row 4 is set to 22.
            if (rowIdx + 1 == this.masterSpread.RowCount - 1)
            {
                newRowIdx = rowIdx + 1;
                myRowIdx = rowIdx;
            }
            else
            {
                // In every other case the added row itself is measured and sized.
                newRowIdx = rowIdx;
                myRowIdx = rowIdx;
            }
            int[] colIdx = masterSpread.Columns.Where(x => (
                                                    x.Header == MstDisplay.TXT_MEISAI_NM
                                                    || x.Header == MstDisplay.TXT_TEKIYO_NM
                                                    )).Select(x => x.Index).ToArray();

            Row row = masterSpread.Rows[newRowIdx];
            var strCnt = new List<int>();

            foreach (var col in colIdx)
            {
                if (row.Cells[col].Value is string)
                {
                    strCnt.Add((row.Cells[col].Value as string).
                        Count(x => x == '\n'));
                }
            }

            int maxCnt = 0;
            if (strCnt.Count() > 0)
            {
                maxCnt = strCnt.Max();
            }
            // Uses the same rule as RowHeightAdjust: 22 plus 17 per line break, so a cell with no
            // break gives 22.
            this.masterSpread.Rows[myRowIdx].Height = maxCnt * 17 + 22;
            if (rowIdx + 1 == this.masterSpread.RowCount - 1)
            {
                this.masterSpread.Rows[myRowIdx + 1].Height = 22;
            }
        }

        #endregion
    }
}
