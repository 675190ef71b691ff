/*
 * Four async click handlers switch the subject-wise screen between views: one subject's detail
 * rows on the main grid, a simulation summary, one subject's simulation detail, and a
 * preliminary-estimate (shitamitsumori) summary. Each handler first commits any cell edit in
 * progress and saves pending changes when the matching update flag is set. If that save or the
 * next data load fails, it returns false and leaves the display as it was. After loading, each
 * handler clears the cached data or views it replaces and binds the rebuilt view to a grid.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// Returns true only when any pending save, the fetch for the node's category and subject
        /// codes, and the rebind all succeed.
        /// </summary>
        public async Task<bool> kamokuClick(UdtKamokubetsuMeisaiTreeRet udtTree,clsAuthority authority) //科目ツリー紐付教
        {

            GcSpreadGrid spread = this.Spread;

            //end入力フロート状態ならコミットする
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                // The cell is committed before the row so the edited value reaches the bound item
                // before the save below reads it; otherwise the edit would be lost when
                // ItemsSource is replaced.
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            //ｽﾌﾟﾚｯﾄﾞ更新データ書込
            if (this.IsUpdateFlg == true) { if (await this.WriteKamokubetsuDataAsync() == false) return false; }

            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;
            
            shumokuCd = udtTree.SHUMOKU_CD;
            kamokuCd = udtTree.KAMOKU_CD;

            //科目別帳票データ取得・画面表示
            if (await this.getKamokubetsuDataAsync(shumokuCd, kamokuCd) == false) return false;

            ((GcSpreadGrid)this.Spread).Locked = false;
            // The fixed border is released before setMeisaiColumn builds the detail columns, so
            // the new layout starts from an unfrozen grid.
            this.freeFixedBorder();
            this.setMeisaiColumn();
            // The summary data and view are cleared because the main grid now shows detail rows
            // instead.
            this.ShukeiData = null;
            this.ShukeiView = null;
            this.MeisaiView = this.MakeMeisaiView();
            ((GcSpreadGrid)this.Spread).ItemsSource = this.MeisaiView;

            // After the rebind, the grid scrolls back to the previously active cell, if there is
            // one.
            if (((GcSpreadGrid)this.Spread).ActiveCell != null) { ((GcSpreadGrid)this.Spread).ShowCell(((GcSpreadGrid)this.Spread).ActiveRowIndex, ((GcSpreadGrid)this.Spread).ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest); }

            // The header is refreshed from both subject-division selectors.
            this.setHeaderValue(this.Panel.SelKamokuKbn_1);
            this.setHeaderValue(this.Panel.SelKamokuKbn_2);

            //空白行を灰色
            var dicMeisai = this.MeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

            // Each row is keyed by its position in the view, so the third row gets key 2. Sorting
            // by key keeps view order, which lets setRowColor grey blank rows by index.
            var sortedMeisai = dicMeisai.OrderBy(A => A.Key).ToArray();
            this.setRowColor(sortedMeisai);

            return true;
        }

        public async Task<bool> simulationClick()
        {
            GcSpreadGrid spread = this.Spread;

            //end入力フロート状態ならコミットする
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            //ｽﾌﾟﾚｯﾄﾞ更新データ書込
            if (this.IsUpdateFlg == true) { if (await this.WriteKamokubetsuDataAsync() == false) return false; }

            

            // Simulation summary data already held is reused, and it is fetched only when null.
            if (this.Panel.SimulationControl.ShukeiData == null)
            {
                //科目別ｼﾐｭﾚｰｼｮﾝ帳票データ取得・画面表示
                if (await this.getShukeiSimDataAsync() == false) return false;
            }

            ((GcSpreadGrid)this.Spread).Locked = true;
            // The main grid is locked, so it is read-only while the simulation view is active.
            this.freeFixedBorder();

            E010_MitsumoriCommon.SIMILATION_FUNC func = this.Panel.SimulationFunc;

            this.Panel.setKamokubetsuSimulationColumn(true);
            
            // All simulation detail and summary views, including the original summary copy, are
            // dropped so MakeShukeiView rebuilds them.
            this.Panel.SimulationControl.KamokuMeisaiData = null;
            this.Panel.SimulationControl.MeisaiSimView = null;
            this.Panel.SimulationControl.ShukeiSimView = null;
            this.Panel.SimulationControl.OrgShukeiSimView = null;

            // Any selector item that is not a UdtHanyoNameRet is passed as null by the as-casts.
            this.Panel.SimulationControl.MakeShukeiView(func, this.Panel.SelKamokuKbn_1.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet, this.Panel.SelKamokuKbn_2.SelectedItem as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet);

            this.Panel.simulationSpread.ItemsSource = this.Panel.SimulationControl.ShukeiSimView;

            // Focus moves to the simulation grid, so keyboard input goes there instead of the main
            // grid.
            this.Panel.SetSimulationSpreadFocus();

            return true;
        }

        public async Task<bool> SimuKamokuClick(UdtKamokubetsuMeisaiTreeRet udtTree, clsAuthority authority) //科目ツリー紐付教
        {

            GcSpreadGrid spread = this.Spread;

            //end入力フロート状態ならコミットする
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            
            //ｽﾌﾟﾚｯﾄﾞ更新データ書込
            if (this.IsUpdateFlg == true) { if (await this.WriteKamokubetsuDataAsync() == false) return false; }

            string shumokuCd = string.Empty;
            string kamokuCd = string.Empty;

            shumokuCd = udtTree.SHUMOKU_CD;
            kamokuCd = udtTree.KAMOKU_CD;

            // Cached simulation detail data is cleared before the fetch so stale rows are not
            // shown if it fails.
            this.Panel.SimulationControl.KamokuMeisaiData = null;

            //科目別帳票データ取得・画面表示
            if (await this.getKamokubetsuSimulationDataAsync(kamokuCd, shumokuCd) == false) return false;

            ((GcSpreadGrid)this.Spread).Locked = false;
            this.freeFixedBorder();
            // The panel rebuilds the simulation grid from the freshly loaded detail data.
            this.Panel.setSimulationSpread();

            return true;
        }

        public async Task<bool> shitaMitClick()
        {
            // This handler works on the panel's preliminary-estimate grid and uses that control's
            // own update flag and save method.
            GcSpreadGrid spread = this.Panel.shitaSpread;

            //end入力フロート状態ならコミットする
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            //ｽﾌﾟﾚｯﾄﾞ更新データ書込
            if (this.Panel.ShitaMitControl.IsUpdateFlg == true) { if (await this.SaveKamokubetsuShitamiData() == false) return false; }



            // Summary data already held is reused, and it is fetched only when missing.
            if (this.Panel.ShitaMitControl.ShukeiData == null)
            {
                //科目別下見積帳票データ取得・画面表示
                if (await this.getShukeiShitaDataAsync() == false) return false;
            }

            ((GcSpreadGrid)this.Panel.shitaSpread).Locked = true;
            this.freeFixedBorder();
            this.Panel.SetShitaMitsumoriColumnForShukei();

            // Every detail list and view is cleared before MakeShukeiView rebuilds the summary, so
            // no stale detail remains once the summary is shown.
            this.Panel.ShitaMitControl.KamokuMeisaiData = null;
            this.Panel.ShitaMitControl.KamokuMeisaiView = null;
            this.Panel.ShitaMitControl.GyoshaKamokubetsuMeisaiList = null;
            this.Panel.ShitaMitControl.KamkokubetsuMeisaiDetailList = null;
            this.Panel.ShitaMitControl.ShukeiView = null;

            this.Panel.ShitaMitControl.ShukeiView = this.Panel.ShitaMitControl.MakeShukeiView();

            this.Panel.shitaSpread.ItemsSource = this.Panel.ShitaMitControl.ShukeiView;

            this.Panel.shitaSpread.Focus();

            return true;
        }
    }
}
