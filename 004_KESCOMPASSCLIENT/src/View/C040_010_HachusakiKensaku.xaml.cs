/*
 * Searches UdtHachusaki records on the server by code, key and name, and shows them in a grid. The
 * window is used in one of two ways, chosen by SHORI_MODE: it either returns one picked record to
 * the caller, or lets the user edit or delete records. kensakuJoken is bound to the search area,
 * so it always holds what is typed there. It is sent as the request for the search button and for
 * the reloads after an edit or delete. All searches pass through setSearchHachusakiAsync, which
 * replaces the grid source and enables or disables the action buttons according to the row count.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C040_010_HachusakiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class C040_010_HachusakiKensaku : KXamRibbonWindow
    {

        /// <summary>
        /// Decides which action buttons the constructor shows: SELECT shows only select, and EDIT
        /// shows henshu and delete.
        /// </summary>
        public enum SHORI_MODE
        {
            SELECT,
            EDIT
        }

        /// <summary>
        /// Set once in the constructor. Only the button setup there reads it.
        /// </summary>
        private readonly SHORI_MODE shoriMode;

        /// <summary>
        /// Serves as the DataContext of kensakuArea and as the request body. A reload therefore
        /// uses whatever is in the fields at that moment, not necessarily the conditions of the
        /// last search.
        /// </summary>
        private UdtHachusaki kensakuJoken { get; set; }
        private IEnumerable<UdtHachusaki> kensakuList { get; set; }

        /// <summary>
        /// Set only by select_Click just before DialogResult becomes true. It stays null if the
        /// window closes any other way.
        /// </summary>
        public UdtHachusaki selectHachusaki { get; set; }

        public C040_010_HachusakiKensaku(SHORI_MODE shori)
        {
            InitializeComponent();
            shoriMode = shori;
            kensakuJoken = new UdtHachusaki();
            kensakuArea.DataContext = kensakuJoken;
            kensakuList = new ObservableCollection<UdtHachusaki>();
            hachusakiList.ItemsSource = kensakuList;
            // Each visible action button starts disabled, because there are no rows to act on
            // until a search returns some.
            switch (shoriMode)
            {
                case SHORI_MODE.SELECT:
                    henshu.Visibility = Visibility.Collapsed;
                    delete.Visibility = Visibility.Collapsed;
                    select.Visibility = Visibility.Visible;
                    select.IsEnabled = false;
                    break;
                case SHORI_MODE.EDIT:
                    henshu.Visibility = Visibility.Visible;
                    delete.Visibility = Visibility.Visible;
                    select.Visibility = Visibility.Collapsed;
                    henshu.IsEnabled = false;
                    delete.IsEnabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ウィンドウに表示する文のセット
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_C040_010;
            hachusakiCd.Content = Resource.Display.TXT_HACHUSAKI_CD;
            kensakuKey.Content = Resource.Display.TXT_KENSAKU_KEY;
            hachusakiNm.Content = Resource.Display.TXT_HACHUSAKI_NM;
            kensaku.Content = Resource.Display.BTN_SEARCH;
            hachusakiCdColumn.Header = Resource.Display.TXT_HACHUSAKI_CD;
            kensakuKeyColumn.Header = Resource.Display.TXT_KENSAKU_KEY;
            hachusakiNmColumn.Header = Resource.Display.TXT_HACHUSAKI_NM;
            henshu.Content = Resource.Display.BTN_EDIT;
            delete.Content = Resource.Display.BTN_DELETE;
            select.Content = Resource.Display.BTN_CHECKED;
            close.Content = Resource.Display.BTN_CLOSE;
        }

        private void C040_010_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private async void kensaku_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs before the window is locked, so a rejected input never touches the
            // cursor or IsEnabled.
            if (!checkInputItem())
            {
                MessageBox.Show(Resource.Message.WC040_005, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            try
            {
                // The window is disabled while awaiting, so a second click can't start another
                // request. The finally block restores it even if the call throws.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                if (!await setSearchHachusakiAsync())
                {
                    MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns></returns>
        private bool checkInputItem()
        {
            // バイト数で判定
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // HACHUSAKI_CD is measured in Shift_JIS bytes, so full-width characters count double:
            // "ABC123" is 6 bytes and passes, while four full-width characters make 8 and fail.
            // KENSAKU_KEY and HACHUSAKI_NM are measured in UTF-16 characters (at most 10 and 50).
            // A null field is skipped.
            if (kensakuJoken.HACHUSAKI_CD != null && enc.GetByteCount(kensakuJoken.HACHUSAKI_CD) > 6)
            {
                return false;
            }

            //桁数で判定
            if (kensakuJoken.KENSAKU_KEY != null && kensakuJoken.KENSAKU_KEY.Length > 10)
            {
                return false;
            }

            //桁数で判定
            if (kensakuJoken.HACHUSAKI_NM != null && kensakuJoken.HACHUSAKI_NM.Length > 50)
            {
                return false;
            }

            // Every limit passed, including when all fields are null. An empty condition is sent
            // to the server as is.
            return true;
        }

        /// <summary>
        /// 検索し、リストへ表示する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setSearchHachusakiAsync()
        {
            // Null here covers both an ERROR status and a missing response object. Either way the
            // grid and buttons stay as they were.
            var serch = await searchHachusakiAsync();
            if (serch == null)
            {
                return false;
            }
            else
            {
                // A new collection is created each time, so ItemsSource must be set again to point
                // the grid at it.
                kensakuList = new ObservableCollection<UdtHachusaki>(serch);
                hachusakiList.ItemsSource = kensakuList;
                // With no rows, all three buttons are disabled. With rows, all three are enabled,
                // including the ones the current mode keeps collapsed.
                if (hachusakiList.RowCount == 0)
                {
                    henshu.IsEnabled = false;
                    select.IsEnabled = false;
                    delete.IsEnabled = false;
                }
                else
                {
                    henshu.IsEnabled = true;
                    select.IsEnabled = true;
                    delete.IsEnabled = true;
                }
                return true;
            }
        }

        /// <summary>
        /// 発注先情報一覧検索
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHachusaki>> searchHachusakiAsync()
        {
            // 通信用クライアントを作成
            var client = EsHttpClient.Instance;
            // サーバーへ処理を依頼
            var response = await client.SendRequestAsync<UdtHachusaki>(this, "C030_BukenUpdate.svc/ReadMstHachusakiList", kensakuJoken);
            var result = ServiceUtility.GetStatus(response);
            // Enum.Parse turns the status string into the enum. Only ERROR counts as failure, and
            // any other member goes on to read the list. A string that is not a member name makes
            // Enum.Parse throw, and the exception passes through the caller's finally.
            if ((ServiceStatusConstant.C030_HACHUSAKI_KENSAKU)Enum.Parse(typeof(ServiceStatusConstant.C030_HACHUSAKI_KENSAKU), result) == ServiceStatusConstant.C030_HACHUSAKI_KENSAKU.ERROR)
            {
                return null;
            }
            else
            {
                // Even with a non-error status, a null list is reported as failure to
                // setSearchHachusakiAsync.
                var serchList = ServiceUtility.GetResponseObject<IEnumerable<UdtHachusaki>>(response);
                if (serchList == null)
                {
                    return null;
                }
                else
                {
                    return serchList;
                }
            }
        }

        private async void henshu_Click(object sender, RoutedEventArgs e)
        {
            // Exactly one row must be selected. Both zero and several selected rows get the same
            // warning.
            if (this.hachusakiList.SelectedItems.Count != 1)
            {
                MessageBox.Show(Resource.Message.WC040_001, Resource.Display.DRG_HACHUSAKI, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            UdtHachusaki hachusaki = (UdtHachusaki)hachusakiList.SelectedItem;
            // Inside this method, the local henshu hides the henshu button field. The selected
            // object is passed directly to the edit window.
            C041_010_HachusakiHenshu henshu = new C041_010_HachusakiHenshu(hachusaki);
            henshu.Owner = this;
            var dialog = henshu.ShowDialog();
            // ShowDialog returns bool?. Only true triggers a reload, so a cancelled or closed edit
            // leaves the grid unchanged.
            if (dialog == true)
            {
                try
                {
                    Mouse.OverrideCursor = Cursors.Wait;
                    this.IsEnabled = false;

                    if (!await setSearchHachusakiAsync())
                    {
                        MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                finally
                {
                    this.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
        }

        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            if (this.hachusakiList.SelectedItems.Count != 1)
            {
                MessageBox.Show(Resource.Message.WC040_001, Resource.Display.DRG_HACHUSAKI, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Any answer other than OK, including closing the box, cancels the delete.
            MessageBoxResult confirm = MessageBox.Show(Resource.Message.WC040_002, Resource.Display.DLG_DELETE_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (confirm != MessageBoxResult.OK)
            {
                return;
            }

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                // The success message is shown before the reload. A failed reload then shows its
                // own error, but the delete has already happened.
                if (await deleteHachusakiAsync((UdtHachusaki)hachusakiList.SelectedItem))
                {
                    MessageBox.Show(Resource.Message.WC040_003, Resource.Display.DRG_HACHUSAKI_DELETE, MessageBoxButton.OK, MessageBoxImage.Information);
                    if (!await setSearchHachusakiAsync())
                    {
                        MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                else
                {
                    MessageBox.Show(Resource.Message.WC040_004, Resource.Display.DRG_HACHUSAKI_DELETE, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 発注先情報を削除
        /// </summary>
        /// <param name="deleteHachusaki"></param>
        /// <returns></returns>
        private async Task<bool> deleteHachusakiAsync(UdtHachusaki deleteHachusaki)
        {
            // 通信用クライアントを作成
            var client = EsHttpClient.Instance;
            // サーバーへ処理を依頼
            var response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/DeleteMstHachusaki", deleteHachusaki.HACHUSAKI_CD);
            // Only HACHUSAKI_CD of the selected record is sent.
            var result = ServiceUtility.GetStatus(response);
            // As in the search, only the ERROR member counts as failure, and every other status is
            // reported as a successful delete.
            if ((ServiceStatusConstant.C030_HACHUSAKI_DELETE)Enum.Parse(typeof(ServiceStatusConstant.C030_HACHUSAKI_DELETE), result) == ServiceStatusConstant.C030_HACHUSAKI_DELETE.ERROR)
            {
                return false;
            }
            return true;
        }


        private void select_Click(object sender, RoutedEventArgs e)
        {
            if (this.hachusakiList.SelectedItems.Count != 1)
            {
                MessageBox.Show(Resource.Message.WC040_001, Resource.Display.DRG_HACHUSAKI, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // SelectedItem is safe to cast here because the count check above ensures exactly one
            // row is selected.
            selectHachusaki = (UdtHachusaki)hachusakiList.SelectedItem;
            // Setting DialogResult closes the modal window and makes the caller's ShowDialog
            // return true. WPF throws if the window was not opened with ShowDialog.
            this.DialogResult = true;
        }

        private void close_Click(object sender, RoutedEventArgs e)
        {
            // The caller's ShowDialog returns false, and selectHachusaki keeps its previous value.
            this.DialogResult = false;
        }
    }
}
