/*
 * Shows a modal dialog for entering a group name and hands it back through ReturnValue. The
 * constructor pre-fills the text box. OK rejects empty text; otherwise it stores the text and sets
 * DialogResult to true, which closes the window. Cancel sets DialogResult to false, and the
 * closing handler clears ReturnValue on any outcome but OK. Show is hidden by a member marked
 * obsolete-as-error, so callers must use ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_120_InputOkiniiriGroup.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_120_InputOkiniiriGroup : KXamRibbonWindow
    {
        /// <summary>戻り値のグループ名称</summary>
        public string ReturnValue { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E010_120_InputOkiniiriGroup(string name)
        {
            InitializeComponent();

            // Pre-fills the box so an existing name can be edited; pressing OK without typing
            // returns it unchanged.
            inputValue.Text = name;
        }

        /// <summary>
        /// 表示テキストをセットします
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウタイトルセット
            Title = Resource.Display.WIN_010_120;

            //表示文字列設定
            inputTitle.Content = Resource.Display.TXT_GROUP_MEISHO;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        #region コントロールのイベント

        /// <summary>
        /// クロージング(キャンセルor×ボタン)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void E010_120_Closing(object sender, CancelEventArgs e)
        {
            // DialogResult is null after the × button and false after Cancel; both reset
            // ReturnValue, so callers see null unless OK succeeded.
            if (this.DialogResult != true)
            {
                this.ReturnValue = null;
            }
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Only null or "" is rejected; a whitespace-only name such as "  " passes and is
            // returned as typed.
            if (string.IsNullOrEmpty(this.inputValue.Text))
            {
                MessageBox.Show(this, Resource.Message.IE010_029, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Returning without setting DialogResult keeps the dialog open for another try.
                return;
            }
            else
            {
                this.ReturnValue = this.inputValue.Text;
            }

            // On a modal window this closes it and makes ShowDialog return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// ウインドウ非表示
        /// </summary>
        [Obsolete("使用しないでください", true)]
        public new void Show()
        {
        }
        #endregion コントロールのイベント
    }
}
