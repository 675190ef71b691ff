/*
 * Turns the current spread selection into copy, cut or delete work, and runs a set of tree-node
 * operations for this panel. setCopyBuffer reads the copy range table from DataControl and groups
 * the selected rows by RangeType. For each group whose type has a non-null entry in
 * rowTypeRangeTable, it stores a DObjCopyBuffer from CreateRowTypeBuffer in the CopyBuffer
 * singleton and puts the selection's text on the clipboard; for DELETE it hands each matching
 * range to that entry's DelCopyBuffer instead. The async tree methods each run inside InvokeAsync
 * with IsEnabled false until the call ends, turning exceptions into false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Common;

using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Constant;

using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Ribbon.Events;
using System.Data;
using Ribbon = Infragistics.Windows.Ribbon.XamRibbon;
using LibCons = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;
using COPY_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COPY_KBN;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// Returns true as soon as one main view in the range passes HasKaiUchiwake or
        /// HasKaiMeisai, chosen by DataKbn; any other DataKbn falls through to false. The range is
        /// first turned into a SpreadIndex so the ViewType 3 branch can scan grid rows by index.
        /// </summary>
        private bool isInHasKaiRowForCut(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellRange range)
        {
            bool ret;
            K_ESCOMPASS_CLIENT.Model.E010_MitsumoriDataControl.SpreadIndex spIdx = DataControl.GetSpreadIndex(kSpread, range);
            switch (this.DataKbn)
            {
                case DATA_KBN.UCHIWAKE:

                    IEnumerable<VmUchiwakeView> uViews = null;

                    //カット仕様書の改定行で改訂次期がM行になっている場合は
                    //GminSPのデータが拾えないので対応する
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null)
                    {
                        //複数行掘るかもしれないので、Rangeオブジェクト全体にする
                        List<VmUchiwakeView> tmpViews = new List<VmUchiwakeView>();
                        // Takes rows with Index in [RowIndex, RowIndex + RowCount); for example
                        // RowIndex 4 and RowCount 3 covers rows 4, 5 and 6. A row whose Tag is not
                        // a VmUchiwakeView yields null and is skipped below.
                        var views = kSpread.Rows.Where(A => A.Index >= spIdx.RowIndex && A.Index < (spIdx.RowIndex + spIdx.RowCount)).Select(A => (A.Tag as VmUchiwakeView)).ToArray();
                        foreach (VmUchiwakeView view in views)
                        {
                            // Only rows with KanriRowState "D" and KanriRowType "M" are swapped
                            // for the main view found by their KanriNo; other rows in the range
                            // add nothing to the check in this branch.
                            if (view != null && view.KanriRowState == "D" && view.KanriRowType == "M")
                            {
                                VmUchiwakeView mView = DataControl.GetMainViewByKanriNo(kSpread, view.KanriNo, false) as VmUchiwakeView;
                                // Several rows can share one KanriNo, so the Contains check keeps
                                // each main view once.
                                if (!tmpViews.Contains(mView))
                                {
                                    tmpViews.Add(mView);
                                }
                            }
                        }
                        uViews = tmpViews;
                    }
                    else {
                        // Outside the ViewType 3 case, the main views come straight from the
                        // selected range.
                        uViews = DataControl.GetUMainViewByRangeOnly(kSpread, range, false);
                    }

                    foreach (VmUchiwakeView uView in uViews)
                    {
                        if (this.MitsumoriCalc.HasKaiUchiwake(uView.UchiwakeKihon))
                        {
                            ret = true;
                            return ret;
                        }
                    }

                    return false;


                case DATA_KBN.MEISAI:

                    IEnumerable<VmMeisaiView> mViews = null;

                    //カット仕様書の改定行で改訂次期がM行になっている場合は
                    //GminSPのデータが拾えないので対応する
                    if (this.ViewModel.ViewType == 3 && this.UpperMototeiKbn != null)
                    {
                        //複数行掘るかもしれないので、Rangeオブジェクト全体にする
                        List<VmMeisaiView> tmpViews = new List<VmMeisaiView>();
                        // Same row scan as the UCHIWAKE branch, but rows are read as VmMeisaiView,
                        // and only "D"/"M" rows are mapped to their main view.
                        var views = kSpread.Rows.Where(A => A.Index >= spIdx.RowIndex && A.Index < (spIdx.RowIndex + spIdx.RowCount)).Select(A => (A.Tag as VmMeisaiView)).ToArray();
                        foreach (VmMeisaiView view in views)
                        {
                            if (view != null && view.KanriRowState == "D" && view.KanriRowType == "M")
                            {
                                VmMeisaiView mView = DataControl.GetMainViewByKanriNo(kSpread, view.KanriNo, false) as VmMeisaiView;
                                if (!tmpViews.Contains(mView))
                                {
                                    tmpViews.Add(mView);
                                }
                            }
                        }
                        mViews = tmpViews;
                    }
                    else {
                        // Outside the ViewType 3 case, the meisai main views come straight from
                        // the range.
                        mViews = DataControl.GetMMainViewByRangeOnly(kSpread, range, false);
                    }

                    foreach (VmMeisaiView mView in mViews)
                    {
                        if (MitsumoriCalc.HasKaiMeisai(mView.MeisaiKihon))
                        {
                            ret = true;
                            return ret;
                        }
                    }
                    return false;
            }
            // Reached only when DataKbn is neither UCHIWAKE nor MEISAI.
            ret = false;
            return ret;
        }

     
        #region クリップボードへの格納
        /// <summary>
        /// Returns false in three cases: nothing in the selection could be handled, a DelCopyBuffer
        /// call reports failure, or an exception occurs (written to Trace). Otherwise it returns
        /// true, including when the selection text is empty.
        /// </summary>
        private async Task<bool> setCopyBuffer(COPY_KBN copyKbn)
        {
            bool ret = false;
            try
            {
                GrapeCity.Windows.SpreadGrid.CellRange range;

                bool canClipBoard = false;
                bool canClipBoardOther = false;

                //コピー範囲テーブル取得
                List<CopyRangeTable> rangeTableList = DataControl.GetCopyRangeTable(spread);
                // The list is reversed in place before being passed by ref. GetSelectRowTypeList
                // therefore sees it in the opposite order to what GetCopyRangeTable returned.
                rangeTableList.Reverse();
                // 選択行行RangeType取得
                var selList = DataControl.GetSelectRowTypeList(spread, ref rangeTableList, false);

                #region クリップボードオブジェクト生成
                // Each selected row group is checked against rowTypeRangeTable by its RangeType.
                // Supported groups get a buffer entry keyed by that RangeType, cast to COPY_RANGE.
                for (int i = 0; i < selList.Count; i++)
                {
                    //塗色と一致する場合
                    var testRange = (rowTypeRangeTable.Where(pair => pair.Key == selList[i].RangeType) ).Select(pair=>pair.Value);

                    // A match needs a key equal to RangeType whose value is also not null; a null
                    // value counts the same as a missing key.
                    if (testRange.Count() != 0 && testRange.First() != null)
                    {
                        if (copyKbn == COPY_KBN.COPY || copyKbn == COPY_KBN.CUT)
                        {
                            // Buffers are built only for COPY and CUT; a DELETE request adds
                            // nothing to CopyBuffer in this loop.
                            DObjCopyBuffer cBuffer = CreateRowTypeBuffer(selList[i].ActIdx, selList[i].RowCnt, copyKbn);
                            CopyBuffer.getInstance().SetObject((E010_MitsumoriCommon.COPY_RANGE)selList[i].RangeType, cBuffer);

                            range = new CellRange(selList[i].ActIdx, -1, selList[i].RowCnt, -1);
                            canClipBoard = true;
                        }
                    }

                    // 内訳デフォルト行と見積明細の計算式行以外はコピーしない
                    else
                    {
                        // Records that at least one group has a type with no handler; those rows
                        // are never put in a buffer.
                        canClipBoardOther = true;
                    }
                }
                #endregion


                // For COPY or CUT, the error message appears only when no group matched, so a mix
                // of supported and unsupported groups carries on. For DELETE, canClipBoard is
                // never set, so a single unmatched group is enough to stop here.
                if (canClipBoardOther && !canClipBoard)
                {
                    Util.MessageBoxUtil.MessageShow(Model.E010_MitsumoriCommon.E010_INFO_COPYERR);
                    return ret;
                }

                // Clipboard and delete work run only when the selection yields non-empty text. An
                // empty result skips both but still returns true.
                if (!string.IsNullOrEmpty(rangeToString(spread.SelectedRanges)))
                {
                    if (copyKbn == COPY_KBN.COPY || copyKbn == COPY_KBN.CUT)
                    {
                        // The clipboard text is the GetClip output of every selected range, joined
                        // in SelectedRanges order.
                        Clipboard.SetText(rangeToString(spread.SelectedRanges));
                    }

                    if (copyKbn == COPY_KBN.DELETE)
                    {
                        //選択行範囲更新
                        foreach (var rt in selList)
                        {
                            //塗色と一致する場合
                            var testRange = (rowTypeRangeTable.Where(pair => pair.Key == rt.RangeType)).Select(pair => pair.Value);
                            if (testRange.Count() != 0 && testRange.First() != null)
                            {
                                range = new CellRange(rt.ActIdx, -1, rt.RowCnt, -1);
                                // DelCopyBuffer returns a Task<bool>, and Result waits on it
                                // synchronously. The first false ends the method with false, and
                                // groups handled before it stay processed.
                                if (!testRange.First().DelCopyBuffer(range, DataControl).Result)
                                {
                                    return ret;
                                }
                            }
                        }
                    }
                }

                ret = true;
            }
            catch (Exception ex)
            {
                //想定外例外
                System.Diagnostics.Trace.WriteLine(ex);
                // Any exception while building buffers, reading text or deleting is logged and
                // reported as false rather than rethrown.
                return false;
            }
            return ret;
        }

        /// <summary>
        /// TEXTフォーマットで指定セル範囲データ取得
        /// </summary>
        /// <param name="range">CellRange</param>
        /// <returns>TEXT</returns>
        /// 
        public string rangeToString(GrapeCity.Windows.SpreadGrid.CellRange range)
        {
            // Passes the range's row, column and both counts unchanged to spread.GetClip.
            return spread.GetClip(range.Row, range.Column, range.RowCount, range.ColumnCount);

        }

        /// <summary>
        /// Joins the text of each range with no separator between them; an empty collection gives
        /// an empty string.
        /// </summary>
        private string rangeToString(ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> selRange)
        {
            string ret = string.Empty;
            GrapeCity.Windows.SpreadGrid.CellRange range = null;
            for (int i = 0; i < selRange.Count; i++)
            {
                range = selRange[i];
                ret += rangeToString(range);
            }
            return ret;
        }

        /// <summary>
        /// 行タイプ別クリップボードオブジェクト生成
        /// </summary>
        /// <param name="actIdx">Row行</param>
        /// <param name="rowCnt">行数</param>
        /// <param name="copyKbn">貼り付け区分</param>
        /// <returns>DObjCopyBuffer</returns>
        public DObjCopyBuffer CreateRowTypeBuffer(int actIdx, int rowCnt, COPY_KBN copyKbn)
        {
            //貼付け元の情報をDObjCopyBufferで渡すように変更
            DObjCopyBuffer ret = new DObjCopyBuffer();
            // Besides the row data, the buffer carries the source panel, BUKEN_NO, DataKbn, the
            // current tree node's UCHIWAKE_NO and both parent meisai numbers.
            ret.CopyKbn = copyKbn;
            ret.UserControl = this;
            ret.BukenNo = this.BukenInfo.BUKEN_NO;
            ret.ControlKbn = 1;
            ret.DataKbn = this.DataKbn;
            //2level時間管理対応
            ret.UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
            ret.OyaMeisaiNo = OyaMeisaiNo;
            ret.OyaKariMeisaiNo = OyaKariMeisaiNo;

            // RangeType is always Rows here. It matches the single whole-row CellRange built below
            // from actIdx and rowCnt, with column and column count both -1.
            ret.RangeType = GrapeCity.Windows.SpreadGrid.CellRangeType.Rows;

            ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> range =
                new ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange>(
                    new List<GrapeCity.Windows.SpreadGrid.CellRange>() {
                            new GrapeCity.Windows.SpreadGrid.CellRange(actIdx, -1, rowCnt, -1)
                            });

            // Any DataKbn other than UCHIWAKE is treated as meisai data.
            switch (this.DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    ret.SaveData = getUchiwakeRowForCopy(range);
                    break;
                default:
                    ret.SaveData = getMeisaiRowForCopy(range);
                    break;
            }
           
            return ret;
        }

        /// <summary>
        /// Builds one DObjUchiwakeRec per main view that GetMainViewByRanges returns, in that
        /// collection's enumeration order. Unlike the meisai version, child rows are not followed.
        /// </summary>
        private IEnumerable<DObjUchiwakeRec> getUchiwakeRowForCopy(System.Collections.ObjectModel.ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> selRanges)
        {
            List<DObjUchiwakeRec> ret = new List<DObjUchiwakeRec>();

            var udtUchiwakeList = DataControl.GetMainViewByRanges(this.spread, selRanges, false);

            DObjUchiwakeRec RecinRec;

            VmUchiwakeView uChiwakeView = null;
            foreach (KeyValuePair<int, VmSpreadViewBase> umainrow in udtUchiwakeList)
            {

                uChiwakeView = umainrow.Value as VmUchiwakeView;

                RecinRec = DataControl.GetUchiwakeRec(uChiwakeView.UchiwakeKihon);

                ret.Add(RecinRec);

            }
            return ret;
        }
        /// <summary>
        /// Each main row's record is followed at once by its descendants through
        /// getMeisaiRowRepeat. The result is depth-first: a parent, then each child with its own
        /// children, before the next main row.
        /// </summary>
        private IEnumerable<DObjMeisaiRec> getMeisaiRowForCopy(System.Collections.ObjectModel.ReadOnlyCollection<GrapeCity.Windows.SpreadGrid.CellRange> selRanges)
        {
            //リースの見積書の場合はロス再保険を含めない

            List<DObjMeisaiRec> ret = new List<DObjMeisaiRec>();

            var udtMeisaiList = DataControl.GetMainViewByRanges(this.spread, selRanges, false);

            DObjMeisaiRec RecinRec;

            VmMeisaiView meisaiView = null;
            foreach (KeyValuePair<int, VmSpreadViewBase> mMainrow in udtMeisaiList)
            {
                meisaiView = mMainrow.Value as VmMeisaiView;

                RecinRec = DataControl.GetMeisaiRec(meisaiView.MeisaiKihon);

                //ロス再保険を除く
                if (App.Current.OptionCode == LibCons.OPT_CODE.Option_AX_Download)
                {
                    if (RecinRec.MeisaiInf.ROSAIHOKEN_FLG == true)
                    {
                        RecinRec.MeisaiInf.ROSAIHOKEN_FLG = null;
                        RecinRec.MeisaiInf.ROSAIHOKEN_RT = null;

                    }
                }

                ret.Add(RecinRec);
                getMeisaiRowRepeat(ret, meisaiView.MeisaiKihon);

            }
            return ret;
        }
        /// <summary>
        /// Appends every MeisaiList row whose UPDATE_CD is not "D" and whose OYA_MEISAI_NO and
        /// OYA_KARI_MEISAI_NO equal the given row's MEISAI_NO and KARI_MEISAI_NO. It recurses into
        /// each child before moving to the next sibling. For example, parent P with children A and
        /// B, where A has child A1, appends A, A1, B. A row marked "D" is skipped together with its
        /// whole subtree.
        /// </summary>
        private void getMeisaiRowRepeat(List<DObjMeisaiRec> recList, UdtIOMeisaiInf oyaKihon)
        {
            var mList = this.MeisaiData.MeisaiList.Where(A => 
                 A.UPDATE_CD != "D" 
                && A.OYA_MEISAI_NO == oyaKihon.MEISAI_NO
                && A.OYA_KARI_MEISAI_NO == oyaKihon.KARI_MEISAI_NO).ToList();
            DObjMeisaiRec rec;
            foreach (var item in mList)
            {
                rec = DataControl.GetMeisaiRec(item);
                recList.Add(rec);
                getMeisaiRowRepeat(recList, item);
            }
        }
        #endregion
        /// <summary>
        /// 配下データ追加処理
        /// </summary>
        /// <param name="uchiwakeNo">親の内訳番号</param>
        /// <returns>true:正常に終了した、false:異常終了した</returns>
        public async Task<bool> AddHaitaAsync(long? uchiwakeNo)
        {

            // Runs through InvokeAsync and awaits the array overload for a single UCHIWAKE_NO
            // under the current BUKEN_NO. The control stays disabled for the call and is
            // re-enabled in finally, even on error.
            var ret = await InvokeAsync(async () =>
            {
                try
                {
                    this.IsEnabled = false;
                    await AddHaitaAsync(new[] { new UdtKeyBukenUchiwakePrm { BUKEN_NO = BukenInfo.BUKEN_NO, UCHIWAKE_NO = uchiwakeNo } });
                }
                catch (Exception ex)
                {
                    //想定外例外
                    //見積情報取得に失敗しました。
                    System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011 + Environment.NewLine + ex.Message, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // A failure shows the error dialog owned by Win, with the exception message
                    // appended, and yields false instead of rethrowing.
                    return false;
                }
                finally
                {
                    this.IsEnabled = true;
                }

                return true;
            });

            return ret;
        }

        /// <summary>
        /// Follows the same pattern as AddHaitaAsync, but calls the array overload of DelHaitaAsync
        /// for one UCHIWAKE_NO. Errors show the same dialog and return false.
        /// </summary>
        public async Task<bool> DelHaitaAsync(long? uchiwakeNo)
        {

            var ret = await InvokeAsync(async () =>
            {
                try
                {
                    this.IsEnabled = false;
                    await DelHaitaAsync(new[] { new UdtKeyBukenUchiwakePrm { BUKEN_NO = BukenInfo.BUKEN_NO, UCHIWAKE_NO = uchiwakeNo } });
                }
                catch (Exception ex)
                {
                    //想定外例外
                    //見積情報取得に失敗しました。
                    System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011 + Environment.NewLine + ex.Message, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                finally
                {
                    this.IsEnabled = true;
                }

                return true;
            });

            return ret;
        }

        /// <summary>
        /// ツリーノードのコピー処理
        /// </summary>
        /// <param name="srcUchiwakeNo">移動元内訳番号</param>
        /// <param name="dstUchiwakeNo">移動先内訳番号</param>
        /// <returns>true:オペレーション成功、false:オペレーション失敗</returns>
        public async Task<bool> CopyTreeNodeAsync(
            int? srcBukenNo, long? srcUchiwakeNo, int? dstBukenNo, long? dstUchiwakeNo)
        {
            // Unlike the other tree operations, a failure here is only written to Trace and no
            // dialog appears; the caller just receives false.
            var ret = await InvokeAsync(async () =>
            {
                try
                {
                    this.IsEnabled = false;
                    await e010Interface.CopyTreeNodeAsync(srcBukenNo, srcUchiwakeNo, dstBukenNo, dstUchiwakeNo);
                }
                catch (Exception ex)
                {
                    //想定外例外
                    System.Diagnostics.Trace.WriteLine(ex);
                    return false;
                }
                finally
                {
                    this.IsEnabled = true;
                }

                return true;
            });

            return ret;
        }

        /// <summary>
        /// ツリー構造から解体処理
        /// </summary>
        /// <param name="udtKihon">解体対象のデータ</param>
        /// <param name="oyaUchiwakeNo">解体後の親</param>
        /// <param name="dispNo">オーダー番号</param>
        /// <returns>true:正常に終了した、false:異常終了した</returns>
        public async Task<bool> ChangeTreeOyaNodeAsync(UdtIOUchiwakeInf udtKihon, long? oyaUchiwakeNo, int dispNo)
        {
            // Passes the node data, the new parent UCHIWAKE_NO and dispNo unchanged to
            // e010Interface. Any exception shows the error dialog and returns false.
            var ret = await InvokeAsync(async () =>
            {
                try
                {
                    this.IsEnabled = false;
                    await e010Interface.ChangeTreeOyaNodeAsync(udtKihon, oyaUchiwakeNo, dispNo);
                }
                catch (Exception ex)
                {
                    //想定外例外
                    //見積情報取得に失敗しました。
                    System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011 + Environment.NewLine + ex.Message, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                finally
                {
                    this.IsEnabled = true;
                }

                return true;
            });

            return ret;
        }

        /// <summary>
        /// ツリー構造から削除処理
        /// </summary>
        /// <param name="udtKihon">削除対象のデータ</param>
        /// <returns>true:正常に終了した、false:異常終了した</returns>
        public async Task<bool> DeleteTreeNodeAsync(UdtIOUchiwakeInf udtKihon)
        {
            // Uses the same disable, call and re-enable sequence to delete a node through
            // e010Interface. It returns true once the call completes without throwing.
            var ret = await InvokeAsync(async () =>
            {
                try
                {
                    this.IsEnabled = false;
                    await e010Interface.DeleteTreeNodeAsync(udtKihon);
                }
                catch (Exception ex)
                 {
                    //想定外例外
                    //見積情報取得に失敗しました。
                    System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_011 + Environment.NewLine + ex.Message, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                finally
                {
                    this.IsEnabled = true;
                }

                return true;
            });

            return ret;
        }
    }
}
