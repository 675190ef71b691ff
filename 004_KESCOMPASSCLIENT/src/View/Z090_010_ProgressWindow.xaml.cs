/*
 * Progress window with a caller-supplied title that cancels every close request while
 * ClosedByCSCode is false, so code that wants to close it must set the flag to true before calling
 * Close.
 */
using System.ComponentModel;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class Z090_010_ProgressWindow : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// ウインドウの挙動を制御するためのプロパティ
        /// trueならウインドウを閉じられる
        /// falseならClosingイベントでキャンセル
        /// </summary>
        public bool ClosedByCSCode { get; set; }

        public Z090_010_ProgressWindow(string title)
        {
            InitializeComponent();

            Title = title;
        }

        public override void setWindowText()
        {
            processing.Content = Resource.Display.TXT_SHORICHU;  // 処理中
        }

        private void Z090_010_Closing(object sender, CancelEventArgs e)
        {
            if (!ClosedByCSCode)
            {
                e.Cancel = true;
            }
        }
    }
}
