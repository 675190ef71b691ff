/*
 * Edits the selected-buken grid and writes comparison output to Excel. In the selected-buken grid
 * each buken takes columnHeaderCount adjacent columns. Delete and move therefore divide
 * ActiveColumnIndex by that count to find the buken, change SelectedBukenList, clear all columns
 * and let addOutPutBuken rebuild them in list order. outPutGraph can mark every graph row as
 * checked before it calls output. outPutBunsekiHikaku writes one sheet: the search-result columns
 * come first, then one column per analysis item, with one row for each buken.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較: 出力ボタンと選択物件の削除・移動ボタン
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku
    {
        /// <summary>
        /// 選択物件の削除・移動ボタンを結び付けます
        /// </summary>
        private void bindSelectedBukenCommands()
        {
            this.CommandBindings.Add(new CommandBinding(this.deleteCommand, this.deleteCommand_Executed));
            this.CommandBindings.Add(new CommandBinding(this.moveCommand, this.moveCommand_Executed));
        }

        /// <summary>
        /// 押された列の物件を選択物件から外し、列を作り直します
        /// </summary>
        private void deleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Integer division maps a clicked column to its buken; for example, with
            // columnHeaderCount 3, active column 7 gives index 2. A negative ActiveColumnIndex or
            // a column past the last buken is rejected below.
            int index = this.selectedBuken.ActiveColumnIndex / columnHeaderCount;
            if (index < 0 || index >= this.viewModel.SelectedBukenList.Count)
            {
                return;
            }
            this.viewModel.SelectedBukenList.RemoveAt(index);
            // All columns are dropped and rebuilt, so each buken's columns move to match its new
            // list position.
            this.selectedBuken.Columns.Clear();
            this.addOutPutBuken();
        }

        /// <summary>
        /// 押された列の物件を左 (2列目のボタン) か右 (3列目のボタン) の物件と入れ替え、列を作り直します
        /// </summary>
        private void moveCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int index = this.selectedBuken.ActiveColumnIndex / columnHeaderCount;
            // A remainder of 1 swaps with the buken on the left; any other remainder swaps right.
            // With 3 columns per buken, column 4 gives index 1 and other 0, and column 5 gives
            // index 1 and other 2.
            int other = this.selectedBuken.ActiveColumnIndex % columnHeaderCount == 1 ? index - 1 : index + 1;
            List<UdtIOProjectBukenInf> list = this.viewModel.SelectedBukenList;
            // Checking other against both bounds makes moving the first buken left or the last
            // buken right do nothing.
            if (index < 0 || index >= list.Count || other < 0 || other >= list.Count)
            {
                return;
            }
            UdtIOProjectBukenInf buken = list[index];
            list[index] = list[other];
            list[other] = buken;
            this.selectedBuken.Columns.Clear();
            this.addOutPutBuken();
        }

        /// <summary>
        /// グラフを出力します。全出力のときはすべての物件を出力対象にします
        /// </summary>
        private async Task<bool> outPutGraph(bool selectOnly, bool? denki, bool? kikai, bool? eisei, bool? kucho, ClientConstant.GRAPH_PATTERN pattern)
        {
            // For a full output every row's BUKEN_CHACK is set to true and left that way, so the
            // checks stay on after output returns.
            if (!selectOnly)
            {
                foreach (VmOutputGraph item in this.viewModel.OutputGraphData)
                {
                    item.BUKEN_CHACK = true;
                }
            }
            return await this.output(pattern, false, denki, kikai, eisei, kucho);
        }

        /// <summary>
        /// 概要分析比較を出力します (選択出力は選択物件、全出力は検索結果の全物件を、検索結果の列ごとに1行ずつ、続けて選択物件の概要分析の項目ごとに採用数値を)
        /// </summary>
        private async Task<bool> outPutBunsekiHikaku(bool selectOnly)
        {
            IEnumerable<UdtIOProjectBukenInf> source = selectOnly ? this.viewModel.SelectedBukenList : this.viewModel.BukenSearcResult;
            // A null source becomes empty, so an empty selection or no search result returns false
            // before any data is loaded.
            List<UdtIOProjectBukenInf> list = (source ?? Enumerable.Empty<UdtIOProjectBukenInf>()).ToList();
            if (list.Count == 0)
            {
                return false;
            }

            IEnumerable<UdtGaiyoBunsekiJoho> bunseki = await this.GetGaiyoBunsekiJoho();
            if (bunseki == null)
            {
                // If GetGaiyoBunsekiJoho gives null, an error is shown and false is returned, and
                // no file dialog opens.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            var sfd = new SaveFileDialog();
            sfd.Filter = "EXCELファイル (*.xlsx)|*.xlsx";
            sfd.FileName = Files.FILE_GAIYO_BUNSEKI_HIKAKU;
            bool? ret = sfd.ShowDialog();
            // Cancelling the save dialog returns true, the same as a completed save, and nothing
            // is written.
            if (!ret.HasValue || ret.Value != true) return true;

            var _xls = new XlsxCreator();
            _xls.CreateBook(sfd.FileName, 1);
            _xls.SheetNo = 0;
            // Row 0 holds headers and buken i goes to row i + 1. A search column that has no name
            // or no spreadInfoDicB entry is skipped, but its Excel column index is still used and
            // stays empty.
            for (int col = 0; col < this.searchResult.Columns.Count; col++)
            {
                string name = this.searchResult.Columns[col].Name;
                if (name == null || !this.spreadInfoDicB.ContainsKey(name))
                {
                    continue;
                }
                _xls.Pos(col, 0).Value = this.spreadInfoDicB[name].HeaderName;
                // If PropertyPath names no public property of UdtIOProjectBukenInf, property is
                // null and the whole column is written as null.
                PropertyInfo property = typeof(UdtIOProjectBukenInf).GetProperty(this.spreadInfoDicB[name].PropertyPath);
                for (int i = 0; i < list.Count; i++)
                {
                    _xls.Pos(col, i + 1).Value = property?.GetValue(list[i]);
                }
            }
            // Item columns follow the search columns in first-seen KOMOKU_NO order; for example,
            // with 20 search columns and item numbers [5, 8], item 8 goes to column 21.
            List<int?> komoku = bunseki.Select(x => x.KOMOKU_NO).Distinct().ToList();
            foreach (UdtGaiyoBunsekiJoho joho in bunseki)
            {
                int col = this.searchResult.Columns.Count + komoku.IndexOf(joho.KOMOKU_NO);
                // FindIndex takes the first buken with a matching BUKEN_NO. An entry for a buken
                // not in the list only writes its item header.
                int row = list.FindIndex(x => x.BUKEN_NO == joho.BUKEN_NO);
                // The header is written again for every entry, so the KOMOKU_NM of the last entry
                // with that item number is the one kept.
                _xls.Pos(col, 0).Value = joho.KOMOKU_NM;
                if (row >= 0)
                {
                    _xls.Pos(col, row + 1).Value = joho.SAIYO_SUTI;
                }
            }
            _xls.CloseBook(true);
            // Task.Yield returns control to the dispatcher once after the book is closed and
            // before the completion message is shown.
            await Task.Yield();

            MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
            return true;
        }
    }
}
