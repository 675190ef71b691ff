/*
 * Lets the user choose a unit-price category and, in the aggregate mode, an aggregate-value
 * category, then replaces itself with a follow-up parameter window. On load it fetches both choice
 * lists through G090_Bunseki.getHanyoNameList and puts them into the VmBunseki data context.
 * setWindowText hides the aggregate controls in TANKA mode. ok_Click builds a parameter object
 * from the selected values and opens G090_050 modelessly, registering it on Panel, or G090_080 as
 * a modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G090_020_BunsekiTankaSentaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Receives the modeless G090_050 window created in the TANKA branch of ok_Click.
        /// </summary>
        private readonly E010_MitsumoriPanel Panel;
        private VmBunseki viewModel { get; set; }
        private SELECT_TYPE mode { set; get; }
        private Int32 bukenNo { get; set; }
        private IEnumerable<UdtHanyoNameRet> hanyoNameList { get; set; }
        /// <summary>
        /// Set to true only in the TANKA branch, just before Close. The empty Closing handler here
        /// does not read it.
        /// </summary>
        public Boolean DoEnforceClose { get; set; }
        public enum SELECT_TYPE
        {
            TANKA = 0,
            SYUKEI = 1,
        }

        
        public G090_020_BunsekiTankaSentaku(Int32 bukenNo, SELECT_TYPE mode, E010_MitsumoriPanel Panel)
        {
            InitializeComponent();
            // If the DataContext is not a VmBunseki, viewModel is null and the Loaded handler
            // throws when it assigns the lists.
            viewModel = DataContext as VmBunseki;
            this.bukenNo = bukenNo;
            this.mode = mode;
            DoEnforceClose = false;
            this.Panel = Panel;
        }

        /// <summary>
        /// 画面固有の文言設定を行う
        /// </summary>
        public override void setWindowText()
        {
            Title = Display.WIN_E120_010_1;
            tankaLabel.Text = "単価";
            ok.Content = "画面表示";
            cancel.Content = Display.BTN_CANCEL;
            this.syukeichiLabel.Text = "集計値";

            // Hidden rather than Collapsed, so the aggregate row keeps its layout space in TANKA
            // mode.
            switch (mode)
            {
                case SELECT_TYPE.TANKA:
                    this.syukeichiLabel.Visibility = Visibility.Hidden;
                    this.syukeichi.Visibility = Visibility.Hidden;
                    break;
                case SELECT_TYPE.SYUKEI:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ok押下時の処理
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            switch (mode)
            {
                case SELECT_TYPE.TANKA:
                    // The (int?) cast yields null when no unit-price item is selected.
                    UdtBunsekiParam param = new UdtBunsekiParam
                    {
                        BUKEN_NO = this.bukenNo,
                        MOTO_TEI_KBN = (int?)tanka.SelectedValue,
                    };
                    var win1 = new G090_050_BunsekiParameter(param);
                    // The new window takes this window's owner, because this window closes right
                    // after.
                    win1.Owner = this.Owner;
                    // Storing the window on Panel keeps a reference to it once this dialog is
                    // gone.
                    Panel.WinG090_050_BunsekiParameter = win1;
                    DoEnforceClose = true;
                    // Close runs before Show, so the dialog is gone before the parameter window
                    // appears.
                    this.Close();                    
                    win1.Show();
                    break;

                case SELECT_TYPE.SYUKEI:
                    
                    UdtBunsekiHikakuKG bhp = new UdtBunsekiHikakuKG
                    {
                        BUKEN_NO = this.bukenNo,
                        MOTO_TEI_KBN = (int?)tanka.SelectedValue,
                        SYUKEICHI_KBN = (int?)syukeichi.SelectedValue,
                    };
                    // Passes the displayed text of the chosen aggregate value along with its code.
                    var win2 = new G090_080_BunsekiParameter(bhp, syukeichi.Text);
                    win2.Owner = this.Owner;
                    this.Close();
                    // ShowDialog blocks this handler until G090_080 is closed.
                    win2.ShowDialog();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// cancel押下時の処理
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ウィンドウ表示時
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The two lookups run one after the other, so the second request starts only when the
            // first has completed.
            var tankaMotoTeiList = await getMototeiKbn();
            var syukeichiTeiList = await getSyukeichi();

            // Copying into new ObservableCollections is what runs the deferred Where query from
            // getMototeiKbn.
            viewModel.TankaMotoTeiList = new System.Collections.ObjectModel.ObservableCollection<UdtHanyoNameRet>(tankaMotoTeiList);
            viewModel.SyukeichiTeiList = new System.Collections.ObjectModel.ObservableCollection<UdtHanyoNameRet>(syukeichiTeiList);
        }

        /// <summary>
        /// クローズ時の処理
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// ウィンドウのクローズ前処理
        /// </summary>
        private void KXamRibbonWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 本/邸 区分取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getMototeiKbn()
        {
            // Requests name groups 1 and 2 together. The lazy filter keeps only entries whose
            // HANYO_MEISHO_KBN is 0, 1 or 90.
            var ret = await G090_Bunseki.getHanyoNameList(new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(1), new UdtHanyoNamePrm(2) });
            var tankaMotoTeiList = ret.Where(x => (x.HANYO_MEISHO_KBN == 0 || x.HANYO_MEISHO_KBN == 1 || x.HANYO_MEISHO_KBN == 90));
            return tankaMotoTeiList;
        }

        /// <summary>
        /// 集計値区分取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getSyukeichi()
        {
            // Requests the single group 8912 and returns it unfiltered.
            var syukeichiTeiList = await G090_Bunseki.getHanyoNameList(new UdtHanyoNamePrm[] { new UdtHanyoNamePrm(8912) });
            return syukeichiTeiList;
        }

    }
}
