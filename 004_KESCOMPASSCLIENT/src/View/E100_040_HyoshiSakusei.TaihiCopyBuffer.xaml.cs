/*
 * Builds, checks and edits the view rows for a breakdown grid, and saves a grid selection for copy
 * or cut. getUchiwakeKihonList combines one header, its matching detail and its summary lines into
 * a DObjHyoshiView, and createTekiyoListFromString turns summary text back into numbered summary
 * records. deleteRow removes the selected rows from every per-category list in
 * propDispUchiwakeList, then recalculates the rows that depend on them. taihiCopyBuffer checks the
 * selection, saves it in _copyBuffer and puts its text on the clipboard.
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
using System.Windows.Documents;
using System.Windows.Input;
using System.IO.Compression;
using Microsoft.VisualBasic;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using System.Windows.Automation.Peers;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : KXamRibbonWindow
    {
        /******************/
        //DObjHyoshiView取得
        /******************/
        private DObjHyoshiView getUchiwakeKihonList(WsHyoshiData hyoshiData, UdtIOHyoshiInf IOHyoshiInf, int mototeiKbn)
        {
            // The row starts with state "D" and type "M", and uses UCHIWAKE_NO as its key, or
            // KARI_UCHIWAKE_NO when UCHIWAKE_NO is null.
            DObjHyoshiView udtConv = new DObjHyoshiView(mototeiKbn, oyaUchiwakeNo);
            udtConv.KanriRowState = "D";
            if (IOHyoshiInf.UCHIWAKE_NO != null)
            {
                udtConv.KanriUchiwakeNo = IOHyoshiInf.UCHIWAKE_NO;
            }
            else
            {
                udtConv.KanriUchiwakeNo = IOHyoshiInf.KARI_UCHIWAKE_NO;
            }
            udtConv.KanriRowType = "M";
            // Change handlers are attached only when UPDATE_CD is blank. Removing the handler
            // before adding it means a header passed in twice still has only one subscription.
            if (string.IsNullOrWhiteSpace(IOHyoshiInf.UPDATE_CD))
            {
                IOHyoshiInf.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(UdtIOHyoshiInf_Change);
                IOHyoshiInf.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(UdtIOHyoshiInf_Change);
            }
            udtConv.HyoshiKihon = IOHyoshiInf;
            // If no detail matches this header, the method returns null and no view row is built.
            UdtIOHyoshiDetail IOHyoshiDetail = getUchiwakeDetailList(hyoshiData, IOHyoshiInf, mototeiKbn);
            if(IOHyoshiDetail != null)
            {
                if (string.IsNullOrWhiteSpace(IOHyoshiDetail.UPDATE_CD))
                {
                    IOHyoshiDetail.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(UdtIOHyoshiDetail_Change);
                    IOHyoshiDetail.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(UdtIOHyoshiDetail_Change);
                }
                udtConv.HyoshiDetail = IOHyoshiDetail;
                IEnumerable<UdtIOHyoshiTekiyo> tekiyoList = getUchiwakeTekiyoList(hyoshiData, IOHyoshiDetail);
                // tekiyo stays null when there are no summary records, so Tekiyo is null rather
                // than an empty string in that case.
                string tekiyo = null;
                foreach(UdtIOHyoshiTekiyo tekiyou in tekiyoList)
                {
                    if(tekiyo == null)
                    {
                        tekiyo = tekiyou.TEKIYO_NM ?? String.Empty;
                    }
                    else
                    {
                        tekiyo = tekiyo + System.Environment.NewLine + tekiyou.TEKIYO_NM ?? String.Empty;
                    }
                }
                udtConv.Tekiyo = tekiyo;
                return udtConv;
            }
            else
            {
                return null;
            }
        }

        /**************************************************/
        //画面更新処理
        /**************************************************/

        /**************************************************/
        //カラム存在チェック
        /**************************************************/
        private Boolean isEmptyRecord(DObjHyoshiView record)
        {
            // A record counts as empty only when it has no ZOKUSEI_CD and every listed header and
            // detail field is null or empty. A record with any ZOKUSEI_CD is never empty.
            if (string.IsNullOrEmpty(record.HyoshiKihon.ZOKUSEI_CD))
            {
                if (record.HyoshiKihon.KEI_KBN == null && string.IsNullOrEmpty(record.HyoshiDetail.UCHIWAKE_NM) && string.IsNullOrEmpty(record.Tekiyo) && record.HyoshiDetail.UCHIWAKE_SU == null && string.IsNullOrEmpty(record.HyoshiDetail.TANI_CD) && record.HyoshiDetail.UCHIWAKE_TN == null && record.HyoshiDetail.UCHIWAKE_KG == null && string.IsNullOrEmpty(record.HyoshiDetail.UCHIWAKE_BIKO))
                {
                    return true;
                }
            }
            return false;
        }

        //適用文字列→List<UdtIOHyoshiTekiyo>
        private IEnumerable<UdtIOHyoshiTekiyo> createTekiyoListFromString(string tekiyoString, UdtIOHyoshiDetail detail)
        {
            // Blank or null text keeps length at 0, which still produces one summary record.
            int length = 0;
            if(!string.IsNullOrWhiteSpace(tekiyoString))
                length = SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(tekiyoString, int.MaxValue);
            // Prefers UCHIWAKE_NO and falls back to KARI_UCHIWAKE_NO. If both are null, reading
            // .Value throws InvalidOperationException.
            long UCHIWAKE_NO = detail.UCHIWAKE_NO.HasValue ? detail.UCHIWAKE_NO.Value : detail.KARI_UCHIWAKE_NO.Value;
            // Record count is length / 80 + 1, using integer division before the cast. For
            // example, a length of 170 gives 170 / 80 = 2, so three records are made, and a length
            // of 80 gives two.
            for (var j = 0; j < (int)Math.Truncate((double)(length / 80)) + 1; j++)
            {
                var tekiyo = new UdtIOHyoshiTekiyo();
                long OYA_UCHIWAKE_NO;
                // With no parent number set on the window, the record's own breakdown number is
                // used as its parent.
                if(this.oyaUchiwakeNo == null)
                    OYA_UCHIWAKE_NO = detail.UCHIWAKE_NO.HasValue ? detail.UCHIWAKE_NO.Value : detail.KARI_UCHIWAKE_NO.Value;
                else
                    OYA_UCHIWAKE_NO = oyaUchiwakeNo.Value;
                tekiyo.KENSETSU_GEN_CD = projectBuken.KENSETSU_GEN_CD;
                tekiyo.ESTIMATE_NO = projectBuken.ESTIMATE_NO;
                tekiyo.BUKEN_NO = projectBuken.BUKEN_NO;
                tekiyo.MOTO_TEI_KBN = detail.MOTO_TEI_KBN;
                tekiyo.OYA_UCHIWAKE_NO = OYA_UCHIWAKE_NO;
                tekiyo.UCHIWAKE_NO = UCHIWAKE_NO;
                // TEKIYO_NO is numbered from 1 in output order.
                tekiyo.TEKIYO_NO = (j + 1);
                // When the input text is null, TEKIYO_NM is null.
                tekiyo.TEKIYO_NM = tekiyoString != null ? string.Concat(tekiyoString.Where((c, i) => (tekiyo.TEKIYO_NM != null ? SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(tekiyo.TEKIYO_NM, int.MaxValue) : 0) + SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(c.ToString(), int.MaxValue) <= 80)) : null;
                tekiyo.KANRI_ROW_TYPE = "M";
                // The sequence is lazy, so records are built only as the caller enumerates them,
                // each time it enumerates.
                yield return tekiyo;
            }
        }


        // 元請工程削除ボタン押下
        private void deleteRow(int syoriKbn)
        {
            // Only the first selected range is used, taken from its starting row and row count.
            var beginRow = spread.SelectedRanges[0].Row;
            var count = spread.SelectedRanges[0].RowCount;
            // If the first selected row has state "N", nothing is deleted and no undo entry is
            // recorded.
            if (propDispUchiwakeList[(int)motoTei.SelectedValue][beginRow].KanriRowState == "N")
            {
                return;
            }
            // The undo snapshot is taken before any list changes, so the deletion can be undone.
            this.addUndoAndClearRedo();
            List<UdtIOHyoshiInf> conHyoshiInfs = new List<UdtIOHyoshiInf>();
            List<UdtIOHyoshiDetail> conHyoshiDetails = new List<UdtIOHyoshiDetail>();

            // Rows are walked from the bottom up, so removing row i does not shift the indexes of
            // rows still to be visited.
            for (var i = beginRow + count - 1; i >= beginRow; i--)
            {
                if (propDispUchiwakeList[(int)motoTei.SelectedValue][i].KanriRowState != "N")
                {
                    // The grid's last row is never removed.
                    if (i < spread.RowCount - 1)
                    {
                        conHyoshiInfs.Add(propDispUchiwakeList[(int)motoTei.SelectedValue][i].HyoshiKihon);
                        // Row i is removed from the list of every category, not only the one
                        // shown, so the lists stay aligned by index.
                        foreach (var mototei in motoTeiKbnList)
                        {
                            int tmp = (int)mototei.HANYO_MEISHO_KBN;
                            conHyoshiDetails.Add(propDispUchiwakeList[tmp][i].HyoshiDetail);
                            propDispUchiwakeList[tmp].Remove(propDispUchiwakeList[tmp][i]);
                        }
                    }
                }
            }
            foreach (var mototei in motoTeiKbnList)
            {
                int mototeiKbn = (int)mototei.HANYO_MEISHO_KBN;
                // After deletion, rows with ZOKUSEI_CD "S" are recalculated first, in index order,
                // skipping rows whose UPDATE_CD is "D" or "GD".
                IEnumerable<int> updKeys = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(X => X.Value.KanriRowType == "M" && X.Value.HyoshiKihon.UPDATE_CD != "D" && X.Value.HyoshiKihon.UPDATE_CD != "GD" && X.Value.HyoshiKihon.ZOKUSEI_CD == "S").OrderBy(X => X.Key).Select(X => X.Key);
                foreach (var updKey in updKeys)
                {
                    calcZeiRow(updKey, mototeiKbn);
                }
                // Next, rows with ZOKUSEI_CD "K" are recalculated through calcTotalRow using the
                // same filter, after all "S" rows are done.
                updKeys = propDispUchiwakeList[mototeiKbn].Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(X => X.Value.KanriRowType == "M" && X.Value.HyoshiKihon.UPDATE_CD != "D" && X.Value.HyoshiKihon.UPDATE_CD != "GD" && X.Value.HyoshiKihon.ZOKUSEI_CD == "K").OrderBy(X => X.Key).Select(X => X.Key);
                foreach (var updKey in updKeys)
                {
                    calcTotalRow(updKey, mototeiKbn);
                }
            }
            // Runs once after every category has been recalculated.
            this.setKaisoKingaku();
            return;
        }

        /// <summary>
        /// コピー対象取得
        /// </summary>
        /// <param name="CopyKbn">選択コピー種別</param>
        internal bool taihiCopyBuffer(int CopyKbn)
        {
            // Rejects any selection that reaches the grid's last row. For example, with 10 rows, a
            // selection starting at row 7 with 3 rows gives 10 <= 10, so it is rejected.
            if (this.spread.RowCount <= (spread.SelectedRanges[0].Row + spread.SelectedRanges[0].RowCount))
            {
                return false;
            }

            //選択範囲複数選択されている場合はエラー
            if (this.spread.SelectedRanges.Count > 1)
            {
                System.Windows.MessageBox.Show(Message.EZ999_015, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            // CopyKbn 1 is the cut mode. A column is inside the selection when its index lies
            // between Column and Column + ColumnCount - 1, so Column 2 with ColumnCount 3 covers
            // columns 2 to 4.
            if (CopyKbn == 1)
            {
                //選択領域に属性列もしくは金額列が含まれていた場合は切り取り出来ない
                if (((this.zokuseiCol.Index >= this.spread.SelectedRanges[0].Column) && (this.zokuseiCol.Index <= this.spread.SelectedRanges[0].Column + this.spread.SelectedRanges[0].ColumnCount - 1)) ||
                    ((this.kingaku.Index >= this.spread.SelectedRanges[0].Column) && (this.kingaku.Index <= this.spread.SelectedRanges[0].Column + this.spread.SelectedRanges[0].ColumnCount - 1)))
                {
                    System.Windows.MessageBox.Show(Message.EZ999_016, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }
            //_copyBuffer 初期化
            if (this._copyBuffer.Equals(null))
            {
                this._copyBuffer = new typeCopyBuffer();
            }

            //データ転送
            this._copyBuffer.CopyKbn = CopyKbn;                                         //コピー種別
            // The buffer keeps a reference to the grid and to the selected range, not a copy of
            // the cells.
            this._copyBuffer.UserControl = this.spread;                                 //画面項目
            this._copyBuffer.SelectRange = this.spread.SelectedRanges[0];      //範囲

            // Only a full-row selection also saves the view row objects, taken from the list of
            // the currently selected category.
            if (this.spread.SelectedRanges[0].RangeType == GrapeCity.Windows.SpreadGrid.CellRangeType.Full)
            {
                //行選択も可能なのでDObjView退避を追加
                List<DObjHyoshiView> tmpHyoshiView = new List<DObjHyoshiView>();
                for(int i = 0; i < this.spread.SelectedRanges[0].RowCount; i++)
                {
                    tmpHyoshiView.Add(this.propDispUchiwakeList[(int)this.motoTei.SelectedValue][this.spread.SelectedRanges[0].Row + i]);
                }
                //行削除等用保存
                this._copyBuffer.RowData = tmpHyoshiView;

                //コピーペースト処理用文字列保持
                this._copyBuffer.CopyData = this.spread.GetClipValue(_copyBuffer.SelectRange.Row, _copyBuffer.SelectRange.Column, _copyBuffer.SelectRange.RowCount, _copyBuffer.SelectRange.ColumnCount);

            }
            else
            {
                //コピーペースト処理用文字列保持
                this._copyBuffer.CopyData = this.spread.GetClipValue(_copyBuffer.SelectRange.Row, _copyBuffer.SelectRange.Column, _copyBuffer.SelectRange.RowCount, _copyBuffer.SelectRange.ColumnCount);
            }

            // The text copied from the grid is placed on the system clipboard, and true tells the
            // caller the buffer is filled.
            System.Windows.Clipboard.SetDataObject(this._copyBuffer.CopyData);
            return true;
        }
    }
}
