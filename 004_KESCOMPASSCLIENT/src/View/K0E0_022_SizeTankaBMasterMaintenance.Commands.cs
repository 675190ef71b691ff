/*
 * Maintains a grid of size and unit-price rows held in mstSizeTankaBEdit and bound to the
 * GcSpreadGrid masterSpread, covering search, key checks, building the update list, inserting
 * rows, undo/redo, Excel export and setup of the grid's own new rows. Rows created or restored
 * here get UPDATE_CD "I" (new rows only), the bukenNO value, the MEISHO_CD/TEKIYO_CD of the node
 * selected in masterTree, and mstSizeTanka_PropertyChanged so later edits are seen. Undo and redo
 * replace the whole collection from stacks, so each rebinds ItemsSource and puts the active cell
 * back. Export writes mstSizeTankaBList, not the edit collection, to a workbook.
 */
#region using
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using K_ESCOMPASS_CLIENT.Properties;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.IO;
using System.ComponentModel;
#endregion using

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///  使用先別サイズ単価マスタメンテナンスコントロール
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region Method

        #region Button

        #region 検索ボタン押下
        /// <summary>
        /// 検索ボタン押下処理
        /// </summary>
        public override void SearchMasterData()
        {
            //フィルタリングリセット
            searchSpread(masterSpread);
        }
        #endregion 検索ボタン押下

        #region 更新ボタン押下

        /// <summary>
        /// PKチェックを行う
        /// </summary>
        /// <param name="list">チェックしたいデータリスト</param>
        /// <returns>結果コード</returns>
        private UdtMstSizeTankaB primaryCheck(IEnumerable<UdtMstSizeTankaB> list)
        {
            // 明細コード+適用コードで重複チェック
            var query = list.
                GroupBy(aa => new
                {
                    MEISHO_CD = aa.MEISHO_CD.Trim(),
                    TEKIYO_CD = aa.TEKIYO_CD.Trim(),
                    aa.SUNPO_1,
                    aa.SUNPO_2,
                    aa.SUNPO_3,
                    aa.JURYO,
                    aa.KOKEI,
                    aa.SHUCHO,
                }).
                Select(item => new { Key = item.Key, Num = item.Count() });

            // Both codes are trimmed in the key, so "A1 " and "A1" fall into the same group, while
            // the six size and weight fields are compared as stored.
            foreach (var item in query)
            {
                // Only the first group with more than one row is reported; e.g. two rows with
                // MEISHO_CD A, TEKIYO_CD B and identical sizes give Num 2 and stop the loop.
                if (item.Num > 1)
                {
                    // The result is a fresh object carrying only the eight key fields, so the
                    // caller can say which key is duplicated; prices and audit fields stay at
                    // their defaults.
                    var Ret = new UdtMstSizeTankaB()
                    {
                        MEISHO_CD = item.Key.MEISHO_CD.Trim(),
                        TEKIYO_CD = item.Key.TEKIYO_CD.Trim(),
                        SUNPO_1 = item.Key.SUNPO_1,
                        SUNPO_2 = item.Key.SUNPO_2,
                        SUNPO_3 = item.Key.SUNPO_3,
                        JURYO = item.Key.JURYO,
                        KOKEI = item.Key.KOKEI,
                        SHUCHO = item.Key.SHUCHO,
                    };

                    return Ret;
                }
            }

            // null means no duplicate key was found, which is also the result for an empty list.
            return null;
        }
        /// <summary>
        /// キー項目が入力されているかチェック
        /// </summary>
        /// <returns>キー項目が未入力の行１以上の場合はグレーター</returns>
        private int checkKeyKomoku()
        {
            // Counts rows with any of the eleven required columns missing: empty or null for the
            // two codes, null for the rest; 0 means every row is complete, while a code of only
            // spaces still passes here.
            return mstSizeTankaBEdit
                .Where(mstData => string.IsNullOrEmpty(mstData.MEISHO_CD)
                || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                || mstData.SUNPO_1 == null
                || mstData.SUNPO_2 == null
                || mstData.SUNPO_3 == null
                || mstData.JURYO == null
                || mstData.KOKEI == null
                || mstData.SHUCHO == null
                || mstData.TEIKA_KG == null
                || mstData.MOTO_TN == null
                || mstData.TEI_TN == null)
                .Count();
        }

        /// <summary>
        /// 更新用リスト作成
        /// </summary>
        /// <returns>更新用リスト</returns>
        private IEnumerable<UdtMstSizeTankaB> makingUpdateData()
        {
            // The list produced by deleteMstDataShiborikomi is the input of
            // updateMstDataShiborikomi, so the update narrowing only sees what the delete step
            // returns.
            return updateMstDataShiborikomi(deleteMstDataShiborikomi());
        }

        #endregion 更新ボタン押下

        #region 行追加
        /// <summary>
        /// 行追加処理
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop below can tell the first range, which
            // selects its own row, from later ranges, which select the row after theirs.
            CellRange firstSelectCell = ((GcSpreadGrid)masterSpread).SelectedRanges[0];
            foreach (var cellRange in ((GcSpreadGrid)masterSpread).SelectedRanges)
            {
                //新規行の選択
                if (((GcSpreadGrid)masterSpread).ActiveRowIndex == ((GcSpreadGrid)masterSpread).NewRowIndex)
                {
                    // When the active row is the grid's new-row placeholder, RowCount blank rows
                    // are appended at the end instead of inserted.
                    for (int i = 0; i < cellRange.RowCount; i++)
                    {
                        //新規行のReadOnlyを設定します
                        UdtMstSizeTankaB mstData = new UdtMstSizeTankaB();
                        // "I" marks the row as an insert, the same code
                        // masterSpread_InitializingNewItem gives.
                        mstData.UPDATE_CD = "I";
                        mstData.BUKEN_NO = bukenNO.Value;
                        // Tree codes are copied only when set; with a null code the property keeps
                        // the value the constructor gave it.
                        if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            mstData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD;
                        }
                        if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            mstData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }
                        // Keys and prices start as null so checkKeyKomoku counts the row until the
                        // user fills them in.
                        mstData.SUNPO_1 = null;
                        mstData.SUNPO_2 = null;
                        mstData.SUNPO_3 = null;
                        mstData.JURYO = null;
                        mstData.KOKEI = null;
                        mstData.SHUCHO = null;
                        mstData.TEIKA_KG = null;
                        mstData.MOTO_TN = null;
                        mstData.TEI_TN = null;
                        // Without this handler, edits to the new row would not reach
                        // mstSizeTanka_PropertyChanged.
                        mstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
                        mstSizeTankaBEdit.Add(mstData);
                    }
                    // Returning here leaves any further selected ranges unprocessed once rows have
                    // been appended.
                    return;
                }
                //初回実施時の行選択セル実行
                else if (cellRange == firstSelectCell)
                {
                    ((GcSpreadGrid)masterSpread).Select(new CellRange(cellRange.Row, -1, 1, 1));
                }
                else
                {
                    //２回目以降の行選択セル
                    ((GcSpreadGrid)masterSpread).Select(new CellRange(cellRange.Row + 1, -1, 1, 1));
                }
                // activeIndex is the position in the collection of the row just selected, and it
                // is the insert point for all rows of this range.
                int activeIndex = mstSizeTankaBEdit.IndexOf((UdtMstSizeTankaB)((GcSpreadGrid)masterSpread).SelectedItem);
                for (int i = 0; i < cellRange.RowCount; i++)
                {
                    //新規行のReadOnlyを設定します
                    UdtMstSizeTankaB mstData = new UdtMstSizeTankaB();
                    mstData.UPDATE_CD = "I";
                    mstData.BUKEN_NO = bukenNO.Value;
                    if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD != null)
                    {
                        mstData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD;
                    }
                    if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                    {
                        mstData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD;
                    }
                    mstData.SUNPO_1 = null;
                    mstData.SUNPO_2 = null;
                    mstData.SUNPO_3 = null;
                    mstData.JURYO = null;
                    mstData.KOKEI = null;
                    mstData.SHUCHO = null;
                    mstData.TEIKA_KG = null;
                    mstData.MOTO_TN = null;
                    mstData.TEI_TN = null;
                    mstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
                    // Each row goes in at the same index, pushing the earlier ones down; e.g. a
                    // range of two rows with activeIndex 3 puts both blanks at 3 and 4 and moves
                    // the selected row to 5.
                    mstSizeTankaBEdit.Insert(activeIndex, mstData);
                }
            }
        }
        #endregion 行追加

        #region 取消処理
        /// <summary>
        /// 取消操作の実施時に実施して欲しい処理を記載して下さい
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack the call does nothing.
            if (UndoList.Count > 0)
            {
                // The current collection goes onto the redo stack before the pop, so
                // RedoMasterData can bring it back.
                MyRedoPush(mstSizeTankaBEdit);
                // The popped snapshot replaces the field, so the grid has to be rebound to it
                // below.
                mstSizeTankaBEdit = (ObservableCollection<UdtMstSizeTankaB>)MyUndoPop();

                // Rows of the restored collection get the handler attached here so their edits are
                // seen again.
                foreach (UdtMstSizeTankaB mstData in mstSizeTankaBEdit)
                {
                    mstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
                }
                // The active cell is read before rebinding; it is reused only if that row still
                // exists, e.g. row 7 against a restored list of 5 rows falls back to (0, 0).
                var focusCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstSizeTankaBEdit;

                if (((GcSpreadGrid)masterSpread).RowCount > focusCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = focusCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the last snapshot is used both undo controls are turned off.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;

                    // Unless undoFlg is set, undoing every step also clears updateMasterFlg,
                    // marking the screen as unchanged.
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }
            }
        }
        #endregion 取消処理

        #region やり直し処理
        /// <summary>
        /// やり直し操作の実施時に実施して欲しい処理を記載して下さい
        /// </summary>
        public override void RedoMasterData()
        {
            // With an empty redo stack the call does nothing.
            if (RedoList.Count > 0)
            {
                // MakingUndoList runs while mstSizeTankaBEdit still holds the current rows, before
                // the redo snapshot replaces it.
                MakingUndoList();
                mstSizeTankaBEdit = (ObservableCollection<UdtMstSizeTankaB>)MyRedoPop();
                foreach (UdtMstSizeTankaB mstData in mstSizeTankaBEdit)
                {
                    mstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
                }
                // Same rebinding and active-cell rule as in UndoMasterData: the old cell is kept
                // only when its row index is below the new RowCount.
                var focusCell = ((GcSpreadGrid)masterSpread).ActiveCellPosition;
                ((GcSpreadGrid)masterSpread).ItemsSource = mstSizeTankaBEdit;
                if (((GcSpreadGrid)masterSpread).RowCount > focusCell.Row)
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = focusCell;
                }
                else
                {
                    ((GcSpreadGrid)masterSpread).ActiveCellPosition = new CellPosition(0, 0);
                }
                // The redo controls are turned off only when the stack is empty; undo controls are
                // not touched here.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Any redo counts as a change, so updateMasterFlg is set whatever its state was.
                updateMasterFlg = true;
            }
        }
        #endregion やり直し処理

        #endregion Button

        #region Excel

        #region 取込処理
        #endregion 取込処理

        #region 出力処理
        /// <summary>
        /// 出力操作の実施時に行う一連の処理を記載して下さい
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //EXCELテンプレートを作成。FullName：ファイルパス付きのファイル名取得
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_SIZE_TANKA);
            // The book is created at excelForPrint.FullName, after makingDirectory has run with
            // the template path and the size-tanka file name.
            excelCreator.CreateBook(excelForPrint.FullName, 3);
            // numbering is the sheet row: row 0 holds the headers and data starts at row 1.
            int numbering = 0;

            excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_SIZE_TANKA;
            // Pos takes the column first and the row second, so this line fills columns 0 to 17 of
            // the header row.
            excelCreator.Pos(0, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD;
            excelCreator.Pos(3, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1;
            excelCreator.Pos(4, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2;
            excelCreator.Pos(5, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3;
            excelCreator.Pos(6, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO;
            excelCreator.Pos(7, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI;
            excelCreator.Pos(8, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO;
            excelCreator.Pos(9, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEIKA_KG;
            excelCreator.Pos(10, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TN;
            excelCreator.Pos(11, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_TN;
            excelCreator.Pos(12, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(13, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(14, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(15, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(16, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(17, numbering).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;

            numbering++;

            // The rows come from mstSizeTankaBList, so the order and content follow that list
            // rather than the grid's edit collection.
            foreach (UdtMstSizeTankaB item in mstSizeTankaBList)
            {
                // The row number doubles as the No column, e.g. the third item is written to row 3
                // with No 3.
                excelCreator.Pos(0, numbering).Value = numbering;
                excelCreator.Pos(1, numbering).Str = item.MEISHO_CD;
                excelCreator.Pos(2, numbering).Str = item.TEKIYO_CD;
                excelCreator.Pos(3, numbering).Value = item.SUNPO_1;
                excelCreator.Pos(4, numbering).Value = item.SUNPO_2;
                excelCreator.Pos(5, numbering).Value = item.SUNPO_3;
                excelCreator.Pos(6, numbering).Value = item.JURYO;
                excelCreator.Pos(7, numbering).Value = item.KOKEI;
                excelCreator.Pos(8, numbering).Value = item.SHUCHO;
                excelCreator.Pos(9, numbering).Value = item.TEIKA_KG;
                excelCreator.Pos(10, numbering).Value = item.MOTO_TN;
                excelCreator.Pos(11, numbering).Value = item.TEI_TN;
                excelCreator.Pos(12, numbering).Str = item.CREATE_LOGIN_ID;
                // Dates are written as ToString text rather than date values, so their format
                // follows the current culture.
                excelCreator.Pos(13, numbering).Value = item.CREATE_DT.ToString();
                excelCreator.Pos(14, numbering).Str = item.CREATE_PG;
                excelCreator.Pos(15, numbering).Str = item.UPDATE_LOGIN_ID;
                excelCreator.Pos(16, numbering).Value = item.UPDATE_DT.ToString();
                excelCreator.Pos(17, numbering).Str = item.UPDATE_PG;
                numbering++;
            }

            // Every path that finishes the loop returns true.
            return true;
        }
        #endregion 出力処理

        #endregion Excel

        #region Event

        #region セルの変更時に行う処理。
        /// <summary>
        /// セルの変更時に行う処理。
        /// </summary>
        /// <param name="sender">使用していません</param>
        /// <param name="e">セルの変更時のイベントを利用する</param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // MakingUndoList runs before the grid's new row is filled in, so the state before the
            // add can be restored.
            MakingUndoList();
            // e.NewItem is the object the grid created for its new row; it is filled in place
            // rather than replaced.
            UdtMstSizeTankaB mstData = (UdtMstSizeTankaB)e.NewItem;
            mstData.UPDATE_CD = "I";
            mstData.BUKEN_NO = bukenNO.Value;
            // As in AddRowMasterSpread, the tree's codes are copied only when they are set.
            if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD != null)
            {
                mstData.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.MEISHO_CD;
            }
            if (((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD != null)
            {
                mstData.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem).Tree.TEKIYO_CD;
            }
            // Keys and prices are cleared so checkKeyKomoku reports the row until they are
            // entered.
            mstData.SUNPO_1 = null;
            mstData.SUNPO_2 = null;
            mstData.SUNPO_3 = null;
            mstData.JURYO = null;
            mstData.KOKEI = null;
            mstData.SHUCHO = null;
            mstData.TEIKA_KG = null;
            mstData.MOTO_TN = null;
            mstData.TEI_TN = null;
            mstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
            // Adding a row through the grid marks the master as changed.
            updateMasterFlg = true;
        }
        #endregion
        #endregion Event

        #endregion Method
    }
}
