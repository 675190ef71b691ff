/*
 * Opens the summary sheet for the selected buken with this window as owner, centred on it, or
 * brings an already open sheet to the front instead.
 */
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 総括表 (要約書) を開く
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 選んでいる物件の総括表を開く。開いているときはその画面を前に出す。
        /// </summary>
        private Task execSokatsuSelect()
        {
            // An open sheet takes priority over the selection: it is activated and restored from
            // minimized, and no second window is made even if another buken is now selected.
            Window opendSokatsuHyo = (Window)this.getOpendSokatsuHyo();
            if (opendSokatsuHyo != null)
            {
                opendSokatsuHyo.Activate();
                if (opendSokatsuHyo.WindowState == WindowState.Minimized)
                {
                    opendSokatsuHyo.WindowState = WindowState.Normal;
                }
                return Task.CompletedTask;
            }
            // With no selected buken there is nothing to open. Every path returns an already
            // completed task, because the work here is synchronous.
            if (this.SelectedBkList == null)
            {
                return Task.CompletedTask;
            }
            var window = new N010_010_SelectSokatsu(this.SelectedBkList.BUKEN_NO);
            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.Show();
            return Task.CompletedTask;
        }
    }
}
