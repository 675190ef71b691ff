/*
 * Controls editing on one estimate panel. It keeps a deep-copied snapshot of the uchiwake list per
 * panel and can restore it, commits pending spread edits into the data, recalculates, and runs the
 * panel's tanka registration synchronously. The snapshot table is static and keyed weakly on the
 * panel, so every control made for the same panel shares one snapshot, and that snapshot goes away
 * once the panel is collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積パネルの編集の制御（一時データの控えと戻し、スプレッドの内容のデータへの反映、単価の登録）
    /// </summary>
    public class E010_MitsumoriPanelControl
    {
        /// <summary>パネルごとの一時データ（編集前の内訳）</summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<View.E010_MitsumoriPanel, List<UdtIOUchiwakeInf>> tmpData
            = new System.Runtime.CompilerServices.ConditionalWeakTable<View.E010_MitsumoriPanel, List<UdtIOUchiwakeInf>>();

        private readonly View.E010_MitsumoriPanel panel;

        public E010_MitsumoriPanelControl(View.E010_MitsumoriPanel panel)
        {
            this.panel = panel;
        }

        /// <summary>
        /// 組立（内訳）の単価を登録する。単価登録ダイアログ（E010_220、E010_Mitsumori.svc/RegistTanka）をパネルの ImpSaishinTankaButtonClick で開く
        /// </summary>
        public bool AssemblyTankaRegist(E010_MitsumoriCommon.DATA_KBN dataKbn, VmMitsumoriInput viewModel)
        {
            // The && short-circuits, so the dialog opens only for the matching data kind. Any
            // other kind returns false without side effects.
            return dataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE && this.registTanka();
        }

        /// <summary>
        /// 部品（明細）の単価を登録する。単価登録ダイアログをパネルの ImpSaishinTankaButtonClick で開く
        /// </summary>
        public bool PartsTankaRegist(E010_MitsumoriCommon.DATA_KBN dataKbn, VmMitsumoriInput viewModel)
        {
            return dataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && this.registTanka();
        }

        /// <summary>
        /// 内訳・明細以外の単価を登録する。ImpSaishinTankaButtonClick は対象が無い旨（EE010_005）を示して登録しない
        /// </summary>
        public bool CommonTankaRegist(E010_MitsumoriCommon.DATA_KBN dataKbn, VmMitsumoriInput viewModel)
        {
            return dataKbn != E010_MitsumoriCommon.DATA_KBN.UCHIWAKE && dataKbn != E010_MitsumoriCommon.DATA_KBN.MEISAI && this.registTanka();
        }

        /// <summary>
        /// パネルの単価登録（保存、対象の行の抽出、E010_220 ダイアログ）を終わるまで待ち、登録されたか（ダイアログの結果が true か）を返す。
        /// ダイアログと同じく、終わるまでディスパッチャのメッセージを回す
        /// </summary>
        private bool registTanka()
        {
            Task<bool?> task = this.panel.ImpSaishinTankaButtonClick();
            // A nested dispatcher frame keeps window messages flowing while the async click runs.
            // The continuation ends the frame once the task finishes, and an already finished task
            // skips the frame. GetResult rethrows a fault unwrapped, and a null or false result
            // both count as not registered.
            var frame = new System.Windows.Threading.DispatcherFrame();
            task.ContinueWith(A => frame.Continue = false);
            if (!task.IsCompleted) System.Windows.Threading.Dispatcher.PushFrame(frame);
            return task.GetAwaiter().GetResult() == true;
        }

        /// <summary>
        /// 内訳の記号を付け直す前に、明細の表示を消す
        /// </summary>
        /// <param name="clearMeisai">明細の表示を消す処理</param>
        public Task<bool> EditUchiwakeNo(Action clearMeisai)
        {
            // The callback runs at once on the calling thread, and the result is always true.
            clearMeisai();
            return Task.FromResult(true);
        }

        /// <summary>
        /// いまの内訳を一時データとして控える
        /// </summary>
        public void SetTmpData()
        {
            // ConditionalWeakTable.Add throws when the key is already present, so any old snapshot
            // is removed first.
            tmpData.Remove(this.panel);
            // Deep copies keep later edits to the live items out of the snapshot. A missing list
            // is stored as an empty one.
            var list = this.panel.UchiwakeData == null || this.panel.UchiwakeData.UchiwakeList == null
                ? new List<UdtIOUchiwakeInf>()
                : this.panel.UchiwakeData.UchiwakeList.Select(A => CommonUtility.DeepCopy(A)).ToList();
            tmpData.Add(this.panel, list);
        }

        /// <summary>
        /// 一時データを捨てる
        /// </summary>
        public Task DeleteTmpData()
        {
            tmpData.Remove(this.panel);
            return Task.FromResult(true);
        }

        /// <summary>
        /// 一時データの内訳に戻してスプレッドを描き直す（一時データが無い時は何もしない）
        /// </summary>
        public Task RestoreSpreadFromTmp()
        {
            List<UdtIOUchiwakeInf> list;
            // Nothing happens without a snapshot or a live list. The snapshot is kept afterwards,
            // so a restore can be repeated.
            if (tmpData.TryGetValue(this.panel, out list) && this.panel.UchiwakeData != null && this.panel.UchiwakeData.UchiwakeList != null)
            {
                // The live list is refilled in place with fresh copies, so holders of that list
                // see the restored items and the snapshot stays untouched.
                this.panel.UchiwakeData.UchiwakeList.Clear();
                foreach (var item in list)
                {
                    this.panel.UchiwakeData.UchiwakeList.Add(CommonUtility.DeepCopy(item));
                }
                this.panel.RefreshSpread();
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// スプレッドの編集中の値を確定し、内訳・明細のデータに反映する
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="commitRow">行の編集も確定するか</param>
        public bool DataRefleshUchiwakeFromSpread(GcSpreadGrid spread, bool commitRow = true)
        {
            // Cell edits are committed before row edits, and UpdateMeisaiItemData runs only after
            // both. Its result is returned.
            spread.CommitCellEdit(true);
            if (commitRow)
            {
                spread.CommitRowEdit(true);
            }
            return this.panel.DataControl.UpdateMeisaiItemData();
        }

        /// <summary>
        /// 内訳の金額を計算し直す
        /// </summary>
        public Task UpdateUchiwakeDetailAsync(E010_MitsumoriCommon.DATA_KBN dataKbn)
        {
            // Totals for all uchiwake rows are recomputed synchronously, and the returned task is
            // already complete.
            this.panel.MitsumoriCalc.TateKeisanAllUchiwake();
            return Task.FromResult(true);
        }
    }
}
