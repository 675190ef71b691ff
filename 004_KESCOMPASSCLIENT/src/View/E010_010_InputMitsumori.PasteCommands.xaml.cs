/*
 * Partial-class members of the InputMitsumori window that deal with pasting. They build shortcut
 * text for ribbon tips and menu items, and they check clipboard lines against the active panel's
 * YakanKbnList. They unlock and relock a block of grid cells, and they check whether a tree or
 * spread paste is allowed. PasteAsync does no pasting itself; it stores a delegate as the active
 * spread's PasteDispatcher, and that delegate routes on the column header name to yotoSekoNmPaste
 * or KakeritsuCdPaste. The tree checks read the shared MitViewModel.CopyBuffer, the clipboard text
 * and the active panel's current node, and return false when a cut source panel fails its checks,
 * the names differ or the depth limit is exceeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using K_BH_CLIENT;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region RibbonTip
        /// <summary>
        /// RibbonTip用の説明文を取得する
        /// <param name="key">キー</param>
        /// </summary>
        private string getToolTipDescription(string key)
        {
            // Wraps the key text between the Display.TXT_KAKO_MAE prefix and the
            // Display.TXT_KAKO_ATO suffix, with nothing else added.
            return Display.TXT_KAKO_MAE + key + Display.TXT_KAKO_ATO;
        }
        /// <summary>
        /// RibbonTip用の説明文を取得する
        /// <param name="modifierKey">修飾キー</param>
        /// <param name="key">キー</param>
        /// </summary>
        private string getToolTipDescription(string modifierKey, string key)
        {
            // Builds the inner text with getMenuItemDescription, so a tooltip and a menu item for
            // the same shortcut show the same combination; only the surrounding prefix and suffix
            // differ.
            return Display.TXT_KAKO_MAE + getMenuItemDescription(modifierKey, key) + Display.TXT_KAKO_ATO;
        }
        /// <summary>
        /// MenuItem用の説明文を取得する
        /// <param name="modifierKey">修飾キー</param>
        /// <param name="key">キー</param>
        /// </summary>
        private string getMenuItemDescription(string modifierKey, string key)
        {
            // Plain concatenation with Display.TXT_SIGN_PLUS between the parts; an empty modifier
            // still yields the separator followed by the key.
            return modifierKey + Display.TXT_SIGN_PLUS + key;
        }
        #endregion
        #region その他編集
        /// <summary>
        /// 行を白紙表示化する
        /// </summary>
        public async void Haijo(bool pushUndoFlg)
        {
            // pushUndoFlg is passed on unchanged; UchiwakeAllHaijoAsync does all of the work.
            this.UchiwakeAllHaijoAsync(pushUndoFlg);
        }

        /// <summary>
        /// 「全表に明細貼付」で貼付け可能かチェックする
        /// </summary>
        /// <returns>貼付け可能：true,不可能：false</returns>
        private bool check_CopyData_zenMeisai()
        {
            string ReadText;
            string[] buffer = null;
            ReadText = System.Windows.Clipboard.GetText();
            // The clipboard text is split into lines on Environment.NewLine, and empty entries are
            // dropped, so a trailing newline from a copied column adds no empty line to check.
            buffer = ReadText.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (ReadText != null)
            {
                int i = 0;

                // Counts the lines whose text exactly equals some YAKAN_NM in the active panel's
                // BukenInitData.YakanKbnList; DefaultIfEmpty().First() yields null when no entry
                // matches, so unmatched lines are not counted.
                foreach (string dt in buffer)
                {
                    UdtYakanKbnB dr = ActivePanel.BukenInitData.YakanKbnList.Where(r => r.YAKAN_NM == dt).DefaultIfEmpty().First();

                    if (dr != null)
                        i++;
                }
                // Passes only when every line matched; for example, three lines with two matches
                // gives i = 2 against a count of 3 and returns false. Clipboard text with no
                // non-empty lines leaves the buffer empty, so 0 equals 0 and the check returns
                // true.
                if (i == buffer.Count())
                    return true;
            }
            else
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// 「全表に明細貼付」で貼付け可能かチェックする
        /// </summary>
        /// <returns>貼付け可能：true,不可能：false</returns>
        private bool yakanCanPaste_zenMeisai(string ColumnName)
        {
            bool retPaste = false;
            // Only the column whose name equals ActivePanel.retsuYakanKubun.Name can pass; any
            // other column returns false without reading the clipboard.
            if (ColumnName == ActivePanel.retsuYakanKubun.Name)
            {
                if (!check_CopyData_zenMeisai()) return false;
                retPaste = true;
            }
            return retPaste;
        }
        /// <summary>
        /// 「全表に明細貼付」選択セルを編集可能にする
        /// </summary>
        /// <returns>void</returns>
        private void unlockYakanCells_zenMeisai(CellRange range, KSpreadGrid targetSpread)
        {
            // The block is addressed from the active cell rather than from range.Row and
            // range.Column, so the active cell is taken as the block's top-left corner. Only
            // range.RowCount and range.ColumnCount come from the range.
            int columnNo = targetSpread.ActiveColumnIndex;
            int rowNo = targetSpread.ActiveRowIndex;
            // A range of exactly one cell unlocks only the active cell, with no bounds check.
            if (range.ColumnCount > 1 || range.RowCount > 1)
            {
                for (int cc = 0; cc < range.ColumnCount; cc++)
                {
                    columnNo = targetSpread.ActiveColumnIndex + cc;
                    for (int rc = 0; rc < range.RowCount; rc++)
                    {
                        rowNo = targetSpread.ActiveRowIndex + rc;
                        // Rows past the last sheet row and columns past the last sheet column are
                        // skipped, so a paste block that overhangs unlocks only the cells that exist.
                        if (rowNo < targetSpread.Rows.Count<Row>() && columnNo < targetSpread.Columns.Count)
                            targetSpread.Rows[rowNo].Cells[columnNo].Locked = false;
                    }
                }
            }
            else
            {
                targetSpread.ActiveCell.Locked = false;
            }
        }
        /// <summary>
        /// 「全表に明細貼付」選択セルを編集不可にする
        /// </summary>
        /// <returns>void</returns>
        private void lockYakanCells_zenMeisai(CellRange range, KSpreadGrid targetSpread)
        {
            // Counterpart of unlockYakanCells_zenMeisai. It sets Locked back to true over a block
            // addressed the same way, from the active cell and spanning range.RowCount by
            // range.ColumnCount.
            int columnNo = targetSpread.ActiveColumnIndex;
            int rowNo = targetSpread.ActiveRowIndex;

            // A single-cell range relocks only the active cell, matching the single-cell branch of
            // the unlock routine.
            if (range.ColumnCount > 1 || range.RowCount > 1)
            {
                for (int cc = 0; cc < range.ColumnCount; cc++)
                {
                    columnNo = targetSpread.ActiveColumnIndex + cc;
                    for (int rc = 0; rc < range.RowCount; rc++)
                    {
                        // This loop counts rows downward from the active row, as the unlock routine
                        // does, and checks both row and column bounds before touching a cell.
                        rowNo = targetSpread.ActiveRowIndex + rc;
                        if (rowNo > -1
                            && rowNo < targetSpread.Rows.Count
                            && columnNo > -1
                            && columnNo < targetSpread.Columns.Count)
                        {
                            targetSpread.Rows[rowNo].Cells[columnNo].Locked = true;
                        }
                    }
                }
            }
            else
            {
                targetSpread.ActiveCell.Locked = true;
            }
        }
        #endregion
        #region 貼付
        /// <summary>
        /// 貼付け処理
        /// </summary>
        /// <param name="kbn">着色区分（"0"：フォント黒,"1"：フォント赤,"2"：フォント青）</param>
        public async Task<bool> PasteAsync(E010_MitsumoriCommon.PASTE_KBN kbn)
        {
            //ペースト後の動作
            Paste_DisipatchOperation action =
                (GC_CLIENT_CUSTOM.KSpreadGrid targetSpread, GrapeCity.Windows.SpreadGrid.CellRange targetRange, string targetColHeadRetNm, bool isOtherWorksheetPasting) =>
                {
                    // Only the YOTO_SEKO and MEISAI_TN headers run extra work. The KAKERITSU_CD
                    // header and every other header fall through to the final return true.
                    switch (targetColHeadRetNm)
                    {
                        // 摘要CD 与伝文NM
                        case E010_MitsumoriCommon.HAS_HEADER_RETSU_YOTO_SEKO:
                            // .Result blocks the handler until yotoSekoNmPaste finishes, and the
                            // handler returns that task's boolean.
                            if (yotoSekoNmPaste().Result)
                                return true;
                            else
                                return false;
                        case E010_MitsumoriCommon.HAS_HEADER_RETSU_KAKERITSU_CD:
                            break;
                        case E010_MitsumoriCommon.HAS_HEADER_RETSU_MEISAI_TN:
                            // The MEISAI_TN header leads to KakeritsuCdPaste, which performs the
                            // grid paste itself and then refills the clipboard. The handler waits
                            // on its result in the same blocking way.
                            if (KakeritsuCdPaste().Result)
                                return true;
                            else
                                return false;
                        default:
                            break;
                    }
                    return true;
                };

            // The delegate is stored only on the active panel's spread, and the method returns
            // true at once, without pasting anything.
            this.ActivePanel.spread.PasteDispatcher = action;
            return true;
        }
        /// <summary>
        /// 摘要CD 与伝文NM貼付け処理
        /// </summary>
        private async Task<bool> yotoSekoNmPaste()
        {
            // The progress bar is bound to the active panel with the Generic type. Its Description
            // is set only when DispInputKbn is 1.
            E010_InputMitsumoriProgressBar progressBar = new E010_InputMitsumoriProgressBar(this.ActivePanel, null, false, E010_MitsumoriCommon.ProgressBarType.Generic);
            if (this.ActivePanel.ViewModel.DispInputKbn == 1)
            {
                progressBar.Description = "Processing";
            }
            // The Action is built and invoked at once on the calling thread, so all of its steps
            // finish before the progress bar is hidden.
            new Action(() =>
            {
                GC_CLIENT_CUSTOM.KSpreadGrid spread = this.ActivePanel.spread;

                var actCell = spread.ActiveCell;
                var actCellPos = actCell.Position;

                #region 決定...BLOCK聳
                // アクティブセル位置の値を退避
                CellPosition moveActiveCell = actCellPos;
                #endregion
                #region 貼付けデータ取得 ...BLOCK聳
                int pasteRowCount = 0;
                int pasteColCount = 0;

                DObjMitsumoriColumnHeader intxtColumnHeader = new DObjMitsumoriColumnHeader();
                #endregion
                // Counts, across all selected ranges, each selected column whose header ItemName
                // is KAMOKU_CD. pasteRowCount therefore grows by one per matching column, not per
                // row; for example, two ranges that each cover one KAMOKU_CD column give 2.
                // pasteColCount keeps the offset of the last match within its range.
                foreach (CellRange iRange in spread.SelectedRanges)
                {
                    for (int colCnt = 0; colCnt < iRange.ColumnCount; colCnt++)
                    {
                        intxtColumnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[iRange.Column + colCnt].Name);
                        if (intxtColumnHeader.ItemName == "KAMOKU_CD")
                        {
                            pasteRowCount++;
                            pasteColCount = colCnt;
                        }
                    }
                }
                // The status text is set through Dispatcher.Invoke, so it is applied on the
                // window's dispatcher thread.
                this.Dispatcher.Invoke(() => this.SetStatusPath(Message.BackgroundProccessing));
                progressBar.Show();
                // The message counts batches of 50 and shows the total on both sides; for example,
                // a count of 120 gives Math.Ceiling(2.4) = 3 and displays "3/3".
                progressBar.SetProgressMessage(Math.Ceiling((decimal)pasteRowCount / 50).ToString() + "/" + Math.Ceiling((decimal)pasteRowCount / 50).ToString());

                // Above 50, the message steps through "1/3", "2/3" and "3/3" in a tight loop, with
                // no other work between the steps.
                if (pasteRowCount > 50)
                {
                    for (int i = 1; i <= (int)Math.Ceiling((decimal)pasteRowCount / 50); i++)
                    {
                        progressBar.SetProgressMessage(i.ToString() + "/" + Math.Ceiling((decimal)pasteRowCount / 50).ToString());
                    }
                }
            }).Invoke();
            // The bar is hidden once the Action returns, and the method always reports true.
            progressBar.Hide();
            return true;
        }
        /// <summary>
        /// 掛率CD貼付け処理
        /// </summary>
        private async Task<bool> KakeritsuCdPaste()
        {
            // アクティブセル
            GrapeCity.Windows.SpreadGrid.Cell activeCell = null;
            activeCell = ActivePanel.spread.ActiveCell;
            // アクティブセル位置
            GrapeCity.Windows.SpreadGrid.CellPosition activecellpos = activeCell.Position;
            // 明細情報カラムHEADER情報
            DObjMitsumoriColumnHeader intxtColumnHeader = new DObjMitsumoriColumnHeader();
            int pasteRowCount = 0;
            bool isLoadHaitaTree = false;
            //範囲選択
            CellRange tmpYotoSekoRange = ActivePanel.spread.SelectedRanges[0];

            // Looks for a selected column whose header ItemName is MEISAI_TN and whose MototeiKbn
            // is 0. The inner break only ends the column scan, and the check further down stops
            // the outer loop at the first range that qualifies.
            foreach (CellRange iRange in ActivePanel.spread.SelectedRanges)
            {
                for (int colCnt = 0; colCnt < iRange.ColumnCount; colCnt++)
                {
                    intxtColumnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(ActivePanel.spread.Columns[iRange.Column + colCnt].Name);
                    if (intxtColumnHeader.ItemName == "MEISAI_TN" && intxtColumnHeader.MototeiKbn == 0)
                    {
                        isLoadHaitaTree = true;
                        break;
                    }
                }

                if (isLoadHaitaTree)
                {
                    // The multi-row loop ends with break on its first pass, so it, like the
                    // single-row branch, uses only iRange.Row. For the KD3 and KD4 view types, an
                    // even row is moved to the next odd row; for example, row 4 becomes 5.
                    if (iRange.RowCount > 1)
                    {
                        for (int rowCnt = 0; rowCnt < iRange.RowCount; rowCnt++)
                        {
                            pasteRowCount = iRange.Row + rowCnt;
                            if (ActivePanel.ViewModel.ViewType != null && (ActivePanel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.KD3 || ActivePanel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.KD4))
                            {
                                if (pasteRowCount % 2 == 0)
                                {
                                    pasteRowCount++;
                                }
                            }
                            break;
                        }
                    }
                    else
                    {
                        pasteRowCount = iRange.Row;
                        if (ActivePanel.ViewModel.ViewType != null && (ActivePanel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.KD3 || ActivePanel.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.KD4))
                        {
                            if (pasteRowCount % 2 == 0)
                            {
                                pasteRowCount++;
                            }
                        }
                    }
                }

                if (isLoadHaitaTree)
                    break;

            }

            // When no qualifying column was found, nothing is pasted and the method still
            // reports success.
            if (!isLoadHaitaTree)
            {
                return true;
            }

            #region ペースト操作...BLOCK聳

            #region クリップボード貼り付け...BLOCK聳
            // Order matters here. The grid pastes from the clipboard first, the clipboard is then
            // cleared, and only then is it refilled from the saved range by
            // DataControl.setClipboard.
            this.ActivePanel.spread.Paste();
            #endregion

            #region クリップボードCLEAR...BLOCK聳
            System.Windows.Clipboard.Clear();
            #endregion

            #region クリップボードCOPY...BLOCK聳
            // The spread is passed by ref to setClipboard, and the range is the one saved before
            // the paste, not the current selection.
            this.ActivePanel.DataControl.setClipboard(tmpYotoSekoRange, ref this.ActivePanel.spread);
            #endregion

            #endregion

            return true;
        }
        /// <summary>
        /// 単価貼付け後、貼付け行の名称CD・摘要CD・科目CDをクリアする
        /// </summary>
        private void tankaEditPaste_OPCD13()
        {
            // After a unit-price paste, collects the affected rows and blanks their MEISHO_CD,
            // TEKIYO_CD and KAMOKU_CD on the row view models.
            GC_CLIENT_CUSTOM.KSpreadGrid spread = ActivePanel.spread;
            // アクティブセル位置
            GrapeCity.Windows.SpreadGrid.CellPosition activecellpos = spread.ActiveCell.Position;
            int pasteRowCount = 0;
            List<int> pasteRows = new List<int>();
            bool isTankaColumn = false;
            //範囲選択
            CellRange tmpRange = spread.SelectedRanges[0];

            // Unlike KakeritsuCdPaste, this collects every row of a qualifying range.
            // isTankaColumn is never reset, so once one range has a MEISAI_TN column with
            // MototeiKbn 0, the rows of every later range are collected too.
            foreach (CellRange iRange in spread.SelectedRanges)
            {
                for (int colCnt = 0; colCnt < iRange.ColumnCount; colCnt++)
                {
                    if (E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[iRange.Column + colCnt].Name).ItemName == "MEISAI_TN"
                        && E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[iRange.Column + colCnt].Name).MototeiKbn == 0)
                    {
                        isTankaColumn = true;
                        break;
                    }
                }

                if (isTankaColumn)
                {
                    if (iRange.RowCount > 1)
                    {
                        for (int rowCnt = 0; rowCnt < iRange.RowCount; rowCnt++)
                        {
                            pasteRowCount = iRange.Row + rowCnt;
                            int? viewType = ActivePanel.ViewModel.ViewType;
                            // View types 2 and 3 move even rows to the next odd row. For example,
                            // selected rows 4 to 7 collect 5, 5, 7 and 7, which Distinct later
                            // reduces to 5 and 7.
                            if (viewType == 2 || viewType == 3)
                            {
                                if (pasteRowCount % 2 == 0)
                                {
                                    pasteRowCount++;
                                }
                            }
                            pasteRows.Add(pasteRowCount);
                        }
                    }
                    else
                    {
                        pasteRowCount = iRange.Row;
                        int? viewType = ActivePanel.ViewModel.ViewType;
                        if (viewType == 2 || viewType == 3)
                        {
                            if (pasteRowCount % 2 == 0)
                            {
                                pasteRowCount++;
                            }
                        }
                        pasteRows.Add(pasteRowCount);
                    }
                }
            }

            // With no qualifying column, no rows are collected and nothing is changed.
            if (pasteRows.Count() < 1)
            {
                return;
            }

            int[] adjustRows = pasteRows.Distinct().ToArray();
            // Keeps the entries from GetMMainViewAll whose Key equals a collected row, so the view
            // keys are matched directly against grid row indexes.
            IList<KeyValuePair<int, VmMeisaiView>> adjustViews =
                (from view in ActivePanel.DataControl.GetMMainViewAll(spread, false, false).ToList()
                 from row in adjustRows
                 where view.Key == row
                 select view).ToList();

            VmMeisaiView meisaiView = null;
            for (int idx = 0; idx < adjustViews.Count; idx++)
            {
                meisaiView = adjustViews[idx].Value;
                // The view models are changed in place; MEISAI_COMMENT_COLOR is set to -1
                // alongside the three cleared codes.
                meisaiView.MeisaiKihon.MEISHO_CD = null;
                meisaiView.MeisaiKihon.TEKIYO_CD = null;
                meisaiView.MeisaiKihon.KAMOKU_CD = null;
                meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR = -1;
            }
        }
        #endregion
        /// <summary>
        /// 貼付け処理（ツリー）
        /// </summary>
        /// <returns></returns>
        private async Task<bool> pasteTree()
        {
            //コピーバッファを取得
            var copyBuffer = this.MitViewModel.CopyBuffer;
            // With no copy buffer, this returns true, whereas canPasteTree returns false for the
            // same case.
            if (copyBuffer == null)
            {
                return true;
            }

            //貼付MODEのメッセージ
            if (!ActivePanel.nextPasteCtlr.ShowPasteForInputModeMessage(E010_MitsumotiAction.E010_KeyPress.KANRIMEN_KEY)) return false;

            // コピー時の情報
            // コピー元内訳情報 ※VmTree<UdtReadBeshiOyaTreeRet>ではない
            UdtIOUchiwakeInf copySourceUChi = (UdtIOUchiwakeInf)copyBuffer.SaveData;
            // コピー元見積番号
            int? copySourceMitNo = copySourceUChi.BUKEN_NO;
            // 貼り付け先見積番号
            int? pasteDestMitNo = ActivePanel.BukenInfo.BUKEN_NO;
            // The source panel is looked up by the copy source's BUKEN_NO and may be null when no
            // panel for that number is found.
            E010_MitsumoriPanel sourcePanel = getMitsumoriPanel(copySourceMitNo, false);
            //貼り付けデータ（ツリー親ノードのみ参照すればよい）
            var pastedata = (VmTree<UdtReadBeshiOyaTreeRet>)copyBuffer.ClipboardData;
            var copyKbn = (E010_MitsumoriCommon.COPY_KBN)copyBuffer.CopyKbn;

            //切取を貼り付ける場合
            if (copyKbn == E010_MitsumoriCommon.COPY_KBN.CUT)//切取の場合
            {
                // A cut from a different BUKEN_NO is allowed only when the source panel exists,
                // and its current node still has the copied UCHIWAKE_NO and KARI_UCHIWAKE_NO, and
                // it can be edited.
                if (copySourceMitNo != pasteDestMitNo)
                {
                    if (sourcePanel == null)
                    {
                        return false;
                    }
                    if (sourcePanel.CurrentNode.Tree.UCHIWAKE_NO != copySourceUChi.UCHIWAKE_NO || sourcePanel.CurrentNode.Tree.KARI_UCHIWAKE_NO != copySourceUChi.KARI_UCHIWAKE_NO)
                    {
                        return false;
                    }
                    if (!sourcePanel.CanEdit) return false;
                }
                else
                {
                    //MOVE先ノード取得
                    UdtReadBeshiOyaTreeRet parrentNode = sourcePanel.CurrentNode.Tree;
                    // A cut within the same BUKEN_NO is refused when DataControl.IsParentUchiwake
                    // reports true for the copied node against the source panel's current node.
                    if (ActivePanel.DataControl.IsParentUchiwake(copySourceUChi, parrentNode))
                    {
                        return false;
                    }
                }
            }

            //クリップボードのテキストがコピー元の内訳名称と一致するか確認
            if(Clipboard.GetText() != pastedata.Tree.UCHIWAKE_NM)
            {
                // The clipboard text must equal the copied node's UCHIWAKE_NM exactly; any other
                // clipboard content ends the paste.
                return false;
            }
            // The target node must be of the MEISAI kind; a null UCHIWAKE_SHUBETSU_KBN already
            // fails the first comparison.
            if(ActivePanel.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN != (int)E010_MitsumoriCommon.UCHIWAKE_SHUBETSU_KBN.MEISAI || ActivePanel.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == null)
            {
                return false;
            }

            //ペースト可能なデータがある場合
            int copiedChildNodeCount = ActivePanel.DataControl.GetChildNodeLevelCount(pastedata);
            int currentNodeLevel = ActivePanel.CurrentNode.Tree.TREE_LEVEL.Value;
            // Depth rule: the copied subtree's level count plus the current node's TREE_LEVEL must
            // not exceed MAX_KAISO_UCHIWAKE. For example, with a limit of 5, a level count of 2 at
            // level 3 passes, and at level 4 it is refused.
            if (copiedChildNodeCount + currentNodeLevel > Settings.Default.MAX_KAISO_UCHIWAKE)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// ツリーへ貼付け可能かチェックする
        /// </summary>
        /// <returns>貼付け可能：true,不可能：false</returns>
        private bool canPasteTree()
        {
            //コピーバッファを取得
            var copyBuffer = this.MitViewModel.CopyBuffer;
            // Runs the same checks as pasteTree without showing the paste-mode message. In
            // addition, a copy buffer with a non-zero ControlKbn is refused.
            if (copyBuffer == null)
            {
                return false;
            }
            if (copyBuffer.ControlKbn != 0)
            {
                return false;
            }

            // コピー元内訳情報
            UdtIOUchiwakeInf copySourceUChi = (UdtIOUchiwakeInf)copyBuffer.SaveData;
            // コピー元見積番号
            int? copySourceMitNo = copySourceUChi.BUKEN_NO;
            // 貼り付け先見積番号
            int? pasteDestMitNo = ActivePanel.BukenInfo.BUKEN_NO;
            E010_MitsumoriPanel sourcePanel = getMitsumoriPanel(copySourceMitNo, false);
            //貼り付けデータ
            var pastedata = (VmTree<UdtReadBeshiOyaTreeRet>)copyBuffer.ClipboardData;
            var copyKbn = (E010_MitsumoriCommon.COPY_KBN)copyBuffer.CopyKbn;

            //切取を貼り付ける場合
            if (copyKbn == E010_MitsumoriCommon.COPY_KBN.CUT)
            {
                // The cut rules match pasteTree: a different BUKEN_NO needs an open, editable
                // source panel on the same node, and the same BUKEN_NO is checked with
                // IsParentUchiwake.
                if (copySourceMitNo != pasteDestMitNo)
                {
                    if (sourcePanel == null)
                    {
                        return false;
                    }
                    if (sourcePanel.CurrentNode.Tree.UCHIWAKE_NO != copySourceUChi.UCHIWAKE_NO || sourcePanel.CurrentNode.Tree.KARI_UCHIWAKE_NO != copySourceUChi.KARI_UCHIWAKE_NO)
                    {
                        return false;
                    }
                    if (!sourcePanel.CanEdit) return false;
                }
                else
                {
                    //MOVE先ノード取得
                    UdtReadBeshiOyaTreeRet parrentNode = sourcePanel.CurrentNode.Tree;
                    if (ActivePanel.DataControl.IsParentUchiwake(copySourceUChi, parrentNode))
                    {
                        return false;
                    }
                }
            }

            if (Clipboard.GetText() != pastedata.Tree.UCHIWAKE_NM)
            {
                return false;
            }
            // Compares UCHIWAKE_SHUBETSU_KBN with the literal 3 instead of the MEISAI enum member
            // used in pasteTree, so a null value also fails here.
            if (ActivePanel.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN != 3)
            {
                return false;
            }

            int copiedChildNodeCount = ActivePanel.DataControl.GetChildNodeLevelCount(pastedata);
            int currentNodeLevel = ActivePanel.CurrentNode.Tree.TREE_LEVEL.Value;
            // Same depth rule as pasteTree. A null TREE_LEVEL throws at .Value before the
            // comparison is reached.
            if (copiedChildNodeCount + currentNodeLevel > Settings.Default.MAX_KAISO_UCHIWAKE)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 貼付け処理（スプレッド）
        /// </summary>
        /// <returns></returns>
        private async Task<bool> pasteSpreadNormal()
        {
            // Delegates to PasteAsync called with no argument and returns its result unchanged.
            return await this.PasteAsync();
        }
    }
}
