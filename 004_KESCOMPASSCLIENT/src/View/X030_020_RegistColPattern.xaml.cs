/*
 * A dialog that asks for a name and returns it in PtrName when OK is pressed. A caller can set
 * PtrName before showing it to prefill the text box on load. Its title depends on the type of the
 * owning window.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Interop;


using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// パターン名称登録ダイアログ
    /// </summary>
    public partial class X030_020_RegistColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
	{
        #region プロパティ
        /// <summary>パターン名称</summary>
        public string PtrName { get; set; }        
        #endregion プロパティ

        #region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
        public X030_020_RegistColPattern()
		{
			InitializeComponent();
			
		}
        #endregion コンストラクタ

        #region テキストセット
        /// <summary>
        /// テキストセット
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            if (Owner is X030_010_DispColPattern || Owner is X030_011_DispColPattern)
            {
                // The title is set only for the three owner types checked here. With any other
                // owner, or none, this method leaves the title unchanged.
                this.Title = Display.WIN_X030_020;
            }
            else if (Owner is K0E0_030_BuzaiKaisoMasterMaintenance)
            {
                this.Title = Resource.MstDisplay.TXT_BUZAI_KAISO_NM;
            }
            
                this.name.Content = Display.TXT_MEISHO;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }
        #endregion テキストセット

        #region ボタンイベント

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The text is copied only on OK, so an empty box gives an empty string. Cancel leaves
            // PtrName as it was before the dialog opened.
            PtrName = this.patternName.Text;
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
        

        #endregion ボタンイベント

        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // A null or empty preset name leaves the text box with its initial content.
            if (!string.IsNullOrEmpty(PtrName))
            {
                this.patternName.Text = PtrName;
            }
        }
    }
}
