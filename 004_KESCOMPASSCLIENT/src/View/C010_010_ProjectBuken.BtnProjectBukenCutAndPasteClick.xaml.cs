/*
 * Handles the cut-and-paste button for the project/property grids. It collects the rows selected
 * in the property grid and keeps a single row as the pending copy. After a move check, it either
 * runs the cut flow or opens the copy dialog. The parent flag of the first pending row decides
 * what is reloaded: null reloads the property grid, true the project grid, and false the tree. On
 * success the pending list and the paste and cut flags are cleared, and the out-of-range click
 * flag is reset once the move check has been reached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 選択した物件をコピーし、移動先へ貼り付けます
        /// </summary>
        private async Task btnProjectBukenCutAndPaste_Click(object sender, RoutedEventArgs e)
        {
            // The collected rows become the pending copy list only when exactly one row is
            // selected.
            IList<UdtIOProjectBukenInf_List> selectList = new List<UdtIOProjectBukenInf_List>();

            var spread = this.bukenSpread;

            if (spread != null)
            {
                foreach (var item in this.getDispSelectedItems(spread))
                {
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DEF_3 && this.activeMode == PJ_BK_MODE.BUKEN)
                    {
                        // 貼付け先の物件列に総括モード区分等がすでに登録されているので、nullを入れる（外部システム連携により登録されるのでもし残っていると総括物件になる）
                        // コピー元は関係ないので、貼付け時に含めないためここで実施
                        item.KYODO_KIGYOTAI_NM = null;
                        item.SOKATSU_MODE_KBN = null;
                        item.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                    }

                    selectList.Add(item);
                }
            }

            this.brinetro_com = new DALRIVO_common();

            // A new DALRIVO_common is stored on the field on every click, and only the first
            // selected row's estimate code is tested. If the test is true, an information message
            // is shown and the method returns before the try block, so rangaiClickFlg is not
            // reset.
            if (selectList.Count > 0 && brinetro_com.IsTeiBuken_DALRIVO(selectList.First().MITSUMORICODE_TXT))
            {
                MessageBox.Show(Message.IC010_015, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // 場所の名称(物件、プロジェクト)
            if (selectList.Count < 1)
            {
                MessageBox.Show(string.Format(Message.EC010_015, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (selectList.Count > 1)
            {
                MessageBox.Show(Message.IC010_010, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                // Only a one-row selection replaces copyBukenList, sets the paste flag and clears
                // the cut flag. After the messages for zero or several rows, the method still goes
                // on to the move check with whatever list and flags were already set.
                this.copyBukenList = selectList;
                // 貼付けフラグをtrueに変更
                haritsukeFlg = true;
                kiriHariFlg = false;
            };

            // The finally block resets rangaiClickFlg whenever this try is entered, including its
            // early returns and any exception.
            try
            {
                // When chkMovePjBkInf returns false, nothing else runs except the finally block.
                if (await this.chkMovePjBkInf(true, true))
                {
                    var selectProjectInfo = default(UdtProjectInf);

                    var selectInf = default(UdtIOProjectBukenInf_List);

                    // 移動先選択画面を表示するかどうか
                    bool dialogno = this.rangaiClickFlg;

                    // プロジェクト列範囲内でクリックされたか
                    var jujen = default(CellRange);

                    // jujenRowIndex stays -1 unless an active property row is found below, and it
                    // is later passed to refreshOyaBukenSpread. kataIndex, the number of rows to
                    // select afterwards, stays 1 unless a cut is under way and the project grid
                    // cannot be sorted; in that case it becomes the pending row count, for example
                    // 3.
                    var jujenRowIndex = -1;

                    // 貼付け上文が必要か
                    int kataIndex = 1;

                    // プロジェクト帳票用
                    var pjReportFlg = this.copyBukenList.FirstOrDefault().OYA_BUKEN_FLG;
                    // These reads and pjReportFlg come from the first pending row, so they need
                    // copyBukenList to hold at least one row.
                    var sinProjectNo = this.copyBukenList.FirstOrDefault().DISP_NO;
                    var selectProjectNo = this.copyBukenList.FirstOrDefault().PROJECT_NO;

                    // 貼付け上文が必要かどうかを計算する
                    if (this.kiriHariFlg && !projectSpread.CanUserSortColumns)
                    {
                        // プロジェクト切り貼り編集：貼付け上文を表示する設定
                        kataIndex = this.copyBukenList.Count();
                    };

                    // A null parent flag takes the property-level path, which needs a selected
                    // project as the source. Without one, an error is shown and the method
                    // returns.
                    if (pjReportFlg == null)
                    {
                        // 移動元プロジェクト
                        if (this.SelectedPjList == null)
                        {
                            MessageBox.Show(string.Format(Message.EC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return;
                        }

                        // The target project info wraps the result of GetCopy rather than
                        // SelectedPjList itself.
                        selectProjectInfo = new UdtProjectInf(this.SelectedPjList.GetCopy());

                        // When the click was inside the grid range, the property grid's selected
                        // row becomes the paste target, and its active index seeds the selection
                        // restored later.
                        if (!dialogno)
                        {
                            // 移動先プロジェクト
                            selectInf = this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

                            if (this.bukenSpread.ActiveRowIndex >= 0)
                            {
                                // For a cut within the same project onto a later row, the index is
                                // shifted up. Take the active row as 10. With three pending rows
                                // whose DISP_NO is below the target, the index becomes 10 - 3 = 7;
                                // with kataIndex 1, it becomes 9.
                                jujenRowIndex = this.bukenSpread.ActiveRowIndex;

                                // プロジェクト切り貼り編集：貼付け上文を表示する設定
                                if (this.kiriHariFlg)
                                {
                                    //移動するプロジェクト番号は移動先選択したなプロジェクトは同一プロジェクト且つ
                                    if (selectInf.PROJECT_NO == selectProjectNo && selectInf.DISP_NO > sinProjectNo && !projectSpread.CanUserSortColumns)
                                    {
                                        //[貼付け上文]を選択した場合
                                        if (kataIndex != 1)
                                        {
                                            //[貼付け上文]を表示と同じなので[次行]と同じ処理を行う
                                            jujenRowIndex = this.bukenSpread.ActiveRowIndex - this.copyBukenList.Where(x => x.DISP_NO < selectInf.DISP_NO).Count();
                                        }
                                        else
                                        {
                                            //非表示の場合
                                            jujenRowIndex = this.bukenSpread.ActiveRowIndex - kataIndex;
                                        }
                                    }

                                    // A cut pasted onto one of its own pending rows is refused
                                    // with a warning, and the method returns.
                                    if (this.copyBukenList.Where(x => x.BUKEN_NO == selectInf.BUKEN_NO).Count() > 0)
                                    {
                                        MessageBox.Show(Message.WC010_002, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                        return;
                                    }
                                }

                                // The selection to restore starts at jujenRowIndex and spans
                                // kataIndex rows. jujen is only built in this branch, so on every
                                // other path it stays null.
                                jujen = new CellRange(jujenRowIndex, -1, kataIndex, -1);
                            }
                        }
                    }

                    // This holds the result of the cut flow or the dialog. Only true leads to
                    // reloading and to clearing the pending state; false or null leaves
                    // copyBukenList and the flags as they are.
                    bool? existenceParentBuken = false;

                    // 切り貼り編集中
                    if (this.kiriHariFlg)
                    {
                        // During a cut, a first pending row whose parent flag is false ends the
                        // method without calling splitDisplay.
                        if (pjReportFlg == false)
                        {
                            return;
                        }

                        // プロジェクト切り貼りを開始
                        existenceParentBuken = await this.splitDisplay(this.copyBukenList, selectProjectInfo, selectInf);
                    }
                    else
                    {
                        // Outside a cut, the copy dialog receives the pending rows, the target
                        // project info and the target row. It is shown modally, owned by this
                        // window and centred on screen, and its dialog result becomes the outcome.
                        J030_030_PjBkCopy_dalrivo pjBkCopy = new J030_030_PjBkCopy_dalrivo(copyBukenList, selectProjectInfo, selectInf);

                        pjBkCopy.Owner = this;
                        pjBkCopy.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                        // プロジェクト/物件を開く
                        existenceParentBuken = pjBkCopy.ShowDialog();
                    }

                    if (existenceParentBuken == true)
                    {
                        var dispaReset = default(CellRange);

                        if (pjReportFlg == null)
                        {
                            // フィルターを初期化して
                            this.bukenSpread.FilterDescriptions.Clear();

                            await this.refreshBukenSpread(this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);

                            // Without a saved target, the last kataIndex rows are selected. For
                            // example, with 20 rows and kataIndex 1, the range starts at row 19.
                            if (!dialogno && jujen != null)
                            {
                                dispaReset = jujen;
                            }
                            else
                            {
                                // 最新行を指定するように計算
                                dispaReset = new CellRange(this.bukenSpread.Rows.Count - kataIndex, -1, kataIndex, -1);
                            }

                            this.bukenSpread.Select(dispaReset);
                            // UpdateLayout forces a layout pass after Select, so ShowCell scrolls
                            // to the row within the reloaded grid.
                            this.bukenSpread.UpdateLayout();
                            this.bukenSpread.ShowCell(dispaReset.Row, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                            this.bukenSpread.Focus();
                        }
                        else if (pjReportFlg.Value)
                        {
                            // フィルターを初期化して
                            this.projectSpread.FilterDescriptions.Clear();

                            // jujenRowIndex is still -1 here, because only the null-flag path sets
                            // it. The property grid is then reloaded only if the project grid has
                            // rows.
                            await this.refreshOyaBukenSpread(null, false, jujenRowIndex);

                            if (projectSpread.Rows.Count > 0)
                            {
                                await this.refreshBukenSpread(null);
                            }

                            // jujen is only built when the parent flag is null, so this branch
                            // always selects the last kataIndex rows of the project grid.
                            if (!dialogno && jujen != null)
                            {
                                dispaReset = jujen;
                            }
                            else
                            {
                                // 最新行を指定するように計算
                                dispaReset = new CellRange(this.projectSpread.Rows.Count - kataIndex, -1, kataIndex, -1);
                            }

                            this.projectSpread.Select(dispaReset);
                            this.projectSpread.UpdateLayout();
                            this.projectSpread.ShowCell(dispaReset.Row, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                            this.projectSpread.Focus();
                        }
                        else
                        {
                            // 直接ツリー内容を表示します。
                            await this.refreshTree(this.currentTree.Tree);

                            // For a false parent flag, the tree is redrawn instead of a grid, and
                            // focus still moves to the project grid.
                            this.projectSpread.Focus();
                        };

                        // プロジェクト/物件切貼りデータが存在する場合
                        if (this.kiriHariFlg)
                        {
                            // 物件情報が切貼りした場合
                            if (this.copyBukenList.Any(x => x.BUKEN_NO == ((App)Application.Current).bukenInfo.BUKEN_NO))
                            {
                                // 物件情報初期化
                                ((App)Application.Current).bukenInfo.BUKEN_NO = null;
                                ((App)Application.Current).bukenInfo.PROJECT_NO = null;
                                ((App)Application.Current).bukenInfo.BUKEN_NM_1 = null;
                                ((App)Application.Current).bukenInfo.BUKEN_NM_2 = null;
                                ((App)Application.Current).bukenInfo.SEDAI_KANRI_NO = null;
                                ((App)Application.Current).bukenInfo.TEI_KAKERITSU_SEDAI_NO = null;
                                ((App)Application.Current).bukenInfo.MITSUMORICODE_TXT = null;
                                ((App)Application.Current).bukenInfo.KANZAN_KBN = null;
                                ((App)Application.Current).bukenInfo.SEKO_MENSEKI = null;
                                ((App)Application.Current).bukenInfo.NOBEYUKA_MENSEKI = null;

                                // If the currently open property was among the cut rows, its
                                // app-wide fields have just been cleared, and option code DEF_3
                                // also clears three option-specific fields.
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DEF_3)
                                {
                                    ((App)Application.Current).bukenInfo.KYODO_KIGYOTAI_NM = null;
                                    ((App)Application.Current).bukenInfo.HACHUSAKI_NM = null;
                                    ((App)Application.Current).bukenInfo.SOKATSU_ARARI_NYURYOKUZUMI_FLG = null;
                                }
                            };
                        };

                        // プロジェクト/物件切貼りデータを初期化します
                        this.copyBukenList = new List<UdtIOProjectBukenInf_List>();
                        // Resetting here means the next click starts with an empty pending list
                        // and both flags off.
                        this.haritsukeFlg = false;
                        this.kiriHariFlg = false;
                    }
                };
            }
            finally
            {
                // 範囲外クリック後 切貼りボタンクリック画面終了するとき、範囲外クリックフラグをリセットします(false)
                this.rangaiClickFlg = false;
            }
        }
    }
}
