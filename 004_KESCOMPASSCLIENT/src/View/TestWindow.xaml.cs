using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// TestWindow.xaml の相互作用ロジック
    /// (メニューの［テスト画面］ボタンが開く開発用のテスト画面。画面の中身は初回コミットのどのファイルにもないため空のまま)
    /// </summary>
    public partial class TestWindow : Window
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TestWindow()
        {
            InitializeComponent();
        }
    }
}
