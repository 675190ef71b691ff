/*
 * Manages the editable names tied to TEI_KAKERITSU_CD codes in the pane's two row lists,
 * buzaiIchiranInf and buzaiIchiranHyoji. setTeiKakeName copies names from incoming detail records
 * onto matching rows, and reset_Click puts selected rows back to HYOJUN_TEI_KAKERITSU_NM. Both
 * write the names with item_PropertyChanged detached, register the code through
 * addChangedTeikaCdIfNotExists and raise isTeishutsuKakeritsuNmChanged. MakeTeiKakeNmBuffer
 * snapshots the names and clears that flag. On close, showSaveMessageBox uses the flag to either
 * save through teikakeSaveProc or restore the snapshot for the changed codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using DObject = K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.Base;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E012_010_BuzaiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E012_010_BuzaiSelect : PaneToolWindow
    {
        /// <summary>
        /// Does nothing unless SystemType is 1. A name is taken from a record only when the master
        /// row is flagged SONOTA_FLG and its name still equals the standard name, so a name already
        /// edited on the row is never replaced.
        /// </summary>
        public void setTeiKakeName(IEnumerable<DObject.DObjMeisaiRec> recList)
        {
            if (App.Current.SystemType == 1)
            {

                // ToList fixes the ordering once, so the loop below does not re-sort on each
                // enumeration.
                IEnumerable<DObject.DObjMeisaiRec> sortedRecList = recList.OrderBy(x => x.MeisaiInf.MST_TEI_KAKERITSU_CD).ToList();

                string currentTeiCode = string.Empty;
                bool currentTeiCodeInitialized = false;
                Dictionary<string, string> teiKakeNameRecord = new Dictionary<string, string>();

                // currentTeiCode lets a run of consecutive records with the code just applied skip
                // at once. A skipped record does not update it, so only a record that wins for a
                // code can start such a run.
                foreach (var modelData in sortedRecList)
                {
                    // Only the first detail with MOTO_TEI_KBN 0 supplies the name; a record
                    // without one is passed over.
                    UdtIOMeisaiDetail InrData =
                        modelData.MeisaiDetail.Where(x => x.MOTO_TEI_KBN == 0).FirstOrDefault();
                    string teiCode = modelData.MeisaiInf.TEI_KAKERITSU_CD;

                    if (InrData == null || teiCode == null) { continue; }

                    if (currentTeiCodeInitialized)
                    {
                        if (currentTeiCode == teiCode)
                            continue;
                    }
                    currentTeiCodeInitialized = false;

                    if (string.IsNullOrWhiteSpace(InrData.MEISAI_NM)) { continue; }

                    // The first record with a non-blank name for a code wins; later records for
                    // the same trimmed code are ignored.
                    if (teiKakeNameRecord.ContainsKey(teiCode.Trim())) { continue; }

                    // Codes are compared after trimming, with null treated as empty, so " A1" and
                    // "A1" match.
                    UdtReadBuzaiListRet masterData =
                        buzaiIchiranInf.Where(x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == (teiCode ?? string.Empty).Trim())
                            .FirstOrDefault();

                    if (masterData == null) { continue; }

                    //その他項目以外、または名称が異なるなら、処理終了
                    if (!masterData.SONOTA_FLG || masterData.TEI_KAKERITSU_NM != masterData.HYOJUN_TEI_KAKERITSU_NM) { continue; }

                    // Setting it here makes later records for the same code fail the
                    // name-equals-standard test as well.
                    masterData.TEI_KAKERITSU_NM = InrData.MEISAI_NM;

                    teiKakeNameRecord.Add(teiCode.Trim(), InrData.MEISAI_NM);

                    currentTeiCode = teiCode;
                    currentTeiCodeInitialized = true;

                }

                if (teiKakeNameRecord.Any())
                {
                    foreach (var nameRecord in teiKakeNameRecord)
                    {
                        string code = nameRecord.Key;
                        string name = nameRecord.Value;

                        // The key is already trimmed, so only the row side needs Trim. Every row
                        // with the code is renamed, not just the first.
                        foreach (UdtReadBuzaiListRet buzaiInf in buzaiIchiranInf.Where(x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == code))
                        {
                            // The code is registered before the row's name is overwritten.
                            this.addChangedTeikaCdIfNotExists(buzaiInf.TEI_KAKERITSU_CD, buzaiInf.TEI_KAKERITSU_NM);
                            // The handler is detached around the write so this programmatic change
                            // does not run item_PropertyChanged; it is reattached right after.
                            buzaiInf.PropertyChanged -= item_PropertyChanged;
                            buzaiInf.TEI_KAKERITSU_NM = name;
                            buzaiInf.PropertyChanged += item_PropertyChanged;


                            this.isTeishutsuKakeritsuNmChanged = true;
                        }

                        // The display list may not exist yet; when it does, its rows get the same
                        // name so the grid stays in step with buzaiIchiranInf.
                        if (this.buzaiIchiranHyoji != null)
                        {
                            foreach (UdtReadBuzaiListRet buzaiHyoji in this.buzaiIchiranHyoji.Where(x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == code))
                            {
                                buzaiHyoji.PropertyChanged -= item_PropertyChanged;
                                buzaiHyoji.TEI_KAKERITSU_NM = name;
                                buzaiHyoji.PropertyChanged += item_PropertyChanged;
                            }
                        }
                    }

                    if (this.buzaiIchiranHyoji != null)
                    {
                        this.setTeishutsuKakeritsuCellColor();
                    }

                    this.isTeishutsuKakeritsuNmChanged = true;
                }

                // Runs over the caller's full list, not the filtered one, so every record whose
                // code has a master row takes that row's current name, edited or not. Records
                // without a match keep their own name.
                foreach (DObject.DObjMeisaiRec item in recList)
                {
                    var masterData = buzaiIchiranInf.Where(x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == (item.MeisaiInf.TEI_KAKERITSU_CD ?? string.Empty).Trim()).FirstOrDefault();
                    if (masterData != null)
                    {
                        item.MeisaiInf.TEI_KAKERITSU_NM = masterData.TEI_KAKERITSU_NM;
                    }
                }
            }
        }
        /// <summary>
        /// The reload message goes to the other screen only when the save reports true.
        /// </summary>
        public async void save_Click(object sender, RoutedEventArgs e)
        {
            if (await this.teikakeSaveProc())
            {
                Broadcaster.Post(this.Name, E012_009_KakeDataSelectInfo.Name, "ReLoadScreenData");
            }
        }

        private void reset_Click(object sender, RoutedEventArgs e)
        {
            // Whole-grid and whole-column selections both cover every row. Otherwise each selected
            // block adds its rows: Row 2 with RowCount 3 adds rows 2, 3 and 4. Overlapping blocks
            // can add a code twice, and the second pass then finds nothing left to change.
            List<string> targetCdList = new List<string>();
            List<UdtReadBuzaiListRet> buzaiList = this.buzaiList.ItemsSource as List<UdtReadBuzaiListRet>;
            CellRange range = this.buzaiList.SelectedRanges.FirstOrDefault();

            if (range.RangeType == CellRangeType.All)
            {
                foreach (UdtReadBuzaiListRet buzai in buzaiList)
                {
                    targetCdList.Add(buzai.TEI_KAKERITSU_CD);
                }
            }
            else if (range.RangeType == CellRangeType.Columns)
            {
                foreach (UdtReadBuzaiListRet buzai in buzaiList)
                {
                    targetCdList.Add(buzai.TEI_KAKERITSU_CD);
                }
            }
            else
            {
                foreach (CellRange cellrange in this.buzaiList.SelectedRanges)
                {
                    for (int i = cellrange.Row; i < cellrange.Row + cellrange.RowCount; i++)
                    {
                        targetCdList.Add(buzaiList[i].TEI_KAKERITSU_CD);
                    }
                }
            }
            // UI反映
            foreach (string code in targetCdList)
            {
                // Unlike setTeiKakeName, codes are matched exactly here, without Trim. Only rows
                // whose name differs from the standard name are touched and counted as changes.
                foreach (UdtReadBuzaiListRet listData in this.buzaiIchiranInf.Where(x => x.TEI_KAKERITSU_CD == code))
                {
                    if (listData.TEI_KAKERITSU_NM != listData.HYOJUN_TEI_KAKERITSU_NM)
                    {
                        this.isTeishutsuKakeritsuNmChanged = true;
                        this.addChangedTeikaCdIfNotExists(listData.TEI_KAKERITSU_CD, listData.TEI_KAKERITSU_NM);

                        listData.PropertyChanged -= item_PropertyChanged;
                        listData.TEI_KAKERITSU_NM = listData.HYOJUN_TEI_KAKERITSU_NM;
                        listData.PropertyChanged += item_PropertyChanged;
                    }
                }

                if (this.buzaiIchiranHyoji != null)
                {
                    foreach (UdtReadBuzaiListRet listData in this.buzaiIchiranHyoji.Where(x => x.TEI_KAKERITSU_CD == code))
                    {
                        if (listData.TEI_KAKERITSU_NM != listData.HYOJUN_TEI_KAKERITSU_NM)
                        {
                            listData.PropertyChanged -= item_PropertyChanged;
                            listData.TEI_KAKERITSU_NM = listData.HYOJUN_TEI_KAKERITSU_NM;
                            listData.PropertyChanged += item_PropertyChanged;
                        }
                    }
                }
            }

            // 総見の色を変える
            this.setTeishutsuKakeritsuCellColor();

        }

        /// <summary>
        /// Returns true when closing may go on: nothing changed, the save succeeded, or the user
        /// chose discard. It returns false on a failed save and on Cancel, which is offered only
        /// when the owner is not a PaneToolWindow.
        /// </summary>
        public bool showSaveMessageBox(object OwnerWindow)
        {
            // A non-PaneToolWindow owner gets a dialog owned by OwnerWin with Cancel offered; a
            // PaneToolWindow owner gets Yes/No only.
            bool isMain = false;

            if (!(OwnerWindow is PaneToolWindow))
            {
                isMain = true;
            }

            // With no name changes there is nothing to ask, so closing may proceed.
            if (!this.isTeishutsuKakeritsuNmChanged)
            {
                return true;
            }

            bool result = false;

            MessageBoxResult res;

            if (isMain)
            {
                res = MessageBox.Show(
                        this.OwnerWin,
                        string.Format(Message.QE012_001,
                            K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.
                CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO)),
                        this.Title,
                        MessageBoxButton.YesNoCancel,
                        MessageBoxImage.Question);
            }
            else
            {
                res =
                    MessageBox.Show(
                    string.Format(Message.QE012_001,
                        K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.
                                CaptionChange(8650, 0, Display.TXT_SUBMIT_RATIO)),
                                this.Title,
                                MessageBoxButton.YesNo,
                                MessageBoxImage.Question);
            }

            if (res == MessageBoxResult.Yes)
            {
                // 保存が終わるまでディスパッチャのメッセージを回して待つ
                Task<bool> task = this.teikakeSaveProc();
                // The method is synchronous, so it runs a nested dispatcher loop until the save
                // task ends; the UI stays responsive and the await inside teikakeSaveProc can
                // resume on this thread.
                var frame = new System.Windows.Threading.DispatcherFrame();
                task.ContinueWith(A => frame.Continue = false);
                // If the task finished already, the nested loop is skipped.
                if (!task.IsCompleted) System.Windows.Threading.Dispatcher.PushFrame(frame);
                // A save that throws (the server cannot be reached) counts as a failed save.
                result = task.Status == TaskStatus.RanToCompletion && task.Result;
                if (task.IsFaulted) MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (res == MessageBoxResult.No)
            {
                this.discardChangedTeikakeName();
                result = true;
            }
            else
            {
                // Cancel, or closing the dialog, gives None and stops the close.
                result = false;
            }

            return result;
            
        }

        /// <summary>
        /// Only codes present in changedTeiKakeCd are restored, each to the name captured by
        /// MakeTeiKakeNmBuffer. Codes changed after the snapshot but missing from it are left as
        /// they are.
        /// </summary>
        private void discardChangedTeikakeName()
        {
            foreach (KeyValuePair<string, string> name in this.teiKakeNmBuffer.Where(x => this.changedTeiKakeCd.ContainsKey(x.Key)))
            {
                this.changeTeiKakeNm(name.Key, name.Value, CHANGE_TYPE.DISCARD);
            }

            // The grid is refreshed and recoloured after all names are restored, and the flag is
            // cleared so a second close asks nothing.
            this.buzaiList.RefreshCellValue();
            this.setTeishutsuKakeritsuCellColor();

            this.isTeishutsuKakeritsuNmChanged = false;
        }

        /// <summary>
        /// Call before edits start, since the snapshot is the state a discard returns to. Each code
        /// keeps the name of its first row; a null code becomes an empty key and a null name an
        /// empty string.
        /// </summary>
        public void MakeTeiKakeNmBuffer()
        {
            if (this.buzaiIchiranHyoji != null)
            {
                this.teiKakeNmBuffer = buzaiIchiranHyoji.GroupBy(x => x.TEI_KAKERITSU_CD)
            .ToDictionary(x => x.Key ?? string.Empty, x => x.First().TEI_KAKERITSU_NM ?? string.Empty);
            }
            // The flag is cleared even when there is no display list, in which case the old
            // snapshot stays.
            this.isTeishutsuKakeritsuNmChanged = false;
        }
    }
}
