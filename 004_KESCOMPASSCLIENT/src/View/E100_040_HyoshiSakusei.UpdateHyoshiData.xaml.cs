/*
 * Saves the cover-sheet breakdown that the dialog's spread grid edits, kept in
 * propDispUchiwakeList as one row list per motoTei kind. insertHyoshiProcess checks each amount
 * cell, locks the grid and awaits updateHyoshiData. That method trims unused trailing rows from
 * every list, runs chekcInputData, builds a WsWriteHyoshiPrm and sends it through
 * Write_HyoshiData. selectHyoshiTekiyo turns each detail's three summary fields into numbered
 * summary records for that request.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_040_HyoshiSakusei.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_040_HyoshiSakusei : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 表紙の内訳情報を更新し、成功した場合は True、失敗した場合は False を戻す
        /// </summary>
        /// <returns></returns>
        async Task<bool> updateHyoshiData()
        {
            // The deep copy gives a snapshot of the selected kind's rows whose indices stay fixed
            // while rows are removed from the live lists below.
            var diaDispUchiwakeList = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<ObservableCollection<DObjHyoshiView>>(this.propDispUchiwakeList[(int)motoTei.SelectedValue]);
            var diaDispUchiwakeArray = diaDispUchiwakeList.Select((obj, index) => new { instance = obj, index = index }).ToArray();

            var maxRowList = new List<int>();
            // ダイアログ上での最大提数を求める
            foreach (var motoTeiKbn in motoTeiKbnList)
            {
                int motoTeiKbnNo = (int)motoTeiKbn.HANYO_MEISHO_KBN;

                // Gives the index of the last row whose TEKIYO1_NM is set, or -1 when the list has
                // none; e.g. filled rows 0 and 3 give 3.
                var maxRow = this.propDispUchiwakeList[motoTeiKbnNo].Select((obj, index) => new { instance = obj, index = index }).ToArray().Where(obj => obj.instance.HyoshiDetail.TEKIYO1_NM != null).Select(obj => obj.index).DefaultIfEmpty(-1).Last();
                maxRowList.Add(maxRow);
            }

            // A maximum of -1 means no kind has even one filled row.
            if (maxRowList.Max() == -1)
            {
                // データをまったく入れていないときエラー表示
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.WE100_002, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                ((UIElement)this).Focus();
                ((UIElement)this.spread).Focus();
                return false;
            }
            else
            {
                // Picks the snapshot row at the highest filled index found in any kind, so every
                // kind keeps at least that many rows.
                var dispLastDataCx = diaDispUchiwakeArray.Where(obj => obj.index <= maxRowList.Max()).Last();
                // Takes the rows after the last filled one and drops the very last row of the
                // list: with rows 0–9 and a last filled index of 3, rows 4–8 are removed and row 9
                // stays.
                var sikakariList = diaDispUchiwakeArray.Skip(dispLastDataCx.index + 1).Reverse().Skip(1).Reverse();
                foreach (var uchiwakeKbn in this.motoTeiKbnList)
                {
                    int uchiwakeKbnNo = (int)uchiwakeKbn.HANYO_MEISHO_KBN;
                    // Rows are gathered first and removed afterwards, so removing them doesn't
                    // shift the indices still being read.
                    List<DObjHyoshiView> removeList = new List<DObjHyoshiView>();
                    foreach (var sikakari in sikakariList)
                    {
                        // The snapshot indices of the selected kind are applied to every kind's
                        // list.
                        removeList.Add(this.propDispUchiwakeList[uchiwakeKbnNo].ElementAt(sikakari.index));
                    }
                    // 使われていない項目はDBから削除			
                    foreach (var removeData in removeList)
                    {
                        // The rows are marked UPDATE_CD_NOT_TARGET before they leave the list.
                        removeData.HyoshiKihon.UPDATE_CD = UPDATE_CD_NOT_TARGET;
                        removeData.HyoshiDetail.UPDATE_CD = UPDATE_CD_NOT_TARGET;

                        this.propDispUchiwakeList[uchiwakeKbnNo].Remove(removeData);
                    }
                }

                // Validation runs only after trimming, so it sees just the rows that will be sent.
                if (!this.chekcInputData())
                {
                    return false;
                }

                var inputBukenNo = projectBuken.BUKEN_NO.GetValueOrDefault();

                var wsInputDataPram = new WsWriteHyoshiPrm();

                wsInputDataPram.BukenNo = inputBukenNo;
                wsInputDataPram.HyoshiNo = hyoshiNo;
                // Header records come only from the selected kind's list, skipping rows without a
                // HyoshiKihon.
                wsInputDataPram.HyoshiInf = this.propDispUchiwakeList[(int)motoTei.SelectedValue].Where(obj => obj.HyoshiKihon != null).Select(obj => new UdtIOHyoshiInf(obj.HyoshiKihon)).ToArray();
                wsInputDataPram.HyoshiDetailList = this.propDispUchiwakeList.SelectMany(lst => lst.Select(obj => new UdtIOHyoshiDetail(obj.HyoshiDetail))).ToArray();
                // The three summary fields are joined with two line breaks, so each detail yields
                // exactly three summary records; e.g. "A", null, null splits into "A", "", "" with
                // DISP_NO 1, 2 and 3.
                wsInputDataPram.HyoshiTekiyoList = this.propDispUchiwakeList.SelectMany(lst => lst.SelectMany(obj => this.selectHyoshiTekiyo(obj.HyoshiDetail, obj.HyoshiDetail.TEKIYO1_NM + Environment.NewLine + obj.HyoshiDetail.TEKIYO2_NM + Environment.NewLine + obj.HyoshiDetail.TEKIYO3_NM))).ToArray();

                // When all three arrays are empty no call is made and the method still returns
                // true.
                if(wsInputDataPram.HyoshiInf.Any() || wsInputDataPram.HyoshiDetailList.Any() || wsInputDataPram.HyoshiTekiyoList.Any())
                {
                    if(!await this.Write_HyoshiData(wsInputDataPram))
                    {
                        MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Stop);
                        // A failed write also sets the dialog's result to false.
                        this.DialogResult = false;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 表紙を新規作成
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="tekiyoString"></param>
        /// <returns></returns>
        IEnumerable<UdtIOHyoshiTekiyo> selectHyoshiTekiyo(UdtIOHyoshiDetail detail, string tekiyoString)
        {
            // 摘要欄の文字列が空文字だったら処理終了
            if (string.IsNullOrEmpty(tekiyoString))
            {
                // An iterator with nothing to return yields an empty sequence.
                yield break;
            }

            // 摘要を改行ごとに区切る
            var tekiyoArray = tekiyoString.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            // 摘要路の配列に表示用順序も付け足した配列を作る
            var tekiyoObject = tekiyoArray.Select((tekiyo, index) => new
            {
                tekiyo = tekiyo,
                dispNo = index + 1
            });

            // 表紙摘要のインスタンスに摘要データを入れて返す
            foreach (var tekiyoItem in tekiyoObject)
            {
                // Records are built lazily, one for each line of the split text, in order.
                UdtIOHyoshiTekiyo hyoshiTekiyoItem = new UdtIOHyoshiTekiyo();

                // 表紙データの管理情報の部分
                hyoshiTekiyoItem.UPDATE_CD = "I";
                // The key fields are copied from the detail, so each summary record belongs to
                // that detail row.
                hyoshiTekiyoItem.BUKEN_NO = detail.BUKEN_NO;
                hyoshiTekiyoItem.HYOSHI_NO = detail.HYOSHI_NO;
                hyoshiTekiyoItem.UCHIWAKE_NO = detail.UCHIWAKE_NO;
                hyoshiTekiyoItem.KARI_UCHIWAKE_NO = detail.KARI_UCHIWAKE_NO;
                hyoshiTekiyoItem.MOTO_TEI_KBN = detail.MOTO_TEI_KBN;
                // DISP_NO is 1-based: the first line gets 1.
                hyoshiTekiyoItem.DISP_NO = tekiyoItem.dispNo;
                hyoshiTekiyoItem.TEKIYO_NM = tekiyoItem.tekiyo;

                yield return hyoshiTekiyoItem;
            }
        }

        async Task<bool> insertHyoshiProcess()
        {
            for (int rowNum = 0; rowNum < spread.RowCount; rowNum++)
            {
                // An empty amount cell counts as 0; any amount of 1,000,000,000,000 or more stops
                // the save before anything is changed.
                if (double.Parse(string.IsNullOrEmpty(spread.Cells[rowNum, this.kingaku.Index].Text) ? "0" : spread.Cells[rowNum, this.kingaku.Index].Text) >= 1000000000000)
                {
                    MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.Message.EE010_006, this.kingaku.Header), K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    return false;
                }
            }

            // The grid is disabled while the update runs, and the finally block turns it back on
            // whether the update returns true, returns false or throws.
            try
            {
                // 読込中はボタンを表示させない
                this.spread.IsEnabled = false;

                return await this.updateHyoshiData();
            }
            finally
            {
                this.spread.IsEnabled = true;
            }
        }

    }
}
