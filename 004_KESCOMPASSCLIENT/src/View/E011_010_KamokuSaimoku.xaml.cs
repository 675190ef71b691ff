using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 科目・細目選択
    /// 見積作成のツールウィンドウ(選んだ科目細目を選択中の内訳へ設定)と、
    /// 新規内訳のダイアログ(パネルのNewNodeUchiwakeInfへ返す)の両方で使う
    /// </summary>
    public partial class E011_010_KamokuSaimoku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>ダイアログでOKを押した時true</summary>
        public bool Ret { get; private set; }

        /// <summary>見積画面から閉じられる時true</summary>
        public bool MitWinCloseFlg { get; set; }

        private E010_MitsumoriPanel panel;

        /// <summary>ダイアログ(新規内訳)として開いたか</summary>
        private bool isDialog;

        /// <summary>表示時の科目細目</summary>
        private DObjKamokuSaimoku param;

        public E011_010_KamokuSaimoku(E010_MitsumoriPanel _panel, bool _isDialog)
        {
            InitializeComponent();
            this.panel = _panel;
            this.isDialog = _isDialog;
            // ユーザーが閉じたツールウィンドウは次回作り直す
            Closed += (sender, e) =>
            {
                if (!isDialog && !MitWinCloseFlg && panel.WinKamokuSaimoku == this)
                {
                    panel.WinKamokuSaimoku = null;
                }
            };
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E011_010;
            this.shumokuLabel.Content = Resource.Display.TXT_SHUMOKU;
            this.kamokuLabel.Content = Resource.Display.TXT_KAMOKU;
            this.saimokuLabel.Content = Resource.Display.TXT_SAIMOKU;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// ツールウィンドウとして、選択行の科目細目を表示する
        /// </summary>
        public void Show(DObjKamokuSaimoku kamokuSaimoku)
        {
            this.param = kamokuSaimoku;
            loadShumoku();
            Show();
            Activate();
        }

        /// <summary>
        /// 新規内訳の科目細目を選ぶダイアログを表示する
        /// </summary>
        public bool? ShowDialog_OPCD6(DObjKamokuSaimoku kamokuSaimoku)
        {
            this.param = kamokuSaimoku;
            this.Ret = false;
            loadShumoku();
            return ShowDialog();
        }

        /// <summary>
        /// 一覧を取得する
        /// </summary>
        private async Task<IEnumerable<T>> getList<T>(string requestUri, UdtShumokuKamokuSaimokuPrm prm)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, requestUri, prm);
            return ServiceUtility.GetResponseObject<IEnumerable<T>>(response);
        }

        private async void loadShumoku()
        {
            shumokuSel.ItemsSource = await getList<UdtReadShumokuListRet>(ServiceConstant.K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_SHUMOKU_LIST, new UdtShumokuKamokuSaimokuPrm());
            shumokuSel.SelectedValue = param?.ShumokuCode;
        }

        private async void shumokuSel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            kamokuSel.ItemsSource = await getList<UdtReadKamokuListRet>(ServiceConstant.K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_KAMOKU_LIST,
                new UdtShumokuKamokuSaimokuPrm() { SHUMOKU_CD = (string)shumokuSel.SelectedValue });
            kamokuSel.SelectedValue = param?.KamokuCode;
        }

        private async void kamokuSel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            saimokuSel.ItemsSource = await getList<UdtReadSaimokuListRet>(ServiceConstant.K0D0_SHUMOKU_KAMOKU_SAIMOKU_GET_SAIMOKU_LIST,
                new UdtShumokuKamokuSaimokuPrm() { SHUMOKU_CD = (string)shumokuSel.SelectedValue, KAMOKU_CD = (string)kamokuSel.SelectedValue });
            saimokuSel.SelectedValue = param?.SaimokuCode;
        }

        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            var shumoku = shumokuSel.SelectedItem as UdtReadShumokuListRet;
            var kamoku = kamokuSel.SelectedItem as UdtReadKamokuListRet;
            var saimoku = saimokuSel.SelectedItem as UdtReadSaimokuListRet;
            if (isDialog)
            {
                UdtIOUchiwakeInf node = panel.NewNodeUchiwakeInf;
                node.SHUMOKU_CD = shumoku?.SHUMOKU_CD;
                node.SHUMOKU_NM = shumoku?.SHUMOKU_NM;
                node.KAMOKU_CD = kamoku?.KAMOKU_CD;
                node.KAMOKU_NM = kamoku?.KAMOKU_NM;
                node.SAIMOKU_CD = saimoku?.SAIMOKU_CD;
                node.SAIMOKU_NM = saimoku?.SAIMOKU_NM;
                this.Ret = true;
                this.DialogResult = true;
                return;
            }
            await panel.SetKamokuSaimoku(new[] { new DObjKamokuSaimoku() {
                BukenInf = param?.BukenInf,
                ShumokuCode = shumoku?.SHUMOKU_CD, ShumokuName = shumoku?.SHUMOKU_NM,
                KamokuCode = kamoku?.KAMOKU_CD, KamokuName = kamoku?.KAMOKU_NM,
                SaimokuCode = saimoku?.SAIMOKU_CD, SaimokuName = saimoku?.SAIMOKU_NM } });
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
