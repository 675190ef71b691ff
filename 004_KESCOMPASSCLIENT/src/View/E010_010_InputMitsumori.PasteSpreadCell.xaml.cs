/*
 * Pastes clipboard text into the cells of the estimate spreadsheet panels open in this window, and
 * checks beforehand whether such a paste may go ahead. canPasteCell and
 * judgeTnRtHasuChoseiIkatsuChangeWhenCut test the shared MitViewModel.CopyBuffer against the panel
 * it came from; the second asks the user to confirm when a cut touches certain rate columns.
 * pasteSpreadCell and pasteToCellFoRow compare the clipboard text with the copy buffer to tell an
 * in-grid copy from outside text, and size the paste with E010_TextAnalyzer. They then add rows
 * through rowSecurementForPaste, lock the target cells, and hand each row block to
 * pasteToCellFoColumn, which runs the grid's own Paste command, before unlocking and reselecting
 * the pasted area. The isCodeRendoColumn overloads and chkCodeRendoColumn classify columns by item
 * name, and changeUnderLevelTnRtHasuChoseiForPasteAsync sets the per-panel
 * underLevelTankaRtHasuChoseiChangeFlg and the window's IkatsuChangeJudgedFlgForPaste.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 開いている見積パネル
        /// </summary>
        private IEnumerable<E010_MitsumoriPanel> MitsumoriPanelList
        {
            // Casts each PanelList entry's Panel with "as", so an entry whose Panel is not an
            // E010_MitsumoriPanel appears as null in the sequence. The projection is lazy, so each
            // enumeration reflects the panels open at that moment.
            get { return this.PanelList.Select(x => x.Panel as E010_MitsumoriPanel); }
        }

        /// <summary>
        /// Returns true to let a paste proceed and false only when the user cancels the warning. A
        /// null buffer, or any buffer that is not a cut, returns true at once. A cut returns true
        /// without asking if none of its columns is one of the four rate columns with MototeiKbn 1,
        /// or if none of its rows qualifies for the Ikatsu change. Only when both tests hit is the
        /// OK/Cancel question shown.
        /// </summary>
        private bool judgeTnRtHasuChoseiIkatsuChangeWhenCut(DObjCopyBuffer buffer)
        {
            if (buffer != null && (E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn == E010_MitsumoriCommon.COPY_KBN.CUT)
            {
                #region 自回路かすスプレッドかを判定

                // Looks up the panel the cut came from by the BukenNo stored in the buffer. Its
                // Spread, DataControl, MitsumoriCalc and Hasu windows are all read below.
                var srcPanel = getMitsumoriPanel(buffer.BukenNo, false);

                // The stored selection is read as a single CellRange taken from the source spread,
                // not from the panel that will receive the paste.
                var selectedRange = (CellRange)buffer.SelectRanges;

                // StartCol is used twice: it is compared with each column header's MototeiKbn, and
                // it is the index into UchiwakeDetail and MeisaiDetail when rows are tested.
                const int StartCol = 1;
                var isSelfCirc = false;
                int idx;
                // Walks the cut columns from Column up to Column + ColumnCount - 1; for example
                // Column 5 with ColumnCount 3 checks columns 5, 6 and 7, and stops at the first
                // match.
                for (idx = selectedRange.Column; idx < selectedRange.Column + selectedRange.ColumnCount; idx++)
                {
                    DObjMitsumoriColumnHeader header =
                        Model.E010_MitsumoriCommon.GetColumnHeaderInfo(srcPanel.Spread.Columns[idx].Name);

                    // A column matches only when its header has MototeiKbn equal to StartCol and
                    // its ItemName is one of UCHIWAKE_SU_RT, MEISAI_SU_RT, UCHIWAKE_TN_RT or
                    // TNKA_KAKE_RT.
                    if (header.MototeiKbn == StartCol
                        && ((header.ItemName == "UCHIWAKE_SU_RT" || header.ItemName == "MEISAI_SU_RT")
                            ||
                            (header.ItemName == "UCHIWAKE_TN_RT" || header.ItemName == "TNKA_KAKE_RT")))
                    {
                        isSelfCirc = true;
                        break;
                    }
                }

                // No matching column means the cut does not touch these rate columns, so the paste
                // is allowed without a question.
                if (!isSelfCirc)
                {
                    return true;
                }

                #endregion

                #region 一括変更可の有無を判定

                bool canIkatsu;

                // The rows under the cut are tested according to the buffer's DataKbn; any kind
                // other than UCHIWAKE or MEISAI leaves canIkatsu false and so allows the paste.
                switch ((E010_MitsumoriCommon.DATA_KBN)buffer.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // Reads the Uchiwake view rows covered by the cut range from the source
                        // spread.
                        var copyUchiwakeRows = srcPanel.DataControl.GetUMainViewByRange(srcPanel.Spread, selectedRange,
                                                                                        false);

                        // A row qualifies only when its detail at StartCol has
                        // UCHIWAKE_KIN_UCHI_KBN equal to KAI or KAI_OBI and
                        // MitsumoriCalc.HasKaiUchiwake holds for its UchiwakeKihon. Where is lazy,
                        // so Any below stops at the first qualifying row.
                        IEnumerable<VmUchiwakeView> ikatsuUchiwakes = copyUchiwakeRows.Where(
                            vmUchiwake =>
                            {
                                // A null kinKbn compares unequal to both values and so rejects the
                                // row.
                                int? kinKbn = vmUchiwake.UchiwakeDetail[StartCol].UCHIWAKE_KIN_UCHI_KBN;
                                if (kinKbn != (int) E010_MitsumoriCommon.UCHIWAKE_KIN_UCHI_KBN.KAI
                                    && kinKbn != (int) E010_MitsumoriCommon.UCHIWAKE_KIN_UCHI_KBN.KAI_OBI)
                                {
                                    return false;
                                }
                                return srcPanel.MitsumoriCalc.HasKaiUchiwake(vmUchiwake.UchiwakeKihon);
                            });

                        canIkatsu = ikatsuUchiwakes.Any();
                        break;
                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        var copyMeisaiRows = srcPanel.DataControl.GetMMainViewByRange(srcPanel.Spread, selectedRange,
                                                                                      false);

                        // The accepted kinds for Meisai rows mix UCHIWAKE_KIN_UCHI_KBN.KAI with
                        // five MEISAI_KIN_UCHI_KBN values. All are compared as int?, so a null
                        // MEISAI_KIN_UCHI_KBN never matches.
                        var meisaiKinUchiKbnWithUnderLevel = new int?[]
                                                                 {
                                                                     (int)E010_MitsumoriCommon.UCHIWAKE_KIN_UCHI_KBN.KAI,
                                                                     (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.WARIIZUMI,
                                                                     (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.KUMIAI,
                                                                     (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.KOZAN,
                                                                     (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.MB,
                                                                     (int)E010_MitsumoriCommon.MEISAI_KIN_UCHI_KBN.NEGOSUTANKA,
                                                                 };

                        // A Meisai row qualifies when its kind at StartCol is in the list above
                        // and MitsumoriCalc.HasKaiMeisai holds for its MeisaiKihon.
                        var ikatsuMeisais = copyMeisaiRows.Where(
                            vmMeisai => meisaiKinUchiKbnWithUnderLevel.Contains(vmMeisai.MeisaiDetail[StartCol].MEISAI_KIN_UCHI_KBN) && srcPanel.MitsumoriCalc.HasKaiMeisai(vmMeisai.MeisaiKihon));

                        canIkatsu = ikatsuMeisais.Any();
                        break;
                    default:
                        canIkatsu = false;
                        break;
                }

                #endregion

                // No qualifying row means the cut cannot trigger the Ikatsu change, so the paste
                // goes ahead without asking.
                if (!canIkatsu)
                {
                    return true;
                }

                #region 警告メッセージ

                // Chooses the owner of the question so it appears over an open Hasu window.
                // HasuWindow_Cell is checked first, then HasuWindow_RtChangeFunc, and this window
                // is used when neither is loaded.
                Window owner;
                if (srcPanel.HasuWindow_Cell != null && srcPanel.HasuWindow_Cell.IsLoaded)
                {
                    owner = srcPanel.HasuWindow_Cell;
                }
                else if (srcPanel.HasuWindow_RtChangeFunc != null && srcPanel.HasuWindow_RtChangeFunc.IsLoaded)
                {
                    owner = srcPanel.HasuWindow_RtChangeFunc;
                }
                else
                {
                    owner = this;
                }
                // Cancel is the default button, and every result other than OK returns false and
                // stops the paste.
                MessageBoxResult result = MessageBox.Show(owner, Resource.Message.QE010_028,
                                                          Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel,
                                                          MessageBoxImage.Question, MessageBoxResult.Cancel);
                if (result == MessageBoxResult.OK)
                {
                    // On OK the flag is set on the panel that currently has focus (ActivePanel),
                    // not on srcPanel, and IkatsuChangeJudgedFlgForPaste is raised for the window.
                    ActivePanel.underLevelTankaRtHasuChoseiChangeFlg = true;
                    IkatsuChangeJudgedFlgForPaste = true;
                    return true;
                }
                else
                {
                    return false;
                }

                #endregion
            }
            else
            {
                // Anything other than a cut, including a null buffer, is allowed here.
                return true;
            }
        }

        /// <summary>
        /// スプレッドのセルに対して貼付を行う際に、貼付できるかどうかの判定を行います(貼付先)
        /// </summary>
        /// <returns>判定結果</returns>
        private bool canPasteCell()
        {
            // The buffer is dereferenced straight away, so this check expects a copy buffer to
            // exist.
            DObjCopyBuffer buffer = MitViewModel.CopyBuffer;
            // Each failing check stores its message in msg before returning false; the finally
            // block shows it once, after the return value is set.
            string msg = null;

            try
            {
                // コピー区分なし
                if (buffer.ControlKbn == (int)E010_MitsumoriCommon.COPY_CONTROL_KBN.NONE)
                {
                    msg = Resource.Message.IE010_007;
                    return false;
                }

                // Only a cut faces the checks below; a plain copy passes once ControlKbn is not
                // NONE.
                if ((E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn == E010_MitsumoriCommon.COPY_KBN.CUT)
                {
                    // 切取り貼付の場合
                    var activePanel = getMitsumoriPanel(buffer.BukenNo, false);
                    if (activePanel == null)
                    {
                        // 元情報の見積パネルがみつからない
                        msg = Resource.Message.IE010_058;
                        return false;

                    }
                    else if (!activePanel.CanEdit)
                    {
                        msg = Resource.Message.IE010_059;
                        return false;
                    }

                    // The source panel's current tree node must still carry the UCHIWAKE_NO that
                    // was recorded when the cut was made.
                    if (activePanel.CurrentNode.Tree.UCHIWAKE_NO != buffer.UchiwakeNo)
                    {
                        // 親の内訳NOと異なる内訳NOへ貼付できない
                        msg = Resource.Message.IE010_058;
                        return false;
                    }
                    if ((E010_MitsumoriCommon.DATA_KBN)buffer.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        // For Meisai data both OyaMeisaiNo and OyaKariMeisaiNo must match the
                        // source panel; a difference in either one refuses the paste.
                        if (buffer.OyaMeisaiNo != activePanel.OyaMeisaiNo ||
                            buffer.OyaKariMeisaiNo != activePanel.OyaKariMeisaiNo)
                        {
                            // 親が明細の貼付時に親の明細NO・仮親明細NOと異なる値へ貼付できない
                            msg = Resource.Message.IE010_058;
                            return false;
                        }
                    }
                    // Compares the buffer's ViewType with that of the panel that has focus, so a
                    // cut can be pasted only into the same view type it came from.
                    if (buffer.ViewType != ActivePanel.ViewModel.ViewType)
                    {
                        // コピー元と表示タイプが異なる場合
                        msg = Resource.Message.IE010_062;
                        return false;
                    }
                    // For cell-type ranges other than whole rows, the clipboard text must equal
                    // rangeToString of the source selection. If the clipboard was replaced, or the
                    // source cells changed since the cut, the strings differ and the paste is
                    // refused.
                    if (buffer.RangeType is CellRangeType && (CellRangeType)buffer.RangeType != CellRangeType.Row)
                    {
                        CellRange selectRange = buffer.SelectRanges as CellRange;
                        if (selectRange != null)
                        {
                            string rgStr = activePanel.rangeToString(selectRange);
                            if (buffer.ClipboardData.ToString() != rgStr)
                            {
                                // クリップボードデータ文字列とコピー元スプレッドの選択範囲の文字列が異なる場合
                                msg = Resource.Message.IE010_063;
                                return false;
                            }
                        }
                    }
                }

                // Every check passed, so msg stays null and the finally block shows nothing.
                return true;
            }
            finally
            {
                if (msg != null)
                {
                    MessageBox.Show(this, msg, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// スプレッドのセルに対して貼付を行います
        /// </summary>
        /// <returns>判定結果(セル単価が変えれたかどうかなど判断する）</returns>
        private async Task<bool> pasteSpreadCell()
        {
            // The clipboard text is the actual paste payload, while the copy buffer only serves to
            // recognise an in-grid copy.
            string clipboardDataFromExcel = Clipboard.GetText();
            DObjCopyBuffer copyBuffer = MitViewModel.CopyBuffer;

            E010_MitsumoriPanel activePanel = ActivePanel;
            KSpreadGrid activeSpread = activePanel.Spread;

            // Only the first selected range is used as the paste target, and GetSpreadIndex turns
            // it into the row and column values below.
            CellRange activeSelectedRange = activeSpread.SelectedRanges[0];
            E010_MitsumoriDataControl.SpreadIndex spreadInfo = activePanel.GetSpreadIndex(activeSpread,
                                                                                    activeSelectedRange);

            int activeRowIdx = spreadInfo.RowIndex;
            int activeRowCnt = spreadInfo.RowCount;
            int activeColIdx = spreadInfo.ColumnIndex;
            int activeColCnt = spreadInfo.ColumnCount;

            // isSelfCopy stays true only when a copy buffer exists, its ClipboardData is not a
            // tree object, and that data, as a string, equals the current clipboard text. This
            // choice picks AnalyzeSpread or AnalyzeExcel and decides whether
            // LockCellForNaigaiByRange runs.
            bool isSelfCopy = true;
            if (copyBuffer == null
                || copyBuffer.ClipboardData is VmTree<UdtReadUchiwakeTreeRet>
                || (string)copyBuffer.ClipboardData != clipboardDataFromExcel)
            {
                isSelfCopy = false;
            }

            // 貼り付け対象の行数・列数を取得確定
            E010_TextAnalyzer analyzer = new E010_TextAnalyzer();
            if (isSelfCopy)
            {
                analyzer.AnalyzeSpread(clipboardDataFromExcel);
            }
            else
            {
                analyzer.AnalyzeExcel(clipboardDataFromExcel);
            }
            int pasteRowCnt = analyzer.RowCount;
            // Takes the wider of the selection and the clipboard text; a 2-column selection with
            // 3-column text gives 3, and 4 with 3 gives 4.
            int pasteColCnt = activeColCnt > analyzer.ColumnCount ? activeColCnt : analyzer.ColumnCount;

            bool ret;
            E010_MitsumoriPanel.TANKA_LOCK_RESULT lockResult = E010_MitsumoriPanel.TANKA_LOCK_RESULT.OK;
            CellRange selRg = null;

            //貼り付け対象の判定の前に単価をネゴしているかどうかのメッセージを出す
            await async_IsNegoCheckMessage(activePanel);

            // A selection taller than the text repeats the text. With 7 selected rows and 3 text
            // rows, multi is 2 and activeRowCnt becomes 6, so blocks go to activeRowIdx and
            // activeRowIdx + 3, and the seventh row is left unchanged.
            if (activeRowCnt > pasteRowCnt) // 同じアイテム貼付
            {
                //貼り付け対象の単価ロック判定
                var judgResult = MitViewModel.JudgeCanPastFromTanka(this, activePanel, MitsumoriPanelList, (E010_MITSUMORI_KBN)activeRowIdx, activeColIdx, activeRowCnt, pasteRowCnt);
                if (!judgResult)
                {
                    return false;
                }

                #region セルが足りなくて指定した範囲で貼付できない場合

                int multi = activeRowCnt / pasteRowCnt;
                activeRowCnt = multi * pasteRowCnt;

                // Rows for the rounded-down height are added before locking, so that the range
                // below refers to rows that exist.
                ret = rowSecurementForPaste(activeRowIdx, activeRowCnt, activeColIdx, activeColCnt);
                if (!ret)
                {
                    return false;
                }

                // The lock range starts at the selection and uses the rounded row count and the
                // wider column count.
                var inTargetRange = new CellRange(activeRowIdx, activeColIdx, activeRowCnt, pasteColCnt);

                // MakeTankaInfoList runs before the lock, and TankaInfoList is cleared only after
                // WhileExecLockTanka has run.
                activePanel.MakeTankaInfoList(activeSpread, inTargetRange);

                List<CellRange> inTargetRanges = new List<CellRange> { inTargetRange };
                // The lock result is kept in lockResult but is not read later in this method.
                lockResult = activePanel.LockCellForTankaByRange(activeSpread, inTargetRanges, false);

                if (!isSelfCopy)
                {
                    // 他から貼付けのため単価入力可能
                    activePanel.LockCellForNaigaiByRange(activeSpread, inTargetRanges);
                }
                // Each pass sets the excluded range with BeforePasteSetRange and then pastes one
                // copy of the text, starting pasteRowCnt rows below the previous one.
                for (int i = 0; i < multi; i++)
                {
                    // With activeRowIdx 10 and pasteRowCnt 3, the passes start at rows 10, 13, 16
                    // and so on.
                    var rowIndex = activeRowIdx + pasteRowCnt * i;
                    //貼付ける前に、貼付らない範囲を指定する
                    MitViewModel.BeforePasteSetRange(activeSpread, pasteColCnt, activeColIdx, rowIndex);
                    //貼付
                    pasteToCellFoColumn(activeColCnt, rowIndex, activeColIdx);
                }

                #endregion
            }
            else // アイテムはセル数と同じ数か多い-もしくは複数貼付
            {
                //貼り付け対象の単価ロック判定
                var pastRowEndIdx = activeRowIdx + pasteRowCnt - 1;
                // When the text has as many rows as the selection or more, the whole text is
                // pasted once. Rows are secured for the text height, so with 1 selected row and 4
                // text rows the paste reaches activeRowIdx + 3.
                var judgResult = MitViewModel.JudgeCanPastFromTanka(this, activePanel, MitsumoriPanelList, (E010_MITSUMORI_KBN)pastRowEndIdx, activeColIdx, activeRowCnt, pasteRowCnt);
                if (!judgResult)
                {
                    return false;
                }

                // Rows are secured for pasteRowCnt rather than the selection height, because the
                // text decides how far the paste reaches.
                ret = rowSecurementForPaste(activeRowIdx, pasteRowCnt, activeColIdx, activeColCnt);
                if (!ret)
                {
                    return false;
                }

                // 貼付範囲を単価ロック状態とする
                var inTargetRange = new CellRange(activeRowIdx, activeColIdx, pasteRowCnt, pasteColCnt);

                activePanel.MakeTankaInfoList(activeSpread, inTargetRange);

                List<CellRange> inTargetRanges = new List<CellRange> { inTargetRange };

                lockResult = activePanel.LockCellForTankaByRange(activeSpread, inTargetRanges, false);

                if (!isSelfCopy)
                {
                    // 他から貼付けのため単価入力可能
                    activePanel.LockCellForNaigaiByRange(activeSpread, inTargetRanges);
                }

                //貼付ける前に、貼付らない範囲を指定する
                MitViewModel.BeforePasteSetRange(activeSpread, pasteColCnt, activeColIdx, activeRowIdx);

                // A single paste at the start row fills the whole text height.
                pasteToCellFoColumn(activeColCnt, activeRowIdx, activeColIdx);
            }

            // 単価ロック解除前に貼付の際に必要な単価関連処理実行
            activePanel.WhileExecLockTanka(isSelfCopy, inputTotalColForEstChangedForPaste);

            // Clearing TankaInfoList before UnLockCellForTanka leaves no tanka information from
            // this paste behind for the next one.
            activePanel.TankaInfoList.Clear();

            // (貼付後の処理)単価ロック解除
            activePanel.UnLockCellForTanka();

            // 貼り付く最終行
            int endRowIdx = activeSpread.SelectedRanges[0].Row + activeSpread.SelectedRanges[0].RowCount - 1;
            // 選択範囲となるように新規の行数を取得
            activeRowCnt = activeSpread.Rows[endRowIdx].Index - activeRowIdx + 1;

            // 貼り付く最終列
            int endColIdx = activeSpread.SelectedRanges[0].Column + activeSpread.SelectedRanges[0].ColumnCount - 1;
            // 選択範囲となるように新規の列数を取得
            activeColCnt = activeSpread.Columns[endColIdx].Index - activeColIdx + 1;

            // カレントセルをスタート位置に移動
            activeSpread.ActiveCellPosition = new CellPosition(activeRowIdx, activeColIdx);

            // 活性位置から貼り付け終了位置まで選択状態に設定
            selRg = new CellRange(activeRowIdx, activeColIdx, activeRowCnt, activeColCnt);
            // After the paste, the grid's selection marks the pasted area; row and column counts
            // are rebuilt from its last row and column Index relative to the start, and the range
            // is reselected from the start cell so the active cell sits at its top-left.
            activeSpread.Select(selRg, SelectionType.Normal);

            //貼付後の単価処理
            if (!await MitViewModel.PastedTankaAction(MitsumoriPanelList, ActivePanel, inputTotalColForEstChangedForPaste))
            {
                // A false result from PastedTankaAction reports failure even though the cells have
                // already been pasted and unlocked.
                return false;
            }

            // Reaching here means the paste and the tanka step after it both succeeded.
            return true;
        }

        /// <summary>
        /// TSV形式の文字列を行単位で貼付を行います
        /// </summary>
        private void pasteToCellFoRow()
        {
            // Runs the same sizing, row securing, locking and pasting as pasteSpreadCell, but
            // synchronously and without the nego message, JudgeCanPastFromTanka or
            // BeforePasteSetRange; its outcome is shown through lockResult messages instead of a
            // return value.
            string clipboardDataFromExcel = Clipboard.GetText();
            DObjCopyBuffer copyBuffer = MitViewModel.CopyBuffer;

            E010_MitsumoriPanel activePanel = ActivePanel;
            KSpreadGrid activeSpread = activePanel.Spread;

            CellRange activeSelectedRange = activeSpread.SelectedRanges[0];
            E010_MitsumoriDataControl.SpreadIndex spreadInfo = activePanel.GetSpreadIndex(activeSpread,
                                                                                    activeSelectedRange);

            int activeRowIdx = spreadInfo.RowIndex;
            int activeRowCnt = spreadInfo.RowCount;
            int activeColIdx = spreadInfo.ColumnIndex;
            int activeColCnt = spreadInfo.ColumnCount;

            bool isSelfCopy = true;
            if (copyBuffer == null
                || copyBuffer.ClipboardData is VmTree<UdtReadUchiwakeTreeRet>
                || (string)copyBuffer.ClipboardData != clipboardDataFromExcel)
            {
                isSelfCopy = false;
            }

            // 貼り付け対象の行数・列数を取得確定
            E010_TextAnalyzer analyzer = new E010_TextAnalyzer();
            if (isSelfCopy)
            {
                analyzer.AnalyzeSpread(clipboardDataFromExcel);
            }
            else
            {
                analyzer.AnalyzeExcel(clipboardDataFromExcel);
            }
            int pasteRowCnt = analyzer.RowCount;
            int pasteColCnt = activeColCnt > analyzer.ColumnCount ? activeColCnt : analyzer.ColumnCount;

            E010_MitsumoriPanel.TANKA_LOCK_RESULT lockResult = E010_MitsumoriPanel.TANKA_LOCK_RESULT.OK;
            CellRange selRg = null;

            // A taller selection repeats the text in whole blocks, exactly as in pasteSpreadCell:
            // 8 selected rows with 3 text rows give 2 blocks covering 6 rows.
            if (activeRowCnt > pasteRowCnt) // 同じアイテム貼付
            {
                #region セルが足りなくて指定した範囲で貼付できない場合

                int multi = activeRowCnt / pasteRowCnt;
                activeRowCnt = multi * pasteRowCnt;

                // A refusal from rowSecurementForPaste ends the paste silently here, apart from
                // any message that method shows itself.
                if (!rowSecurementForPaste(activeRowIdx, activeRowCnt, activeColIdx, activeColCnt))
                {
                    return;
                }

                var inTargetRange = new CellRange(activeRowIdx, activeColIdx, activeRowCnt, pasteColCnt);

                activePanel.MakeTankaInfoList(activeSpread, inTargetRange);

                List<CellRange> inTargetRanges = new List<CellRange> { inTargetRange };
                lockResult = activePanel.LockCellForTankaByRange(activeSpread, inTargetRanges, false);

                if (!isSelfCopy)
                {
                    // 他から貼付けのため単価入力可能
                    activePanel.LockCellForNaigaiByRange(activeSpread, inTargetRanges);
                }
                for (int i = 0; i < multi; i++)
                {
                    // Each block starts pasteRowCnt rows below the one before.
                    var rowIndex = activeRowIdx + pasteRowCnt * i;

                    pasteToCellFoColumn(activeColCnt, rowIndex, activeColIdx);
                }

                #endregion
            }
            else // アイテムはセル数と同じ数か多い-もしくは複数貼付
            {
                // As in pasteSpreadCell, rows are secured for the full text height when the text
                // is at least as tall as the selection.
                if (!rowSecurementForPaste(activeRowIdx, pasteRowCnt, activeColIdx, activeColCnt))
                {
                    return;
                }

                // 貼付範囲を単価ロック状態とする
                var inTargetRange = new CellRange(activeRowIdx, activeColIdx, pasteRowCnt, pasteColCnt);

                activePanel.MakeTankaInfoList(activeSpread, inTargetRange);

                List<CellRange> inTargetRanges = new List<CellRange> { inTargetRange };

                lockResult = activePanel.LockCellForTankaByRange(activeSpread, inTargetRanges, false);

                if (!isSelfCopy)
                {
                    // 他から貼付けのため単価入力可能
                    activePanel.LockCellForNaigaiByRange(activeSpread, inTargetRanges);
                }

                // One paste from the start row fills the text height.
                pasteToCellFoColumn(activeColCnt, activeRowIdx, activeColIdx);
            }

            // A failed PastedTankaAction turns an OK lock result into TANI so that the TANI
            // message is shown; a lock result that was already something other than OK is kept.
            if (!activePanel.PastedTankaAction() && lockResult == E010_MitsumoriPanel.TANKA_LOCK_RESULT.OK)
            {
                lockResult = E010_MitsumoriPanel.TANKA_LOCK_RESULT.TANI;
            }

            // The tanka list is cleared before unlocking, in the same order as in pasteSpreadCell.
            activePanel.TankaInfoList.Clear();

            // (貼付後の処理)単価ロック解除
            activePanel.UnLockCellForTanka();

            // 貼り付く最終行
            int endRowIdx = activeSpread.SelectedRanges[0].Row + activeSpread.SelectedRanges[0].RowCount - 1;
            // 選択範囲となるように新規の行数を取得
            activeRowCnt = activeSpread.Rows[endRowIdx].Index - activeRowIdx + 1;

            // 貼り付く最終列
            int endColIdx = activeSpread.SelectedRanges[0].Column + activeSpread.SelectedRanges[0].ColumnCount - 1;
            // 選択範囲となるように新規の列数を取得
            activeColCnt = activeSpread.Columns[endColIdx].Index - activeColIdx + 1;

            // カレントセルをスタート位置に移動
            activeSpread.ActiveCellPosition = new CellPosition(activeRowIdx, activeColIdx);

            // 活性位置から貼り付け終了位置まで選択状態に設定
            selRg = new CellRange(activeRowIdx, activeColIdx, activeRowCnt, activeColCnt);
            // Reselects the pasted area from its start cell before any message box, so the
            // selection is in place while the message is shown.
            activeSpread.Select(selRg, SelectionType.Normal);

            // Only TANI and CHILD produce a message; any other lock result ends the paste quietly.
            switch (lockResult)
            {
                case E010_MitsumoriPanel.TANKA_LOCK_RESULT.TANI:
                    // Cell values are redrawn before the TANI message so the grid shows the
                    // current values behind it.
                    activeSpread.RefreshCellValue();
                    MessageBox.Show(this, Resource.Message.IE010_044, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                    break;
                case E010_MitsumoriPanel.TANKA_LOCK_RESULT.CHILD:
                    // IE010_053 is formatted with an empty string as its single argument.
                    MessageBox.Show(this, string.Format(Resource.Message.IE010_053, string.Empty), Resource.Display.DLG_MESSAGE, MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                    break;
            }
        }

        /// <summary>
        /// 行方向に貼付を行うため行の再作成を行います
        /// </summary>
        /// <param name="rowIdx">貼付開始行</param>
        /// <param name="rowCnt">貼付行数</param>
        /// <param name="colIdx">貼付開始列</param>
        /// <param name="colCnt">貼付列数</param>
        /// <returns>判定結果</returns>
        private bool rowSecurementForPaste(int rowIdx, int rowCnt, int colIdx, int colCnt)
        {
            // Returns false when rows are needed but cannot be added, and true otherwise,
            // including when no rows are needed or the view type matches none of the cases.
            E010_MitsumoriPanel activePanel = ActivePanel;
            KSpreadGrid activeSpread = activePanel.Spread;

            int rowAdd = 0;
            int endMeisaiRow = 0;

            const int Zero = 0;

            switch (activePanel.ViewModel.ViewType)
            {
                case (int)E010_VIEW_TYPE.UCHI:
                case (int)E010_VIEW_TYPE.MEISAI:
                    // In UCHI and MEISAI views the last grid row is left out of the available
                    // rows. With 10 rows, a paste from row 7 spanning 4 rows gives 7 + 4 - 9 = 2
                    // rows to add.
                    rowAdd = rowIdx + rowCnt - (activeSpread.Rows.Count - 1);
                    if (rowAdd > 0)
                    {
                        // A panel with CanNotNewRow refuses without a message when extra rows are
                        // needed.
                        if (activePanel.CanNotNewRow)
                        {
                            return false;
                        }
                        else
                        {
                            if (activePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                            {
                                // Meisai rows cannot be added while the panel's asynchronous read
                                // is still running; the user is told and the paste stops.
                                if (activePanel.IsAsyncReadProcessing())
                                {
                                    MessageBox.Show(this, Resource.Message.IE010_066, Resource.Display.DLG_MESSAGE,
                                                    MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }

                            // New rows are inserted at the last grid row index.
                            endMeisaiRow = activeSpread.Rows.Count - 1;
                            switch (ActivePanel.DataKbn)
                            {
                                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                    // Uchiwake rows are added with the arguments 0 and 3, and
                                    // Meisai rows with Zero and Zero.
                                    activePanel.AddUchiwakeNewRow(endMeisaiRow, rowAdd, 0, 3);
                                    break;
                                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                    activePanel.AddMeisaiNewRow(endMeisaiRow, rowAdd, Zero, Zero);
                                    break;
                            }
                            // If the active cell sat on the last row, the requested range is
                            // selected again after the rows are added.
                            if (activeSpread.ActiveCellPosition.Row == activeSpread.Rows.Count - 1)
                            {
                                CellRange selRg = new CellRange(rowIdx, colIdx, rowCnt, colCnt);
                                activeSpread.Select(selRg, SelectionType.Normal);
                            }
                        }
                    }
                    break;
                case (int)E010_VIEW_TYPE.UCHI_OPT:
                case (int)E010_VIEW_TYPE.MEISAI_OPT:

                    // OPT views leave the last two grid rows out of the available count.
                    rowAdd = rowIdx + rowCnt - (activeSpread.Rows.Count - 2);

                    if (rowAdd > 0)
                    {
                        if (activePanel.CanNotNewRow)
                        {
                            return false;
                        }
                        else
                        {
                            if (activePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
                            {
                                if (activePanel.IsAsyncReadProcessing())
                                {
                                    MessageBox.Show(this, Resource.Message.IE010_066, Resource.Display.DLG_MESSAGE,
                                                    MessageBoxButton.OK, MessageBoxImage.Information);
                                    return false;
                                }
                            }

                            // OPTシートは２行ごとにパネル作成なのでRowsの数で2としていしているが、ここでは実際のアイテム番号でとらえるので半分の数でパネル作成を行う
                            endMeisaiRow = activeSpread.Rows.Count - 2;
                            // Rounds the half up so an odd grid-row shortfall still gets a whole
                            // item: a shortfall of 5 grid rows gives 5 / 2 + 5 % 2 = 3 items, that
                            // is 6 grid rows.
                            rowAdd = rowAdd / 2 + rowAdd % 2;
                            switch (ActivePanel.DataKbn)
                            {
                                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                    activePanel.AddUchiwakeNewRow(endMeisaiRow, rowAdd, 0, 3);
                                    break;
                                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                    activePanel.AddMeisaiNewRow(endMeisaiRow, rowAdd, Zero, Zero);
                                    break;
                            }
                            // In OPT views the reselection happens when the active cell is on
                            // either of the last two rows.
                            if (activeSpread.ActiveCellPosition.Row >= activeSpread.Rows.Count - 2)
                            {
                                CellRange selRg = new CellRange(rowIdx, colIdx, rowCnt, colCnt);
                                activeSpread.Select(selRg, SelectionType.Normal);
                            }
                        }
                    }
                    break;
            }

            // Reaching here means the needed rows now exist or none had to be added.
            return true;
        }

        /// <summary>
        /// 列方向に貼付を行います
        /// </summary>
        /// <param name="selColCnt">選択列数</param>
        /// <param name="rowIdx">貼付開始行</param>
        /// <param name="colIdx">貼付開始列</param>
        private void pasteToCellFoColumn(int selColCnt, int rowIdx, int colIdx)
        {
            // The outer finally calls clearIgnoreList after every run, even when the Paste command
            // throws.
            try
            {
                // The clipboard is read again here, so the caller's analysis and this one both
                // work on the text current at their call.
                string clipboardDataFromExcel = Clipboard.GetText();
                DObjCopyBuffer copyBuffer = MitViewModel.CopyBuffer;

                KSpreadGrid activeSpread = ActivePanel.Spread;
                int row = rowIdx;

                CellRange selRg = null;

                // 貼り付け前に貼り付け開始位置を選択状態にする
                selRg = new CellRange(row, colIdx, 1, 1);
                // Selecting a single cell makes the grid's Paste command start at this row and
                // column.
                activeSpread.Select(selRg, SelectionType.Normal);

                // Repeats the caller's isSelfCopy test, which decides both the analyzer mode and
                // whether codeRendoOnPasted runs.
                bool isSelfCopy = true;
                if (copyBuffer == null
                    || copyBuffer.ClipboardData is VmTree<UdtReadUchiwakeTreeRet>
                    || (string)copyBuffer.ClipboardData != clipboardDataFromExcel)
                {
                    isSelfCopy = false;
                }

                // 貼り付け対象の行数・列数を取得確定
                E010_TextAnalyzer txtAnalyzer = new E010_TextAnalyzer();

                if (isSelfCopy)
                {
                    txtAnalyzer.AnalyzeSpread(clipboardDataFromExcel);
                }
                else
                {
                    txtAnalyzer.AnalyzeExcel(clipboardDataFromExcel);
                }
                // Only the column count of the text is used here; row repetition is done by the
                // callers.
                int sliceColCnt = txtAnalyzer.ColumnCount;

                // 同じアイテム貼付
                if (selColCnt <= sliceColCnt)
                {
                    try
                    {
                        // 選択範囲の列数が貼り付ける表示タイプの列数よりも小さくても問題なく貼り付けられるかどうか
                        if (ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.UCHI_OPT ||
                            ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.MEISAI_OPT)
                        {
                            // The value-change event is suspended only in UCHI_OPT and MEISAI_OPT
                            // views, but the finally block below always sets it back to false,
                            // whatever the view.
                            ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = true;
                        }
                        //  選択行に貼り付け
                        activeSpread.EditCommands.Paste.Execute(null);
                    }
                    finally
                    {
                        ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = false;
                    }
                    // codeRendoOnPasted runs only for an in-grid copy whose DataKbn matches the
                    // target panel's DataKbn.
                    if (isSelfCopy && (E010_MitsumoriCommon.DATA_KBN)copyBuffer.DataKbn == ActivePanel.DataKbn)
                    {
                        codeRendoOnPasted();
                    }
                }
                // アイテムはセル数と同じ数か多い
                else
                {
                    // セルに入りきらない場合
                    if (selColCnt % sliceColCnt == 0)
                    {
                        // 貼付回数
                        int pcnt = selColCnt / sliceColCnt;

                        // 貼り付ける
                        for (int i = 0; i <= pcnt - 1; i++)
                        {
                            // A selection that is an exact multiple of the text width repeats it
                            // side by side: 6 selected columns with 2 text columns give pcnt 3 and
                            // pastes at colIdx, colIdx + 2 and colIdx + 4.
                            var wkcolIdx = colIdx + sliceColCnt * i;

                            // 選択解除　ここがカギ！！を使うと選択したときのように選択会がつく。
                            selRg = new CellRange(row, wkcolIdx, 1, 1);
                            // Each repetition first selects its own start cell so that the Paste
                            // command writes from there.
                            activeSpread.Select(selRg, SelectionType.Normal);

                            try
                            {
                                // 選択範囲の列数が貼り付ける表示タイプの列数よりも小さくても問題なく貼り付けられるかどうか
                                if (ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.UCHI_OPT ||
                                    ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.MEISAI_OPT)
                                {
                                    ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = true;
                                }
                                //  選択行に貼り付け
                                activeSpread.EditCommands.Paste.Execute(null);
                            }
                            finally
                            {
                                ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = false;
                            }
                            if (isSelfCopy && (E010_MitsumoriCommon.DATA_KBN)copyBuffer.DataKbn == ActivePanel.DataKbn)
                            {
                                codeRendoOnPasted();
                            }
                        }
                    }
                    else
                    {
                        // A width that is not an exact multiple, such as 5 selected columns with 2
                        // text columns, gets a single paste from the start cell.
                        try
                        {
                            // 選択範囲の列数が貼り付ける表示タイプの列数よりも小さくても問題なく貼り付けられるかどうか
                            if (ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.UCHI_OPT ||
                                ActivePanel.ViewModel.ViewType == (int) E010_VIEW_TYPE.MEISAI_OPT)
                            {
                                ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = true;
                            }
                            //  選択行に貼り付け
                            activeSpread.EditCommands.Paste.Execute(null);
                        }
                        finally
                        {
                            ActivePanel.MitsumoriCalc.SuspendChangeValueEvent = false;
                        }
                        if (isSelfCopy && (E010_MitsumoriCommon.DATA_KBN)copyBuffer.DataKbn == ActivePanel.DataKbn)
                        {
                            codeRendoOnPasted();
                        }
                    }
                }
            }
            finally
            {
                // Runs whether or not the paste succeeded.
                ActivePanel.MitsumoriCalc.clearIgnoreList();
            }
        }

        /// <summary>
        /// 指定列名が連動対象かどうか判定
        /// </summary>
        /// <param name="srcName">設定</param>
        /// <param name="dstName">転送先</param>
        /// <returns>判定結果(true.連動対象項目)</returns>
        private bool chkCodeRendoColumn(string srcName, string dstName)
        {
            // Reads the header of the destination column, because only a destination in the linked
            // list can take part.
            var hdrInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(dstName);

            // 転送先が連動対象項目
            if (!isCodeRendoColumn(hdrInfo.ItemName))
            {
                // A destination outside the linked item names is never linked.
                return false;
            }

            // 設定元の項目名
            var srcItemName = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(srcName).ItemName;
            // 設定と転送先の項目名が異なる。但し、内外の場合はどちらからでも連動する
            if (hdrInfo.ItemName != srcItemName)
            {
                // The two NAIGAI items count as the same item, so NAIGAI_KBN_NM to NAIGAI_KBN is
                // linked, while TANI_NM to KIJUN_SU_TANI_NM is not, since their names differ.
                if (hdrInfo.ItemName == "NAIGAI_KBN" || hdrInfo.ItemName == "NAIGAI_KBN_NM")
                {
                    //設定元が内外の場合
                    if (srcItemName == "NAIGAI_KBN" || srcItemName == "NAIGAI_KBN_NM")
                    {
                        return true;
                    }
                }

                return false;
            }
            // Same item name on both sides, and the destination is in the linked list.
            return true;
        }

        /// <summary>
        /// 項目名から連動対象項目かどうか判定
        /// </summary>
        /// <param name="col">設定</param>
        /// <returns>判定結果(true.連動対象項目)</returns>
        private bool isCodeRendoColumn(Column col)
        {
            // A null column is treated as not linked.
            if (col == null)
            {
                return false;
            }

            // Looks the item name up from the column's Name and defers to the string overload.
            var hdrInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

            return isCodeRendoColumn(hdrInfo.ItemName);
        }

        /// <summary>
        /// 項目名から連動対象項目かどうか判定
        /// </summary>
        /// <param name="name">項目名</param>
        /// <returns>判定結果(true.連動対象項目)</returns>
        private bool isCodeRendoColumn(string name)
        {
            // Matches the item name exactly and case-sensitively against the 18 names below; any
            // other name, including null, falls to default and returns false.
            switch (name)
            {
                case "KIJUN_SU_TANI_NM":  // 基準数量単位名
                case "TANI_NM":           // 単位名
                case "BUI_NM":            // 部位名
                case "YOTO_NM":           // 用途名
                case "SEKO_NM":           // 施工方法名
                case "KEISOKU_TANI_NM":   // 計測単位名
                case "KINGAKU_TAISHOGAI_NM":  // 金額対象外名
                case "YAKAN_NM":          // 夜間名
                case "NAIGAI_KBN":        // 内外区分
                case "NAIGAI_KBN_NM":     // 内外区分名
                case "UCHIWAKE_SU":       // 内訳数量
                case "UCHIWAKE_TN":       // 内訳単価
                case "SEKEI_SU":          // 積み上げ数量
                case "MEISAI_SU":         // 明細数量
                case "MEISAI_TN":         // 明細単価
                case "BUGAKARI":          // 歩掛り
                case "TEIKA_KG":          // 定価価格
                case "SATEI_TN":          // 査定単価
                    return true;
                default:
                    return false;
            }
        }


        /// <summary>
        /// 貼付時の下級単価、回り端数調整の一括変更判定処理
        /// </summary>
        private async Task changeUnderLevelTnRtHasuChoseiForPasteAsync(DObjCopyBuffer buffer)
        {
            // Compared with SEKISAN_SEQ, so only headers whose SEKISAN_SEQ is 1 count.
            const int theEstimateSection = 1;

            // The check runs on a thread-pool thread, reading MitsumoriPanelList and
            // vmMitsumoriChangeTotalNum there.
            await Task.Run(() =>
            {
                // The predicate assigns the inner result to each panel's
                // underLevelTankaRtHasuChoseiChangeFlg and returns that same value. Because Any
                // stops at the first true value, panels after the first matching one are not
                // assigned. A header matches when it has an UchiwakeHeader for the panel's
                // GENBA_ID, ESTIMATE_ID and current UCHIWAKE_NO, with UCHIWAKE_KBN EST, SEQ 0 and
                // SEKISAN_SEQ 1, and at least one of its four counts above zero.
                bool changeToIkatsu =
                    MitsumoriPanelList.Any(
                        panel =>
                        panel.underLevelTankaRtHasuChoseiChangeFlg = vmMitsumoriChangeTotalNum.Any(
                            header =>
                            header.UchiwakeHeader != null && header.UchiwakeHeader.GENBA_ID == panel.Genba.GENBA_ID &&
                            header.UchiwakeHeader.ESTIMATE_ID == panel.Estimate.ESTIMATE_ID &&
                            header.UchiwakeHeader.UCHIWAKE_KBN == (int) E010_MitsumoriCommon.TREE_KBN.EST &&
                            header.UchiwakeHeader.UCHIWAKE_NO == panel.CurrentNode.Tree.UCHIWAKE_NO &&
                            header.UchiwakeHeader.SEQ == 0 &&
                            header.UchiwakeHeader.SEKISAN_SEQ == theEstimateSection &&
                            (header.UchiwakeHeader.UCHIWAKE_TN_CNT > 0 ||
                             header.UchiwakeHeader.UCHIWAKE_TN_RT_CNT > 0 ||
                             header.UchiwakeHeader.MEISAI_TN_CNT > 0 ||
                             header.UchiwakeHeader.TNKA_KAKE_RT_CNT > 0)));

                // With no matching panel, IkatsuChangeJudgedFlgForPaste is left as it was.
                if (!changeToIkatsu)
                {
                    return;
                }
                else
                {
                    // The window flag is only ever raised here, never cleared.
                    IkatsuChangeJudgedFlgForPaste = true;
                }
            });
        }

    }
}
