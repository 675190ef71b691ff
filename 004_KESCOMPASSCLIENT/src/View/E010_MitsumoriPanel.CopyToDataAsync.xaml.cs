/*
 * Captures a copy from the estimate panel: CopyToDataAsync checks which control holds keyboard
 * focus, the breakdown tree or the spread grid. It fills a DObjCopyBuffer from that control, puts
 * text on the system clipboard and finally stores the buffer in ViewModel.CopyBuffer, where a
 * later paste can read it. UchiwakeCopy asks the server to copy one breakdown under a destination
 * parent and then reloads the panel, with the panel and tree disabled meanwhile. The two Haita
 * methods each wrap one BUKEN_NO and UCHIWAKE_NO pair in a list and pass it to their list-based
 * overloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Resources;
using System.Xml.Serialization;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region PublicMethod

        /// <summary>
        /// データのコピー処理
        /// </summary>
        /// <param name="copyKbn">コピー先の貼り付け方法を示す区分</param>
        /// <returns></returns>
        public async Task<bool> CopyToDataAsync(E010_MitsumoriCommon.COPY_KBN copyKbn)
        {
            GrapeCity.Windows.SpreadGrid.CellRangeType wkRangeType;
            string wkStrBuff;
            CellRange wkCellRange;

            // バッファデータの設定
            DObjCopyBuffer buffer = new DObjCopyBuffer();
            // Every buffer records the paste mode, this panel and the current BUKEN_NO, whichever
            // control it is filled from.
            buffer.CopyKbn = copyKbn;
            buffer.UserControl = this;
            buffer.BukenNo = this.BukenInfo.BUKEN_NO;


            // フォーカスが積算内訳ツリーにある場合はツリーのデータをコピー
            if (this.uchiwakeTree.IsKeyboardFocusWithin)
            {
                // ControlKbn tells paste code the source: 0 for the tree, 1 for the grid.
                buffer.ControlKbn = 0;
                switch (this.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        // The first entry of the parent breakdown list is stored through
                        // CommonUtility.DeepCopy. First() throws InvalidOperationException if that
                        // list is empty.
                        buffer.SaveData = CommonUtility.DeepCopy(this.UchiwakeData.OyaUchiwakeList.First());
                        break;
                    default:
                        buffer.SaveData = CommonUtility.DeepCopy(this.MeisaiData.OyaUchiwakeList.First());
                        break;
                }
                // ClipboardData keeps the node object itself, while the system clipboard gets only
                // its UCHIWAKE_NM text, so other applications paste just the name.
                buffer.ClipboardData = this.CurrentNode;
                Clipboard.SetDataObject(this.CurrentNode.Tree.UCHIWAKE_NM);
            }

            // フォーカスが明細複合グリッドにある場合
            // 選択範囲のレコードを積算用バッファにコピー 区分の設定もあり
            else if (this.spread.IsKeyboardFocusWithin)
            {
                buffer.ControlKbn = 1;
                buffer.DataKbn = this.DataKbn;
                buffer.UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
                buffer.OyaMeisaiNo = this.OyaMeisaiNo;
                buffer.OyaKariMeisaiNo = this.OyaKariMeisaiNo;
                buffer.ViewType = this.ViewModel.ViewType;

                // With nothing selected, the method returns before ViewModel.CopyBuffer is
                // assigned, so any earlier buffer stays in place.
                if (this.spread.SelectedRanges.Count == 0)
                {
                    return true;
                }
                // Only the first selected range's type picks the branch. The row branch passes
                // every selected range on, while the other branch uses only the first.
                wkRangeType = this.spread.SelectedRanges[0].RangeType;
                buffer.RangeType = wkRangeType;

                switch (wkRangeType)
                {
                    case GrapeCity.Windows.SpreadGrid.CellRangeType.RowRange:
                        switch (this.DataKbn)
                        {
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                buffer.SaveData = this.getUchiwakeRowForCopy(this.spread.SelectedRanges);
                                break;
                            default:
                                buffer.SaveData = this.getMeisaiRowForCopy(this.spread.SelectedRanges);
                                break;
                        }
                        wkStrBuff = this.rangeToString(this.spread.SelectedRanges);
                        buffer.ClipboardData = wkStrBuff;
                        Clipboard.SetDataObject(wkStrBuff);
                        // In row mode on an editable panel, SaveByOverWrite is awaited after the
                        // clipboard is set. The buffer is published only once that save returns.
                        if (!this.IsReadOnly)
                        {
                            await this.SaveByOverWrite();
                        }
                        break;
                    default:
                        wkCellRange = this.spread.SelectedRanges[0];
                        buffer.SelectRanges = wkCellRange;
                        buffer.ClipboardData = this.rangeToString(wkCellRange);
                        Clipboard.SetDataObject(buffer.ClipboardData.ToString());
                        // The bounds start as the selected block. For example, a block from row 3,
                        // column 2 spanning 4 rows and 2 columns gives RowIndex 3, RowCount 4,
                        // ColIndex 2, ColCount 2.
                        buffer.RowIndex = wkCellRange.Row;
                        buffer.RowCount = wkCellRange.RowCount;
                        buffer.ColIndex = wkCellRange.Column;
                        buffer.ColCount = wkCellRange.ColumnCount;
                        //複合グリッド全体を選択した場合は
                        //コピーデータを全列・全行に設定
                        switch (wkCellRange.RangeType)
                        {
                            //器ごと選択
                            case CellRangeType.AllRange:
                                // Selecting the whole grid widens the bounds to every cell. A grid
                                // with 10 rows and 8 columns gives RowIndex 0, RowCount 10,
                                // ColIndex 0, ColCount 8.
                                buffer.RowIndex = 0;
                                buffer.RowCount = this.spread.Rows.Count;
                                buffer.ColIndex = 0;
                                buffer.ColCount = this.spread.Columns.Count;
                                break;
                            //ヘッダー選択
                            case CellRangeType.ColumnRange:
                                // A column-header selection keeps its column bounds but spans all
                                // rows.
                                buffer.RowIndex = 0;
                                buffer.RowCount = this.spread.Rows.Count;
                                break;
                        }

                        // コピー先の列の名称を設定
                        // ※器ごと選択した場合は貼り付け位置が不明のため、organizeCopyBuffer()に置いて上書き
                        buffer.ColNameList = this.spread.Columns.Where(A => !A.Visible.Equals(Visibility.Hidden)).OrderBy(A => A.Index).Select(A => A.Name).ToList();

                        this.DataControl.GetMainRowEdaban();
                        switch (this.DataKbn)
                        {
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                // Each UchiwakeView row is paired with its position, and only
                                // positions from RowIndex up to but not including RowIndex +
                                // RowCount are kept. RowIndex 3 and RowCount 4 keep keys 3 to 6,
                                // in key order.
                                IEnumerable<KeyValuePair<int, VmUchiwakeView>> temp = this.UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key >= buffer.RowIndex && A.Key < buffer.RowIndex + buffer.RowCount).OrderBy(A => A.Key).ToList();
                                buffer.BufferData = CommonUtility.DeepCopy(temp);
                                break;
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                var list = new Dictionary<int, VmMeisaiView>();
                                // The detail rows are read by direct index, so RowIndex and
                                // RowCount must be set and the range must lie within MeisaiView.
                                for (var i = buffer.RowIndex.Value; i < buffer.RowIndex.Value + buffer.RowCount.Value; i++)
                                {
                                    list.Add(i, this.MeisaiView[i]);
                                }

                                // The dictionary entries are copied into a list in insertion
                                // order, which is ascending row order here. DataKbn values other
                                // than UCHIWAKE and MEISAI leave BufferData unset.
                                IEnumerable<KeyValuePair<int, VmMeisaiView>> temp2 = list.AsEnumerable().ToList();
                                buffer.BufferData = CommonUtility.DeepCopy(temp2);
                                break;
                        }
                        break;
                }
            }
            else
            {
                // Focus on neither control means there is nothing to copy: the new buffer is
                // dropped and true is returned.
                return true;
            }
            // This is the only place CopyBuffer is set, and every path that reaches it returns
            // true.
            this.ViewModel.CopyBuffer = buffer;

            return true;
        }

        /// <summary>
        /// 内訳のコピー処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> UchiwakeCopy(int? srcBukenNo, long? srcUchiwakeNo, long? dstUchiwakeNo)
        {
            // The panel and tree stay disabled for the whole server round trip. The finally block
            // re-enables them unless notUsing is set.
            this.IsEnabled = false;
            this.uchiwakeTree.IsEnabled = false;
            try
            {
                // createWriteData runs before the request is built and sent.
                this.createWriteData();
                var sendDatList = new WsCopyUchiwakeMeisai();
                sendDatList.BukenNo = this.BukenInfo.BUKEN_NO;

                var buffer = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCopyUchiwakeMeisaiPrm();
                // The source is identified by both breakdown and building numbers, so a breakdown
                // can come from another BUKEN_NO. The destination parent belongs to this panel's
                // building.
                buffer.IN_UCHIWAKE_NO = srcUchiwakeNo;      //コピー元
                buffer.IN_BUKEN_NO = srcBukenNo;            //コピー元               
                buffer.OUT_OYA_UCHIWAKE_NO = dstUchiwakeNo; //貼付先
                // The request carries a single parameter entry with KARI_SEQ_NO fixed at 1.
                buffer.KARI_SEQ_NO = 1;

                var bufferPrm = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtCopyUchiwakeMeisaiPrm>();
                bufferPrm.Add(buffer);
                sendDatList.CopyUchiwakeMeisaiPrm = bufferPrm;

                var ret = await this.copyMitsumoriDataAsync(sendDatList);
                // When the server copy fails, an update error dialog is shown and false is
                // returned without reloading.
                if (!ret)
                {
                    MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // After a successful copy, the panel reloads through RefreshMitsumori(false), and
                // that result becomes this method's result.
                ret = await this.RefreshMitsumori(false);

                return ret;
            }
            finally
            {
                if (!this.notUsing)
                {
                    this.IsEnabled = true;
                    this.uchiwakeTree.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 積算内訳ヘ新規行を追加
        /// </summary>
        /// <param name="uchiwakeNo">対象となる内訳No</param>
        /// <returns></returns>
        public async Task<bool> AddUchiwakeHaitaAsync(long? uchiwakeNo)
        {
            var beshiOyaNode = this.DataControl.GetBeshiOyaTreeNode(uchiwakeNo, null, null, null);
            // If GetBeshiOyaTreeNode finds no node for this uchiwakeNo, false is returned and the
            // overload is never called.
            if (beshiOyaNode == null)
            {
                return false;
            }

            var prmList = new List<UdtKeyBukenUchiwakePrm>();
            var prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = this.BukenInfo.BUKEN_NO;
            prm.UCHIWAKE_NO = uchiwakeNo;
            prmList.Add(prm);
            var ret = await this.AddUchiwakeHaitaAsync(prmList);

            return ret;
        }

        /// <summary>
        /// 積算内訳ヘ新規行を削除
        /// </summary>
        /// <param name="uchiwakeNo">対象となる内訳No</param>
        /// <returns></returns>
        public async Task<bool> DelUchiwakeHaitaAsync(long? uchiwakeNo)
        {
            // Unlike the add method, no tree lookup runs first, so the overload is always called
            // with this single pair.
            var prmList = new List<UdtKeyBukenUchiwakePrm>();
            var prm = new UdtKeyBukenUchiwakePrm();
            prm.BUKEN_NO = this.BukenInfo.BUKEN_NO;
            prm.UCHIWAKE_NO = uchiwakeNo;
            prmList.Add(prm);
            var ret = await this.DelUchiwakeHaitaAsync(prmList);

            return ret;
        }
        #endregion
    }
}
