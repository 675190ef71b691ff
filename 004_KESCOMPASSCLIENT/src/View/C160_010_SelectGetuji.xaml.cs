/*
 * Lists the existing monthly records, creates a new one for a chosen branch, year and month, and
 * opens an edit dialog for the selected record. On load, it first fetches the branch master and
 * binds it to the branch combo box, then requests the monthly list and binds it to the grid.
 * Creating a record posts it to the write service and rebinds the grid to the list returned in
 * that same response. The constructor sets DataContext to the window itself, which exposes the
 * public yearList and monthList properties to data binding.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Net.Http;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_010_SelectGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_010_SelectGetuji : KXamRibbonWindow
    {
        /// <summary>
        /// Put into all three KANKOKI fields of every record created in shinkiSakusei_Click.
        /// </summary>
        const string KANKOKI_KBN_DEF = "××期完工";

        /// <summary>
        /// Filled in C160_010_Loaded from getShitenMaster, which returns null after closing the
        /// window if the master fetch fails.
        /// </summary>
        IEnumerable<UdtMstShiten> mstShitenList { set; get; }

        /// <summary>
        /// Maps each month 1 to 12 to itself, so a key lookup returns the same month number.
        /// </summary>
        public Dictionary<int, int> monthList { get; set; }
        /// <summary>
        /// With current year Y, keys 0, 1, 2 and 3 map to Y-2, Y-1, Y and Y+1.
        /// </summary>
        public Dictionary<int, int> yearList { get; set; }

        /// <summary>
        /// Replaced by the load response and again by the response of each successful create.
        /// </summary>
        public IEnumerable<UdtIOGeppo> udtIOGeppoList { set; get; }

        UdtIOGeppo udtIOGeppo = new UdtIOGeppo();
        public C160_010_SelectGetuji()
        {
            InitializeComponent();

            // The year range is computed once from the local clock when the window is built, not
            // on each load.
            DateTime dt = DateTime.Now;
            int year = dt.Year;
            int year1 = year - 2; //2年前
            int year2 = year - 1; //昨年
            int year3 = year + 1; //来年

            yearList = new Dictionary<int, int>() {
                {0,year1 },{1,year2 },{2,year},{3,year3}
            };

            monthList = new Dictionary<int, int>() {
                {1,1},{2,2},{3,3},{4,4},{5,5},{6,6},{7,7},{8,8},{9,9},{10,10},{11,11},{12,12}
            };

            //コンボボックス初期化
            this.DataContext = this;
        }

        public override void setWindowText()
        {
            //===================================使用言語切り替え
            this.Title = Resource.Display.TXT_MONTHLY_SELECT;
            shitenLbl.Content = Resource.Display.TXT_BRANCH;
            yearLbl.Content = Resource.Display.TXT_NEN;
            monthLbl.Content = Resource.Display.TXT_GETSU;
            shinkiSakuseiBtn.Content = Resource.Display.TXT_NEW_CREATE;
            editBtn.Content = Resource.Display.BTN_EDIT;
            cancelBtn.Content = Resource.Display.BTN_CANCEL;

            J_shiten.Header = Resource.Display.TXT_BRANCH;
            J_year.Header = Resource.Display.TXT_NEN;
            J_month.Header = Resource.Display.TXT_GETSU;
        }

        /// <summary>
        /// Runs the two service calls in sequence; the branch list is bound before the monthly list
        /// is requested.
        /// </summary>
        private async void C160_010_Loaded(object sender, RoutedEventArgs e)
        {
            //支店マスターの取得
            this.mstShitenList = await this.getShitenMaster();
            //支店
            this.selectBrunch.ItemsSource = this.mstShitenList;

            //月次情報の取得
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "C010_ProjectBuken.svc/ReadGeppoList");
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name; any status other than
            // NORMAL leaves the buttons and grid as they were.
            if ((ServiceStatusConstant.C010_GEPPO)Enum.Parse(typeof(ServiceStatusConstant.C010_GEPPO), status) == ServiceStatusConstant.C010_GEPPO.NORMAL)
            {
                udtIOGeppoList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response);

                if (udtIOGeppoList == null)
                {
                    // With no list there is nothing to select, so only cancel stays usable.
                    editBtn.IsEnabled = false;
                    cancelBtn.IsEnabled = true;
                    return;
                }
                else
                {
                    editBtn.IsEnabled = true;
                    cancelBtn.IsEnabled = true;
                    J_spread.ItemsSource = udtIOGeppoList;
                    J_spread.RefreshCellValue();
                }

            }

        }

        private async void shinkiSakusei_Click(object sender, RoutedEventArgs e)
        {
            // Each combo box is checked in turn, and the first one with no selection shows a
            // warning and stops the create.
            if (selectBrunch.SelectedIndex == -1)
            {
                MessageBox.Show("支店を選択してください。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (selectYear.SelectedIndex == -1)
            {
                MessageBox.Show("年を選択してください。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (selectMonth.SelectedIndex == -1)
            {
                MessageBox.Show("月を選択してください。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //入力値の取得
            UdtIOGeppo udtIOGeppo = new UdtIOGeppo();
            udtIOGeppo.SHITEN_CD = selectBrunch.SelectedValue.ToString();
            udtIOGeppo.SHITEN_NM = selectBrunch.Text;
            // The selected value is cast to int and used as a dictionary key; for example, value 2
            // gives the current year, while a key with no match yields the default pair with Value
            // 0.
            udtIOGeppo.YEAR = yearList.Where(x => x.Key == (int)selectYear.SelectedValue).FirstOrDefault().Value;
            udtIOGeppo.MONTH = monthList.Where(x => x.Key == (int)selectMonth.SelectedValue).FirstOrDefault().Value;
            udtIOGeppo.KANKOKI_1 = KANKOKI_KBN_DEF;
            udtIOGeppo.KANKOKI_2 = KANKOKI_KBN_DEF;
            udtIOGeppo.KANKOKI_3 = KANKOKI_KBN_DEF;

            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "C010_ProjectBuken.svc/WriteGeppo",udtIOGeppo);
            var status = ServiceUtility.GetStatus(response);
            // Any status other than NORMAL is reported as a duplicate branch, year and month, and
            // the grid is left unchanged.
            if (((ServiceStatusConstant.C010_GEPPO_TOROKU)Enum.Parse(typeof(ServiceStatusConstant.C010_GEPPO_TOROKU), status) != ServiceStatusConstant.C010_GEPPO_TOROKU.NORMAL)){
                MessageBox.Show("選択した支店、年、月は既に存在しています。",
                                             Resource.Display.DLG_WARNING,
                                             MessageBoxButton.OK,
                                             MessageBoxImage.Warning);
                return;
                
            }
            // The write response carries the updated list, so no separate read request is needed.
            udtIOGeppoList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppo>>(response);

            // Clearing ItemsSource first makes the grid drop its old binding before it takes the
            // new list.
            J_spread.ItemsSource = null;
            J_spread.ItemsSource = udtIOGeppoList;
            J_spread.RefreshCellValue();

        }

        private void edit_Click(object sender, RoutedEventArgs e)
        {

            //アクティブセルの確認
            if (J_spread.ActiveRowIndex < 0)
            {
                MessageBox.Show("月次を選択してください", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Passes only when SelectedRanges exists and holds at most one range.
            if (J_spread.SelectedRanges == null || J_spread.SelectedRanges.Count > 1)
            {
                MessageBox.Show(Resource.Message.WC031_003, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            //画面起動
            C160_020_RegistGetuji wc = new C160_020_RegistGetuji((UdtIOGeppo)J_spread.SelectedItem);
            // Owning the dialog lets it open centred on this window; ShowDialog blocks until it
            // closes, and the grid is not reloaded afterwards.
            wc.Owner = this;
            wc.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            wc.ShowDialog();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 支店規模マスター取得
        /// </summary>
        private async Task<IEnumerable<UdtMstShiten>> getShitenMaster()
        {
            EsHttpClient http = EsHttpClient.Instance;
            // The branch list is read from the response twice: once for the null check and once
            // for the return value.
            HttpResponseMessage response = await http.SendRequestAsync(this, "K0A0_MstShiten.svc/GetMstShitenList");
            var status = ServiceUtility.GetStatus(response);
            if (((ServiceStatusConstant.K0A0_MST_SHITEN)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_SHITEN), status) != ServiceStatusConstant.K0A0_MST_SHITEN.NORMAL)
                || (ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response) == null))
            {
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_GET_MASTER_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                // Closes this window on failure; the null return then reaches the branch combo box
                // in C160_010_Loaded.
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShiten>>(response);
        }

    }
}
