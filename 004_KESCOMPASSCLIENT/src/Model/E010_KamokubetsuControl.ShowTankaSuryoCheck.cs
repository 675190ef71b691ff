/*
 * Finds rows in the MeisaiView and ShukeiView lists by position or by item, and opens one check
 * window for each TANKA_SURYO_KBN kind. The window for each kind is kept in a field and reused
 * while it stays loaded. Calling ShowTankaSuryoCheck again restores or brings forward that same
 * window instead of opening another.
 */
using System;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目別明細にレコードを挿入したVMのインデックスを返す
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        private int? getRowIdx(VmKamokubetsuMeisaiView vmView)
        {
            // Pairs each item with its position and keeps only items that Equals reports equal to
            // vmView; the position of the first match found is returned.
            var matches = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Value.Equals(vmView)).ToList();
            if (matches.Count() == 0)
            {
                // Null signals that vmView is not in MeisaiView, so callers must check for it.
                return null;
            }
            else
            {
                return matches.First().Key;
            }
        }

        public VmKamokubetsuShukeiView getShukeiSimViewByRowIdx(int rowIdx)
        {
            // An out-of-range rowIdx, such as -1 or a value at or past the count, leaves nothing
            // after filtering, so DefaultIfEmpty makes this return null instead of throwing.
            VmKamokubetsuShukeiView data = ShukeiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return data;
        }

        public VmKamokubetsuMeisaiView getViewSimByRowIdx(int rowIdx)
        {
            VmKamokubetsuMeisaiView data = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key == rowIdx).Select(A => A.Value).DefaultIfEmpty(null).First();
            return data;
        }

        public void ShowTankaSuryoCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN kbnTankaSuryo)
        {
            E010_170_TankaSuryoCheck win = null;
            switch (kbnTankaSuryo)
            {
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    // A new window is built only when none exists yet or the previous one is no
                    // longer loaded, as after it was closed.
                    if (winTankaCheck == null || winTankaCheck.IsLoaded == false)
                    {
                        winTankaCheck = new E010_170_TankaSuryoCheck(Panel, kbnTankaSuryo);
                        winTankaCheck.Owner = this.Win;
                    }
                    win = winTankaCheck;
                    break;
                case E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                    if (winSuryoCheck == null || winSuryoCheck.IsLoaded == false)
                    {
                        winSuryoCheck = new E010_170_TankaSuryoCheck(Panel, kbnTankaSuryo);
                        winSuryoCheck.Owner = this.Win;
                    }
                    win = winSuryoCheck;
                    break;
                default:
                    // Any other kind returns without showing a window.
                    return;
            }
            // A minimized window is restored rather than shown again; Activate then brings it to
            // the front in either case.
            if (win.WindowState == WindowState.Minimized)
            {
                win.WindowState = WindowState.Normal;
            }
            else
            {
                win.Show();
            }
            win.Activate();
        }
    }
}
