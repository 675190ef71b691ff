/*
 * Handles three edit actions on the active panel of the estimate window: resolving a typed usage
 * or construction name to its code, applying an edited correction rate code, and pasting a tree
 * node from the copy buffer. Both conversion methods find the target column in the first selected
 * range and walk that range's rows, handling each detail record once. They then reselect the range
 * and re-adjust row heights. Tree_Copy reads the copy buffer and either moves the node (cut) or
 * copies it; only a successful cut clears the buffer and the system clipboard.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow {

        /*
         * 用途のセル値変更時の処理
         */
        private async Task<bool> SelectTextYoto_ConversionProcess() {
            var spread = this.ActivePanel.spread;

            DObjMitsumoriColumnHeader columnInfo = null;

            bool isHitYotoColumn = false;
            int yotoColumnIndex = 0;
            // Only the first selected range is processed; with no selection nothing changes and
            // the method still returns true.
            if (spread.SelectedRanges.Count > 0) {
                CellRange cr = spread.SelectedRanges[0];
                for (var i = 0; i < cr.ColumnCount; i++) {
                    // columnInfo keeps the last header examined, so after a hit it describes the
                    // matched column and later decides between the usage and construction
                    // branches.
                    columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[i + cr.Column].Name);
                    if (columnInfo.ItemName == "YOTO_NM" || columnInfo.ItemName == "SEKO_NM") {
                        yotoColumnIndex = spread.Columns[i + cr.Column].Index;
                        isHitYotoColumn = true;
                        break;
                    }
                }
                // Conversion runs only when the window's system type is MITSUMORI.
                if (isHitYotoColumn && this.SystemType == ClientConstant.SystemType.MITSUMORI) {

                    long? kariMeisaiNo = null;
                    long? meisaiNo = null;

                    for (var i = 0; i < cr.RowCount; i++) {
                        var vmMeisai = this.ActivePanel.DataControl.GetMMainViewByRowIdx(spread, i + cr.Row, true);
                        // A row is skipped when its KARI_MEISAI_NO and MEISAI_NO equal those of
                        // the previously processed row, so a detail spanning several spread rows
                        // is handled once. Example: rows 5 and 6 both belong to detail (1, 10) and
                        // row 7 to (1, 11); row 6 is skipped and row 7 is processed. Only the
                        // immediately preceding detail is compared, not all earlier ones.
                        if (kariMeisaiNo != null || meisaiNo != null) {
                            if (vmMeisai.MeisaiKihon.KARI_MEISAI_NO == kariMeisaiNo && vmMeisai.MeisaiKihon.MEISAI_NO == meisaiNo) { continue; }
                        }
                        kariMeisaiNo = vmMeisai.MeisaiKihon.KARI_MEISAI_NO;
                        meisaiNo = vmMeisai.MeisaiKihon.MEISAI_NO;

                        if (columnInfo.ItemName == "YOTO_NM") {
                            // The name comes from the cell's value and is looked up in the
                            // candidate list for that cell; the code is set on an exact name match
                            // and set to null otherwise.
                            vmMeisai.MeisaiKihon.YOTO_NM = spread.Cells[i + cr.Row, yotoColumnIndex].Value as string;
                            var ryotoList = this.selectYotoRec_MeisaiMode(spread.Cells[i + cr.Row, yotoColumnIndex]);
                            var ryotoInf = ryotoList.FirstOrDefault(x => x.YOTO_NM == vmMeisai.MeisaiKihon.YOTO_NM);
                            if (ryotoInf == null) {
                                vmMeisai.MeisaiKihon.YOTO_CD = null;
                            } else {
                                vmMeisai.MeisaiKihon.YOTO_CD = ryotoInf.YOTO_CD;
                            }
                        } else if (columnInfo.ItemName == "SEKO_NM") {
                            vmMeisai.MeisaiKihon.SEKO_NM = spread.Cells[i + cr.Row, yotoColumnIndex].Value as string;
                            var rsekoList = this.selectSekoRec_MeisaiMode(spread.Cells[i + cr.Row, yotoColumnIndex]);
                            var rsekoInf = rsekoList.FirstOrDefault(x => x.SEKO_NM == vmMeisai.MeisaiKihon.SEKO_NM);
                            if (rsekoInf == null) {
                                vmMeisai.MeisaiKihon.SEKO_CD = null;
                            } else {
                                vmMeisai.MeisaiKihon.SEKO_CD = rsekoInf.SEKO_CD;
                            }
                        }
                        // Runs for each processed detail, after its name and code have been
                        // updated.
                        await this.ActivePanel.ReplaceKohiIshiki(vmMeisai.MeisaiKihon);
                    }
                    // Restores the original selection before the row heights are re-adjusted for
                    // it.
                    spread.Select(cr, SelectionType.New);
                    this.ActivePanel.RowHeightAdjust(spread.SelectedRanges);
                }
            }
            return true;
        }

        /*
         * 訂正掛率コードのセル値変更時の処理
         */
        private async Task<bool> SelectTextTeiKakeritsu_ConversionProcess() {
            var spread = this.ActivePanel.spread;

            DObjMitsumoriColumnHeader columnInfo = null;

            bool isHitColumn = false;
            int tteiKakeItemIndex = 0;
            if (spread.SelectedRanges.Count > 0) {
                CellRange cr = spread.SelectedRanges[0];
                for (var i = 0; i < cr.ColumnCount; i++) {
                    columnInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(spread.Columns[i + cr.Column].Name);
                    if (columnInfo.ItemName == "TEI_KAKERITSU_CD") {
                        tteiKakeItemIndex = spread.Columns[i + cr.Column].Index;
                        isHitColumn = true;
                        break;
                    }
                }
                if (isHitColumn && this.SystemType == ClientConstant.SystemType.MITSUMORI) {

                    DObjSelectBuzaiData selectBuzaiData = null;
                    long? KariMeisaiNo = null;
                    long? MeisaiNo = null;
                    for (var i = 0; i < cr.RowCount; i++) {
                        var vmMeisai = this.ActivePanel.DataControl.GetMMainViewByRowIdx(spread, i + cr.Row, true);
                        if (KariMeisaiNo != null || MeisaiNo != null) {
                            if (vmMeisai.MeisaiKihon.KARI_MEISAI_NO == KariMeisaiNo && vmMeisai.MeisaiKihon.MEISAI_NO == MeisaiNo) { continue; }
                        }
                        KariMeisaiNo = vmMeisai.MeisaiKihon.KARI_MEISAI_NO;
                        MeisaiNo = vmMeisai.MeisaiKihon.MEISAI_NO;

                        // Codes are compared after trimming, with null treated as empty. A cell
                        // value " A1 " therefore matches list code "A1". When nothing matches, the
                        // name becomes an empty string.
                        var resultKeisu = this.ActivePanel.BukenInitData.TeiKakeritsuList.FirstOrDefault(x => (x.TEI_KAKERITSU_CD ?? string.Empty).Trim() == (spread.Cells[i + cr.Row, tteiKakeItemIndex].Value ?? string.Empty).ToString().Trim());
                        string keisu = resultKeisu == null ? string.Empty : resultKeisu.TEI_KAKERITSU_NM;

                        vmMeisai.MeisaiKihon.TEI_KAKERITSU_NM = keisu;
                        // Material selection results are accumulated across details. The first
                        // call's result is kept, and later results append their SelectBuzaiInf to
                        // it. If the kept result has no SelectBuzaiInf, the next call replaces it.
                        if (selectBuzaiData == null || selectBuzaiData.SelectBuzaiInf == null) {
                            selectBuzaiData = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(vmMeisai.MeisaiKihon.TEI_KAKERITSU_CD);
                        } else {
                            var data = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(vmMeisai.MeisaiKihon.TEI_KAKERITSU_CD);
                            if (data.SelectBuzaiInf != null) {
                                selectBuzaiData.SelectBuzaiInf.AddRange(data.SelectBuzaiInf);
                            }
                        }

                        // The code is read from the detail record, and the clear is applied to the
                        // spread row of the first row that represents this detail.
                        if (string.IsNullOrEmpty(vmMeisai.MeisaiKihon.TEI_KAKERITSU_CD)) {
                            // 訂正掛率をクリアした場合は、行の掛率をクリアする
                            this.ActivePanel.teiKakeritsuCdClear(spread, i + cr.Row);
                        }
                    }

                    bool isFlg = false;
                    // Which setting enables the material overwrite depends on whether the
                    // application's option code is JICHITAI with the MITSUMORI system type.
                    if ((ClientConstant.OPT_CODE)((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.JICHITAI && ((App)System.Windows.Application.Current).SystemType == ClientConstant.SystemType.MITSUMORI) {
                        //パターンJ（地方自治体）見積の場合
                        if (selectBuzaiData.SelectBuzaiInf != null && Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO) {
                            isFlg = true;
                        }
                    } else {
                        if (selectBuzaiData.SelectBuzaiInf != null && Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI) {
                            isFlg = true;
                        }
                    }

                    if (isFlg) {
                        // The overwrite happens once, after all rows, using the accumulated
                        // selection data.
                        await this.ActivePanel.SetBuzaiOverWrite(selectBuzaiData, false, false, false, null);
                    }

                    spread.Select(cr, SelectionType.New);
                    this.ActivePanel.RowHeightAdjust(spread.SelectedRanges);
                }
            }
            return true;
        }

        async Task<bool> Tree_Copy() {
            // When pasting is not possible, an information message is shown and false is returned
            // without touching the buffer.
            if (!this.canPasteTree()) {
                // 貼り付けできない場合は終了
                MessageBox.Show(this, Message.IE010_007, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            // コピーバッファからコピー元情報を取得
            var copyBuffer = this.MitViewModel.CopyBuffer;
            // The buffer holds the copy kind and the saved node; its BUKEN_NO serves as the
            // source's number and UCHIWAKE_NO as the node's number.
            var copyKbn = (E010_MitsumoriCommon.COPY_KBN)copyBuffer.CopyKbn;
            var saveData = (UdtIOUchiwakeInf)copyBuffer.SaveData;
            var kariMeisaiNo = saveData.BUKEN_NO;
            var meisaiNo = saveData.UCHIWAKE_NO;

            // The destination is the current tree node of the active panel.
            var treeKariOyaMeisaiNoDst = (int?)this.ActivePanel.CurrentNode.Tree.BUKEN_NO;
            var treeOyaMeisaiNoDst = this.ActivePanel.CurrentNode.Tree.UCHIWAKE_NO;

            switch (copyKbn) {
                case E010_MitsumoriCommon.COPY_KBN.CUT:
                    // The panel that owns the source node is looked up by the source's number.
                    var mp = this.getMitsumoriPanel(kariMeisaiNo, false);

                    // コピー元の排他を取得
                    if (!await mp.AddHaitaAsync(meisaiNo)) {
                        // Shown when the lock on the source node cannot be obtained; the cut is
                        // abandoned before any change.
                        MessageBox.Show(this, Message.IE010_011, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }

                    // When source and destination share the same number, the node is only
                    // re-parented within the same data.
                    if (kariMeisaiNo == treeKariOyaMeisaiNoDst) {
                        // 仮表紙番号が一緒の場合は、親ツリー変更のみ。

                        int _ColumnA = 0;
                        // _ColumnA is one past the current list size for the panel's data kind;
                        // for example, with 4 uchiwake rows it is 5. Any other data kind leaves it
                        // at 0.
                        switch (this.ActivePanel.DataKbn) {
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                _ColumnA = this.ActivePanel.UchiwakeData.UchiwakeList.Count + 1;
                                break;
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                _ColumnA = this.ActivePanel.MeisaiData.MeisaiList.Count + 1;
                                break;

                        }

                        // 親ツリー変更
                        if (!await this.ActivePanel.ChangeTreeOyaNodeAsync(saveData, treeOyaMeisaiNoDst, _ColumnA)) {
                            // A failed re-parent returns false and leaves the copy buffer and
                            // clipboard as they were.
                            return false;
                        }
                    } else {
                        // 仮表紙番号が違う場合は、コピー先へコピーしてからコピー元を削除

                        // コピー元パネルの現在ノードを更新
                        if (!await mp.RenewCurrentNodeAsync()) {
                            // The source panel's current node is refreshed before anything is
                            // copied out of it.
                            return false;
                        }

                        // コピー先へノードをコピー
                        if (!await this.ActivePanel.CopyTreeNodeAsync(kariMeisaiNo, meisaiNo, treeKariOyaMeisaiNoDst, treeOyaMeisaiNoDst)) {
                            // If the copy fails, the source node has not been deleted yet.
                            return false;
                        }
                        // コピー元ノード削除
                        if (!await mp.DeleteTreeNodeAsync(saveData)) {
                            // If deletion fails after a successful copy, false is returned and the
                            // buffer is kept.
                            return false;
                        }
                    }
                    break;

                case E010_MitsumoriCommon.COPY_KBN.COPY:
                    // A copy returns the copy result directly, so the buffer and clipboard remain
                    // set after a copy.
                    return await this.ActivePanel.CopyTreeNodeAsync(kariMeisaiNo, meisaiNo, treeKariOyaMeisaiNoDst, treeOyaMeisaiNoDst);

                default:
                    // Any other copy kind does nothing and reports success.
                    return true;
            }

            // コピーバッファをクリア
            this.MitViewModel.CopyBuffer = null;

            // アプリケーションのクリップボードもクリア
            Clipboard.Clear();

            // Reached only after a cut completed, once the buffer and clipboard have been cleared.
            return true;
        }
    }
}
