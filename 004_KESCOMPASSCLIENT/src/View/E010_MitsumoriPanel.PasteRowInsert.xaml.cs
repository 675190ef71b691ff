// Detail row insert (pasteRowInsert).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 明細の行挿入処理
        /// </summary>
        /// <param name="buffer">カスタムセルバッファ</param>
        /// <param name="count">挿入する行数</param>
        private async Task<bool> pasteRowInsert(DObjCopyBuffer buffer, int count)
        {
            // result is only set to false when the server copy reports failure, so the local
            // duplicate path always returns true.
            bool result = true;

            IEnumerable<DObjMeisaiRec> copyMeisai = (IEnumerable<DObjMeisaiRec>)buffer.SaveData;
            // First() throws InvalidOperationException when no buffered record has GROUP_KBN
            // MEISAI. The first matching record is the single source for every inserted row in
            // both paths.
            var firstMeisai = copyMeisai.Where(n => n.MeisaiMinInf.GROUP_KBN == ClientConstant.GROUP_KBN.MEISAI).First();

            // 同一物件・同一内訳への貼り付けでは明細行をそのまま複製する
            bool convFlg = false;

            int? buffBukenNo = buffer.BukenNo; // 物件No
            long? buffUchiwakeNo = buffer.UchiwakeNo; // 内訳No

            // The local duplicate path is only considered when the buffer came from the same buken
            // and the same uchiwake as the current tree node. In every other case convFlg stays
            // false and the copy goes through the server request below.
            if (buffBukenNo == this.BukenInfo.BUKEN_NO)
            {
                // 現在の内訳No
                long? currenUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;

                if (buffUchiwakeNo == currenUchiwakeNo)
                {
                    // A source row that is still unsaved (UPDATE_CD "I"), or that cannot hold
                    // child meisai, is always duplicated locally. Any other row is duplicated
                    // locally only when HasKaiMeisai finds no lower-level meisai in the copied
                    // set.
                    if (firstMeisai.MeisaiInf.UPDATE_CD == "I"
                        || !this.DataControl.CanHaveMeisaiChild(firstMeisai))
                    {
                        convFlg = true;
                    }
                    else
                    {
                        convFlg = !this.MitsumoriCalc.HasKaiMeisai(copyMeisai);
                    }

                    // A buffer holding more than one record always takes the server path, even
                    // when the checks above allowed a local copy.
                    if (copyMeisai.Count() > 1) { convFlg = false; }
                }
            }

            int actRowIdx = this.spread.ActiveRowIndex;
            this.DataControl.GetMeisaiViewMainRow(actRowIdx, true);

            // These start from the current selection. selRowIdx is always replaced further down,
            // and selRowCnt is replaced only when the selection falls back to the last row.
            int selRowIdx = actRowIdx;
            int selRowCnt = this.spread.SelectedRanges[0].RowCount;

            // dispNo is the display number of the active row and is the insert position for both
            // paths.
            int? dispNo = this.DataControl.GetMeisaiDispNoByActiveRow(actRowIdx);
            int? selDispNo = dispNo;

            if (convFlg)
            {
                List<DObjMeisaiRec> list = new List<DObjMeisaiRec>();
                DObjMeisaiRec meisai = null;
                // count independent deep copies of the same first record are built, so a count of
                // 0 passes an empty list to CopyMeisaiRec.
                for (int i = 0; i < count; i++)
                {
                    meisai = CommonUtility.DeepCopy<DObjMeisaiRec>(firstMeisai);
                    list.Add(meisai);
                }

                // 行追加を行う
                this.DataControl.CopyMeisaiRec(dispNo, list, this.IsMinusCopy, false);

                this.RemakeMeisaiViewFlg= true;
                // The grid is rebuilt only after RemakeMeisaiViewFlg is set, and the panel header
                // is refreshed from the rebuilt data.
                this.rebuildSpreadData();
                this.setPanelHeaderValue();
            }
            else
            {
                // 通常実行
                WsCopyUchiwakeMeisai param = new WsCopyUchiwakeMeisai();
                param.BukenNo = this.BukenInfo.BUKEN_NO;
                // KurikaishiSu carries the requested row count, which matches the number of copy
                // parameters built below.
                param.KurikaishiSu = count;

                bool canSubIchiMove = false;

                bool isNoAddUchiwakes = false;

                var recList
                    = this.DataControl.GetMMainViewAll(this.spread, canSubIchiMove, isNoAddUchiwakes);

                List<UdtMeisaiDispNo> udtList = new List<UdtMeisaiDispNo>();

                UdtMeisaiDispNo udt = null;
                // This running 1-based counter is shared by the before, new and after loops, so
                // DISP_NO in udtList is continuous. For example, 3 rows before, count 2 and 4 rows
                // after give 1–3, 4–5 and 6–9.
                int dispNoKariBeforeTokuCnt = 1;
                // Entries with a null Value are skipped. If selDispNo is null, both lifted
                // comparisons (< here and >= below) are false, so udtList then holds only the new
                // rows.
                VmMeisaiView[] kariBeforeReadows
                    = (from a in recList
                        where a.Value != null && a.Value.MeisaiKihon.OYA_DISP_NO < selDispNo // 挿入位置より前の行
                        select a.Value).ToArray();

                foreach (VmMeisaiView view in kariBeforeReadows)
                {
                    udt = new UdtMeisaiDispNo();
                    udt.BUKEN_NO = view.MeisaiKihon.BUKEN_NO;               // 物件番号
                    udt.KARI_MEISAI_NO = view.MeisaiKihon.KARI_MEISAI_NO;   // 仮明細番号
                    udt.MEISAI_NO = view.MeisaiKihon.MEISAI_NO;             // 明細番号
                    udt.DISP_NO = dispNoKariBeforeTokuCnt;                  // 明細画面表示用連番

                    udtList.Add(udt);
                    dispNoKariBeforeTokuCnt++;
                }

                // 仮明細番号の開始値を取得
                long? kariNo = this.DataControl.GetKariMeisaiNo();

                List<UdtCopyUchiwakeMeisaiPrm> copyKariUchiwakePrms = new List<UdtCopyUchiwakeMeisaiPrm>();

                // コピー元明細の複写パラメータを挿入行数分作成
                UdtCopyUchiwakeMeisaiPrm copyKariUchiwakePrm = null;
                for (int i = 0; i < count; ++i)
                {
                    copyKariUchiwakePrm = new UdtCopyUchiwakeMeisaiPrm();
                    copyKariUchiwakePrm.IN_BUKEN_NO = firstMeisai.MeisaiInf.BUKEN_NO;      // 物件番号
                    copyKariUchiwakePrm.IN_UCHIWAKE_NO = firstMeisai.MeisaiInf.UCHIWAKE_NO;  // 内訳番号
                    copyKariUchiwakePrm.IN_MEISAI_NO = firstMeisai.MeisaiInf.MEISAI_NO;    // 明細番号
                    copyKariUchiwakePrm.OUT_OYA_UCHIWAKE_NO = this.CurrentNode.Tree.UCHIWAKE_NO; // 明細として登録する親の内訳番号
                    // The saved parent number is used when present; otherwise the temporary parent
                    // number is sent.
                    copyKariUchiwakePrm.OUT_OYA_MEISAI_NO
                        = (this.OyaMeisaiNo != null) ? this.OyaMeisaiNo : this.OyaKariMeisaiNo; // 明細として登録する親の明細番号
                    copyKariUchiwakePrm.KARI_SEQ_NO = kariNo + i; // 仮明細番号を順に渡す

                    copyKariUchiwakePrms.Add(copyKariUchiwakePrm);

                    udt = new UdtMeisaiDispNo();
                    udt.BUKEN_NO = firstMeisai.MeisaiInf.BUKEN_NO; // 物件番号
                    udt.KARI_MEISAI_NO = copyKariUchiwakePrm.KARI_SEQ_NO; // 仮明細番号
                    // New rows carry no MEISAI_NO and are identified only by their temporary
                    // number.
                    udt.DISP_NO = dispNoKariBeforeTokuCnt; // 明細画面表示用連番

                    udtList.Add(udt);
                    dispNoKariBeforeTokuCnt++;
                }

                // The >= test complements the < filter above, so every non-null row falls into
                // exactly one of the two groups.
                VmMeisaiView[] kariAfterRecrows // 挿入位置以降の行
                   = (from a in recList
                      where a.Value != null && a.Value.MeisaiKihon.OYA_DISP_NO >= selDispNo
                      select a.Value).ToArray();

                foreach (VmMeisaiView view in kariAfterRecrows)
                {
                    udt = new UdtMeisaiDispNo();
                    udt.BUKEN_NO = view.MeisaiKihon.BUKEN_NO;               // 物件番号
                    udt.KARI_MEISAI_NO = view.MeisaiKihon.KARI_MEISAI_NO;   // 仮明細番号
                    udt.MEISAI_NO = view.MeisaiKihon.MEISAI_NO;             // 明細番号
                    udt.DISP_NO = dispNoKariBeforeTokuCnt;                  // 明細画面表示用連番

                    udtList.Add(udt);
                    dispNoKariBeforeTokuCnt++;
                }

                param.CopyUchiwakeMeisaiPrm = copyKariUchiwakePrms;
                param.MeisaiDispNo = udtList;

                // 既存の見積データをwriteするデータを作成する
                WsWriteMitsumoriPrm prm = this.createWriteData();
                // The current estimate data travels with the copy request in the same call.
                param.WsWriteMitsumoriPrm = prm;

                // コピー元が仮明細の場合は仮明細番号を渡す
                if (firstMeisai.MeisaiInf.MEISAI_NO == null)
                {
                    param.SRC_COPY_KARI_MEISAI_NO = firstMeisai.MeisaiInf.KARI_MEISAI_NO;
                }

                try
                {
                    // The screen is switched into its high-load state before the await, and the
                    // finally block restores it even when the copy or refresh throws.
                    this.Win.ChangeScreenStateOnHighLoadProc(false);

                    bool ret = await copyMitsumoriDataAsync(param); // DB保存へ
                    // On failure an error dialog is shown and result becomes false, but the
                    // refresh below still runs.
                    if (ret == false)
                    {
                        System.Windows.MessageBox.Show(this.Win, Resource.Message.EZ999_006,
                                                        Resource.Display.DLG_UPDATE_ERROR,
                                                        MessageBoxButton.OK, MessageBoxImage.Error);
                        result = false;
                    }

                    // オプション使用時で設定が有効な場合は見積書情報を再取得する
                    if ((((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_5
                          || ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_26)
                         && (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA == true))
                    {
                        // With option code ESCOMPASS_5 or ESCOMPASS_26 and
                        // ENV_UCHIWAKE_TREE_BESHI_OYA enabled, the estimate is re-fetched through
                        // RefreshMitsumori_OP5. Otherwise refreshForRenewAsync is used.
                        await this.RefreshMitsumori_OP5(true);
                    }
                    else
                    {
                        await this.refreshForRenewAsync();
                    }
                }
                finally
                {
                    this.Win.ChangeScreenStateOnHighLoadProc(true);
                    // This makes WPF re-evaluate command CanExecute now that the screen state has
                    // been restored.
                    CommandManager.InvalidateRequerySuggested();
                }
            }

            // After either path, the selection is recomputed from the refreshed view, not from the
            // saved row index.
            var mainRowList = this.DataControl.GetMeisaiMainRowWithNo(true);

            // Keys are positions in MeisaiView and are joined to mainRowList keys, so a key is
            // used directly as a spread row index.
            Dictionary<int, VmMeisaiView> meisaiViewDic
                = this.DataControl.MeisaiView
                      .Select((n, index) => new { index, n })
                      .ToDictionary(n => n.index, n => n.n);

            // Only positions present in both collections whose record is GROUP_KBN MEISAI qualify.
            // Ordering by key makes First() the topmost such row.
            var row = (from a in meisaiViewDic
                       from b in mainRowList
                       where a.Key == b.Key && a.Value.MeisaiInf.GROUP_KBN == ClientConstant.GROUP_KBN.MEISAI
                       orderby a.Key
                       select a).ToList();

            if (row.Count > 0)
            {
                var findRow = row.First();
                if (findRow.Value != null)
                {
                    //明細があったら値あり明細へ
                    int tmp = row.First().Key;
                    // Only the row index changes here, so the original selected row count is kept.
                    selRowIdx = tmp;
                }
                else
                {
                    //明細が無かったら空白行へ
                    selRowIdx = this.spread.RowCount - 1;
                    // With no usable meisai, the last spread row is selected on its own.
                    selRowCnt = 1;
                }
            }
            else
            {
                //明細が無かったら空白行へ
                selRowIdx = this.spread.RowCount - 1;
                // This is the same fallback as above, used when no matching row exists at all.
                selRowCnt = 1;
            }

            this.spread.Select(new CellRange(selRowIdx, -1, selRowCnt, -1)
                               , GrapeCity.Windows.SpreadGrid.SelectionType.New);

            // The layout action is set after the selection so the following layout pass can bring
            // the selected row into view.
            this.LayaoutUpdateAction = LAYOUT_UPDATE_ACTION.ROW_IN_VIEW;

            return result;
        }
    }
}
