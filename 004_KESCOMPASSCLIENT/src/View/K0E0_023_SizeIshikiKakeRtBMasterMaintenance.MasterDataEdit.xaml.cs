/*
 * Handles the editing side of a master-maintenance screen for UdtMstSizeIshikiKakeRtB records, as
 * a partial class on the shared E-master base. Rows are edited in mstSizeIshikiKakeRtBEdit, which
 * is bound to masterSpread. New rows come from AddRowMasterSpread or from the spread's own new-row
 * event. Both paths seed the codes from the node selected in masterTree and attach the
 * PropertyChanged handler. Undo and Redo swap whole collections with the base undo/redo lists,
 * rebind the spread and reattach that handler. They also adjust the shared updateMasterFlg and the
 * button states. Validation helpers count incomplete rows and find duplicate keys, and the export
 * writes mstSizeIshikiKakeRtBList to an Excel book.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_KBL_LIB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_023_SizeIshikiKakeRtBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 電文通信

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override void SearchMasterData()
        {
            // Loading is delegated to the base class helper, which fills masterSpread; nothing
            // specific to this record type is done here.
            this.searchSpread(this.masterSpread);
        }

        #endregion

        #region Spread操作
        /// <summary>
        /// 主キー重複チェック
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtMstSizeIshikiKakeRtB primaryCheck(IEnumerable<UdtMstSizeIshikiKakeRtB> list)
        {
            // Groups rows by the ten key fields. The four code strings are trimmed first, so "01"
            // and "01 " fall into the same group, while the six other key fields are compared as
            // they are. Trim is called on each code, so those codes must be non-null here.
            // MOTO_ISHIKI_KAKE_RT and TEI_ISHIKI_KAKE_RT are not part of the key, so two rows that
            // differ only in those rates still count as duplicates.
            var group = from aa in list
                        group aa by new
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
                            ISHIKI_TEKIYO_CD = aa.ISHIKI_TEKIYO_CD.Trim(),
                        } into item
                        select new
                        {
                            // Each group keeps its key plus the number of rows that share it. For
                            // example, two rows with identical keys give Num 2.
                            item.Key,
                            Num = item.Count()
                        };

            // Groups are scanned in the order the grouping yields them, and the first one with
            // more than one row stops the search. Only one duplicate key is reported even when
            // several exist.
            foreach (var a in group)
            {
                if (a.Num > 1)
                {
                    // キーの値が重複したデータ
                    UdtMstSizeIshikiKakeRtB returnData = new UdtMstSizeIshikiKakeRtB()
                    {
                        MEISHO_CD = a.Key.MEISHO_CD,
                        TEKIYO_CD = a.Key.TEKIYO_CD,
                        SUNPO_1 = a.Key.SUNPO_1,
                        SUNPO_2 = a.Key.SUNPO_2,
                        SUNPO_3 = a.Key.SUNPO_3,
                        JURYO = a.Key.JURYO,
                        KOKEI = a.Key.KOKEI,
                        SHUCHO = a.Key.SHUCHO,
                        ISHIKI_MEISHO_CD = a.Key.ISHIKI_MEISHO_CD.Trim(),
                        ISHIKI_TEKIYO_CD = a.Key.ISHIKI_TEKIYO_CD.Trim(),
                    };

                    // The returned object is newly built and carries only the key fields of the
                    // duplicate. It is not one of the rows in the list, so the caller can report
                    // the key but cannot locate the row by reference.
                    return returnData;
                }
            }

            // Null means no key occurs twice; this is also the result for an empty list.
            return null;
        }

        /// <summary>
        /// 未入力の項目がある行の件数を取得する
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // Counts the rows in the edit collection where any of the twelve required fields is
            // missing. Strings count as missing when they are null or empty, and the other fields
            // when they are null. A row straight from AddRowMasterSpread is counted until every
            // field is filled in. A code made only of spaces passes this check, because
            // IsNullOrEmpty does not trim. A result of 0 means every row is complete.
            return this.mstSizeIshikiKakeRtBEdit.Where(mstData => !(!string.IsNullOrEmpty(mstData.MEISHO_CD)
                                                         && !string.IsNullOrEmpty(mstData.TEKIYO_CD)
                                                         && mstData.SUNPO_1 != null
                                                         && mstData.SUNPO_2 != null
                                                         && mstData.SUNPO_3 != null
                                                         && mstData.JURYO != null
                                                         && mstData.KOKEI != null
                                                         && mstData.SHUCHO != null
                                                         && !string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD)
                                                         && !string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD)
                                                         && mstData.MOTO_ISHIKI_KAKE_RT != null
                                                         && mstData.TEI_ISHIKI_KAKE_RT != null)
                                                        ).Count();
        }

        #endregion

        #region データベース操作

        /// <summary>
        /// 反映データの整形
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstSizeIshikiKakeRtB> makingUpdateData()
        {
            // 削除対象データをもとに、該当するマスタデータを削除
            // 反映日月リストをもとに、整形
            IEnumerable<UdtMstSizeIshikiKakeRtB> list = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            // The deletion narrowing runs first, and its result is the input to the update
            // shaping, so the two calls cannot be swapped.
            return list;
        }

        #endregion

        #region cexec(データベースアクセス)


        #endregion

        #region セル情報追加

        /// <summary>
        /// スプレッド行情報追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop below can tell it apart from the later
            // ranges.
            var cr = this.masterSpread.SelectedRanges[0];
            // Each selected range adds as many blank rows as it spans.
            foreach (var mySelectedRanges in this.masterSpread.SelectedRanges)
            {
                // 空白行を選択時
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // When the active row is the spread's new-row placeholder, the blank rows are
                    // appended at the end of the collection. The method then returns, so only the
                    // first range is processed in this case.
                    for (int i = 0; i < mySelectedRanges.RowCount; i++)
                    {
                        UdtMstSizeIshikiKakeRtB udt = new UdtMstSizeIshikiKakeRtB();

                        // 各XAMLの状態共通用のプロパティ初期値
                        udt.UPDATE_CD = "I";
                        // Every new row takes BUKEN_NO from the screen's bukenNO value and is
                        // marked with UPDATE_CD "I".
                        udt.BUKEN_NO = this.bukenNO.Value;

                        // 変数上で必ず初期値が入るプロパティーだけ設定
                        // 明称コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            // The code is copied only when the tree node has one; otherwise the
                            // row keeps whatever the object was created with. The same rule
                            // applies to TEKIYO_CD.
                            udt.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                        }

                        // 適用コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            udt.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }

                        // The remaining fields are cleared explicitly, so the row is counted by
                        // checkKeyKomoku until the user fills them in.
                        udt.SUNPO_1 = null;

                        udt.SUNPO_2 = null;

                        udt.SUNPO_3 = null;

                        udt.JURYO = null;

                        udt.KOKEI = null;

                        udt.SHUCHO = null;

                        udt.ISHIKI_MEISHO_CD = string.Empty;

                        udt.ISHIKI_TEKIYO_CD = string.Empty;

                        udt.MOTO_ISHIKI_KAKE_RT = null;

                        udt.TEI_ISHIKI_KAKE_RT = null;

                        // The handler is attached before the row enters the collection, so edits
                        // to it are seen from the start.
                        udt.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                        this.mstSizeIshikiKakeRtBEdit.Add(udt);
                    }
                    return;
                }
                else
                {
                    // For the first range, its own start row is added to the selection; for each
                    // later range, the row below its start row is added. That selected item then
                    // decides the insertion point.
                    if (mySelectedRanges == cr)
                    {
                        this.masterSpread.Select(new CellRange(mySelectedRanges.Row, -1, 1, 1), SelectionType.AddRange);
                    }
                    else
                    {
                        this.masterSpread.Select(new CellRange(mySelectedRanges.Row + 1, -1, 1, 1), SelectionType.AddRange);
                    }

                    // 現在選択しているセルを取得
                    // 登録先の行が分かる
                    var index = this.mstSizeIshikiKakeRtBEdit.IndexOf((UdtMstSizeIshikiKakeRtB)this.masterSpread.SelectedItem);

                    // 選択しているセルの行数分登録を行う
                    for (int i = 0; i < mySelectedRanges.RowCount; i++)
                    {
                        UdtMstSizeIshikiKakeRtB udt = new UdtMstSizeIshikiKakeRtB();

                        // 各XAMLの状態共通用のプロパティ初期値
                        udt.UPDATE_CD = "I";
                        udt.BUKEN_NO = this.bukenNO.Value;

                        // 変数上で必ず初期値が入るプロパティーだけ設定
                        // 明称コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            udt.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                        }
                        
                        // 適用コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            udt.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }

                        udt.SUNPO_1 = null;

                        udt.SUNPO_2 = null;

                        udt.SUNPO_3 = null;

                        udt.JURYO = null;

                        udt.KOKEI = null;

                        udt.SHUCHO = null;

                        udt.ISHIKI_MEISHO_CD = string.Empty;

                        udt.ISHIKI_TEKIYO_CD = string.Empty;

                        udt.MOTO_ISHIKI_KAKE_RT = null;

                        udt.TEI_ISHIKI_KAKE_RT = null;

                        udt.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                        // All new rows are inserted at the same index, so each one pushes the
                        // earlier ones down. For example, with the selected item at index 4 and a
                        // range of three rows, blank rows end up at 4, 5 and 6, and the selected
                        // item moves to 7.
                        this.mstSizeIshikiKakeRtBEdit.Insert(index, udt);
                    }
                }
            }
        }
        #endregion

        #region UNDO・REDO
        /// <summary>
        /// UNDO
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when there is no undo state.
            if (UndoList.Count > 0)
            {
                // RedoListにデータをセットする場合はここで行う。
                MyRedoPush<ObservableCollection<UdtMstSizeIshikiKakeRtB>>(this.mstSizeIshikiKakeRtBEdit);

                // UndoListから取得
                this.mstSizeIshikiKakeRtBEdit = (ObservableCollection<UdtMstSizeIshikiKakeRtB>)MyUndoPop();

                // The handler is attached to every row of the restored collection, so edits made
                // after the undo are tracked.
                foreach (var list in this.mstSizeIshikiKakeRtBEdit)
                {
                    list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }

                // The active cell is saved before rebinding and restored afterwards only if that
                // row still exists. For example, a cursor on row 5 with a restored collection of 3
                // rows moves to (0, 0).
                var cp = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtBEdit;
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // 1回Undoしたら2回目以降ショートカットキーだとボタン押下できない現象が起きたので
                // Undo終了後はボタンの非活性化・表示切替が行われるように設定
                if (UndoList.Count == 0)
                {
                    // Both undo controls are turned off once the last undo state is used.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // 画面起動してデータロードだけ行っている状態で
                    // Undoで更新押下できなくなったのを防ぐ
                    if (!this.undoFlg)
                    {
                        // When undoFlg is false, emptying the undo list also clears
                        // updateMasterFlg, so the screen no longer counts as having changes.
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo
        /// </summary>
        public override void RedoMasterData()
        {
            // Nothing happens when there is no redo state.
            if (RedoList.Count > 0)
            {
                // UndoListにデータをセットする場合はここで行う。
                this.MakingUndoList();

                this.mstSizeIshikiKakeRtBEdit = (ObservableCollection<UdtMstSizeIshikiKakeRtB>)MyRedoPop();

                foreach (var list in this.mstSizeIshikiKakeRtBEdit)
                {
                    // As in UndoMasterData, each row of the collection taken from the redo list
                    // gets the handler again.
                    list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }
                // The active cell is kept when it still fits the rebound rows; otherwise it falls
                // back to (0, 0).
                var cp = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtBEdit;
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // 最後までRedoしたらRedo関連は非活性に
                if (RedoList.Count == 0)
                {
                    // Both redo controls are turned off once the redo list is empty.
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // Any redo leaves the screen marked as changed, whether or not the redo list is
                // now empty.
                this.updateMasterFlg = true;
            }
        }
        #endregion

        #region インポートメイン処理


        #endregion

        #region エクスポートメイン処理

        /// <summary>
        /// エクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // テンプレートになる帳票のファイルを指定
            // エクセル帳票初期化
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH,
                                 K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT);

            // エクセル帳票初期化
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);

            // Row 0 holds the column headings, and the data starts on row 1.
            int row = 0;
            // The sheet name and the heading texts come from the project's resources, and the 19
            // columns below follow the same order as the data columns.
            this.excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(0, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD;
            this.excelCreator.Pos(2, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD;
            this.excelCreator.Pos(3, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1;
            this.excelCreator.Pos(4, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2;
            this.excelCreator.Pos(5, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3;
            this.excelCreator.Pos(6, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO;
            this.excelCreator.Pos(7, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI;
            this.excelCreator.Pos(8, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO;
            this.excelCreator.Pos(9, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD;
            this.excelCreator.Pos(10, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD;
            this.excelCreator.Pos(11, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(12, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(13, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(14, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(15, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(16, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(17, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(18, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;
            // Data rows start directly below the header.
            row = row + 1;

            // The rows come from mstSizeIshikiKakeRtBList, not from the edit collection bound to
            // the spread.
            foreach (var a in this.mstSizeIshikiKakeRtBList)
            {
                // Because the header uses row 0, the sheet row index doubles as a 1-based running
                // number: the first record gets 1, the second 2.
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Str = a.MEISHO_CD;
                this.excelCreator.Pos(2, row).Str = a.TEKIYO_CD;
                // The numeric fields, rates and timestamps are written through Value as their
                // ToString text, while the code and login fields are written through Str.
                this.excelCreator.Pos(3, row).Value = a.SUNPO_1.ToString();
                this.excelCreator.Pos(4, row).Value = a.SUNPO_2.ToString();
                this.excelCreator.Pos(5, row).Value = a.SUNPO_3.ToString();
                this.excelCreator.Pos(6, row).Value = a.JURYO.ToString();
                this.excelCreator.Pos(7, row).Value = a.KOKEI.ToString();
                this.excelCreator.Pos(8, row).Value = a.SHUCHO.ToString();
                this.excelCreator.Pos(9, row).Str = a.ISHIKI_MEISHO_CD;
                this.excelCreator.Pos(10, row).Str = a.ISHIKI_TEKIYO_CD;
                this.excelCreator.Pos(11, row).Value = a.MOTO_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(12, row).Value = a.TEI_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(13, row).Str = a.CREATE_LOGIN_ID;
                this.excelCreator.Pos(14, row).Value = a.CREATE_DT.ToString();
                this.excelCreator.Pos(15, row).Str = a.CREATE_PG;
                this.excelCreator.Pos(16, row).Str = a.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(17, row).Value = a.UPDATE_DT.ToString();
                this.excelCreator.Pos(18, row).Str = a.UPDATE_PG;
                row = row + 1;
            }
            // The method returns true in every case that reaches this point; no failure result is
            // produced here.
            return true;
        }
        #endregion

        #region 新規行追加イベント
        /// <summary>
        /// 標準以下スプレッドAddNewRow時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // UndoListにデータをセットする場合はここで行う。
            this.MakingUndoList();

            // Runs when the user starts a row in the spread's own new-row line. The undo snapshot
            // above is taken before the item is filled in, so undo returns to the collection
            // without this row.
            var item = (UdtMstSizeIshikiKakeRtB)e.NewItem;

            // 各XAMLの状態共通用のプロパティ初期値
            item.UPDATE_CD = "I";
            item.BUKEN_NO = this.bukenNO.Value;

            // 変数上で必ず初期値が入るプロパティーだけ設定
            // 明称コード
            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
            {
                // The code is copied from the selected tree node only when the node has one, in
                // the same way as AddRowMasterSpread.
                item.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
            }

            // 適用コード
            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
            {
                item.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
            }

            // The other fields are cleared so the row stays incomplete for checkKeyKomoku until
            // the user fills them in.
            item.SUNPO_1 = null;

            item.SUNPO_2 = null;

            item.SUNPO_3 = null;

            item.JURYO = null;

            item.KOKEI = null;

            item.SHUCHO = null;

            item.ISHIKI_MEISHO_CD = string.Empty;

            item.ISHIKI_TEKIYO_CD = string.Empty;

            item.MOTO_ISHIKI_KAKE_RT = null;

            item.TEI_ISHIKI_KAKE_RT = null;

            // The handler is attached so that later cell edits on this row are tracked.
            item.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);

            // Starting a new row marks the screen as changed.
            this.updateMasterFlg = true;
        }
        #endregion
    }
}
