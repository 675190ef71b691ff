using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_USER;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_019_KeihiBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        public override void SearchMasterData()
        {
            searchSpread(masterSpread);
        }

        public async override Task<bool> UpdateMasterData()
        {
            // Counts rows with any empty key code or any null numeric field; one such row blocks
            // the save.
            int mstKMTantoKCount = checkKeyKomoku();
            //主キーチェック
            if (mstKMTantoKCount > Constant.ZERO)
            {
                OpenDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_KEIHI_B_INPUT_JUHIDAYO + Constant.DLG_CRLF + K_ESCOMPASS_CLIENT.Resource.MstDisplay.MSG_INPUT_CHECK);
                return false;
            }

            //主キー重複チェック
            UdtMstKeihiB primary = primaryCheck(mstKeihiBEdit);
            if (primary != null)
            {
                OpenDialog(string.Format(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_KEIHI_B_INPUT_DATA_MAX, primary.SHUMOKU_CD, primary.KAMOKU_CD, primary.SAIMOKU_CD, primary.MEISHO_CD, primary.TEKIYO_CD) + Constant.DLG_CRLF + K_ESCOMPASS_CLIENT.Resource.MstDisplay.MSG_INPUT_CHECK);
                return false;
            }

            //DB登録待ち情報
            makingSequenceNO(maxUpdatePid, K_ESCOMPASS_CLIENT_LIB.DEF.DEF.C_REQ_TYPE_REF);

            var updateDataList = makingUpdateData();
            bool retBool = await writeMstData(updateDataList);

            return retBool;
        }

        private UdtMstKeihiB primaryCheck(IEnumerable<UdtMstKeihiB> list)
        {
            // Keys are compared after trimming, so "A" and "A " count as duplicates. This assumes
            // every key is non-null, so it must run after checkKeyKomoku.
            var result = from aa in list
                         group aa by new
                         {
                             SHUMOKU = aa.SHUMOKU_CD.Trim(),
                             KAMOKU = aa.KAMOKU_CD.Trim(),
                             SAIMOKU_CD = aa.SAIMOKU_CD.Trim(),
                             MEISHO_CD = aa.MEISHO_CD.Trim(),
                             TEKIYO_CD = aa.TEKIYO_CD.Trim()
                         } into item
                         select new
                         {
                             Key = item.Key,
                             Num = item.Count()
                         };

            // Only the first duplicate group found is returned, so the user sees one duplicate key
            // per save attempt.
            foreach (var item in result)
            {
                if (item.Num > 1)
                {
                    return new UdtMstKeihiB
                    {
                        SHUMOKU_CD = item.Key.SHUMOKU,
                        KAMOKU_CD = item.Key.KAMOKU,
                        SAIMOKU_CD = item.Key.SAIMOKU_CD,
                        MEISHO_CD = item.Key.MEISHO_CD,
                        TEKIYO_CD = item.Key.TEKIYO_CD
                    };
                }
            }
            return null;
        }

        private int checkKeyKomoku()
        {
            return mstKeihiBEdit
                        .Where(mstData => string.IsNullOrEmpty(mstData.SHUMOKU_CD)
                            || string.IsNullOrEmpty(mstData.KAMOKU_CD)
                            || string.IsNullOrEmpty(mstData.SAIMOKU_CD)
                            || string.IsNullOrEmpty(mstData.MEISHO_CD)
                            || string.IsNullOrEmpty(mstData.TEKIYO_CD)
                            || mstData.IKATSU_SHORI_NO == null
                            || mstData.MOTO_ISHIKI_KAKE_RT == null
                            || mstData.TEI_ISHIKI_KAKE_RT == null)
                .Count();
        }

        private IEnumerable<UdtMstKeihiB> makingUpdateData()
        {
            //既に登録されているマスタ情報を一時テーブルへ移動
            IEnumerable<UdtMstKeihiB> deleteDataList = deleteMstDataShiborikomi();

            //使用者一覧から更新データを作成
            var updateDataList = updateMstDataShiborikomi(deleteDataList);
            return updateDataList;
        }

        //行追加
        public override void AddRowMasterSpread()
        {
            // SelectedRanges[0] is kept to tell the first range from the others; the first selects
            // its own row, later ones select the row after it.
            CellRange baseRange = masterSpread.SelectedRanges[0];
            foreach (CellRange range in masterSpread.SelectedRanges)
            {
                // When the cursor is on the grid's new-row line, rows are appended at the end and
                // only the first selected range is handled, because the method returns.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    //指定した行分追加
                    for (int cnt = Constant.ZERO; cnt < range.RowCount; cnt++)
                    {
                        UdtMstKeihiB mstKeihiBItem = new UdtMstKeihiB();
                        mstKeihiBItem.UPDATE_CD = "I";
						mstKeihiBItem.BUKEN_NO = (int)bukenNO;
						// Key codes that the selected tree node has are copied into the new row;
						// with no code the field keeps its default.
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
						{
							mstKeihiBItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
						}
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
						{
							mstKeihiBItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
						}
						if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
						{
							mstKeihiBItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
						}
						mstKeihiBItem.MEISHO_CD = string.Empty;
                        mstKeihiBItem.TEKIYO_CD = string.Empty;

                        mstKeihiBItem.IKATSU_SHORI_NO = null;
                        mstKeihiBItem.MOTO_ISHIKI_KAKE_RT = null;
                        mstKeihiBItem.TEI_ISHIKI_KAKE_RT = null;

                        mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                        mstKeihiBEdit.Add(mstKeihiBItem);
                    }
                    return;
                }

                if (range == baseRange)
                {
                    masterSpread.Select(new CellRange(range.Row, Constant.MINUS_ONE, Constant.ONE, Constant.ONE), SelectionType.Row);
                }
                else
                {
                    masterSpread.Select(new CellRange(range.Row + Constant.ONE, Constant.MINUS_ONE, Constant.ONE, Constant.ONE), SelectionType.Row);
                }

                //CopyMasterSpreadが発行されている場合は現在アクティブな行へ行追加
                int selectItemIndex = mstKeihiBEdit.IndexOf((UdtMstKeihiB)masterSpread.SelectedItem);

                //指定した行数分追加
                for (int cnt = Constant.ZERO; cnt < range.RowCount; cnt++)
                {
                    UdtMstKeihiB mstKeihiBItem = new UdtMstKeihiB();
                    mstKeihiBItem.UPDATE_CD = "I";
					mstKeihiBItem.BUKEN_NO = (int)bukenNO;
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
					{
						mstKeihiBItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
					}
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
					{
						mstKeihiBItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
					}
					if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
					{
						mstKeihiBItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
					}
					mstKeihiBItem.MEISHO_CD = string.Empty;
                    mstKeihiBItem.TEKIYO_CD = string.Empty;

                    mstKeihiBItem.IKATSU_SHORI_NO = null;
                    mstKeihiBItem.MOTO_ISHIKI_KAKE_RT = null;
                    mstKeihiBItem.TEI_ISHIKI_KAKE_RT = null;

                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                    // IndexOf returns -1 when the selected item is not in the collection, and
                    // Insert then throws.
                    mstKeihiBEdit.Insert(selectItemIndex, mstKeihiBItem);
                }
            }
        }

        //元に戻す
        public override void UndoMasterData()
        {
            if (this.UndoList.Count > 0)
            {

                //今現在の情報をRedoに入れる。
                MyRedoPush(mstKeihiBEdit);

                //Undoに入れた情報をPopする
                mstKeihiBEdit = (ObservableCollection<UdtMstKeihiB>)MyUndoPop();

                // プロパティ変更のイベントハンドラを登録する
                foreach (UdtMstKeihiB mstKeihiBItem in mstKeihiBEdit)
                {
                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                }

                #region グリッド再描画

                CellPosition pos = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKeihiBEdit;
                // The old cell position is kept only if that row still exists in the restored
                // data; otherwise the cursor goes to the first cell.
                if (masterSpread.RowCount > pos.Row)
                {
                    masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(Constant.ZERO, Constant.ZERO);
                }

                if (this.UndoList.Count == Constant.ZERO)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    // When undo is used up, the screen counts as unchanged only if undoFlg is
                    // false.
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }

                #endregion
            }
        }

        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {

                //Undoに入れる
                MakingUndoList();

                //Redoに入れた情報をPopする
                mstKeihiBEdit = (ObservableCollection<UdtMstKeihiB>)MyRedoPop();

                // プロパティ変更のイベントハンドラを登録する
                foreach (UdtMstKeihiB mstKeihiBItem in mstKeihiBEdit)
                {
                    mstKeihiBItem.PropertyChanged += mstKeihiB_PropertyChanged;
                }

                #region グリッド再描画

                CellPosition pos = masterSpread.ActiveCellPosition;
                masterSpread.ItemsSource = mstKeihiBEdit;
                if (masterSpread.RowCount > pos.Row)
                {
                    masterSpread.ActiveCellPosition = pos;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(Constant.ZERO, Constant.ZERO);
                }

                if (this.RedoList.Count == Constant.ZERO)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Any redo leaves the screen marked as changed, even when the redo list becomes
                // empty.
                updateMasterFlg = true;

                #endregion
            }
        }

        public async override Task<bool> ImportMasterDataMain()
        {
            excelFiles diaSub = new excelFiles();
            bool retImport = false;
            const int colMaxCount = 9;

            IPopup popup = null;
            try
            {
                popup = (IPopup)diaSub.DataContext;
                var fileName = popup.DialogResult;
        
                if (!File.Exists(fileName))
                    return false;

                //Excelファイルを読み込む
                DataTable inputData = ExcelCommon.ReadDataFromExcelFile(fileName);

                // The file must have exactly nine columns, one for No plus eight data fields; both
                // fewer and more are rejected.
                if (inputData.Columns.Count != colMaxCount)
                {
                    OpenDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_IMPORT_CELL_COUNT_OVER);
                    return false;
                }

                //データ数が0件
                if (inputData.Rows.Count < Constant.ONE)
                {
                    OpenDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_IMPORT_DATA_NONE);
                    return false;
                }

                retImport = await Task.Run(() =>
                {
                    //ヘッダー部分のチェック
                    if (inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.SHUMOKU_CD].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUMOKU_CD ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.KAMOKU_CD].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KAMOKU_CD ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.SAIMOKU_CD].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SAIMOKU_CD ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.MEISHO_CD].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.TEKIYO_CD].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.IKATSU_SIHORI_NO].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_IKATSU_SHORI_NO ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT ||
                        inputData.Rows[Constant.ZERO][KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT].ToString().Trim() != K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT)
                    {
                        OpenDialog(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_IMPORT_NO_USER);
                        return false;
                    }
                    else
                    {
                        //CSVから取得したデータを整形（）
                        var inputDataKeihi = inputData.AsEnumerable().Skip(Constant.ONE).Select(datas => new
                        {
                            SHUMOKU_CD = datas.Field<string>(KEIHIB_KOUMOKU.SHUMOKU_CD).Trim(),
                            KAMOKU_CD = datas.Field<string>(KEIHIB_KOUMOKU.KAMOKU_CD).Trim(),
                            SAIMOKU_CD = datas.Field<string>(KEIHIB_KOUMOKU.SAIMOKU_CD).Trim(),
                            MEISHO_CD = datas.Field<string>(KEIHIB_KOUMOKU.MEISHO_CD).Trim(),
                            TEKIYO_CD = datas.Field<string>(KEIHIB_KOUMOKU.TEKIYO_CD).Trim(),
                            IKATSU_SHORI_NO = datas.Field<string>(KEIHIB_KOUMOKU.IKATSU_SIHORI_NO),
                            MOTO_ISHIKI_KAKE_RT = datas.Field<string>(KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT),
                            TEI_ISHIKI_KAKE_RT = datas.Field<string>(KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT),
                        }).AsEnumerable().ToList();

                        // Starts at 2 because row 1 of the sheet is the header, so the first data
                        // row is sheet row 2. It is incremented per row but not read in the code
                        // shown.
                        int errRowNum = Constant.TWO;

                        foreach (var f in inputDataKeihi)
                        {
                            // An imported row matches an existing row only when all eight values
                            // are equal, numbers included, so a row whose keys match but whose
                            // numbers differ is added as a new row rather than updating the old
                            // one.
                            var inputList = from mst in mstKeihiBList
                                            where mst.SHUMOKU_CD == f.SHUMOKU_CD.Trim()
                                            where mst.KAMOKU_CD == f.KAMOKU_CD.Trim()
                                            where mst.SAIMOKU_CD == f.SAIMOKU_CD.Trim()
                                            where mst.MEISHO_CD == f.MEISHO_CD.Trim()
                                            where mst.TEKIYO_CD == f.TEKIYO_CD.Trim()
                                            where mst.IKATSU_SHORI_NO == f.IKATSU_SHORI_NO.IsDecimal().ToDecimalOrNull()
                                            where mst.MOTO_ISHIKI_KAKE_RT == f.MOTO_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull()
                                            where mst.TEI_ISHIKI_KAKE_RT == f.TEI_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull()
                                            select mst;

                            // Take(2) stops the query after two matches, which is enough to know
                            // the row is not unique without counting every match.
                            if (inputList.Take(2).Count() == Constant.TWO)
                            {
                                //主キー重複の場合、それを通知して操作を戻す
                                OpenDialog(string.Format(K_ESCOMPASS_CLIENT.Resource.MstDisplay.ERR_MST_KEIHI_B_INPUT_DATA_MAX, f.SHUMOKU_CD, f.KAMOKU_CD, f.SAIMOKU_CD, f.MEISHO_CD, f.TEKIYO_CD));
                                // Break stops the loop at the first duplicate, but rows already
                                // queued by BeginInvoke before it are still applied, and the
                                // method still returns true.
                                break;
                            }

                            UdtMstKeihiB data = inputList.FirstOrDefault();

                            if (data != null)
                            {
                                //更新
                                masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    data.UPDATE_CD = K_ESCOMPASS_COMMON_LIB.Common.Constant.UPDATE;
                                    data.SHUMOKU_CD = f.SHUMOKU_CD;
                                    data.KAMOKU_CD = f.KAMOKU_CD;
                                    data.SAIMOKU_CD = f.SAIMOKU_CD;
                                    data.MEISHO_CD = f.MEISHO_CD;
                                    data.TEKIYO_CD = f.TEKIYO_CD;
                                    data.IKATSU_SHORI_NO = f.IKATSU_SHORI_NO.IsDecimal().ToDecimalToInt32OrNull();
                                    data.MOTO_ISHIKI_KAKE_RT = f.MOTO_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull();
                                    data.TEI_ISHIKI_KAKE_RT = f.TEI_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull();

                                    masterSpread.SelectedItem = data;
                                }));

                            }
                            else
                            {
                                //新規
                                masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    UdtMstKeihiB insertItem = new UdtMstKeihiB();
                                    insertItem.UPDATE_CD = K_ESCOMPASS_COMMON_LIB.Common.Constant.INSERT;
                                    insertItem.MODE = DB_EDIT_MODE.MODE_NEW;
                                    insertItem.SHUMOKU_CD = f.SHUMOKU_CD;
                                    insertItem.KAMOKU_CD = f.KAMOKU_CD;
                                    insertItem.SAIMOKU_CD = f.SAIMOKU_CD;
                                    insertItem.MEISHO_CD = f.MEISHO_CD;
                                    insertItem.TEKIYO_CD = f.TEKIYO_CD;
                                    insertItem.IKATSU_SHORI_NO = f.IKATSU_SHORI_NO.IsDecimal().ToDecimalToInt32OrNull();
                                    insertItem.MOTO_ISHIKI_KAKE_RT = f.MOTO_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull();
                                    insertItem.TEI_ISHIKI_KAKE_RT = f.TEI_ISHIKI_KAKE_RT.IsDecimal().ToDecimalOrNull();

                                    insertItem.PropertyChanged += mstKeihiB_PropertyChanged;
                                    mstKeihiBEdit.Add(insertItem);

                                    masterSpread.SelectedItem = insertItem;
                                }));
                            }

                            errRowNum++;
                        }
                        return true;
                    }
                });
            }
            finally
            {
                // The dialog is closed and the client freed only when the popup was obtained, on
                // every exit path including the early returns.
                if (popup != null)
                {
                    SetClientState(ClientState.ACCESS_FREE);
                    popup.OnSubmit();
                }
            }
            
            return retImport;
        }

        //エクセル
        public override bool ExportMasterDataMain()
        {

            //出力用エクセルのひな形を作成
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEIHI);

            // Row 0 is the header and data start at row 1, so the No column equals the row index:
            // the third record is written at row 3 with No 3.
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);
            int rowIndex = Constant.ZERO;

            excelCreator.SheetName = MstFiles.SHEET_MST_KEIHI;                                                                  //シート名
            excelCreator.Pos(KEIHIB_KOUMOKU.NO, rowIndex).Str = MstDisplay.TXT_NO;                                              //No
            excelCreator.Pos(KEIHIB_KOUMOKU.SHUMOKU_CD, rowIndex).Str = MstDisplay.TXT_SHUMOKU_CD;                              //種目
            excelCreator.Pos(KEIHIB_KOUMOKU.KAMOKU_CD, rowIndex).Str = MstDisplay.TXT_KAMOKU_CD;                                //科目
            excelCreator.Pos(KEIHIB_KOUMOKU.SAIMOKU_CD, rowIndex).Str = MstDisplay.TXT_SAIMOKU_CD;                              //細目
            excelCreator.Pos(KEIHIB_KOUMOKU.MEISHO_CD, rowIndex).Str = MstDisplay.TXT_MEISHO_CD;                                //名称
            excelCreator.Pos(KEIHIB_KOUMOKU.TEKIYO_CD, rowIndex).Str = MstDisplay.TXT_TEKIYO_CD;                                //摘要
            excelCreator.Pos(KEIHIB_KOUMOKU.IKATSU_SIHORI_NO, rowIndex).Str = MstDisplay.TXT_IKATSU_SHORI_NO;                   //一括折衝№
            excelCreator.Pos(KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT, rowIndex).Str = MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;            //元意識掛率
            excelCreator.Pos(KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT, rowIndex).Str = MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;              //低意識掛率

            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_LOGIN_ID, rowIndex).Str = MstDisplay.TXT_CREATE_LOGIN_ID;                    //登録者ログインユーザーID
            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_DT, rowIndex).Str = MstDisplay.TXT_CREATE_DT;                                //登録日
            excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_PG, rowIndex).Str = MstDisplay.TXT_CREATE_PG;                                //登録プログラムID
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_LOGIN_ID, rowIndex).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;                    //更新者ログインユーザーID
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_DT, rowIndex).Str = MstDisplay.TXT_UPDATE_DT;                                //更新日
            excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_PG, rowIndex).Str = MstDisplay.TXT_UPDATE_PG;                                //更新PG

            //ヘッダー行を入れてるから＋1する
            rowIndex++;

            //ユーザー一覧をまわして、Excelに出力
            foreach (UdtMstKeihiB mstData in mstKeihiBList)
            {
                excelCreator.Pos(KEIHIB_KOUMOKU.NO, rowIndex).Value = rowIndex;                                                  //No
                excelCreator.Pos(KEIHIB_KOUMOKU.SHUMOKU_CD, rowIndex).Str = mstData.SHUMOKU_CD;                                    //種目
                excelCreator.Pos(KEIHIB_KOUMOKU.KAMOKU_CD, rowIndex).Str = mstData.KAMOKU_CD;                                      //科目
                excelCreator.Pos(KEIHIB_KOUMOKU.SAIMOKU_CD, rowIndex).Str = mstData.SAIMOKU_CD;                                    //細目
                excelCreator.Pos(KEIHIB_KOUMOKU.MEISHO_CD, rowIndex).Str = mstData.MEISHO_CD;                                      //名称
                excelCreator.Pos(KEIHIB_KOUMOKU.TEKIYO_CD, rowIndex).Str = mstData.TEKIYO_CD;                                      //摘要
                // Null numeric fields are passed as null values and are not turned into zero.
                excelCreator.Pos(KEIHIB_KOUMOKU.IKATSU_SIHORI_NO, rowIndex).Value = (object)mstData.IKATSU_SHORI_NO;               //一括折衝№
                excelCreator.Pos(KEIHIB_KOUMOKU.MOTO_ISHIKI_KAKE_RT, rowIndex).Value = (object)mstData.MOTO_ISHIKI_KAKE_RT;         //元意識掛率
                excelCreator.Pos(KEIHIB_KOUMOKU.TEI_ISHIKI_KAKE_RT, rowIndex).Value = (object)mstData.TEI_ISHIKI_KAKE_RT;           //低意識掛率

                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_LOGIN_ID, rowIndex).Str = mstData.CREATE_LOGIN_ID;                          //登録者ログインユーザーID
                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_DT, rowIndex).Value = (object)mstData.CREATE_DT;                         //登録日
                excelCreator.Pos(KEIHIB_KOUMOKU.CREATE_PG, rowIndex).Str = mstData.CREATE_PG;                                      //登録プログラムID
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_LOGIN_ID, rowIndex).Str = mstData.UPDATE_LOGIN_ID;                          //更新者ログインユーザーID
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_DT, rowIndex).Value = (object)mstData.UPDATE_DT;                         //更新日
                excelCreator.Pos(KEIHIB_KOUMOKU.UPDATE_PG, rowIndex).Str = mstData.UPDATE_PG;                                      //更新PG

                //出力対象データ数分ループ
                rowIndex++;
            }
            return true;
        }

        //スプレッドでInsertした時のイベント(主キー制約をかけるために必要)
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //今のデータをUndoリストへ追加
            MakingUndoList();

            UdtMstKeihiB newItem = (UdtMstKeihiB)e.NewItem;
            newItem.UPDATE_CD = "I";
			newItem.BUKEN_NO = (int)bukenNO;
			// As with the add-row command, the key codes come from the selected tree node, so a
			// node must be selected when a new row starts.
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD != null)
			{
				newItem.SHUMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SHUMOKU_CD;
			}
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD != null)
			{
				newItem.KAMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.KAMOKU_CD;
			}
			if (((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD != null)
			{
				newItem.SAIMOKU_CD = ((VmTree<UdtShumokuKamokuSaimokuTree>)this.masterTree.SelectedItem).Tree.SAIMOKU_CD;
			}
			newItem.MEISHO_CD = string.Empty;
            newItem.TEKIYO_CD = string.Empty;

            newItem.IKATSU_SHORI_NO = null;
            newItem.MOTO_ISHIKI_KAKE_RT = null;
            newItem.TEI_ISHIKI_KAKE_RT = null;

            newItem.PropertyChanged += mstKeihiB_PropertyChanged;
            updateMasterFlg = true;
        }
    }
}
