/*
 * Collects settings for a 32-character conversion in a VmConvertTo32Inf that is also the window's
 * DataContext, so the controls edit it directly. The constructor seeds the defaults and
 * setWindowText fills the labels from resources. OK validates the space count and asks for
 * confirmation before closing with a true DialogResult, and Cancel closes with false, after which
 * the caller reads ReturnValue.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_190_ConvertDataTo32 : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so the caller reads the values
        /// edited through the DataContext after the dialog closes.
        /// </summary>
        public K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo32Inf ReturnValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_190_ConvertDataTo32(int? bukenNo)
        {
            InitializeComponent();
            this.ReturnValue = new K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo32Inf();
            this.ReturnValue.BukenNo = bukenNo;
            // Name conversion starts on and tekiyo conversion off, and Space starts at the
            // INIT_SPACE_COUNT resource value.
            this.ReturnValue.MeisaiNameFlag = true;
            this.ReturnValue.MeisaiTekiyoFlag = false;
            this.ReturnValue.Space = int.Parse(Resource.Values.INIT_SPACE_COUNT);
            // Makes ReturnValue the binding source for the window, so edits land in the object the
            // caller reads.
            this.DataContext = this.ReturnValue;
        }




        /// <summary>
        /// ﾌｫｰﾑﾛｰﾄﾞイベント
        /// </summary>
        private void E010_190_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ディスプレイ設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E010_190;
            this.grpMeisaiName.Header = Resource.Display.TXT_MEISAI_AND_NAME;
            this.execMeiNameOn.Content = Resource.Display.TXT_EXECUTE;
            this.execMeiNameOff.Content = Resource.Display.TXT_NOT_EXECUTE;
            this.grpOptionMeiName.Header = Resource.Display.TXT_OPTION;
            this.txtMeiNameCut.Text = Resource.Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtMeiNameCutGather.Text = Resource.Display.TXT_DESCRIPTION_CUT_GATHER_LOWER;
            this.txtMeiNameMoveFromBui.Text = Resource.Display.TXT_DESCRIPTION_MOVE_FROM_BUI;
            this.txtInsertSpace.Content = Resource.Display.TXT_DESCRIPTION_INSERT_SPACE;
            this.grpMeisaiTekiyo.Header = Resource.Display.TXT_MEISAI_AND_TEKIYO;
            this.execMeiTekiyoOn.Content = Resource.Display.TXT_EXECUTE;
            this.execMeiTekiyoOff.Content = Resource.Display.TXT_NOT_EXECUTE;
            this.grpOptionMeiTekiyo.Header = Resource.Display.TXT_OPTION;
            this.txtMeiTekiyoCut.Text = Resource.Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtMeiTekiyoCutGather.Text = Resource.Display.TXT_DESCRIPTION_CUT_GATHER_LOWER;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// OKﾎﾞﾀﾝクリック
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // An empty box, or text that the control's CheckValue rejects, stops here; the box is
            // focused with its text selected for retyping, and the window stays open.
            if (string.IsNullOrEmpty(this.valInsertSpace.Text) || !this.valInsertSpace.CheckValue())
            {
                MessageBox.Show(this, Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.valInsertSpace.Focus();
                this.valInsertSpace.SelectAll();
                return;
            }
            var space = int.Parse(this.valInsertSpace.Text);
            // Zero is allowed, so 0 passes while -1 shows the message with 0 as the lower bound;
            // the parsed value is only checked here and never written to ReturnValue.
            if (space < 0)
            {
                MessageBox.Show(this, string.Format(Resource.Message.EE010_004, 0), Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.valInsertSpace.Focus();
                this.valInsertSpace.SelectAll();
                return;
            }
            // 「32文字化を実行しますか？」
            string message = string.Format(Resource.Message.QE010_020, Resource.Display.BTN_CONV_STRING_32);
            System.Windows.MessageBoxResult answer = System.Windows.MessageBoxResult.None;
            // Cancel is the default result, so dismissing the question declines it and leaves the
            // dialog open.
            answer = MessageBox.Show(this, message, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
            if (answer != System.Windows.MessageBoxResult.OK)
            {
                return;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ReturnValue still holds any edits made before Cancel, so callers should check the
            // result first.
            this.DialogResult = false;
        }
    }
}
