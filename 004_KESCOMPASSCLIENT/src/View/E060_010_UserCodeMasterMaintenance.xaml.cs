/*
 * User-code master editor that works on one of five code sets at a time, selected by userCdNo.
 * From the menu the set is picked in a combo, and changing it (after offering to save pending
 * edits) reloads the list. From an estimate panel the set number is fixed by the caller and the
 * combo is never set up. List requests are keyed by userCdNo, and writes stamp it onto every row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 【E060_010】ユーザーコードマスタメンテナンス画面
    /// </summary>
    public class E060_010_UserCodeMasterMaintenance : E0C0_010_ListMasterMaintenance<UdtMstUserCd>
    {
        /// <summary>ユーザーコード番号(1～5)</summary>
        private int userCdNo { get; set; } = 1;

        protected override string[,] columns => new string[,] { { "USER_CD", MstDisplay.TXT_USER_CD }, { "USER_CD_NM", MstDisplay.TXT_NM } };

        /// <summary>メニューから(ユーザーコード番号をコンボで選ぶ)</summary>
        public E060_010_UserCodeMasterMaintenance(WindowMode _mode)
            : base(_mode, null, MstDisplay.WIN_E060_010, MstFiles.FILE_MST_USER_CODE)
        {
            // Only the menu constructor shows and wires the combo; the estimate-panel constructor
            // leaves it as declared.
            userCdArea.Visibility = Visibility.Visible;
            // Keys 1 to 5 with labels made of TXT_USER_CD followed by the number, so key 3 shows
            // that text plus "3".
            userCdList.ItemsSource = Enumerable.Range(1, 5).ToDictionary(i => i, i => MstDisplay.TXT_USER_CD + i);
            userCdList.DisplayMemberPath = "Value";
            userCdList.SelectedValuePath = "Key";
            // This is set before the handler is attached, so the initial selection does not
            // trigger a reload.
            userCdList.SelectedValue = userCdNo;
            userCdList.SelectionChanged += userCdList_SelectionChanged;
        }

        /// <summary>見積作成から(ユーザーコード番号は固定)</summary>
        public E060_010_UserCodeMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel, int _selectUserCdNo)
            : base(_mode, _mPanel.BukenInfo.BUKEN_NO, MstDisplay.WIN_E060_010, MstFiles.FILE_MST_USER_CODE)
        {
            this.mitPanel = _mPanel;
            // The set number is fixed for the window's lifetime because the combo handler is never
            // attached on this path.
            this.userCdNo = _selectUserCdNo;
        }

        protected override Task<IEnumerable<UdtMstUserCd>> getMstList()
        {
            return requestList(ServiceConstant.E044_MST_BUI_GET_USER_CODE_LIST, userCdNo);
        }

        protected override Task<bool> writeMstList(IEnumerable<UdtMstUserCd> updateDataList)
        {
            foreach (var row in updateDataList)
            {
                // Every row gets the current set number, so newly added grid rows are saved into
                // the set on screen.
                row.USER_CD_NO = userCdNo;
            }
            return requestWrite(ServiceConstant.E044_MST_BUI_WRITE_USER_CODE_LIST, updateDataList, ServiceStatusConstant.E044_WRITE_MST_USER_CD.SUCCESS);
        }

        protected override void setSelectInfo(List<UdtMstUserCd> selectList)
        {
            mitPanel?.SetValueUserCd(selectList);
        }

        /// <summary>
        /// ユーザーコード番号を変えた時、未保存の編集を確認してから読み直す
        /// </summary>
        private async void userCdList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // updateMasterFlg means there are unsaved edits. Yes saves first, No discards them,
            // and Cancel aborts the switch.
            if (updateMasterFlg)
            {
                switch (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    case MessageBoxResult.Cancel:
                        // Putting back RemovedItems[0], the previous choice, keeps the combo in
                        // step with userCdNo and the data shown.
                        userCdList.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                    case MessageBoxResult.Yes:
                        if (!await UpdateMasterData())
                        {
                            // A failed save also restores the previous choice, so the unsaved
                            // edits stay on screen.
                            userCdList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        }
                        break;
                }
            }
            // Reached on No, after a successful save, or when there were no pending edits.
            userCdNo = (int)userCdList.SelectedValue;
            // Reloads the list for the newly chosen set before refreshMasterFlg is called.
            GetMasterData();
            refreshMasterFlg();
        }
    }
}
