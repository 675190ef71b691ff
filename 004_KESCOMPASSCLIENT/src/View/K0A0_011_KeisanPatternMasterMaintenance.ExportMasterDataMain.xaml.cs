/*
 * Partial class for a master maintenance screen that loads UdtMstKeisanPattern records from a web
 * service, edits them in a spreadsheet grid and exports them to an Excel sheet. GetMasterData
 * fills two shared lists: mstKeisanPatternList keeps the records as loaded, and
 * mstKeisanPatternListEdit is a deep copy bound to the grid. A PropertyChanged handler on every
 * edit-copy row tags it with UPDATE_CD "I" or "U", clears redo history and sets updateMasterFlg.
 * New grid rows and paste-inserted rows get the same tagging, and undo snapshots are taken through
 * MakingUndoList. GetMasterData must complete before editing or exporting, because it is what
 * fills these lists.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_011_KeisanPatternMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region Event

        /// <summary>
        /// マスタデータをExcelに出力する
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //出力先ディレクトリ作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_KEISAN_PATTERN);
            // Opens a new workbook at excelForPrint.FullName in Excel 2007 format. Rows are then
            // written from mstKeisanPatternList, the list as loaded, so unsaved edits made in the
            // grid do not appear in the file.
            excelCreator.CreateBook(excelForPrint.FullName, 3,
                xlsxVersion.Excel2007);
            // Row 0 holds the headers, and data rows start at row 1.
            int rowIndex = 0;
            excelCreator.SheetName = MstFiles.SHEET_MST_KEISAN_PATTERN;
            // The 37 header columns (0 to 36) must stay in the same order as the per-record writes
            // in the loop below, or values land under the wrong heading.
            excelCreator.Pos(0, rowIndex).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, rowIndex).Str = MstDisplay.TXT_KEISAN_PATTERN_NO;
            excelCreator.Pos(2, rowIndex).Str = MstDisplay.TXT_KEISAN_PATTERN_NM;
            excelCreator.Pos(3, rowIndex).Str = MstDisplay.TXT_UCHI_MEI_KBN;
            excelCreator.Pos(4, rowIndex).Str = MstDisplay.TXT_KEKKA_HYOJI_KBN;
            excelCreator.Pos(5, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_1_1;
            excelCreator.Pos(6, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_1_2;
            excelCreator.Pos(7, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_1_3;
            excelCreator.Pos(8, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_1_4;
            excelCreator.Pos(9, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_1_5;
            excelCreator.Pos(10, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_1;
            excelCreator.Pos(11, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_1;
            excelCreator.Pos(12, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_2_1;
            excelCreator.Pos(13, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_2_2;
            excelCreator.Pos(14, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_2_3;
            excelCreator.Pos(15, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_2_4;
            excelCreator.Pos(16, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_2_5;
            excelCreator.Pos(17, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_2;
            excelCreator.Pos(18, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_2;
            excelCreator.Pos(19, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_3_1;
            excelCreator.Pos(20, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_3_2;
            excelCreator.Pos(21, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_3_3;
            excelCreator.Pos(22, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_3_4;
            excelCreator.Pos(23, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_3_5;
            excelCreator.Pos(24, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_MOTO_TEI_KBN_3;
            excelCreator.Pos(25, rowIndex).Str = MstDisplay.TXT_KEISANMOTO_COLUMN_KBN_3;
            excelCreator.Pos(26, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_4_1;
            excelCreator.Pos(27, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_4_2;
            excelCreator.Pos(28, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_4_3;
            excelCreator.Pos(29, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_4_4;
            excelCreator.Pos(30, rowIndex).Str = MstDisplay.TXT_KEISAN_KIGO_4_5;
            excelCreator.Pos(31, rowIndex).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(32, rowIndex).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(33, rowIndex).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(34, rowIndex).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(35, rowIndex).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(36, rowIndex).Str = MstDisplay.TXT_UPDATE_PG;
            rowIndex += 1;
            // An empty list produces a sheet that has only the header row.
            foreach (UdtMstKeisanPattern data in mstKeisanPatternList)
            {
                // Column 0 gets the sheet row index as a 1-based sequence number: the first record
                // goes on row 1 and is numbered 1, the third is numbered 3.
                excelCreator.Pos(0, rowIndex).Value = rowIndex;
                excelCreator.Pos(1, rowIndex).Value = data.KEISAN_PATTERN_NO;
                // Text fields are written through Str, while numbers and division codes are
                // written through Value.
                excelCreator.Pos(2, rowIndex).Str = data.KEISAN_PATTERN_NM;
                excelCreator.Pos(3, rowIndex).Value = data.UCHI_MEI_KBN;
                excelCreator.Pos(4, rowIndex).Value = data.KEKKA_HYOJI_KBN;
                excelCreator.Pos(5, rowIndex).Str = data.KEISAN_KIGO_1_1;
                excelCreator.Pos(6, rowIndex).Str = data.KEISAN_KIGO_1_2;
                excelCreator.Pos(7, rowIndex).Str = data.KEISAN_KIGO_1_3;
                excelCreator.Pos(8, rowIndex).Str = data.KEISAN_KIGO_1_4;
                excelCreator.Pos(9, rowIndex).Str = data.KEISAN_KIGO_1_5;
                excelCreator.Pos(10, rowIndex).Value = data.KEISANMOTO_MOTO_TEI_KBN_1;
                excelCreator.Pos(11, rowIndex).Value = data.KEISANMOTO_COLUMN_KBN_1;
                excelCreator.Pos(12, rowIndex).Str = data.KEISAN_KIGO_2_1;
                excelCreator.Pos(13, rowIndex).Str = data.KEISAN_KIGO_2_2;
                excelCreator.Pos(14, rowIndex).Str = data.KEISAN_KIGO_2_3;
                excelCreator.Pos(15, rowIndex).Str = data.KEISAN_KIGO_2_4;
                excelCreator.Pos(16, rowIndex).Str = data.KEISAN_KIGO_2_5;
                excelCreator.Pos(17, rowIndex).Value = data.KEISANMOTO_MOTO_TEI_KBN_2;
                excelCreator.Pos(18, rowIndex).Value = data.KEISANMOTO_COLUMN_KBN_2;
                excelCreator.Pos(19, rowIndex).Str = data.KEISAN_KIGO_3_1;
                excelCreator.Pos(20, rowIndex).Str = data.KEISAN_KIGO_3_2;
                excelCreator.Pos(21, rowIndex).Str = data.KEISAN_KIGO_3_3;
                excelCreator.Pos(22, rowIndex).Str = data.KEISAN_KIGO_3_4;
                excelCreator.Pos(23, rowIndex).Str = data.KEISAN_KIGO_3_5;
                excelCreator.Pos(24, rowIndex).Value = data.KEISANMOTO_MOTO_TEI_KBN_3;
                excelCreator.Pos(25, rowIndex).Value = data.KEISANMOTO_COLUMN_KBN_3;
                excelCreator.Pos(26, rowIndex).Str = data.KEISAN_KIGO_4_1;
                excelCreator.Pos(27, rowIndex).Str = data.KEISAN_KIGO_4_2;
                excelCreator.Pos(28, rowIndex).Str = data.KEISAN_KIGO_4_3;
                excelCreator.Pos(29, rowIndex).Str = data.KEISAN_KIGO_4_4;
                excelCreator.Pos(30, rowIndex).Str = data.KEISAN_KIGO_4_5;
                excelCreator.Pos(31, rowIndex).Str = data.CREATE_LOGIN_ID;
                // The timestamps are turned into strings with ToString, so the cell holds text in
                // the current culture's default format rather than an Excel date.
                excelCreator.Pos(32, rowIndex).Value = data.CREATE_DT.ToString();
                excelCreator.Pos(33, rowIndex).Str = data.CREATE_PG;
                excelCreator.Pos(34, rowIndex).Str = data.UPDATE_LOGIN_ID;
                excelCreator.Pos(35, rowIndex).Value = data.UPDATE_DT.ToString();
                excelCreator.Pos(36, rowIndex).Str = data.UPDATE_PG;
                rowIndex += 1;
            }
            // True is the only value returned here; a failure while writing surfaces as an
            // exception, not as false.
            return true;
        }

        /// <summary>
        /// 行挿入時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is filled in, so undo brings back the list
            // as it was before the insert.
            MakingUndoList();

            //新規作成
            UdtMstKeisanPattern mstKeisanPattern = (UdtMstKeisanPattern)e.NewItem;
            // "I" marks the row as an insert. Numeric fields are set to null and text fields to
            // empty strings, so the new row starts with blank cells.
            mstKeisanPattern.UPDATE_CD = "I";
            mstKeisanPattern.KEISAN_PATTERN_NO = null;
            mstKeisanPattern.KEISAN_PATTERN_NM = string.Empty;
            mstKeisanPattern.UCHI_MEI_KBN = null;
            mstKeisanPattern.KEKKA_HYOJI_KBN = null;
            mstKeisanPattern.KEISAN_KIGO_1_1 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_1_2 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_1_3 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_1_4 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_1_5 = string.Empty;
            mstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_1 = null;
            mstKeisanPattern.KEISANMOTO_COLUMN_KBN_1 = null;
            mstKeisanPattern.KEISAN_KIGO_2_1 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_2_2 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_2_3 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_2_4 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_2_5 = string.Empty;
            mstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_2 = null;
            mstKeisanPattern.KEISANMOTO_COLUMN_KBN_2 = null;
            mstKeisanPattern.KEISAN_KIGO_3_1 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_3_2 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_3_3 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_3_4 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_3_5 = string.Empty;
            mstKeisanPattern.KEISANMOTO_MOTO_TEI_KBN_3 = null;
            mstKeisanPattern.KEISANMOTO_COLUMN_KBN_3 = null;
            mstKeisanPattern.KEISAN_KIGO_4_1 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_4_2 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_4_3 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_4_4 = string.Empty;
            mstKeisanPattern.KEISAN_KIGO_4_5 = string.Empty;
            // Once subscribed, later edits to the new row flow through the handler, which keeps
            // its "I" because it switches only non-"I" rows to "U".
            mstKeisanPattern.PropertyChanged += keisanPatternMaster_PropertyChanged;

            updateMasterFlg = true;
        }

        /// <summary>
        /// UdtMstKeisanPatternのプロパティ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void keisanPatternMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD itself are ignored, so the handler's own writes to that
            // property below never count as a user edit or clear the redo list.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstKeisanPattern)sender).UPDATE_CD))
            {
                // Changing KEISAN_PATTERN_NO marks even a loaded row as an insert. For example, a
                // loaded row whose name is edited becomes "U", but if its number is then edited it
                // becomes "I".
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstKeisanPattern)sender).KEISAN_PATTERN_NO))
                {
                    ((UdtMstKeisanPattern)sender).UPDATE_CD = "I";
                }

                // Any other property change on a row that is not already an insert marks it "U".
                // Rows already marked "I" stay inserts.
                if (((UdtMstKeisanPattern)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKeisanPattern)sender).UPDATE_CD = "U";
                }

                //RedoListの破棄
                RedoList.Clear();
                // A fresh edit makes the redo history invalid, so both redo controls are disabled
                // along with clearing the list.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// アンドゥリスト作成
        /// </summary>
        protected override void MakingUndoList()
        {
            //アンドゥリスト作成
            MyUndoPush(mstKeisanPatternListEdit);
        }

        /// <summary>
        /// 貼り付け命令の前に行挿入を行う
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the copied cell ranges. When it is null there is nothing to paste, and
            // neither rows nor flags change.
            if (range != null)
            {
                CellPosition ActiveCellPosition = masterSpread.ActiveCellPosition;
                // Adds up the rows of every copied range. For example, ranges of 2 and 3 rows make
                // 5 blank rows.
                int rowCount = 0;
                foreach (CellRange rg in range)
                {
                    rowCount += rg.RowCount;
                }
                // When the active row is the grid's new-row placeholder, the blank rows are
                // appended at the end of the list.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    for (int i = 1; i <= rowCount; i++)
                    {
                        mstKeisanPatternListEdit.IndexOf((UdtMstKeisanPattern)masterSpread.SelectedItem);
                        UdtMstKeisanPattern mstKeisanPattern = new UdtMstKeisanPattern();
                        mstKeisanPattern.UPDATE_CD = "I";
                        mstKeisanPattern.PropertyChanged += keisanPatternMaster_PropertyChanged;
                        mstKeisanPatternListEdit.Add(mstKeisanPattern);
                    }
                }
                else
                {
                    // Otherwise each blank row is inserted at the selected item's current index.
                    // Every insert pushes the earlier blanks down, so the whole block ends up
                    // directly above the selected row.
                    for (int i = 1; i <= rowCount; i++)
                    {
                        int selectIndex = mstKeisanPatternListEdit.IndexOf((UdtMstKeisanPattern)masterSpread.SelectedItem);
                        // Unlike rows created through the grid, these rows keep the constructor's
                        // default field values and are not blanked one by one.
                        UdtMstKeisanPattern mstKeisanPattern = new UdtMstKeisanPattern();
                        mstKeisanPattern.UPDATE_CD = "I";
                        mstKeisanPattern.PropertyChanged += keisanPatternMaster_PropertyChanged;
                        mstKeisanPatternListEdit.Insert(selectIndex, mstKeisanPattern);
                    }
                }
                // Puts back the active cell saved before the list changed, so the paste starts
                // where the user had placed the cursor.
                masterSpread.ActiveCellPosition = ActiveCellPosition;
                updateMasterFlg = true;
            }
        }
        #endregion

        #region pravite method

        /// <summary>
        /// 計算パターンマスタ取得
        /// </summary>
        public override async void GetMasterData()
        {
            //focus移動
            masterSpread.Focus();

            // Each reload starts with an empty import list.
            importMstKeisanPatternList.Clear();

            // Undo and redo entries refer to the previous edit list, so both are dropped before it
            // is replaced.
            UndoList.Clear();
            RedoList.Clear();

            //計算パターンマスタ取得サービスコール
            mstKeisanPatternList = await getKeisanPatternMaster();
            // Null means the service call failed. getKeisanPatternMaster has then already shown an
            // error and closed the window.
            if (mstKeisanPatternList == null)
            {
                return;
            }

            // Editing a deep copy leaves mstKeisanPatternList as loaded, which is the list
            // ExportMasterDataMain writes out.
            mstKeisanPatternListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstKeisanPattern>(mstKeisanPatternList));

            // Only the copies bound to the grid are subscribed, so edit tracking applies to grid
            // rows alone.
            foreach (UdtMstKeisanPattern data in mstKeisanPatternListEdit)
            {
                data.PropertyChanged += keisanPatternMaster_PropertyChanged;
            }

            // The active cell is saved before ItemsSource is rebound, so the cursor can be
            // restored afterwards.
            CellPosition _select = masterSpread.ActiveCellPosition;

            masterSpread.ItemsSource = mstKeisanPatternListEdit;
            // The saved cell is kept only if its row still exists. For example, if row 10 was
            // active and the reload returns 5 rows, the cursor moves to (0, 0).
            if (masterSpread.RowCount > _select.Row)
            {
                masterSpread.ActiveCellPosition = _select;
            }
            else
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// Returns the service's record list, or null after showing an error message and closing
        /// the window.
        /// </summary>
        private async Task<IEnumerable<UdtMstKeisanPattern>> getKeisanPatternMaster()
        {
            // The option code from KengenUtility is sent as the request argument.
            EsHttpClient httpClient = EsHttpClient.Instance;
            //訂正区分OPTION取得
            int optionCode = KengenUtility.GetOptionCode();

            var response = await httpClient.SendRequestAsync(this,
                "K0A0_MstKeisanPattern.svc/GetMstKeisanPatternList", optionCode);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a member of K0A0_MST_KEISAN_PATTERN. A
            // FATAL status or a null payload is treated as a failure.
            if ((ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN), status)
                == ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.FATAL || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeisanPattern>>(response) == null)
            {
                //エラーメッセージを表示して画面を閉じる
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before null is returned, so GetMasterData just stops when
                // it sees the null.
                Close();
                return null;
            }
            else
            {
                // The payload is read from the response again here, the same way as in the failure
                // check.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeisanPattern>>(response);
            }
        }

        #endregion
    }
}
