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
using KCntExcelIo = K_ESCOMPASS_CLIENT.Util.KCntExcelIo;
using KCntMessageBox = SYMETEC_CLIENT_CUSTOM.Tool.KCntMessageBox;
using Msg = K_ESCOMPASS_CLIENT.Const.MessageConstants.KE_CLASS.Const.Resource.Const.KE0000_INFO;
using MsgKey = K_ESCOMPASS_CLIENT.Const.MessageConstants.KE_CLASS.Const.Resource.Const.KE0000_INFO.ExtKeyName;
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
            base.searchSpread(masterSpread);
        }

        /// <summary>
        /// データ登録
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            #region 未入力チェック

            // The duplicate check runs before the required-field check. It returns the first
            // repeated key so the message can show it. Sizes are joined with "-", so sizes 10, 20
            // and 30 appear as "10-20-30".
            var checkResult = primaryCheck(mstSizeIshikiKakeRtEdit);

            if (checkResult != null)
            {
                var errString = this.ChkMS("KE0001W",
                    new string[] { "E894200101", "E894200201",(checkResult.SUNPO_1.ToString() + "-" + checkResult.SUNPO_2.ToString() + "-" + checkResult.SUNPO_3.ToString()),
                    (checkResult.JURYO.ToString() + "-" + checkResult.KOKEI.ToString() + "-" + checkResult.SHUCHO.ToString()) });
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NOT_NULL), errString);
                return false;
            }

            // 必須項目チェック
            if (checkKeyKomoku() > 0)
            {
                var errString = this.ChkMS("KE0001W",
                    new string[] { "E894200101", "E894200201", "E894200301", "E894200401" });
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NOT_NULL), errString);
                return false;
            }

            #endregion

            // A "No" returns here, before the caches are cleared, so the edits and caches stay as
            // they were.
            if (KCntMessageBox.YesNo(IFAC.ToLc(Msg.Gid.Value, MsgKey.CONFIRM_UPDATE)) !=
                KCntMessageBox.DialogResult.Yes)
            {
                return false;
            }

            // キャッシュ用リストクリア
            cacheList.Clear();

            // 削除用チェックリストクリア
            deleteCheckList.Clear();

            #region データ編集

            // 更新データ作成
            var updateDataList = makingUpdateData();

            #endregion

            #region 全体ボタン非活性化

            tab.IsEnabled = false;

            #endregion

            bool result;

            try
            {
                // The write runs off the UI thread while the tab is disabled. The finally block
                // re-enables it on success, failure and exception alike.
                result = await writeMstData(updateDataList);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                tab.IsEnabled = true;
            }

            return result;
        }

        /// <summary>
        /// キー重複チェック
        /// </summary>
        private UdtMstSizeIshikiKakeRt primaryCheck(IEnumerable<UdtMstSizeIshikiKakeRt> list)
        {
            // The code fields are trimmed before grouping, so "01" and "01 " count as the same
            // key. Decimals compare by value. The rate columns are not part of the key.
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

            foreach (var kk1 in dul)
            {
                if (kk1.Num > 1)
                {
                    return new UdtMstSizeIshikiKakeRt { MEISHO_CD = kk1.Key.MEISHO_CD, TEKIYO_CD = kk1.Key.TEKIYO_CD, SUNPO_1 = kk1.Key.SUNPO_1, SUNPO_2 = kk1.Key.SUNPO_2, SUNPO_3 = kk1.Key.SUNPO_3, JURYO = kk1.Key.JURYO, KOKEI = kk1.Key.KOKEI, SHUCHO = kk1.Key.SHUCHO, ISHIKI_MEISHO_CD = kk1.Key.ISHIKI_MEISHO_CD, ISHIKI_TEKIYO_CD = kk1.Key.ISHIKI_TEKIYO_CD };
                }
            }
            // Null means every key is unique.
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
            
            return updateMstData;
        }

        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRt> updateDataList)
        {
            var result = await Task.Run(() =>
            {
                var test2 = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl();

                KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl20 writeUnit2 = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl20();

                //制限数超えるかチェックするクラス
                KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl40 checkRecoderLimit = new KLMstSizeIshikiKakeRtMasterMaintenanceDaoImpl40()
                {
                    updateDataList = updateDataList,
                };

                //UPDATE数が上限超えるかのチェックをし結果を返す
                bool ret = checkRecoderLimit.checkLimitReached();

                //UPDATE数が上限超えているのならfalseを返して終了()
                if (!ret)
                    return false;

                //DELETE (1) 
                test2.deleteAllList(deleteCacheMultiKeys);

                writeUnit2.updateAssys(cacheMultiKeys, updateDataList);
                
                return true;
            });

            return result;
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is kept so the loop can tell it apart from later ranges.
            var selectedRanges = masterSpread.SelectedRanges[0];
            foreach (var selected in masterSpread.SelectedRanges)
            {
                //新規行を選択
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    //選択範囲分繰り返す
                    for (var i = 0; i < selected.RowCount; i++)
                    {
                        var newMstData = new UdtMstSizeIshikiKakeRt();

                        //フラグ「I」登録
                        newMstData.UPDATE_CD = "I";

                        #region 4200専用

                        // Every new row takes its generation from the generation list and its
                        // codes from the selected tree node. A code is set only when the node has
                        // one.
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

                        // The size, classification code and rate fields start empty, so the
                        // required-field check rejects the row until they are filled.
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

                        // This subscription is what tracks edits on the row. Rows added without it
                        // are not followed.
                        newMstData.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

                        //新規行の最下行に行挿入
                        mstSizeIshikiKakeRtEdit.Add(newMstData);
                    }
                    return;
                }

                #region 選択行を起点に行追加

                // The first range selects its own start row and later ranges select the row below,
                // so SelectedItem gives the insertion point.
                if (selected == selectedRanges)
                {
                    masterSpread.Select(new CellRange(selected.Row, -1, 1, 1), SelectionType.AddToSelection);
                }
                else
                {
                    masterSpread.Select(new CellRange(selected.Row + 1, -1, 1, 1), SelectionType.AddToSelection);
                }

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

                    // Inserting again and again at the same index puts the new rows above the
                    // selected row, as many as the range has rows.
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
                // The current list goes onto the redo stack before the undo snapshot replaces it.
                MyRedoPush(this.mstSizeIshikiKakeRtEdit);
                this.mstSizeIshikiKakeRtEdit = (ObservableCollection<UdtMstSizeIshikiKakeRt>)this.MyUndoPop();
                
                // Snapshot rows are different objects, so the change handler must be attached
                // again.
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

                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    //undoFlgがfalseなら未更新に戻す
                    if (!undoFlg)
                    {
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
                // The current list is taken as an undo snapshot before the redo list replaces it.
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
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // A redo always leaves the screen marked as changed.
                updateMasterFlg = true;
            }        
        }


        /// <summary>
        /// マスタインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            getExemptView();

            //データ取得
            DataTable dt = KCntExcelIo.getDataTable(dlg.FileName, MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT);

            //何もなければ処理しない
            if (dt.Rows.Count == 0)
            {
                KCntMessageBox.Error(IFAC.ToLc(Msg.Gid.Value, MsgKey.NULL_MST_DATA),
                    this.CnvLc( "セグメント別システム計画連環率マスタ"));
                return false;
            }


            //データセット
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var newSegment = new UdtMstSizeIshikiKakeRt();
                //フラグ「I」登録
                newSegment.UPDATE_CD = "I";

                #region 4200専用

                newSegment.SEDAI_NO = (int)sedaiList.SelectedValue;
                var tree = (VmTree<UdtMeishoTekiyoTree>)masterTree.SelectedItem;
                if (tree.Tree.MEISHO_CD != null)
                {
                    newSegment.MEISHO_CD = tree.Tree.MEISHO_CD;
                }
                if (tree.Tree.TEKIYO_CD != null)
                {
                    newSegment.TEKIYO_CD = tree.Tree.TEKIYO_CD;
                }
                // Only sheet columns 3 to 12 are read. The generation and the codes come from the
                // current selection, not from columns 0 to 2. An empty cell becomes null; any
                // other cell goes through Convert.ToDecimal, which throws on text that is not a
                // number.
                newSegment.SUNPO_1 = !dt.Rows[i][3].ToString().Equals(String.Empty)? Convert.ToDecimal(dt.Rows[i][3]):new Decimal?();
                newSegment.SUNPO_2 = !dt.Rows[i][4].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][4]) : new Decimal?();
                newSegment.SUNPO_3 = !dt.Rows[i][5].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][5]) : new Decimal?();
                newSegment.JURYO = !dt.Rows[i][6].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][6]) : new Decimal?();
                newSegment.KOKEI = !dt.Rows[i][7].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][7]) : new Decimal?();
                newSegment.SHUCHO = !dt.Rows[i][8].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][8]) : new Decimal?();
                // A non-empty code is padded on the left with zeros. For example, "7" with a
                // length of 3 becomes "007". An empty code stays empty.
                newSegment.ISHIKI_MEISHO_CD = dt.Rows[i][9].ToString().Equals(String.Empty)
                    ? dt.Rows[i][9].ToString()
                    : dt.Rows[i][9].ToString().PadLeft(KCstMstCheckLength.LENGTH_MEISHO_CD, '0');
                newSegment.ISHIKI_TEKIYO_CD = dt.Rows[i][10].ToString().Equals(String.Empty)
                    ? dt.Rows[i][10].ToString()
                    : dt.Rows[i][10].ToString().PadLeft(KCstMstCheckLength.LENGTH_TEKIYO_CD, '0');
                newSegment.MOTO_ISHIKI_KAKE_RT = !dt.Rows[i][11].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][11]) : new Decimal?();
                newSegment.TEI_ISHIKI_KAKE_RT = !dt.Rows[i][12].ToString().Equals(String.Empty) ? Convert.ToDecimal(dt.Rows[i][12]) : new Decimal?();

                #endregion

                newSegment.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

                //新規行の最下行に行挿入
                mstSizeIshikiKakeRtEdit.Add(newSegment);
            }

            exemptView.Close();
            //処理終了
            return true;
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

            // Row 0 holds the headers. Data starts at row 1, so the No. column equals the 1-based
            // data row.
            int rowIndex = 0;

            excelCreator.SheetName = MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT;

            excelCreator.Pos(0, rowIndex).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowIndex).Str = MstDisplay.TXT_MEISHO_CD;
            excelCreator.Pos(2, rowIndex).Str = MstDisplay.TXT_TEKIYO_CD;
            // Columns 3 to 12 use the same positions that the import reads, so an exported sheet
            // can be imported again.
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

            rowIndex++;

            //出力行ループ
            foreach (var data in mstSizeIshikiKakeRtList)
            {
                excelCreator.Pos(0, rowIndex).Value = rowIndex;
                excelCreator.Pos(1, rowIndex).Str = data.MEISHO_CD;
                excelCreator.Pos(2, rowIndex).Str = data.TEKIYO_CD;
                // Numbers are written as text. A null value becomes an empty string, which imports
                // back as null.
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

                rowIndex++;
            }


            //処理終了
            return true;
        }

        #region FocusChanged

        public override void masterSpread_InitializingNewItem(Object sender, InitializingNewItemEventArgs e)
        {
            //undo用クラス
            MakingUndoList();

            //newItem取得
            var newMst = (UdtMstSizeIshikiKakeRt)e.NewItem;

            //フラグ「I」登録
            newMst.UPDATE_CD = "I";

            #region 4200専用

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

            newMst.PropertyChanged += mstSizeIshikiKakeRt_PropertyChanged;

            // Adding a row through the grid marks the screen as changed.
            updateMasterFlg = true;

        }
        #endregion

        #endregion
    }
}
