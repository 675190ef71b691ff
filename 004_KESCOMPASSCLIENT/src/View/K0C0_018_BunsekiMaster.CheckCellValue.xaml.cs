/*
 * Backs the analysis parameter master screen: it validates imported cell text, hides most menu and
 * ribbon controls, asks about unsaved edits when the selected generation changes, and saves the
 * edit collection through the HTTP service. Import takes a deep-copied snapshot of mstBunsekiEdit,
 * reads each sheet row through importCellValue, replaces the collection and saves, and it puts the
 * snapshot back on any failure. headersString and enc are shared fields and must be filled by
 * imported_Click before the row checks run. getMessage indexes headersString, and checkCellValue
 * counts bytes with enc.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Properties;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Text;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        private string getMessage(int columnIdx, int rowIdx)
        {
            // columnIdx is 1-based while headersString is 0-based, so column 1 reports
            // headersString[0]. rowIdx is inserted unchanged.
            var message = String.Format(Resource.MstMessage.EK000_009, rowIdx, headersString[columnIdx - 1]);
            return message;
        }

        /// <summary>
        /// セルの値をチェックする
        /// 戻り値：NULL：空白、true：正常、false：異常
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cellValue"></param>
        /// <param name="outIntVal"></param>
        /// <param name="outDec"></param>
        /// <param name="outBit"></param>
        /// <returns></returns>
        private bool? checkCellValue(ValueType type, string cellValue, out int outIntVal, out decimal outDec, out bool outBit)
        {
            // Resets all three outputs so every return path leaves them defined. A false or null
            // result leaves them at these defaults or at whatever a failed TryParse wrote.
            outDec = 0;
            outIntVal = 0;
            outBit = false;

            // 必須
            if (type.HasFlag(ValueType.NOT_NULL))
            {
                // A required cell that is blank gives false (an error), not null. Because this
                // check runs first, the numeric branches only return null for cells that are not
                // required.
                if (string.IsNullOrWhiteSpace(cellValue)) return false;
            }
            // 1024byte以内
            if (type.HasFlag(ValueType.BYTE1024))
            {
                // Counts bytes in the encoding held in enc (set to Shift_JIS by the import), so
                // the limit is in bytes, not characters. A full-width character counts as two.
                if (enc.GetByteCount(cellValue) > 1024) return false;
            }
            // 整数
            if (type.HasFlag(ValueType.NUMERIC_INT))
            {
                // NUMERIC_INT returns whatever happens, so NUMERIC_DECIMAL or BIT flags on the
                // same type are never checked. For example, "123" gives outIntVal 123 and true.
                if (int.TryParse(cellValue, out outIntVal))
                {
                    return true;
                }
                else
                {
                    // Blank input returns null to mean empty. Non-blank text that does not parse,
                    // such as "12a", returns false.
                    if (string.IsNullOrWhiteSpace(cellValue)) return null;
                    return false;
                }
            }
            // 少数
            if (type.HasFlag(ValueType.NUMERIC_DECIMAL))
            {
                // Same three-way result as the integer branch. "1.5" gives outDec 1.5 and true,
                // and parsing follows the current culture.
                if (decimal.TryParse(cellValue, out outDec))
                {
                    return true;
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(cellValue)) return null;
                    return false;
                }
            }
            // bit
            if (type.HasFlag(ValueType.BIT))
            {
                // Unlike the numeric branches, a blank BIT cell is not null: it yields outBit
                // false and falls through to true.
                if (string.IsNullOrWhiteSpace(cellValue))
                {
                    outBit = false;
                }
                else if (int.TryParse(cellValue, out outIntVal))
                {
                    // Only 0 and 1 are accepted as numbers. "2" returns false, and outIntVal keeps
                    // the parsed value.
                    if (outIntVal == 0)
                    {
                        outBit = false;
                    }
                    else if (outIntVal == 1)
                    {
                        outBit = true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Text such as "True" or "false" is parsed case-insensitively into outBit. Any
                    // other text is an error.
                    if (bool.TryParse(cellValue, out outBit))
                    {

                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Reached after a successful BIT check, or when only the NOT_NULL and BYTE1024 checks
            // apply and both passed.
            return true;
        }

        /// <summary>
        /// Sets the title and the default save-dialog file name, then collapses the editing,
        /// clipboard, sort, filter, search, import/export, generation-selection and ribbon
        /// controls.
        /// </summary>
        private void setWindow()
        {
            //タイトル名
            this.Title = Resource.Display.BTN_BUNSEKI_PARAMETER;
            //保存ファイル名
            this.savediag.FileName = Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI;

            //メニュー・ボタンの設定
            searchInput.Visibility = System.Windows.Visibility.Collapsed;
            copy.Visibility = System.Windows.Visibility.Collapsed;
            cut.Visibility = System.Windows.Visibility.Collapsed;
            pasteInsert.Visibility = System.Windows.Visibility.Collapsed;
            pasteUpdate.Visibility = System.Windows.Visibility.Collapsed;
            insert.Visibility = System.Windows.Visibility.Collapsed;
            copy.Visibility = System.Windows.Visibility.Collapsed;
            delete.Visibility = System.Windows.Visibility.Collapsed;
            undo.Visibility = System.Windows.Visibility.Collapsed;
            redo.Visibility = System.Windows.Visibility.Collapsed;
            editing.Visibility = System.Windows.Visibility.Collapsed;
            sort.Visibility = System.Windows.Visibility.Collapsed;
            sortAndFilter.Visibility = System.Windows.Visibility.Collapsed;
            filter.Visibility = System.Windows.Visibility.Collapsed;
            searchArea.Visibility = System.Windows.Visibility.Collapsed;
            search.Visibility = System.Windows.Visibility.Collapsed;
            insertFooter.Visibility = System.Windows.Visibility.Collapsed;
            deleteFooter.Visibility = System.Windows.Visibility.Collapsed;
            import.Visibility = System.Windows.Visibility.Collapsed;
            export.Visibility = System.Windows.Visibility.Collapsed;
            importAndExport.Visibility = System.Windows.Visibility.Collapsed;
            importFooter.Visibility = System.Windows.Visibility.Collapsed;
            exportFooter.Visibility = System.Windows.Visibility.Collapsed;

            //削除対象選択ラジオボタン
            sedaiArea.Visibility = System.Windows.Visibility.Collapsed;
            sedaiList.Visibility = System.Windows.Visibility.Collapsed;

            //Ribbon
            ribbonMenu.Visibility = System.Windows.Visibility.Collapsed;
            quickUndo.Visibility = System.Windows.Visibility.Collapsed;
            quickRedo.Visibility = System.Windows.Visibility.Collapsed;
            ribbon.Visibility = System.Windows.Visibility.Collapsed;
            return;
        }
        /// <summary>
        /// Runs when the generation selection changes. If updateMasterFlg marks unsaved edits, the
        /// user chooses whether to save, discard or keep the previous selection before the chosen
        /// generation is loaded.
        /// </summary>
        private async void Ig_dgw_mstTable_SelectedCellsChanged(object sender, SelectionChangedEventArgs e)
        {
           
            if (updateMasterFlg)
            {

                
                switch (MessageBox.Show(Resource.MstMessage.QK000_001,
                                        Resource.Display.DLG_SAVE_CHECK,
                                        MessageBoxButton.YesNoCancel,
                                        MessageBoxImage.Question))
                {
                    //「いいえ」が押下された場合
                    case MessageBoxResult.No:
                        // "No" discards the edits by falling through to the reload below.
                        break;

                    //「キャンセル」が押下された場合、現在のDBにある世代は変わらないので何もしない
                    case MessageBoxResult.Cancel:
                        //変更しない場合、以前の世代を選択状態にする
                        sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        return;

                    //「はい」が押下された場合、保存処理実行
                    case MessageBoxResult.Yes:
                      
                        // Saves with no import messages. On failure the reload is skipped so the
                        // unsaved edits stay on screen.
                        if (!await UpdateMasterData(null))
                        {
                            MessageBox.Show(Resource.MstMessage.EK000_002,
                                                        Resource.Display.DLG_UPDATE_ERROR,
                                                        MessageBoxButton.OK,
                                                        MessageBoxImage.Error);

                            //変更しない場合、以前の世代を選択状態にする
                            sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        break;
                }
            }

            //選択された世代のデータを検索
            GetMasterData();
            // Runs after GetMasterData so it follows the reload of the newly selected generation.
            refreshMasterFlg();
        }
        ///<summary>
        ///出力処理
        /// </summary>
        public async void export_Click(object sender, RoutedEventArgs e)
        {
            await procGetMasterData();
        }
        //保存ボタンが押下された場合
        /// <summary>
        /// データ登録処理
        /// </summary>
        /// <param name="list">取込時のエラーメッセージ一覧</param>
        public async Task<bool> UpdateMasterData(List<string> list = null)
        {
            // A null list counts as empty. Any message is shown and the save is skipped with
            // false, so nothing is sent to the server. For example, an import with two bad cells
            // shows both messages.
            List<string> unmatchMessages = list ?? new List<string>();

            if (unmatchMessages.Any())
            {
                showMessage(unmatchMessages);
                return false;
            }

            return await updateMstData();
        }

        private async Task<bool> updateMstData()
        {
            // Sends a deep copy, so the request body does not share objects with the collection
            // bound to the grid.
            var cln = new ObservableCollection<UdtBunsekiMst>(CommonUtility.DeepCopy(mstBunsekiEdit));

            var cli = EsHttpClient.Instance;

            // リクエスト
            HttpResponseMessage res = await cli.SendRequestAsync(
            this, "G090_BunsekiBukenHikakuhyoOut.svc/WriteMstBunsekiParam", cln, "updateMstData");

            // The status text from the response is parsed by name into the enum, and Enum.Parse
            // throws if the text is not a member name.
            var status = Enum.Parse(typeof(ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI), ServiceUtility.GetStatus(res));

            // Only NG_2 counts as failure. Every other status member returns true.
            if ((ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI)status == ServiceStatusConstant.K0C0_WRITE_GAIYO_BUNSEKI.NG_2)
            {
                MessageBox.Show(Resource.MstMessage.EK000_002,
                                Resource.Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        public async Task<bool> OutputData()
        {
            // Saves the current edits with no import messages.
            return await UpdateMasterData(null);
        }

        /// <summary>
        /// Imports the chosen file into the master and saves it. It returns false if any row could
        /// not be read or an exception occurred.
        /// </summary>
        private async Task<bool> imported_Click(object sender, RoutedEventArgs e)
        {
            var isAdded = true;
            var unMatchMessageList = new List<string>();
            //データ配列のコピーを作成
            var mstBunsekiEditCopy = CommonUtility.DeepCopy(mstBunsekiEdit);

            try
            {

                //UDT作成
                var udtStalist = new List<UdtBunsekiMst>();

                // フォルダチェック、無ければ、作る
                makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_BUKEN_GAIYO_BUNSEKI);
                // Applicationは参照設定
                using (var fs = opendiag.OpenFile())
                {
                    //出力先のファイルをテンプレートファイルをコピーして作成
                    System.IO.File.Copy(opendiag.FileName, excelForPrint.FullName);

                    //Excelファイルを開く
                    excelCreator.OpenBook(excelForPrint.FullName, String.Empty);

                    // Rows are read from the first sheet only.
                    excelCreator.SheetNo = 0;

                    //ヘッダー情報を取得
                    headersString = this.GetColumnsHeaderText();

                    //最大行取得
                    var maxArea = excelCreator.GetMaxArea();

                    // Must be set before the loop because checkCellValue's byte-length check
                    // counts with enc.
                    enc = Encoding.GetEncoding("Shift_JIS");

                    //データエリアまでループ
                    for (int i = 1; i <= maxArea.Y; i++)
                    {
                        //各セルデータを取得
                        var AddData = importCellValue(i, unMatchMessageList);

                        // A row that comes back null clears isAdded but is still appended, so
                        // udtStalist holds one entry for each row from 1 to maxArea.Y.
                        if (AddData == null)
                        {
                            isAdded = false;
                        }

                        udtStalist.Add(AddData);
                    }
                }
                // Puts the imported rows into the edit collection before saving, because
                // updateMstData sends mstBunsekiEdit.
                clearAddObservableColllection(mstBunsekiEdit, udtStalist, true);


                // With any unmatch messages, UpdateMasterData returns false without saving, so the
                // snapshot is restored.
                if (!await UpdateMasterData(unMatchMessageList))
                {
                    // 登録失敗したら、キャンセルする
                    clearAddObservableColllection(mstBunsekiEdit, mstBunsekiEditCopy, true);
                }
                else
                {
                    // After a successful save, the screen reloads only when every row was read and
                    // updateMasterFlg is set. Otherwise the snapshot is put back.
                    if (isAdded && updateMasterFlg)
                    {
                        GetMasterData();
                        refreshMasterFlg();
                    }
                    else
                    {
                        clearAddObservableColllection(mstBunsekiEdit, mstBunsekiEditCopy, true);
                    }
                }
            }
            catch
            {
                // Any exception in reading the file or saving restores the snapshot; the exception
                // is discarded and false is returned.
                clearAddObservableColllection(mstBunsekiEdit, mstBunsekiEditCopy, true);
                isAdded = false;
            }
            // isAdded reflects row reading and exceptions, not the result of the save.
            return isAdded;
        }
    }
}
