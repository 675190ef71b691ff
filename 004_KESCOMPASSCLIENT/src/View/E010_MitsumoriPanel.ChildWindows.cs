/*
 * Opens the child windows reached from the estimate screen's buttons, each owned by the input
 * window. Most of them save first and stop without opening when the save returns false. Property
 * settings and total-sheet selection use SaveMitsumoriDataAsync; the detail-list learning master
 * uses WriteMeisaiDataAsync. The one-click LCA window is held in lcaWin so only one is open at a
 * time, and a difference-comparison row is turned into a search result and shown in this panel.
 */
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル（見積入力画面のボタンから開く子画面）
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 物件設定画面を開く（見積を保存してから開き、確定したら物件設定を再表示する）
        /// </summary>
        /// <param name="afterHyoshiKagami">表紙鏡画面から続けて開く場合 true</param>
        public async Task showBukenSetei(bool afterHyoshiKagami)
        {
            if (!await this.SaveMitsumoriDataAsync())
            {
                return;
            }
            var bukenSetei = new C120_010_BukenSetei(this.BukenInfo);
            bukenSetei.Owner = this.Win;
            bukenSetei.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes; the settings are reloaded only when it
            // returns true.
            if (bukenSetei.ShowDialog() == true)
            {
                await this.RefreshBukenSeteiAsync();
            }
        }

        /// <summary>
        /// 学習マスタ登録（登録会社選択）画面を開く（画面の GakushuMasterTorokuBtnClickAsync：未登録の明細の変更を登録してから開き、
        /// 開いている場合は前面に出す）
        /// </summary>
        public Task showGakushuMaster()
        {
            return this.Win.GakushuMasterTorokuBtnClickAsync();
        }

        /// <summary>
        /// 明細一覧表示中の学習マスタ登録：明細一覧の内容を書き込んでから学習マスタ登録画面を開く
        /// </summary>
        public async Task showGakushuMasterMeisai()
        {
            if (!await this.WriteMeisaiDataAsync())
            {
                return;
            }
            await this.showGakushuMaster();
        }

        /// <summary>
        /// 総括表選択画面を開く（見積を保存してから開く）
        /// </summary>
        public async Task showSelectSoukatsuHyo()
        {
            if (!await this.SaveMitsumoriDataAsync())
            {
                return;
            }
            var window = new N010_010_SelectSokatsu(this.BukenInfo.BUKEN_NO);
            window.Owner = this.Win;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Shown without a dialog, so the method returns while the window is still open.
            window.Show();
        }

        /// <summary>
        /// 名前を付けて保存画面を開く
        /// </summary>
        public Task showNameSave()
        {
            var window = new E010_340_SaveCheck(this.Win, this);
            window.Owner = this.Win;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Modal, and its result is not used; a completed task is returned so the call can be
            // awaited like the other openers.
            window.ShowDialog();
            return Task.CompletedTask;
        }

        /// <summary>
        /// ワンクリックLCA画面を開く。開いている場合は前面に出す
        /// </summary>
        public void ShowOneClickLCA()
        {
            // An already open window is brought forward instead of a second one being created.
            if (this.lcaWin != null)
            {
                this.lcaWin.Activate();
                return;
            }
            this.lcaWin = new O010_010_OneClickLCASetting(null, this);
            this.lcaWin.Owner = this.Win;
            // Clearing lcaWin and the flag on close lets the next call create a new window.
            this.lcaWin.Closed += (sender, e) =>
            {
                this.lcaWin = null;
                this.IsOpendOneClickLCA = false;
            };
            this.IsOpendOneClickLCA = true;
            // The show task is not awaited, so the method returns as soon as the window has
            // started showing.
            _ = this.lcaWin.ShowWindowAsync();
        }

        /// <summary>
        /// 物件差分比較の選択行を見積パネルに表示する
        /// </summary>
        /// <param name="hikaku">選択行（比較元物件・内訳・明細番号）</param>
        /// <param name="dataKbn">内訳行か明細行か</param>
        /// <param name="isNewPanel">別パネルで開く指定（このパネルに表示する）</param>
        public async Task<bool> ShowSabunHikakuResult(UdtBukenHikakuList hikaku, E010_MitsumoriCommon.DATA_KBN dataKbn, bool isNewPanel)
        {
            var result = new UdtMeisaiSearchRet();
            result.BUKEN_NO = hikaku.HIKAKUMOTO_BUKEN_NO;
            // For a breakdown row, the selected breakdown's parent number becomes the parent and
            // the breakdown number the row. For a detail row, the breakdown number becomes the
            // parent and the detail number the row. A missing parent number becomes 0.
            if (dataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                result.OYA_UCHIWAKE_NO = hikaku.SELECTED_UCHIWAKE_OYA_NO.GetValueOrDefault();
                result.MEISAI_NO = hikaku.SELECTED_UCHIWAKE_NO;
            }
            else
            {
                result.OYA_UCHIWAKE_NO = hikaku.SELECTED_UCHIWAKE_NO.GetValueOrDefault();
                result.MEISAI_NO = hikaku.SELECTED_MEISAI_NO;
            }
            return await this.ShowSearchResult(result);
        }
    }
}
