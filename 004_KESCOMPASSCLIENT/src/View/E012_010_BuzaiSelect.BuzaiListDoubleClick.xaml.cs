// Another product's double-click insert of the material-selection pane (its row-icon panel
// iMitsumoriMeisai, insert/update parameter builders and display-rule utility), out of the build:
// the program inserts the selected material with InsertDetailData (the list's double-click calls it).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E012_010_BuzaiSelect
    {
        /// <summary>
        /// 部材一覧ダブルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void buzaiList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The display check runs only when a list row is selected and the header clone is a
            // UdtMitsumoriHedderInfo. Otherwise the check is skipped and insertion continues.
            if ((this.buzaiList.SelectedItem as UdtReadBuzaiListRet) is UdtReadBuzaiListRet buzaiInf
                && (UdtMitsumoriHedderInfo)this.MitPanel.ViewModel.mitsumoriHeadInfo.Clone() is UdtMitsumoriHedderInfo mitsumoriHeadInfo)
            {
                // Rows that the current SelectedShowBuzai setting would not display are not
                // inserted.
                if (!DefineUtil.CheckBuzaiDisplay(buzaiInf, this.MitPanel.ViewModel.SelectedShowBuzai, 1)) //1行目2行目(コメント)は対象外
                {
                    return;
                }
            }

            //部材一覧ダブルクリック時、赤枠だけ表示
            this.MitPanel.ViewModel.IsBuzaiUpdate1 = true;
            this.MitPanel.ViewModel.IsBuzaiUpdate2 = false;
            this.MitPanel.ViewModel.IsBuzaiUpdate3 = false;
            this.MitPanel.ViewModel.IsBuzaiUpdate4 = false;
            this.MitPanel.ViewModel.IsBuzaiUpdate5 = false;

            // This list is replaced by the result of the next call.
            IList<UpdateInsertMitBuzaiParams> updateInsrtList = new List<UpdateInsertMitBuzaiParams>();
            // The same list instance is passed to CreateInsertUpdateMitsumoriMeisaiData and later
            // to AddIconRow, so both calls work on one padding list.
            IList<UdtMitsumoriMeisai> MMeisaiPadingList = new List<UdtMitsumoriMeisai>();

            updateInsrtList = await this.MitPanel.ViewModel.CreateInsertUpdateMitsumoriMeisaiData(MMeisaiPadingList, false);

            // A null result ends the double-click without inserting a row or closing the window.
            if (updateInsrtList == null)
            {
                return;
            }

            // 上書、付加モードが切り替わっている場合、編集内容を同一行アイコンパネルに表示
            updateInsrtList = this.MitPanel.ViewModel.SwitchGetInsertUpdateParamsKbn(updateInsrtList, true);

            // 耳フラグはダブルクリック時にはチェック状態で挿入する。
            updateInsrtList.ElementAt(0).MimiFlgChecked = 1;

            // Rows are added before Close, so the window stays open until the insert has been
            // handed to the detail grid.
            this.MitPanel.iMitsumoriMeisai.AddIconRow(updateInsrtList, MMeisaiPadingList);



            this.Close();
        }
    }
}
