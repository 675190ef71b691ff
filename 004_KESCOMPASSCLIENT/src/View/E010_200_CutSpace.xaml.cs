/*
 * Collects the space-cut choices for the uchiwake and meisai items in a VmCutSpaceInf that is also
 * the window's DataContext. The constructor sets BukenNo and checks the upper and lower name
 * options for both groups, and setWindowText fills the labels from resources. OK asks for
 * confirmation before closing with a true DialogResult, and Cancel closes with false. After
 * either, the caller reads ReturnValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_200_CutSpace : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the caller reads the edited
        /// values here after the dialog closes.
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCutSpaceInf ReturnValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_200_CutSpace(int? bukenNo)
        {
            InitializeComponent();
            this.ReturnValue = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCutSpaceInf();
            this.ReturnValue.BukenNo = bukenNo;
            // 内訳
            this.ReturnValue.UchiwakeNameUpper = true;
            this.ReturnValue.UchiwakeNameLower = true;
            // 明細
            this.ReturnValue.MeisaiNameUpper = true;
            this.ReturnValue.MeisaiNameLower = true;
            // Makes ReturnValue the binding source for the window's controls.
            this.DataContext = this.ReturnValue;
        }




        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞイベント
        /// </summary>
        private void E010_200_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ディスプレイ設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E010_200;
            this.grpUchiwake.Header = Resource.Display.TXT_UCHIWAKE;
            this.uchiwakeNameUpper.Content = Resource.Display.TXT_NAME_UPPER;
            this.uchiwakeNameLower.Content = Resource.Display.TXT_NAME_LOWER;
            this.uchiwakeTekiyo.Content = Resource.Display.TXT_TEKIYO;
            this.uchiwakeTani.Content = Resource.Display.TXT_TANI;
            this.uchiwakeBikoUpper.Content = Resource.Display.TXT_REMARKS_UPPER;
            this.uchiwakeBikoLower.Content = Resource.Display.TXT_REMARKS_LOWER;
            this.uchiwakeNameOption.Header = Resource.Display.TXT_NAME_OPTION;
            this.txtUchiNameCutGather.Text = Resource.Display.TXT_DESCRIPTION_NAME_GATHER_LOWER;
            this.grpMeisai.Header = Resource.Display.TXT_MEISAI;
            this.meisaiBui.Content = Resource.Display.TXT_BUI;
            this.meisaiNameUpper.Content = Resource.Display.TXT_NAME_UPPER;
            this.meisaiNameLower.Content = Resource.Display.TXT_NAME_LOWER;
            this.meisaiTekiyo.Content = Resource.Display.TXT_TEKIYO;
            this.meisaiTani.Content = Resource.Display.TXT_TANI;
            this.meisaiBikoUpper.Content = Resource.Display.TXT_REMARKS_UPPER;
            this.meisaiBikoLower.Content = Resource.Display.TXT_REMARKS_LOWER;
            this.meisaiNameOption.Header = Resource.Display.TXT_NAME_OPTION;
            // The uchiwake and meisai name options show the same gather description text.
            this.txtMeiNameCutGather.Text = Resource.Display.TXT_DESCRIPTION_NAME_GATHER_LOWER;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// OKﾎﾞﾀﾝクリック
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 「スペースカットを実行しますか？」
            string message = string.Format(Resource.Message.QE010_020, Resource.Display.BTN_CUT_SPACE);
            System.Windows.MessageBoxResult answer = System.Windows.MessageBoxResult.None;
            // Cancel is the default result, so dismissing the question declines it and leaves the
            // dialog open; no input is validated before this question.
            answer = MessageBox.Show(this, message, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
            if (answer != System.Windows.MessageBoxResult.OK)
            {
                return;
            }
            // Closes the dialog as accepted, and the caller then acts on ReturnValue.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog as declined, although ReturnValue may still hold edits made before
            // Cancel.
            this.DialogResult = false;
        }
    }
}
