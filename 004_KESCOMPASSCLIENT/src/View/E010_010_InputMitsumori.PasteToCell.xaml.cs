/*
 * Pastes clipboard contents into the active estimate detail panel's spread grid, either as cells
 * or as whole data and breakdown rows. pasteToCell compares the clipboard text with the copy
 * buffer held on the view model. When the buffer records a cut, it first clears the source cells,
 * either in the same panel or in each panel the buffer matches. It then hands the paste to
 * pasteToCellFoRow and finally discards the buffer and the clipboard. pasteToRow dispatches on
 * copy kind and the panel's data kind to the row helpers, then reselects the original rows,
 * clamped to the grid's row count.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.IO.Compression;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon.Events;
using Newtonsoft.Json;
using Infragistics.Windows.Controls;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>E010_010_InputMitsumori.xaml の相互作用ロジック</summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// 貼付け
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> pasteToCell()
        {
            // The clipboard text must equal the buffer's stored clipboard data for the cut
            // handling to run; any other text skips straight to the paste.
            string bufferText = Clipboard.GetText();

            // バッファ取得
            DObjCopyBuffer buffer = this.MitViewModel.CopyBuffer;

            //貼付け先の明細パネル
            var destPanel = this.ActivePanel;

            // Set only when the buffer matches and records a cut. It later decides whether the
            // buffer and clipboard are cleared after pasting.
            bool isCut = false;

            if (buffer != null && bufferText == buffer.ClipboardData.ToString())
            {
                var kbn = (E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn;
                if (kbn == E010_MitsumoriCommon.COPY_KBN.CUT)
                {
                    isCut = true;

                    // バッファに保存されているパネルを取得
                    var srcPanel = this.getMitsumoriPanel(buffer.BukenNo, false);
                    // The source grid's current selection is saved before being replaced by the
                    // buffered cut range, so the same-panel branch can restore it after clearing.
                    var selectedRanges = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)srcPanel.Spread).SelectedRanges;

                    // 切り取ったセルに範囲選択を設定する
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)srcPanel.Spread).Select((CellRange)buffer.SelectRanges, SelectionType.Replace);

                    // Passed as false to every ClearCell call in this method.
                    bool isHistory = false;

                    //　同じパネルの場合
                    if (destPanel.Equals(srcPanel))
                    {
                        // Only when isDestPanelData accepts exactly one panel does the clear take
                        // the path that restores the saved selection afterward.
                        var getClipboardPanel = this.PanelList.Where(p => this.isDestPanelData(p, destPanel)).ToList();
                        if (getClipboardPanel.Count() == 1)
                        {
                            // The clear runs before pasteToCellFoRow, so source cells are emptied
                            // before the destination receives data.
                            await srcPanel.ClearCell(isHistory, false, true);

                            // 元の選択範囲に戻す
                            for (int i = 0; i < selectedRanges.Count; i++)
                            {
                                // The first saved range replaces the selection and each later one
                                // is added. This rebuilds a multi-range selection in its original
                                // order.
                                if (i > 0)
                                {
                                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)srcPanel.Spread).Select(selectedRanges[i], SelectionType.Add);
                                }
                                else
                                {
                                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)srcPanel.Spread).Select(selectedRanges[i], SelectionType.Replace);
                                }
                            }
                        }
                        // 複数または対象パネルがない場合
                        else
                        {
                            await srcPanel.ClearCell(isHistory, true, true);
                        }
                    }
                    else
                    {
                        // For a different destination, every panel accepted by
                        // isCopyBufferPanelData is cleared, not only srcPanel.
                        var data = this.PanelList.Where(this.isCopyBufferPanelData).Select(toPanelObject).ToArray();

                        E010_MitsumoriPanel panel = new E010_MitsumoriPanel();

                        foreach (var obj in data)
                        {
                            panel = obj as E010_MitsumoriPanel;

                            //切り取りの場合
                            await panel.ClearCell(isHistory, true, true);
                        }
                    }
                }
            }

            // Runs for both copy and cut, and for clipboard text that did not come from this
            // buffer.
            pasteToCellFoRow();

            if (isCut)
            {
                // 貼り付け後、明細バッファをクリア
                this.MitViewModel.CopyBuffer = null;
                // 貼り付け後、クリップボードをクリア
                Clipboard.Clear();
            }

            // Follow-up work depends on the active panel's view type, and each handler receives
            // only the first selected range. Other view types do nothing here.
            switch (this.ActivePanel.ViewModel.ViewType)
            {
                case (int)E010_ViewCommon.E010_ViewType.SETTEI:
                    this.ActivePanel.RendoAllTekiyo(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.ActivePanel.Spread).SelectedRanges[0]);
                    break;
                case (int)E010_ViewCommon.E010_ViewType.URIKIN:
                case (int)E010_ViewCommon.E010_ViewType.SHIHARAIKIN:
                    this.ActivePanel.PasteCellAfterActionByMulti(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.ActivePanel.Spread).SelectedRanges[0]);
                    break;
                default:
                    break;

            }

            //行高自動調整
            this.ActivePanel.RowHeightAdjust(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.ActivePanel.Spread).SelectedRanges);

            // Always returns true, so callers cannot detect a failed paste from the result.
            return true;
        }

        /// <summary>
        /// データ行・内訳行の貼付け
        /// </summary>
        /// <param name="actIdx">貼付け先の行</param>
        /// <param name="buffer">コピーバッファ</param>
        /// <returns>処理成功の可否</returns>
        public async Task<bool> pasteToRow(int actIdx, DObjCopyBuffer buffer)
        {
            bool result = false;

            // Direct cast, so a buffer whose UserControl is not an E010_MitsumoriPanel throws
            // InvalidCastException.
            var cbp = (E010_MitsumoriPanel)buffer.UserControl;
            var spread = this.ActivePanel.Spread;
            // Start row and row count of the first selected range are captured before the paste so
            // those rows can be reselected afterward. For example, selecting rows 5 to 7 gives
            // targetRow 5 and rowCount 3.
            int targetRow = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)spread).SelectedRanges[0].Row;
            int rowCount = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)spread).SelectedRanges[0].RowCount;

            // Any copy kind or data kind not handled below leaves result false.
            switch ((E010_MitsumoriCommon.COPY_KBN)buffer.CopyKbn)
            {

                case E010_MitsumoriCommon.COPY_KBN.COPY:
                    switch (this.ActivePanel.DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            //データ行でコピーペースト処理
                            result = await meisaiRowCopyAndPasteAsync(actIdx, buffer);
                            break;
                        // Only breakdown-row pastes rerun ShohizeiKeisanAll, GenbaKanriKeisanAll
                        // and ShokeihiKeisanAll, in that order.
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            //内訳行でコピーペースト処理
                            result = await uchiwakeRowCopyAndPasteAsync(actIdx, buffer);
                            //見積計算処理
                            this.ActivePanel.MitsumoriCalc.ShohizeiKeisanAll();
                            this.ActivePanel.MitsumoriCalc.GenbaKanriKeisanAll();
                            this.ActivePanel.MitsumoriCalc.ShokeihiKeisanAll();
                            break;
                    }
                    break;
                case E010_MitsumoriCommon.COPY_KBN.CUT:


                    switch (this.ActivePanel.DataKbn)
                    {

                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                            //内訳行で切り取り貼付け処理
                            result = await uchiwakeRowCutAndPaste(actIdx, buffer);
                            //見積計算処理
                            this.ActivePanel.MitsumoriCalc.ShohizeiKeisanAll();
                            this.ActivePanel.MitsumoriCalc.GenbaKanriKeisanAll();
                            this.ActivePanel.MitsumoriCalc.ShokeihiKeisanAll();
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            //データ行で切り取り貼付け処理
                            result = await meisaiRowCutAndPaste(actIdx, buffer);
                            break;
                    }

                    // A cut is consumed whichever data kind ran. Both the buffer and the clipboard
                    // are cleared, unlike after a copy.
                    this.MitViewModel.CopyBuffer = null;
                    Clipboard.Clear();

                    break;
            }


            //　行が超えるときは選択取消
            if (targetRow >= spread.Rows.Count)
            {
                // Rows.Count is read after the paste, so the saved range may now fall past the
                // end. With 10 rows and targetRow 12, targetRow becomes 9.
                targetRow = spread.Rows.Count - 1;
            }
            if (targetRow + rowCount > spread.Rows.Count)
            {
                // Continuing the example with rowCount 3: 9 + 3 exceeds 10, so rowCount becomes 1.
                // The CellRange column of -1 then selects whole rows.
                rowCount = spread.Rows.Count - targetRow;
            }
            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)spread).Select(
                new CellRange(targetRow, -1, rowCount, -1), SelectionType.Replace);

            // Sets the panel's layout update action to ROW_IN_VIEW after the new selection is
            // made.
            this.ActivePanel.LayaoutUpdateAction = E010_MitsumoriPanel.LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;

            // Returns the helper's result, or false when no branch ran.
            return result;
        }
    }
}
