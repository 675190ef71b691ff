/*
 * Implements the grid and Excel side of the parts-hierarchy master screen: inserting blank detail
 * rows, preparing new grid rows, saving the parent and detail tables, and importing or exporting
 * them through a two-sheet workbook. The paste and new-item handlers change
 * bindingBuzaiKaisoDetailList and set updateMasterFlg and updateFlgForSpread. The two update
 * methods work the same way. Each checks for duplicate keys, takes only rows whose UPDATE_CD is
 * "I", "U" or "D", and sends them to an edit method. On failure it calls ClearRecallMasterData.
 * Importing reads sheet 0 for parent rows and sheet 1 for detail rows, marks every row "I", and
 * gives back null as soon as any cell is invalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using Microsoft.Win32.SafeHandles;
using System.Windows.Controls;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_030_BuzaiKaisoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_030_BuzaiKaisoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 複写を行うメソッド
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // With no copied range there is nothing to insert, so the method returns before
            // touching the selection, the display numbers or the update flags.
            if (range == null)
            { return; }

            // The active cell is saved here because inserting into the bound list can move the
            // grid's active cell; it is put back after the inserts.
            GrapeCity.Windows.SpreadGrid.CellPosition cellSelectionCopy = masterSpread.ActiveCellPosition;

            // The active row is the grid's new-row line, so the blank rows are added to the end of
            // the list rather than inserted above an existing item.
            if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
            {
                #region 新規行の場合
                foreach (CellRange cellRange in range)
                {
                    // Adds one blank row per copied row in every block, e.g. two blocks of 3 and 2
                    // rows append 5 rows.
                    for (int i = 1; i <= cellRange.RowCount; i++)
                    {
                        // initNewBuzaiKaisoDetail fills the blank item and returns it, which is
                        // why its result can be passed straight to Add.
                        UdtMstBuzaiKaisoDetail newDetailData = new UdtMstBuzaiKaisoDetail();

                        //新規行を作成
                        bindingBuzaiKaisoDetailList.Add(initNewBuzaiKaisoDetail(newDetailData));
                    }
                }
                #endregion
            }

            #region 上書きの場合
            // This runs whenever an existing row is selected; the new-row case above is handled
            // only by the append branch.
            if (masterSpread.ActiveRowIndex != masterSpread.NewRowIndex && masterSpread.SelectedItem != null)
            {
                // Each block of the copied range is handled in turn, and every block adds its own
                // rows above the selected item.
                foreach (CellRange cellRange in range)
                {
                    // Blocks with zero rows add nothing.
                    if (cellRange.RowCount > 0)
                    {
                        // IndexOf is worked out again on every pass, so each new row lands right
                        // above the selected item. For example, with the selection at index 3 and
                        // two rows, the first insert goes to 3 and pushes the selection to 4, and
                        // the second goes to 4. The selected item must still be in the list for
                        // Insert to accept the index.
                        for (int i = 1; i <= cellRange.RowCount; i++)
                        {
                            //ActiveCellPositionの行にInsert
                            int insertRowIndex = bindingBuzaiKaisoDetailList.IndexOf((UdtMstBuzaiKaisoDetail)masterSpread.SelectedItem);
                            // Each pass builds a separate object, so the inserted rows never share
                            // an instance.
                            UdtMstBuzaiKaisoDetail newDetailData = new UdtMstBuzaiKaisoDetail();

                            //上行に行を作成
                            bindingBuzaiKaisoDetailList.Insert(insertRowIndex, initNewBuzaiKaisoDetail(newDetailData));
                        }
                    }
                }
            }
            #endregion

            //コピー元の値を復元
            masterSpread.ActiveCellPosition = cellSelectionCopy;

            //DISPNOを再振り
            setBuzaiKaisoDetailDispNo();

            // Both flags are set even if no row was inserted, for example when an existing row is
            // active but nothing is selected.
            updateMasterFlg = true;
            updateFlgForSpread = true;
        }

        /// <summary>
        /// 新規追加時の処理を行うメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //Undoリストの作成
            MakingUndoList();

            // The grid's new item is cast directly, so it has to be a UdtMstBuzaiKaisoDetail or
            // the cast throws.
            UdtMstBuzaiKaisoDetail newData = (UdtMstBuzaiKaisoDetail)e.NewItem;

            // The return value is not needed here; initNewBuzaiKaisoDetail works on the same
            // object the grid holds in e.NewItem.
            initNewBuzaiKaisoDetail(newData);

            // Marks the screen as changed as soon as the grid starts a new row.
            updateMasterFlg = true;
            updateFlgForSpread = true;
        }


        /// <summary>
        /// 部材開始位置マスタの更新処理を行うメソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> updateMstBuzaiKaiso()
        {
            #region ワーニングチェック

            // Counts parent rows that lack a key or a display number; see checkBuzaiKaisoHisu.
            int hisuCheck = checkBuzaiKaisoHisu();

            if (hisuCheck > 0)
            {
                // Choosing OK saves anyway, even though some rows are incomplete; Cancel stops the
                // save and returns false before any data is sent.
                var result = MessageBox.Show(MstMessage.QK011_001,
                                                Display.DLG_CONFIRM,
                                                MessageBoxButton.OKCancel,
                                                MessageBoxImage.Question);
                // Returning here leaves treeData and the master untouched, so the user can correct
                // the rows and save again.
                if (result == MessageBoxResult.Cancel)
                { return false; }
            }
            #endregion

            #region 主キーチェック

            // A duplicate BUZAI_KAISO_NO in treeData stops the save. This method shows no message
            // for it and just returns false.
            UdtMstBuzaiKaiso check = checkBuzaiKaisoPrimaryKey(treeData);
            // 主キーチェックがかかったら、処理中止
            if ((object)check != null)
            {
                // No edit was attempted, so no rollback is needed.
                return false;
            }

            #endregion

            #region マスタ更新に必要なデータの取得
            // Only added, updated or deleted rows are sent, and ToArray takes a snapshot, so later
            // changes to treeData do not alter what is sent.
            var copyTreeData = treeData.Where(x => x.UPDATE_CD == "I" || x.UPDATE_CD == "U" || x.UPDATE_CD == "D")
                                       .ToArray();
            #endregion

            // With no changed rows the save is skipped, and the method returns true without
            // calling the edit method or rolling back.
            if (copyTreeData.Length > 0)
            {
                // The flag starts as true and is cleared only after editMstBuzaiKaiso reports
                // success, so the finally block rolls back on both a false result and an
                // exception.
                bool rollback = true;
                try
                {
                    // マスタの更新を行う
                    if (!await editMstBuzaiKaiso(copyTreeData))
                    {
                        // Returning from inside the try still runs the finally block with rollback
                        // still true.
                        return false;
                    }
                    // Reaching this line means the edit succeeded, so the finally block skips
                    // ClearRecallMasterData.
                    rollback = false;

                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown; the caller only sees false.
                    Log.WriteException(ex);
                    return false;
                }
                finally
                {
                    //処理成功以外はロールバックする
                    if (rollback)
                    {
                        // Smile起動初期化処理で初期化可能なマスタなら初期化
                        ClearRecallMasterData();
                    }
                }
            }
            // True covers both a successful save and the case where nothing needed saving.
            return true;
        }

        /// <summary>
        /// 部材開始位置マスタの登録時のワーニングチェックで使用するメソッド
        /// </summary>
        private int checkBuzaiKaisoHisu()
        {
            // A row counts once even if both fields are null. For example, rows with (null, 1),
            // (2, null) and (3, 4) give 2.
            int nullCount = treeData.Where(mstData => mstData.BUZAI_KAISO_NO == null ||
                                                           mstData.DISP_NO == null)
                                            .Count();
            // Zero means no confirmation is needed.
            return nullCount;
        }

        /// <summary>
        /// 主キーがすでに登録されていないか確認するメソッド
        /// </summary>
        private UdtMstBuzaiKaiso checkBuzaiKaisoPrimaryKey(IList<UdtMstBuzaiKaiso> buzaiKaisoList)
        {
            // Anonymous types compare by value, so rows with equal BUZAI_KAISO_NO share a group.
            // Rows whose key is null also share one group, so two rows without a key count as a
            // duplicate.
            var qGroup = buzaiKaisoList.GroupBy(buzaiKaiso => new
            {
                buzaiKaiso.BUZAI_KAISO_NO
            })
            .Select(g => new
            {
                key = g.Key,
                count = g.Count()
            });

            // GroupBy keeps the order in which each key first appears, so the first duplicated key
            // in list order is reported. For example, keys [5, 7, 5, 7] give 5.
            foreach (var countResult in qGroup)
            {
                if (countResult.count > 1)
                {
                    // The returned object carries only the duplicated key, and callers check it
                    // only for null.
                    return new UdtMstBuzaiKaiso()
                    {
                        BUZAI_KAISO_NO = countResult.key.BUZAI_KAISO_NO
                    };
                }
            }

            // Null means all keys are distinct; an empty list also gives null.
            return null;
        }

        /// <summary>
        /// 部材開始位置詳細マスタの更新処理を行うメソッド
        /// </summary>
        private async System.Threading.Tasks.Task<bool> updateMstBuzaiKaisoDetail()
        {
            #region ワーニングチェック

            // The confirmation for detail rows with a required field missing is shown by
            // UpdateAsync before the parent table is saved, so it is not repeated here.
            #endregion

            #region 主キーチェック

            UdtMstBuzaiKaisoDetail check = checkBuzaiKaisoDetailPrimaryKey(bindingBuzaiKaisoDetailList);
            // 主キーチェックがかかったら、処理中止
            if ((object)check != null)
            {
                // As with the parent table, a duplicate BUZAI_NO stops the save here with no
                // message.
                return false;
            }

            #endregion

            #region マスタ更新に必要なデータの取得
            // Same filter as the parent table: only rows marked "I", "U" or "D" are sent, as a
            // snapshot array.
            var buzaiKaisoList = bindingBuzaiKaisoDetailList.Where(x => x.UPDATE_CD == "I" || x.UPDATE_CD == "U" || x.UPDATE_CD == "D")
                                                      .ToArray();
            #endregion

            // If no detail row changed, the method returns true without calling
            // editMstBuzaiKaisoDetail.
            if (buzaiKaisoList.Length > 0)
            {
                // The flag is cleared only after editMstBuzaiKaisoDetail returns true; any other
                // outcome makes the finally block call ClearRecallMasterData.
                bool rollback = true;
                try
                {
                    // マスタの更新を行う
                    if (!await editMstBuzaiKaisoDetail(buzaiKaisoList))
                    {
                        // The finally block still runs with rollback set before this false is
                        // returned.
                        return false;
                    }
                    rollback = false;
                }
                catch (Exception ex)
                {
                    // The error is logged and turned into a false result.
                    Log.WriteException(ex);
                    return false;
                }
                finally
                {
                    //処理成功以外はロールバックする
                    if (rollback)
                    {
                        // Smile起動初期化処理で初期化可能なマスタなら初期化
                        ClearRecallMasterData();
                    }
                }
            }
            // True means the detail rows were saved or none had changed.
            return true;
        }

        /// <summary>
        /// 登録時のワーニングチェックで使用するメソッド
        /// </summary>
        private int checkBuzaiKaisoDetailHisu()
        {
            // A row is counted if any of its five fields is missing. For the two code fields, an
            // empty string counts as missing just like null.
            int nullCount = bindingBuzaiKaisoDetailList.Where(mstData => mstData.BUZAI_NO == null ||
                                                         mstData.BUZAI_KAISO_NO == null ||
                                                         string.IsNullOrEmpty(mstData.MEISHO_CD) ||
                                                         string.IsNullOrEmpty(mstData.TEKIYO_CD) ||
                                                         mstData.DISP_NO == null)
                                          .Count();
            // The result is the number of incomplete detail rows, not a yes or no answer.
            return nullCount;
        }

        /// <summary>
        /// 主キーがすでに登録されていないか確認するメソッド
        /// </summary>
        private UdtMstBuzaiKaisoDetail checkBuzaiKaisoDetailPrimaryKey(IEnumerable<UdtMstBuzaiKaisoDetail> buzaiKaisoDetailCollection)
        {
            // Detail rows are grouped by BUZAI_NO alone, so the same BUZAI_NO under two different
            // BUZAI_KAISO_NO values still counts as a duplicate.
            var qGroup = buzaiKaisoDetailCollection.GroupBy(buzaiKaisoDetail => new
            {
                buzaiKaisoDetail.BUZAI_NO
            })
            .Select(g => new
            {
                key = g.Key,
                count = g.Count()
            });

            // As for the parent table, the first duplicated BUZAI_NO in list order is reported.
            foreach (var countResult in qGroup)
            {
                if (countResult.count > 1)
                {
                    // Only BUZAI_NO is filled in; callers use the object only as a non-null
                    // signal.
                    return new UdtMstBuzaiKaisoDetail()
                    {
                        BUZAI_NO = countResult.key.BUZAI_NO
                    };
                }
            }

            // An empty collection or one with all distinct BUZAI_NO values gives null.
            return null;
        }


        /// <summary>
        /// 部材開始位置インポートでエクセルファイルを整形して返すメソッド
        /// </summary>
        private IEnumerable<UdtMstBuzaiKaiso> importBuzaiKaiso()
        {
            // Rows are gathered here and handed back only after every row and the duplicate check
            // have passed.
            IList<UdtMstBuzaiKaiso> buzaiKaisoList = new List<UdtMstBuzaiKaiso>();
            // Shift_JIS is used to count bytes, so a full-width character counts as 2 bytes and a
            // half-width one as 1.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            // Parent rows are read from sheet 0; the detail import reads sheet 1.
            excelCreator.SheetNo = 0;
            // The Y value of the used area is taken as the last row to read.
            System.Drawing.Point shtMax = excelCreator.GetMaxArea();

            // Any invalid cell shows an error naming the row and field and returns null, so a
            // partly read list is never handed back.
            for (int rowCount = 1; rowCount <= shtMax.Y; rowCount++)
            {
                int colCount = 1;
                UdtMstBuzaiKaiso buzaiKaiso = new UdtMstBuzaiKaiso();

                // Column 1 is the key. It is required and must parse as an integer.
                string buzaiKaisoNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (string.IsNullOrEmpty(buzaiKaisoNoBuff))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_KAISO_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }

                int result = 0;
                // int.TryParse accepts an optional sign and surrounding spaces, so " 12 " passes,
                // while "12.5" or "abc" fail.
                if (!int.TryParse(buzaiKaisoNoBuff, out result))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_KAISO_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                buzaiKaiso.BUZAI_KAISO_NO = result;
                colCount++;

                // Column 2 is optional. When it is empty, BUZAI_OYA_KAISO_NO keeps its default and
                // no error is shown.
                string buzaiOyaKaisoNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (!string.IsNullOrEmpty(buzaiOyaKaisoNoBuff))
                {
                    result = 0;
                    if (!int.TryParse(buzaiOyaKaisoNoBuff, out result))
                    {
                        MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_OYA_KAISO_NO),
                                                      Display.DLG_ERROR,
                                                      MessageBoxButton.OK,
                                                      MessageBoxImage.Error);
                        return null;
                    }
                    buzaiKaiso.BUZAI_OYA_KAISO_NO = result;
                }
                colCount++;

                // Column 3 is the name. It is limited by its Shift_JIS byte length, not its
                // character count, so full-width text fits only half as many characters as
                // half-width text.
                buzaiKaiso.BUZAI_KAISO_NM = excelCreator.Pos(colCount, rowCount).Str;
                //SJIS変換
                if (sjisEnc.GetByteCount(buzaiKaiso.BUZAI_KAISO_NM) > LENGTH_TEXT)
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_KAISO_NM),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                colCount++;


                // Column 4 is the display number. It is required and must be an integer.
                string dispNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (string.IsNullOrEmpty(dispNoBuff))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_DISP_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }

                result = 0;
                if (!int.TryParse(dispNoBuff, out result))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_DISP_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                buzaiKaiso.DISP_NO = result;
                colCount++;

                // Every imported row is marked "I" so that the update filter sends all of them as
                // additions.
                buzaiKaiso.UPDATE_CD = "I";

                // A row is added only after all four columns have passed their checks.
                buzaiKaisoList.Add(buzaiKaiso);
            }

            //主キーチェック
            UdtMstBuzaiKaiso check = checkBuzaiKaisoPrimaryKey(buzaiKaisoList);
            // 主キーチェックがかかったら、処理を続行しない
            if ((object)check != null)
            {
                // Duplicate keys are checked only after every row has been read, and one message
                // covers the whole sheet.
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_BUZAI_KAISO_NO, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // If the sheet has no rows in range, the result is an empty list, not null.
            return buzaiKaisoList;
        }

        /// <summary>
        /// 部材開始位置詳細インポートでエクセルファイルを整形して返すメソッド
        /// </summary>
        private IEnumerable<UdtMstBuzaiKaisoDetail> importBuzaiKaisoDetail()
        {
            // Detail rows are gathered here and handed back only if every row and the BUZAI_NO
            // duplicate check pass.
            IList<UdtMstBuzaiKaisoDetail> buzaiKaisoDetailList = new List<UdtMstBuzaiKaisoDetail>();
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            // Detail rows come from the second sheet, index 1.
            excelCreator.SheetNo = 1;
            System.Drawing.Point shtMax = excelCreator.GetMaxArea();

            for (int rowCount = 1; rowCount <= shtMax.Y; rowCount++)
            {
                int colCount = 1;
                UdtMstBuzaiKaisoDetail buzaiKaisoDetail = new UdtMstBuzaiKaisoDetail();

                // Column 1 is BUZAI_NO. It is required and must be an integer.
                string buzaiNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (string.IsNullOrEmpty(buzaiNoBuff))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }

                int result = 0;
                if (!int.TryParse(buzaiNoBuff, out result))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                buzaiKaisoDetail.BUZAI_NO = result;
                colCount++;

                // Column 2 is the parent key. It is required here, unlike the optional parent
                // column on sheet 0.
                string buzaiKaisoNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (string.IsNullOrEmpty(buzaiKaisoNoBuff))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_KAISO_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }

                result = 0;
                if (!int.TryParse(buzaiKaisoNoBuff, out result))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_BUZAI_KAISO_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                buzaiKaisoDetail.BUZAI_KAISO_NO = result;
                colCount++;

                // The check is for an exact byte length, not a maximum, so codes that are shorter
                // or longer are both rejected, and a full-width character uses 2 of the bytes.
                buzaiKaisoDetail.MEISHO_CD = excelCreator.Pos(colCount, rowCount).Str;
                //SJIS変換
                if (sjisEnc.GetByteCount(buzaiKaisoDetail.MEISHO_CD) != LENGTH_MEISHO_CD)
                {

                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_MEISHO_CD),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                colCount++;

                // Column 4 uses the same exact Shift_JIS byte-length rule, against
                // LENGTH_TEKIYO_CD.
                buzaiKaisoDetail.TEKIYO_CD = excelCreator.Pos(colCount, rowCount).Str;
                //SJIS変換
                if (sjisEnc.GetByteCount(buzaiKaisoDetail.TEKIYO_CD) != LENGTH_TEKIYO_CD)
                {

                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_TEKIYO_CD),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                colCount++;

                // Column 5 is the display number. It is required and must be an integer.
                string dispNoBuff = excelCreator.Pos(colCount, rowCount).Str;
                if (string.IsNullOrEmpty(dispNoBuff))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_DISP_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }

                result = 0;
                if (!int.TryParse(dispNoBuff, out result))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, rowCount, MstDisplay.TXT_DISP_NO),
                                                  Display.DLG_ERROR,
                                                  MessageBoxButton.OK,
                                                  MessageBoxImage.Error);
                    return null;
                }
                buzaiKaisoDetail.DISP_NO = result;
                colCount++;

                // As on sheet 0, every detail row is imported as an addition.
                buzaiKaisoDetail.UPDATE_CD = "I";

                buzaiKaisoDetailList.Add(buzaiKaisoDetail);
            }

            //主キーチェック
            UdtMstBuzaiKaisoDetail check = checkBuzaiKaisoDetailPrimaryKey(buzaiKaisoDetailList);
            // 主キーチェックがかかったら、処理を続行しない
            if ((object)check != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_BUZAI_KAISO_NO, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            // The list is returned in sheet order, with BUZAI_NO values all distinct.
            return buzaiKaisoDetailList;
        }

        /// <summary>
        /// 部材開始位置マスタエクスポートのメソッド
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //テンプレートプロパティ取得
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_BUZAI_KAISO);

            //Excelを保存場所にエクスポート
            excelCreator.CreateBook(excelForPrint.FullName, 2, JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            //部材開始位置マスタ
            exportBuzaiKaiso();

            //部材開始位置詳細マスタ
            exportBuzaiKaisoDetail();

            // The workbook is built at excelForPrint.FullName with two sheets, which match the
            // sheet indices 0 and 1 the import reads. Parent rows are written before detail rows.
            // The method always returns true, and an exception from these calls is passed up to
            // the caller rather than turned into false.
            return true;
        }

    }
}
