/*
 * Loads a list of records from the GetShitamiBukenList service, shows them in a spread grid with a
 * checkbox column, and sends the ticked records to UpdateShitamiGyoshaKensakuFlgSakujo. The Loaded
 * handler fills the grid through SetShitamiBukenListAsync, which calls GetShitamiBukenListAsync to
 * refresh the shitamiBukenList field. Grid row i is built from list element i, and
 * UpdateShitamiGyoshaKensakuAsync relies on that index match when it reads the checkboxes. After a
 * successful update the grid is cleared and reloaded from the server. setWindowText configures
 * each column by its COL_POS index, so column layout and the enum order must agree.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E030_019_BukenList.xaml の相互作用ロジック
    /// </summary>
    public partial class E030_019_BukenList : KXamRibbonWindow
    {
        /// <summary>
        /// Last list returned by the server, or null after a NO_DATA status. Element i backs grid
        /// row i, so it must not change between filling the grid and reading the checkboxes.
        /// </summary>
        private IList<UdtIOShitamiBukenInf> shitamiBukenList;

        #region COLUMN NAME
        /// <summary>
        /// Each member's position is the column index passed to GetCellValue, SetCellValue and
        /// Columns[], so reordering members changes which column every call touches.
        /// </summary>
        private enum COL_POS
        {
            CHECKED,
            BUKEN_NO,
            MITSUMORICODE_TXT,
            BUKEN_NM,
            UPDATE_DT,
        }

        #endregion

        public E030_019_BukenList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false only on NG_ERR. On NO_DATA it sets the list to null and returns true, and
        /// on any other status it stores the response payload.
        /// </summary>
        private async Task<bool> GetShitamiBukenListAsync()
        {
            var response = await EsHttpClient.Instance.SendRequestAsync((Window)null, "E010_Mitsumori.svc/GetShitamiBukenList");

            var result = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text names no member of the enum.
            if ((ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST), result) ==
                ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST.NG_ERR)
            {
                return false;
            }

            if ((ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST), result) ==
                ServiceStatusConstant.E030_SHITAMI_BUKEN_LIST.NO_DATA)
            {
                shitamiBukenList = null;
                return true;
            }

            // The payload is cast to IList so records can be addressed by row index when the
            // checkboxes are read.
            shitamiBukenList = (IList<UdtIOShitamiBukenInf>)ServiceUtility.GetResponseObject<IEnumerable<UdtIOShitamiBukenInf>>(response);

            return true;
        }

        /// <summary>
        /// Returns true only when the service answers NG_NONE. Each record taken is the same object
        /// held in shitamiBukenList, so setting CHECKED marks it in both lists.
        /// </summary>
        private async Task<bool> UpdateShitamiGyoshaKensakuAsync()
        {
            IList<UdtIOShitamiBukenInf> selectedBukenList = new List<UdtIOShitamiBukenInf>();
            var cnt = 0;

            for (var i = 0; i < sgShitamiBukenList.RowCount; i++)
            {
                // Reads the checkbox of row i and takes record i. For example, with four rows and
                // rows 1 and 3 ticked, the selection holds elements 1 and 3, and cnt ends at 2.
                if ((bool)sgShitamiBukenList.GetCellValue(i, (int)COL_POS.CHECKED)) {
                    shitamiBukenList[i].CHECKED = true;
                    selectedBukenList.Add(shitamiBukenList[i]);
                    selectedBukenList[cnt].CHECKED = true;
                    cnt++;
                }
            }

            // btnDelete_Click only reaches this call after finding at least one ticked row, so the
            // selection sent is not empty.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/UpdateShitamiGyoshaKensakuFlgSakujo", selectedBukenList);
            
            var result = ServiceUtility.GetStatus(response);
            // Any status other than NG_NONE, not only an error value, is reported as failure.
            if ((ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO)Enum.Parse(typeof(ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO), result) !=
                ServiceStatusConstant.UPDATE_SHITAMI_GYOSHA_KENSAKU_FLG_SAKUJO.NG_NONE)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The grid is cleared before fetching, so a failed fetch or a NO_DATA result leaves it
        /// empty. Only a failed fetch shows the EE030_001 error.
        /// </summary>
        private async Task SetShitamiBukenListAsync()
        {
            sgShitamiBukenList.Rows.Clear();

            var getResult = await GetShitamiBukenListAsync();

            if (getResult == true)
            {
                if (shitamiBukenList != null)
                {
                    var index = 0;

                    foreach (var InfoData in shitamiBukenList)
                    {
                        // AddNew appends a row. Because the grid was just cleared, index starts at
                        // 0 and always equals the new row's position.
                        sgShitamiBukenList.Rows.AddNew();
                        sgShitamiBukenList.SetCellValue(index, (int)COL_POS.CHECKED, InfoData.CHECKED);
                        sgShitamiBukenList.SetCellValue(index, (int)COL_POS.BUKEN_NO, InfoData.BUKEN_NO);
                        sgShitamiBukenList.SetCellValue(index, (int)COL_POS.MITSUMORICODE_TXT, InfoData.MITSUMORICODE_TXT);
                        sgShitamiBukenList.SetCellValue(index, (int)COL_POS.BUKEN_NM, InfoData.BUKEN_NM);
                        sgShitamiBukenList.SetCellValue(index, (int)COL_POS.UPDATE_DT, InfoData.UPDATE_DT);
                        index++;
                    }
                }
            }
            else
            {
                MessageBox.Show(string.Format(Resource.Message.EE030_001, Resource.Display.TXT_SHITAMI_BUKEN), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// ウィンドウタイトルの設定
        /// </summary>
        public override void setWindowText()
        {
            Title = Resource.Display.WIN_E030_019;
            // The checkbox column is the only unlocked column, so ticking a row is the only edit
            // the user can make in the grid.
            sgShitamiBukenList.Columns[(int)COL_POS.CHECKED].Header = Resource.Display.TXT_SELECT;
            sgShitamiBukenList.Columns[(int)COL_POS.CHECKED].Width = 64;
            sgShitamiBukenList.Columns[(int)COL_POS.CHECKED].IsVisible = true;
            sgShitamiBukenList.Columns[(int)COL_POS.CHECKED].Locked = false;
            sgShitamiBukenList.Columns[(int)COL_POS.CHECKED].CellType = new CheckBoxCellType();

            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NO].Header = Resource.Display.TXT_BUKEN_NO;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NO].Width = 64;
            // The record number column is kept in the grid but hidden.
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NO].IsVisible = false;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NO].Locked = true;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NO].CellType = new TextCellType();

            sgShitamiBukenList.Columns[(int)COL_POS.MITSUMORICODE_TXT].Header = Resource.Display.TXT_MITSUMORICODE_TXT;
            sgShitamiBukenList.Columns[(int)COL_POS.MITSUMORICODE_TXT].Width = 160;
            sgShitamiBukenList.Columns[(int)COL_POS.MITSUMORICODE_TXT].IsVisible = true;
            sgShitamiBukenList.Columns[(int)COL_POS.MITSUMORICODE_TXT].Locked = true;
            sgShitamiBukenList.Columns[(int)COL_POS.MITSUMORICODE_TXT].CellType = new TextCellType();

            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NM].Header = Resource.Display.TXT_BUKEN_MEI;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NM].Width = 400;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NM].IsVisible = true;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NM].Locked = true;
            sgShitamiBukenList.Columns[(int)COL_POS.BUKEN_NM].CellType = new TextCellType();

            // Substring(3) drops the first three characters of the resource text, and throws if
            // the text is shorter than that.
            sgShitamiBukenList.Columns[(int)COL_POS.UPDATE_DT].Header = Resource.Display.TXT_UPDATE_DT.Substring(3);
            sgShitamiBukenList.Columns[(int)COL_POS.UPDATE_DT].Width = 94;
            sgShitamiBukenList.Columns[(int)COL_POS.UPDATE_DT].IsVisible = true;
            sgShitamiBukenList.Columns[(int)COL_POS.UPDATE_DT].Locked = true;
            // Update dates are shown in yyyy/MM/dd format.
            sgShitamiBukenList.Columns[(int)COL_POS.UPDATE_DT].CellType = new DateTimeCellType
            {
                FieldSet =  new GrapeCity.Windows.SpreadGrid.Editors.DateFieldSet("yyyy/MM/dd"),
                DropDownButtonVisibility = CellButtonVisibility.Always
            };

            btnSelectAll.Content = Resource.Display.BTN_SELECT_ALL;
            btnResetAll.Content = Resource.Display.BTN_RESET_ALL;
            btnDelete.Content = Resource.Display.BTN_DELETE;
            btnClose.Content = Resource.Display.BTN_CLOSE;
        }

        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Fills the grid each time the window finishes loading.
            await SetShitamiBukenListAsync();
        }

        private void btnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Only the grid cells change here. The CHECKED flags on the records are copied from
            // the grid when a delete runs.
            for (var i = 0; i < sgShitamiBukenList.RowCount; i++)
            {
                sgShitamiBukenList.SetCellValue(i, (int)COL_POS.CHECKED, true);
            }
        }

        private void btnResetAll_Click(object sender, RoutedEventArgs e)
        {
            for (var i = 0; i < sgShitamiBukenList.RowCount; i++)
            {
                sgShitamiBukenList.SetCellValue(i, (int)COL_POS.CHECKED, false);
            }
        }

        /// <summary>
        /// Runs in order: stop on an empty grid, warn if nothing is ticked, ask for confirmation,
        /// send the update, then reload the grid or show an error.
        /// </summary>
        private async void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (sgShitamiBukenList.RowCount == 0)
                return;

            var rowIndex = 0;
            for (; rowIndex < sgShitamiBukenList.RowCount; rowIndex++)
                if ((bool)sgShitamiBukenList.GetCellValue(rowIndex, (int)COL_POS.CHECKED))
                    break;
            // rowIndex equals RowCount only when the loop passed the last row without finding a
            // tick.
            if (rowIndex.Equals(sgShitamiBukenList.RowCount))
            {
                MessageBox.Show(Resource.Message.WE030_001, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            var msgboxResult = MessageBox.Show(Resource.Message.QE030_001, Resource.Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);

            // The dialog offers only Yes and No, so any answer other than No goes on to the
            // update.
            if (msgboxResult.Equals(MessageBoxResult.No))
                return;

            var result = await UpdateShitamiGyoshaKensakuAsync();

            if (result)
            {
                // Reloading from the server replaces the grid and shitamiBukenList with the
                // records the service now returns.
                sgShitamiBukenList.Rows.Clear();
                await SetShitamiBukenListAsync();
            }
            else { 
                // On failure the grid and its ticks are left unchanged, so the user can try the
                // delete again.
                MessageBox.Show(string.Format(Resource.Message.EE030_002, Resource.Display.TXT_SHITAMI_BUKEN), Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
