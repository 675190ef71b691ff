/*
 * Shows the project/buken records that the server keeps in the trash (their delete flag is set),
 * and lets the user restore them or delete them for good. The load handler fetches the list from
 * the C050_Trash service and wraps each record in a selectable row. It binds those rows to the
 * delInfo grid and keeps them in trash, where getCheckedRecords later reads the checkbox state.
 * Each action asks for confirmation, calls one service endpoint and parses the returned status
 * into that endpoint's enum, treating only STATUS_ERROR as failure. After a clear or delete the
 * list is reloaded, and a reload that fails closes the dialog with DialogResult false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C050_010_Trash.xaml の相互作用ロジック
    /// </summary>
    public partial class C050_010_Trash : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        /// <summary>
        /// ゴミ箱内プロジェクト部件情報
        /// </summary>
        private IEnumerable<VmProjectBukenSpread> trash { get; set; }

        public C050_010_Trash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every caption from resource strings. The project and buken headers insert the
        /// captions from CaptionChangeUtility into their format strings, so those column titles
        /// follow that setting.
        /// </summary>
        public override void setWindowText()
        {
            Title                 = Resource.Display.WIN_C050_010;
            allClear.Content      = Resource.Display.BTN_ALL_CLEAR;
            delete.Content        = Resource.Display.BTN_DELETE;
            restore.Content       = Resource.Display.BTN_UNDO;
            cancal.Content        = Resource.Display.BTN_CLOSE;
            selection.Header      = Resource.Display.TXT_SPACE;
            icon.Header           = Resource.Display.TXT_SPACE;
            shiten.Header         = Resource.Display.TXT_HON_SHITEN;
            mitsumoriki.Header    = Resource.Display.TXT_MITSUMORIKI;
            projectCode.Header    = string.Format(Resource.Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project);
            projectName.Header    = string.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);
            bukenCode.Header      = string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            kojiName.Header       = Resource.Display.TXT_KOJI_NAME;
            savingDate.Header     = Resource.Display.TXT_SAVING_DATETIME;
            // The saving-date column uses a date-time cell with a year-month-day
            // hour-minute-second format. Its drop-down button is hidden, so the column shows
            // values without offering a date picker.
            savingDate.CellType   = new DateTimeCellType
            {
                FieldSet                   = new DateFieldSet(Resource.Display.FMT_DATETIME_YMD_HMS),
                DropDownButtonVisibility   = CellButtonVisibility.Hidden
            };
        }

        /// <summary>
        /// ロード時の設定を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C050_010_Loaded(object sender, RoutedEventArgs e)
        {
            // Buken一覧情報のセット
            bool ret = await setProjectBukenDeleteListAsync();
            // A false result means the service returned STATUS_ERROR. The user sees the load error
            // and the dialog closes with DialogResult false before any list is shown.
            if (!ret)
            {
                // 一覧表示処理のエラーメッセージ
                MessageBox.Show(
                    Message.EZ999_003,
                    Display.DLG_LOAD_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                this.DialogResult = false;
            }
        }

        /// <summary>
        /// プロジェクト部件情報リストを取得する
        /// </summary>
        /// <returns>プロジェクト部件情報リスト</returns>
        private async Task<bool> setProjectBukenDeleteListAsync()
        {
            // The result is null only when the service reported STATUS_ERROR; an empty sequence
            // still counts as success.
            IEnumerable<UdtIOProjectBukenInf> result;
            result = await getProjectBukenDeleteListAsync();
            if (result == null) { return false; }
            // When the trash is empty, restore, delete and clear-all are disabled because there is
            // nothing for them to act on. The empty list is still bound below so the grid shows no
            // rows.
            if (!result.Any())
            {
                this.restore.IsEnabled  = false;
                this.delete.IsEnabled   = false;
                this.allClear.IsEnabled = false;
            }
            // Every row starts unchecked, so each reload clears the previous selection. ToArray
            // fixes the wrapper instances. Without it, each enumeration of trash would run Select
            // again and build new wrappers with IsSelected false, and getCheckedRecords would
            // never see the user's checks.
            this.trash = result.Select(item => new VmProjectBukenSpread { IsSelected = false, ProjectBuken = item.GetDownCast() }).ToArray();
            
            this.delInfo.ItemsSource = trash;
            return true;
        }

        /// <summary>
        /// プロジェクト部件情報取得
        /// </summary>
        /// <returns>プロジェクト部件情報</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> getProjectBukenDeleteListAsync()
        {
            var httpClient = EsHttpClient.Instance;
            // The request body is the option code from KengenUtility, sent as an int.
            var response = await httpClient.SendRequestAsync<int>(this, "C050_Trash.svc/GetProjectBukenDelFlgList", KengenUtility.GetOptionCode());
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse maps the status string onto the enum for this endpoint. A string that
            // names no member makes Enum.Parse throw.
            switch ((ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST)Enum.Parse(typeof(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST), status))
            {
                case ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.STATUS_ERROR:
                    return null;
                default:
                    // Any status other than STATUS_ERROR is treated as success, and the response
                    // body is read as the list of trashed records.
                    return ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);
            }
        }



        /// <summary>
        /// 全件削除ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void allClear_Click(object sender, RoutedEventArgs e)
        {
            // No is the default button, so pressing Enter does not empty the whole trash by
            // accident.
            MessageBoxResult ret = MessageBox.Show(
                    Message.QC050_001,
                    Display.DLG_ALL_CLEAR_CHECK,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    MessageBoxResult.No);
            if (ret == MessageBoxResult.Yes)
            {
                // 全件削除
                if (await clearTrashBoxAsync())
                {
                    // The clear succeeded, so the list is fetched again and normally comes back
                    // empty, which disables the action buttons.
                    if(await setProjectBukenDeleteListAsync())
                    {
                       // 正常時は何もしない。                    
                    }
                    else
                    {
                        MessageBox.Show(
                        Message.EC000_001,
                        Display.DLG_REDISPLAY_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);

                        // The trash was cleared but could not be shown again, so the dialog closes
                        // rather than keep showing stale rows.
                        this.DialogResult = false;
                    }
                }
                else
                {
                    // The server reported an error, so the current list and selection are left as
                    // they were.
                    MessageBox.Show(
                        Message.EC050_001,
                        Display.DLG_DELETE_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// ゴミ箱を全削除
        /// </summary>
        /// <returns>処理が正常終了したかどうか</returns>
        private async Task<bool> clearTrashBoxAsync()
        {
            var httpClient = EsHttpClient.Instance;

            // Only the option code is sent, so the server decides which records to remove; no
            // client-side selection is involved.
            var response = await httpClient.SendRequestAsync<int>(this, "C050_Trash.svc/DeleteProjectBukenTrashClear", KengenUtility.GetOptionCode());
            string status = ServiceUtility.GetStatus(response);
            switch ((ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR), status))
            {
                case ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TRASH_CLEAR.STATUS_ERROR:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 選択削除ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            // 全件未選択であれば処理を全うしない。
            IEnumerable<UdtIOProjectBukenInf> selectedTargetProjectBuken = getCheckedRecords();
            // With nothing checked, a warning is shown and no request is made.
            if (!selectedTargetProjectBuken.Any())
            {
                MessageBox.Show(
                    Message.WC050_001,
                    Display.DLG_DELETE_TARGET,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }
            else
            {
                // No is the default button here as well, because this deletion cannot be undone
                // from this dialog.
                MessageBoxResult ret = MessageBox.Show(
                    Message.QC050_002,
                    Display.DLG_DELETE_CHECK,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    MessageBoxResult.No);
                if (ret == MessageBoxResult.Yes)
                {
                    // After a successful delete the list is rebuilt from the server, so the
                    // deleted rows disappear and all checks are cleared.
                    if (await deletePhysicallyAsync(selectedTargetProjectBuken))
                    {
                        if (await setProjectBukenDeleteListAsync())
                        {
                            // 正常時は何もしない。                    
                        }
                        else
                        {
                            MessageBox.Show(
                            Message.EC000_001,
                            Display.DLG_REDISPLAY_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);

                            this.DialogResult = false;
                        }

                    }
                    else
                    {
                        MessageBox.Show(
                            Message.EC050_001,
                            Display.DLG_DELETE_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    }
                }
            }
        }

        /// <summary>
        /// 選択削除
        /// </summary>
        /// <returns>処理が正常終了したかどうか</returns>
        private async Task<bool> deletePhysicallyAsync(IEnumerable<UdtIOProjectBukenInf> selectedTargetProjectBuken)
        {
            var pBuken = new WsIOProjectBuken();
            // The request carries copies of the selected records together with the option code. It
            // is built from what getCheckedRecords returned at click time.
            pBuken.ProjectBukenInfo = selectedTargetProjectBuken.Select(item => item.GetCopy()).ToArray();
            pBuken.OptionCode = KengenUtility.GetOptionCode();

            var httpClient = EsHttpClient.Instance;
            // Unlike the other calls, this one sends a WsIOProjectBuken wrapper rather than a bare
            // value.
            var response = await httpClient.SendRequestAsync<WsIOProjectBuken>(this, "C050_Trash.svc/DeleteProjectBukenTree", pBuken);
            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE), status))
            {
                case ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.STATUS_ERROR:
                    return false;
                default:
                    return true;
            }
        }

        /// <summary>
        /// 閉じるボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancal_Click(object sender, RoutedEventArgs e)
        {
            // Closing without acting returns DialogResult false, the same value used for load
            // failures.
            this.DialogResult = false;
        }

        /// <summary>
        /// 復元ボタン クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void restore_Click(object sender, RoutedEventArgs e)
        {
            // 全件未選択であれば処理を全うしない。
            IEnumerable<UdtIOProjectBukenInf> restoreTargetProjectBuken = getCheckedRecords();
            // With nothing checked, a warning is shown and no request is made.
            if (!restoreTargetProjectBuken.Any())
            {
                MessageBox.Show(
                    Message.WC050_002,
                    Display.DLG_RESTORE_TARGET,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
            }
            else
            {
               
                // This confirmation passes no default result, unlike the two delete prompts.
                MessageBoxResult ret = MessageBox.Show(
                    Message.QC050_003,
                    Display.DLG_RESTORE_CHECK,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question);
                if (ret == MessageBoxResult.Yes)
                {
                    // 部件情報の削除フラグをFalseに戻します
                    if (await restoreProjectBukenAsync(restoreTargetProjectBuken))
                    {
                        // A successful restore closes the dialog at once with DialogResult true,
                        // so the list is not reloaded here.
                        this.DialogResult = true;
                    }
                    else
                    {
                        MessageBox.Show(
                            Message.EC050_002,
                            Display.DLG_RESTORE_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        // After a failed restore the list is fetched again so the grid matches the
                        // server. If that reload also fails, the dialog closes with DialogResult
                        // false.
                        if (await setProjectBukenDeleteListAsync())
                        {
                            // 正常時は何もしない。                    
                        }
                        else
                        {
                            MessageBox.Show(
                            Message.EC000_001,
                            Display.DLG_REDISPLAY_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                            this.DialogResult = false;
                        }
                    }
                } // 「はい」が、押された場合

            }
        }

        /// <summary>
        /// 部件情報復元
        /// </summary>
        /// <returns>処理が正常終了したかどうか</returns>
        private async Task<bool> restoreProjectBukenAsync(IEnumerable<UdtIOProjectBukenInf> restoreTargetProjectBuken)
        {
            var httpClient = EsHttpClient.Instance;
            // The selected records are sent as a bare sequence with no option code, unlike the
            // delete request. The server clears their delete flags.
            var response = await httpClient.SendRequestAsync<IEnumerable<UdtIOProjectBukenInf>>(this, "C050_Trash.svc/WriteProjectBukenDelFlgRest", restoreTargetProjectBuken);
            var status = ServiceUtility.GetStatus(response);

            switch ((ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST)Enum.Parse(typeof(ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST), status))
            {
                // Only STATUS_ERROR is reported as failure; every other status counts as restored.
                case ServiceStatusConstant.C050_WRITE_PROJECT_BUKEN_DEL_FLG_REST.STATUS_ERROR:
                    return false;
                default:
                    return true;
            }
        }
    
        /// <summary>
        /// 選択された行を取得する
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtIOProjectBukenInf> getCheckedRecords()
        {
            // The ProjectBuken of each checked row is cast back to UdtIOProjectBukenInf and
            // copied, so requests never carry the objects bound to the grid. For example, with
            // three rows where the first and third are checked, the result is an array of two
            // copies in grid order. An empty array tells the callers that nothing is selected.
            var selected = this.trash.Where(item => item.IsSelected).Select(item => ((UdtIOProjectBukenInf)(item.ProjectBuken)).GetCopy()).ToArray();
            return selected;
        }
    }
}
