/*
 * Edits one master table in a spreadsheet grid: searching, key checks, building update data,
 * adding rows, undo/redo and exporting to an Excel workbook. The grid `masterSpread` is bound to
 * the collection `mstSizeIshikiKakeRtEdit`. Every row created here gets `UPDATE_CD` "I", the
 * selected generation, the name and applicability codes of the selected tree node, and empty key
 * and rate fields. Each such row also gets the `mstSizeIshikiKakeRt_PropertyChanged` handler. Undo
 * and redo replace the whole bound collection with a stored snapshot, re-attach that handler to
 * every item, rebind the grid and set `updateMasterFlg`. The export writes
 * `mstSizeIshikiKakeRtList`, not the edited collection, as one header row plus one row per item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;


using GrapeCity.Windows.SpreadGrid;


using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using MstDisplay = K_ESCOMPASS_CLIENT.Resource.MstDisplay;
using MstFiles = K_ESCOMPASS_CLIENT.Resource.MstFiles;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_014_SizeIshikiKakeRtMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_014_SizeIshikiKakeRtMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region オーバーライド

        /// <summary>
        /// キー項目検索
        /// </summary>
        public override void SearchMasterData()
        {
            // Key search is handled entirely by the base class routine, given this screen's grid.
            base.searchSpread(masterSpread);
        }


        /// <summary>
        /// キー重複チェック
        /// </summary>
        private UdtMstSizeIshikiKakeRt primaryCheck(IEnumerable<UdtMstSizeIshikiKakeRt> list)
        {
            // Groups rows on all ten key fields. The four string codes are trimmed first, so "A1 "
            // and "A1" count as the same key, while the six decimals are compared as they are. A
            // null code makes `Trim` throw, so codes must be non-null here.
            var dul = list.GroupBy(aa => new
            {
                MEISHO_CD = aa.MEISHO_CD.Trim(),
                TEKIYO_CD = aa.TEKIYO_CD.Trim(),
                SUNPO_1 = aa.SUNPO_1,
                SUNPO_2 = aa.SUNPO_2,
                SUNPO_3 = aa.SUNPO_3,
                JURYO = aa.JURYO,
                KOKEI = aa.KOKEI,
                SHUCHO = aa.SHUCHO,
                ISHIKI_MEISHO_CD = aa.ISHIKI_MEISHO_CD.Trim(),
                ISHIKI_TEKIYO_CD = aa.ISHIKI_TEKIYO_CD.Trim()
            }).Select(item => new
            {
                item.Key,
                Num = item.Count()
            });

            // `GroupBy` keeps the order in which each key first appears, so the first duplicated
            // key in list order is the one reported.
            foreach (var kk1 in dul)
            {
                if (kk1.Num > 1)
                {
                    // The result is a new object holding only the trimmed key values for the error
                    // message; it is not one of the duplicated rows, and its rate and flag fields
                    // stay at their defaults.
                    return new UdtMstSizeIshikiKakeRt { MEISHO_CD = kk1.Key.MEISHO_CD, TEKIYO_CD = kk1.Key.TEKIYO_CD, SUNPO_1 = kk1.Key.SUNPO_1, SUNPO_2 = kk1.Key.SUNPO_2, SUNPO_3 = kk1.Key.SUNPO_3, JURYO = kk1.Key.JURYO, KOKEI = kk1.Key.KOKEI, SHUCHO = kk1.Key.SHUCHO, ISHIKI_MEISHO_CD = kk1.Key.ISHIKI_MEISHO_CD, ISHIKI_TEKIYO_CD = kk1.Key.ISHIKI_TEKIYO_CD };
                }
            }
            // Null means every key is unique, which includes an empty list.
            return null;
        }

        /// <summary>
        /// キー項目入力チェック
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // 未入力項目のある行を数える
            return mstSizeIshikiKakeRtEdit.Where(mstData => string.IsNullOrEmpty(mstData.MEISHO_CD)
                || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                || mstData.SUNPO_1 == null
                || mstData.SUNPO_2 == null
                || mstData.SUNPO_3 == null
                || mstData.JURYO == null
                || mstData.KOKEI == null
                || mstData.SHUCHO == null
                || string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD)
                || string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD)
                || mstData.MOTO_ISHIKI_KAKE_RT == null
                || mstData.TEI_ISHIKI_KAKE_RT == null).Count();
        }

        /// <summary>
        /// 更新データ作成
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstSizeIshikiKakeRt> makingUpdateData()
        {
            // 更新データ作成
            var updateMstData = updateMstDataShiborikomi(deleteMstDataShiborikomi());
            
            // `deleteMstDataShiborikomi` runs first and its result is fed to
            // `updateMstDataShiborikomi`, so the delete step's result is what the update step
            // filters.
            return updateMstData;
        }


        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop below can tell it apart from later
            // ranges when choosing where to select.
            var selectedRanges = masterSpread.SelectedRanges[0];
            // Each selected range adds as many new rows as it spans.
            foreach (var selected in masterSpread.SelectedRanges)
            {
                //新規行を選択
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    //選択範囲分繰り返す
                    for (var i = 0; i < selected.RowCount; i++)
                    {
                        // This branch runs when the active row is the grid's new-item row. New
                        // rows are appended at the end, one per selected row.
                        var newMstData = new UdtMstSizeIshikiKakeRt();

                        //フラグ「I」登録
                        newMstData.UPDATE_CD = "I";

                        #region 4200専用

                        // Unboxing to int throws if nothing is selected in the generation list, so
                        // a generation must be chosen before rows are added.
                        newMstData.SEDAI_NO = (int)sedaiList.SelectedValue;
                        // Codes are copied from the selected tree node only when non-null;
                        // otherwise they keep the new object's defaults.
                        var tree = (VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem;
                        if (tree.Tree.MEISHO_CD != null)
                        {
                            newMstData.MEISHO_CD = tree.Tree.MEISHO_CD;
                        }
                        if (tree.Tree.TEKIYO_CD != null)
                        {
                            newMstData.TEKIYO_CD = tree.Tree.TEKIYO_CD;
                        }

                        // Key and rate values start null and the two ishiki codes start empty, so
                        // `checkKeyKomoku` counts this row as incomplete until the user fills them
                        // in.
                        newMstData.SUNPO_1 = new Decimal?();
                        newMstData.SUNPO_2 = new Decimal?();
                        newMstData.SUNPO_3 = new Decimal?();
                        newMstData.JURYO = new Decimal?();
                        newMstData.KOKEI = new Decimal?();
                        newMstData.SHUCHO = new Decimal?();
                        newMstData.ISHIKI_MEISHO_CD = String.Empty;
                        newMstData.ISHIKI_TEKIYO_CD = String.Empty;
                        newMstData.MOTO_ISHIKI_KAKE_RT = new Decimal?();
                        newMstData.TEI_ISHIKI_KAKE_RT = new Decimal?();

                        #endregion

                        // Without this subscription, later edits to the new row would not reach
                        // the change handler that existing rows use.
                        newMstData.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

                        //新規行の最下行に行挿入
                        mstSizeIshikiKakeRtEdit.Add(newMstData);
                    }
                    // Returning here means only the first range is processed when the new-item row
                    // is active.
                    return;
                }

                #region 選択行を起点に行追加

                // The first range selects its own start row; later ranges select the row after
                // their start. Both use `AddToSelection`, so the existing selection is kept.
                if (selected == selectedRanges)
                {
                    masterSpread.Select(new CellRange(selected.Row, -1, 1, 1), SelectionType.AddToSelection);
                }
                else
                {
                    masterSpread.Select(new CellRange(selected.Row + 1, -1, 1, 1), SelectionType.AddToSelection);
                }

                // Every new row is inserted at this one index, and each insert pushes the earlier
                // ones down. For example, with `selectIndex` 5 and `RowCount` 3, the new rows end
                // up at 5–7 and the selected item moves to 8. The selected item must be in the
                // collection, or `IndexOf` gives -1 and `Insert` throws.
                var selectIndex = mstSizeIshikiKakeRtEdit.IndexOf((UdtMstSizeIshikiKakeRt)masterSpread.SelectedItem);

                for (var i = 0; i < selected.RowCount; i++)
                {
                    var newMstData = new UdtMstSizeIshikiKakeRt();

                    //フラグ「I」登録
                    newMstData.UPDATE_CD = "I";

                    #region 4200専用

                    newMstData.SEDAI_NO = (int)sedaiList.SelectedValue;
                    var tree = (VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem;
                    if (tree.Tree.MEISHO_CD != null)
                    {
                        newMstData.MEISHO_CD = tree.Tree.MEISHO_CD;
                    }
                    if (tree.Tree.TEKIYO_CD != null)
                    {
                        newMstData.TEKIYO_CD = tree.Tree.TEKIYO_CD;
                    }
                    newMstData.SUNPO_1 = new Decimal?();
                    newMstData.SUNPO_2 = new Decimal?();
                    newMstData.SUNPO_3 = new Decimal?();
                    newMstData.JURYO = new Decimal?();
                    newMstData.KOKEI = new Decimal?();
                    newMstData.SHUCHO = new Decimal?();
                    newMstData.ISHIKI_MEISHO_CD = String.Empty;
                    newMstData.ISHIKI_TEKIYO_CD = String.Empty;
                    newMstData.MOTO_ISHIKI_KAKE_RT = new Decimal?();
                    newMstData.TEI_ISHIKI_KAKE_RT = new Decimal?();

                    #endregion

                    newMstData.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

                    // Unlike the new-item branch, this inserts above the selected item instead of
                    // appending.
                    mstSizeIshikiKakeRtEdit.Insert(selectIndex, newMstData);
                }

                #endregion
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        public override void UndoMasterData()
        {
            //Undoリストにデータがあれば
            if (UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before the undo snapshot
                // replaces it, so redo can bring it back.
                MyRedoPush(this.mstSizeIshikiKakeRtEdit);
                // The popped snapshot must be an `ObservableCollection` of this row type, or the
                // cast throws.
                this.mstSizeIshikiKakeRtEdit = (ObservableCollection<UdtMstSizeIshikiKakeRt>)this.MyUndoPop();
                
                foreach (UdtMstSizeIshikiKakeRt mst in mstSizeIshikiKakeRtEdit)
                {
                    // The handler is attached to each restored item so that edits after undo are
                    // tracked again.
                    mst.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;
                }

                //レイアウトを崩さないようにする
                var activeCellPosition = masterSpread.ActiveCellPosition;

                //リストの復元処理
                masterSpread.ItemsSource = mstSizeIshikiKakeRtEdit;

                //レイアウトを崩さないようにする
                if (masterSpread.RowCount > activeCellPosition.Row)
                {
                    // The previous active cell is kept only if its row still exists in the
                    // restored list. For example, an active row of 10 with an 8-row list falls
                    // back to (0,0).
                    masterSpread.ActiveCellPosition = activeCellPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the undo stack is empty, both undo controls are disabled.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    //undoFlgがfalseなら未更新に戻す
                    if (!undoFlg)
                    {
                        // The screen returns to the unmodified state only when `undoFlg` is false.
                        updateMasterFlg = false;
                    }
                }

            }
        }


        /// <summary>
        /// Redo
        /// </summary>
        public override void RedoMasterData()
        {
            //Redoリストにデータがあれば
            if (RedoList.Count > 0)
            {
                // `MakingUndoList` runs before the redo snapshot replaces the collection, the same
                // step the new-item handler takes before an edit.
                MakingUndoList();
                mstSizeIshikiKakeRtEdit = (ObservableCollection<UdtMstSizeIshikiKakeRt>)MyRedoPop();

                foreach (UdtMstSizeIshikiKakeRt mst in mstSizeIshikiKakeRtEdit)
                {
                    mst.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;
                }

                //レイアウトを崩さないようにする
                var activeCellPosition = masterSpread.ActiveCellPosition;

                //リストの復元処理
                masterSpread.ItemsSource = mstSizeIshikiKakeRtEdit;

                //レイアウトを崩さないようにする
                if (masterSpread.RowCount > activeCellPosition.Row)
                {
                    masterSpread.ActiveCellPosition = activeCellPosition;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }
                // Once the redo stack is empty, both redo controls are disabled.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Unlike undo, redo always marks the data as modified.
                updateMasterFlg = true;
            }        
        }



        /// <summary>
        /// マスタエクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //ディレクトリ作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT);

            //Excelファイル新規作成
            excelCreator.CreateBook(excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            // Row 0 holds the column headers; data starts at row 1.
            int rowIndex = 0;

            // Columns 0–18 below must match the data columns written in the loop.
            excelCreator.SheetName = MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT;

            excelCreator.Pos(0, rowIndex).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowIndex).Str = MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, rowIndex).Str = MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, rowIndex).Str = MstDisplay.TXT_SUNPO_1;
            excelCreator.Pos(4, rowIndex).Str = MstDisplay.TXT_SUNPO_2;
            excelCreator.Pos(5, rowIndex).Str = MstDisplay.TXT_SUNPO_3;
            excelCreator.Pos(6, rowIndex).Str = MstDisplay.TXT_JURYO;
            excelCreator.Pos(7, rowIndex).Str = MstDisplay.TXT_KOKEI;
            excelCreator.Pos(8, rowIndex).Str = MstDisplay.TXT_SHUCHO;
            excelCreator.Pos(9, rowIndex).Str = MstDisplay.TXT_ISHIKI_MEISHO_CD;
            excelCreator.Pos(10, rowIndex).Str = MstDisplay.TXT_ISHIKI_TEKIYO_CD;
            excelCreator.Pos(11, rowIndex).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;
            excelCreator.Pos(12, rowIndex).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;
            excelCreator.Pos(13, rowIndex).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(14, rowIndex).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(15, rowIndex).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(16, rowIndex).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(17, rowIndex).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(18, rowIndex).Str = MstDisplay.TXT_UPDATE_PG;

            // Moves past the header row so the first data row is row 1.
            rowIndex++;

            //出力行ループ
            foreach (var data in mstSizeIshikiKakeRtList)
            {
                // The number column reuses the sheet row index, so data rows are numbered from 1.
                excelCreator.Pos(0, rowIndex).Value = rowIndex;
                excelCreator.Pos(1, rowIndex).Str = data.MEISHO_CD;
                excelCreator.Pos(2, rowIndex).Str = data.TEKIYO_CD;
                // Nullable decimals are written via `ToString`, so a null value becomes an empty
                // string.
                excelCreator.Pos(3, rowIndex).Value = data.SUNPO_1.ToString();
                excelCreator.Pos(4, rowIndex).Value = data.SUNPO_2.ToString();
                excelCreator.Pos(5, rowIndex).Value = data.SUNPO_3.ToString();
                excelCreator.Pos(6, rowIndex).Value = data.JURYO.ToString();
                excelCreator.Pos(7, rowIndex).Value = data.KOKEI.ToString();
                excelCreator.Pos(8, rowIndex).Value = data.SHUCHO.ToString();
                excelCreator.Pos(9, rowIndex).Str = data.ISHIKI_MEISHO_CD;
                excelCreator.Pos(10, rowIndex).Str = data.ISHIKI_TEKIYO_CD;
                excelCreator.Pos(11, rowIndex).Value = data.MOTO_ISHIKI_KAKE_RT.ToString();
                excelCreator.Pos(12, rowIndex).Value = data.TEI_ISHIKI_KAKE_RT.ToString();
                excelCreator.Pos(13, rowIndex).Str = data.CREATE_LOGIN_ID;
                excelCreator.Pos(14, rowIndex).Value = data.CREATE_DT.ToString();
                excelCreator.Pos(15, rowIndex).Str = data.CREATE_PG;
                excelCreator.Pos(16, rowIndex).Str = data.UPDATE_LOGIN_ID;
                excelCreator.Pos(17, rowIndex).Value = data.UPDATE_DT.ToString();
                excelCreator.Pos(18, rowIndex).Str = data.UPDATE_PG;

                // One sheet row is written per list item, in list order.
                rowIndex++;
            }


            //処理終了
            return true;
        }

        #region FocusChanged

        /// <summary>
        /// Runs when the user starts a row in the grid's new-item row. It applies the same defaults
        /// as `AddRowMasterSpread`, but also records an undo state first and marks the data as
        /// modified.
        /// </summary>
        public override void masterSpread_InitializingNewItem(Object sender, InitializingNewItemEventArgs e)
        {
            //undo用クラス
            MakingUndoList();

            //newItem取得
            var newMst = (UdtMstSizeIshikiKakeRt)e.NewItem;

            //フラグ「I」登録
            newMst.UPDATE_CD = "I";

            #region 4200専用

            // As in `AddRowMasterSpread`, a generation and a tree node must be selected, or the
            // cast and the tree access fail.
            newMst.SEDAI_NO = (int)sedaiList.SelectedValue;
            var tree = (VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem;
            if (tree.Tree.MEISHO_CD != null)
            {
                newMst.MEISHO_CD = tree.Tree.MEISHO_CD;
            }
            if (tree.Tree.TEKIYO_CD != null)
            {
                newMst.TEKIYO_CD = tree.Tree.TEKIYO_CD;
            }
            // Key and rate fields start empty so the key input check flags the row until it is
            // filled in.
            newMst.SUNPO_1 = new Decimal?();
            newMst.SUNPO_2 = new Decimal?();
            newMst.SUNPO_3 = new Decimal?();
            newMst.JURYO = new Decimal?();
            newMst.KOKEI = new Decimal?();
            newMst.SHUCHO = new Decimal?();
            newMst.ISHIKI_MEISHO_CD = String.Empty;
            newMst.ISHIKI_TEKIYO_CD = String.Empty;
            newMst.MOTO_ISHIKI_KAKE_RT = new Decimal?();
            newMst.TEI_ISHIKI_KAKE_RT = new Decimal?();

            #endregion

            // This subscribes the new row to the same change handler as the other rows.
            newMst.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

            // Setting this flag marks the master as modified as soon as a new grid row is started.
            updateMasterFlg = true;

        }
        #endregion

        #endregion
    }
}
