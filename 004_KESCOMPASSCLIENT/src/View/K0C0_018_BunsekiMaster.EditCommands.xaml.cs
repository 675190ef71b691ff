/*
 * Code-behind for a master maintenance screen that edits a collection of UdtBunsekiMst rows shown
 * in a SpreadGrid. New rows, whether created by the grid or added to the collection, are
 * initialized with the update code "I". Every property edit marks the screen as changed and
 * empties the redo history. Undo and redo swap mstBunsekiEdit for a snapshot taken from the undo
 * or redo stack, reattach the change handler, rebind the grid and restore the cursor. Together
 * these methods share mstBunsekiEdit, UndoList, RedoList, updateMasterFlg and the enabled state of
 * the undo and redo buttons, while getBinding configures each grid column and setHanyoNmList fills
 * the lists its combo columns can use.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_018_BunsekiMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        #region SpreadGridイベント

        /// <summary>
        /// 新規行作成イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Takes the undo snapshot before the new row is filled in, so undo returns to the
            // collection without it. This happens even when the new item turns out not to be a
            // UdtBunsekiMst.
            MakingUndoList();
            updateMasterFlg = true;

            // The `as` cast gives null for any other item type, and such an item is then left
            // uninitialized.
            var newObject = e.NewItem as UdtBunsekiMst;

            if (newObject != null)
            {
                initializeNewObject(newObject, "I");
            }
        }

        #endregion

        #region マスタ共通インターフェースメソッド

        #region 入力チェック

        /// <summary>
        /// 入力チェックのメッセージを表示する
        /// </summary>
        private void showMessage(IEnumerable<string> enumerable)
        {
            // All messages go into one information box with an empty caption, one per line. An
            // empty sequence still shows an empty box.
            MessageBox.Show(
                string.Join(Environment.NewLine, enumerable),
                "",
                MessageBoxButton.OK,
                MessageBoxImage.Information);
        }

        #endregion

        /// <summary>
        /// Paste Insertは実装しない
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // NOP
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // NOP
        }

        /// <summary>
        /// Undoマスタデータ
        /// </summary>
        public override void UndoMasterData()
        {
            // With an empty undo stack nothing happens at all: the collection, the grid and the
            // flags are left untouched.
            if (UndoList.Count > 0)
            {
                // The current collection is pushed to the redo stack before it is replaced, so
                // RedoMasterData can bring it back.
                this.MyRedoPush(mstBunsekiEdit);
                mstBunsekiEdit = MyUndoPop() as ObservableCollection<UdtBunsekiMst>;

                foreach (var item in mstBunsekiEdit)
                {
                    // The restored items need the handler attached again, because edits reach
                    // mstBunseki_PropertyChanged only through it.
                    item.PropertyChanged += mstBunseki_PropertyChanged;
                }

                // SpreadGridのアクティブセルの位置を保持
                CellPosition actCellPosition = this.masterSpread.ActiveCellPosition;

                // Rebinding replaces every grid row, which is why the active cell is captured on
                // the line before and checked afterwards.
                this.masterSpread.ItemsSource = mstBunsekiEdit;

                // The old cursor is kept only if its row still exists. For example, if the cursor
                // was on row 5 and the restored collection has 3 rows, 3 > 5 is false and the
                // cursor goes to (0,0).
                if (this.masterSpread.RowCount > actCellPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = actCellPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the last snapshot is used, both undo buttons are disabled. The changed flag
                // is cleared only when undoFlg is false.
                if (UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled      = false;

                    if (!undoFlg)
                    {
                        updateMasterFlg          = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redoマスタデータ
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // The current state is saved to the undo stack before popping, so this redo can
                // itself be undone.
                MakingUndoList();
                // This is a direct cast, so a popped value that is not an
                // ObservableCollection<UdtBunsekiMst> throws here, unlike the `as` cast in
                // UndoMasterData.
                mstBunsekiEdit = (ObservableCollection<UdtBunsekiMst>)MyRedoPop();
                foreach (var item in mstBunsekiEdit)
                {
                    item.PropertyChanged += this.mstBunseki_PropertyChanged;
                }

                // SpreadGridのアクティブセルの位置を保持
                CellPosition actCellPosition = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = mstBunsekiEdit;

                if (this.masterSpread.RowCount > actCellPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = actCellPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Only the redo buttons are disabled when the redo stack runs out, while the
                // changed flag is always set below.
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// エクセルからデータベースへインポート処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            //今回は、何もしない...
            return await Task.Run(() =>
            {
                // Completes with true without reading any workbook, so callers see every import as
                // successful.
                return true;
            });
        }

        /// <summary>
        /// データベースからエクセルへエクスポート処理
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // The same resource name is used for the template directory and for the sheet name.
            var fileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI;
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI);
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 1, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);
            // Removes the last five characters, whatever they are, to get the sheet name. For
            // example, "abc.xlsx" (8 characters) becomes Remove(3, 5), which gives "abc". A name
            // shorter than five characters makes Remove throw.
            this.excelCreator.SheetName = fileName.Remove(fileName.Length - ".xlsx".Length, ".xlsx".Length);

            // The book must already exist and be named before outPut writes into it, hence this
            // order. The method returns true once outPut returns.
            outPut();
            return true;
        }

        #endregion

        #region マスタ共通メソッド

        /// <summary>
        /// 検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching is handed to searchSpread for this screen's grid.
            searchSpread(masterSpread);
        }

        #endregion

        #region 関数

        /// <summary>
        /// Undoリストに作成済みのデータを退避
        /// </summary>
        protected override void MakingUndoList()
        {
            // Hands the current mstBunsekiEdit to the undo stack. Callers invoke this before a
            // change, so the stack holds the state from before that change.
            MyUndoPush(this.mstBunsekiEdit);
        }

        #endregion

        #region テキスト・コンボボックス イベント

        #region 仕向選択

        #endregion


        #endregion

        #region 分析情報

        #endregion

        #region 分析情報タブ

        /// <summary>
        /// 分析情報編集のプロパティ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mstBunseki_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only senders that are UdtBunsekiMst are handled. Events from other senders leave the
            // redo history and the flags unchanged.
            UdtBunsekiMst data = sender as UdtBunsekiMst;

            if (data != null)
            {
                // Any edit invalidates the redo history: the stack is cleared and both redo
                // buttons are disabled.
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;

                // Looks up the row whose SHUMOKU_CD, KAMOKU_CD and SAIMOKU_CD all match the edited
                // item. FirstOrDefault returns the first match, or null if none is found.
                var ret = this.mstBunsekiEdit.FirstOrDefault(x =>
                    x.SHUMOKU_CD == data.SHUMOKU_CD &&
                    x.KAMOKU_CD == data.KAMOKU_CD &&
                    x.SAIMOKU_CD == data.SAIMOKU_CD);
            }
        }

        #endregion

        /// <summary>
        /// 検索リスト取得
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        async Task<bool> setHanyoNmList()
        {
            // The method returns true on every path.
            bool r = true;

            // The last argument is false, so syosaiKeiNm is not cleared. These 14 fixed entries
            // (category 8900, numbers 1 to 14) are appended after whatever the collection already
            // holds, and so are added again on each call.
            clearAddObservableColllection(syosaiKeiNm, new List<UdtHanyoNameRet>
            {
                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 1, 
                    DISP_NO = 1, 
                    HANYO_NM = "数量", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 2, 
                    DISP_NO = 2, 
                    HANYO_NM = "換算数量", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 3, 
                    DISP_NO = 3, 
                    HANYO_NM = "延床面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 4, 
                    DISP_NO = 4, 
                    HANYO_NM = "延床面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 5, 
                    DISP_NO = 5, 
                    HANYO_NM = "専有面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 6, 
                    DISP_NO = 6, 
                    HANYO_NM = "専有面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 7, 
                    DISP_NO = 7, 
                    HANYO_NM = "共用面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 8, 
                    DISP_NO = 8, 
                    HANYO_NM = "共用面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 9, 
                    DISP_NO = 9, 
                    HANYO_NM = "敷地面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 10, 
                    DISP_NO = 10, 
                    HANYO_NM = "敷地面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 11, 
                    DISP_NO = 11, 
                    HANYO_NM = "建築面積(m2)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 12, 
                    DISP_NO = 12, 
                    HANYO_NM = "建築面積(坪)", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 13, 
                    DISP_NO = 13, 
                    HANYO_NM = "延容積", 
                    HEADER_FLG = false },

                new UdtHanyoNameRet{
                    CATEGORY_NO = 8900, 
                    HANYO_MEISHO_KBN = 14, 
                    DISP_NO = 14, 
                    HANYO_NM = "ユニット数", 
                    HEADER_FLG = false }
            }, false);

            // These two lists are cleared first and then refilled from the enum-based entries of
            // categories 8880 and 8890.
            clearAddObservableColllection(syosaiBunDaiKbn, G090_Bunseki.ToUdtHanyoNameRetEnum<G090_SYOSAI_BUNDAI_KBN>(8880), true);

            clearAddObservableColllection(syosaiBunSyoKbn, G090_Bunseki.ToUdtHanyoNameRetEnum<G090_SYOSAI_BUNSYO_KBN>(8890), true);


            return true;
        }

        #region ヘルパーメソッド

        /// <summary>
        /// コレクションを初期化して新しいデータを登録する
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="observableCollection"></param>
        /// <param name="enumerable"></param>
        void clearAddObservableColllection<T>(ObservableCollection<T> observableCollection, IEnumerable<T> enumerable, bool shouldClear)
        {
            // With shouldClear false, the new items are appended after the existing ones.
            if (shouldClear)
            {
                observableCollection.Clear();
            }

            foreach (var item in enumerable)
            {
                // Items are added one at a time, so bound views receive one Add notification per
                // item rather than a single reset.
                observableCollection.Add(item);
            }
        }

        private void _mstBunsekiEdit_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add is handled. Remove, Replace, Move and Reset fall through to default and do
            // nothing.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems)
                    {
                        // Only added items judged blank by isBlankObject are initialized. Rows
                        // that arrive already filled, such as restored ones, are left as they are.
                        if (isBlankObject(item as UdtBunsekiMst))
                        {
                            initializeNewObject(item as UdtBunsekiMst, "I");
                        }
                    }
                    break;
                    default:break;
            }
        }

        bool isBlankObject(UdtBunsekiMst udtMstGaiyoBunsekiJoho)
        {
            // A null argument, or a non-UdtBunsekiMst item cast to null, counts as not blank, so
            // nothing gets initialized for it.
            if (udtMstGaiyoBunsekiJoho == null) return false;

            var udtTarget = new UdtBunsekiMst();

            // Compares every public property of a freshly constructed UdtBunsekiMst with the same
            // property of the given object, using the object `!=` operator. The first difference
            // found returns false.
            foreach (var item in udtTarget.GetType().GetProperties())
            {
                if (item.GetValue(udtTarget) != item.GetValue(udtMstGaiyoBunsekiJoho))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region spreadGrid 

        /// <summary>
        /// 各列にBindingするソースと列ヘッダーを設定する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="propertyName"></param>
        /// <param name="cellType"></param>
        /// <param name="headerNm"></param>
        /// <param name="width"></param>
        void getBinding(object columnIndex, string propertyName, CELL_TYPE cellType, string headerNm, double width, bool isLocked, IEnumerable<UdtHanyoNameRet> list = null, string contentPath = "", string selectedValuePath = "")
        {
            // The index arrives as object and is unboxed here. A boxed value of the wrong type
            // throws InvalidCastException.
            int cIdx = (int)columnIndex;

            var col = this.masterSpread.Columns[(int)cIdx];

            //▼パフォーマンス改善
            var binding = new Binding { Path = new PropertyPath(propertyName) };
            // The column is bound by property name to each row, so propertyName must match a
            // property of the row type.
            col.DataField = new BindingDataField() { Binding = binding };
            //▲パフォーマンス改善
            col.Header = headerNm;
            col.Width = width;

            switch (cellType)
            {

                case CELL_TYPE.TEXT:

                    // The 1024 limit counts bytes, not characters, so text containing multibyte
                    // characters fits fewer characters than 1024.
                    col.CellType = new TextCellType { MaxLength = 1024, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.ByteCount };

                    break;

                case CELL_TYPE.NUMERIC:
                    // Numbers are limited to ±999,999,999,999 (twelve digits) and are displayed
                    // with thousands separators.
                    col.CellType = new NumberCellType
                    {
                        MaxValue = 999999999999,
                        MinValue = -999999999999,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###########0,,,-,"),
                        DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                        SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible
                    };

                    // The names are read from UdtMstGaiyoBunsekiJoho. A column bound to a property
                    // with one of these two names gets IntToDecConverter with the parameter true.
                    if (propertyName == CommonUtility.GetPropertyName(() => new UdtMstGaiyoBunsekiJoho().KOMOKU_NO)
                         || propertyName == CommonUtility.GetPropertyName(() => new UdtMstGaiyoBunsekiJoho().KOMOKU_GROUP_NO))
                    {
                        (col.DataField as BindingDataField).Binding.Converter = new IntToDecConverter();
                        (col.DataField as BindingDataField).Binding.ConverterParameter = true;
                    }

                    break;

                case CELL_TYPE.PERCENT:
                    // Percent cells accept values from -9999.99 to 9999.99 with two decimals.
                    col.CellType = new NumberCellType
                    {
                        MaxValue = 9999.99m,
                        MinValue = -9999.99m,
                        FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.00,,%,-,%"),
                        SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.Visible
                    };

                    break;

                case CELL_TYPE.COMBO:
                    // The selected value is stored as an integer taken from selectedValuePath of
                    // the items in list, and contentPath gives the displayed text.
                    col.CellType = new ComboBoxCellType
                    {
                        ContentPath = contentPath,
                        SelectedValuePath = selectedValuePath,
                        ValueType = ComboBoxValueType.Integer,
                        ItemsSource = list
                    };

                    //▼パフォーマンス改善
                    (col.DataField as BindingDataField).Binding.Mode = BindingMode.TwoWay;
                    //▲パフォーマンス改善

                    break;

                case CELL_TYPE.CHECK:
                    // IsThreeState = false limits check cells to checked and unchecked.
                    col.CellType = new CheckBoxCellType
                    {
                        //否定
                        IsThreeState = false
                    };

                    col.HorizontalAlignment = CellHorizontalAlignment.Center;

                    break;

                // Any other cell type keeps the grid's default cell type, with only the binding,
                // header and width set.
                default:
                    break;
            }


            //▼ロックセル
            if ((isLocked) || myMode != WindowMode.WRITE)
            {
                col.Locked = true;
                col.Background = this.referenceColor;
            }
            //▲ロックセル
        }
        #endregion

        #region 新規オブジェクト



        /// <summary>
        /// 新規オブジェクトの初期化メソッド戻り値：初期化オブジェクト（UdtBunsekiMst）
        /// </summary>
        /// <returns>初期化オブジェクト（UdtBunsekiMst）</returns>
        UdtBunsekiMst getInitializeNewObject(string updateCd = null)
        {
            // Builds a new UdtBunsekiMst and passes updateCd to initializeNewObject. updateCd
            // defaults to null, unlike the "I" used for rows added from the grid.
            var udtMstKoushaMaster = new UdtBunsekiMst();
            this.initializeNewObject(udtMstKoushaMaster, updateCd);

            return udtMstKoushaMaster;
        }
        #endregion
    }
}
