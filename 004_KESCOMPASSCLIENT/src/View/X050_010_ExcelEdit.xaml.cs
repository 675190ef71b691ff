/*
 * Ribbon window acting as a button menu whose buttons b0–b9 get labels chosen by a mode passed to
 * the constructor. The parameterless constructor builds the top menu (mode -1), and mode 1 and
 * mode 2 build other label sets. In each mode, unused buttons are hidden, rows are collapsed and
 * the window height is scaled down. In mode -1, clicking b0 opens a mode-2 instance modally while
 * this window is hidden.
 */
using System.Windows;

using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X050_010_ExcelEdit.xaml の相互作用ロジック
    /// </summary>
    public partial class X050_010_ExcelEdit : KXamRibbonWindow
    {
        /// <summary>
        /// Set to -1 by the parameterless constructor. Any value other than 1 or 2 keeps the XAML's
        /// own button content. Only b0_Click reads it.
        /// </summary>
        private readonly int mode;

        #region --- メンバ ---
        #endregion

        #region --- コンストラクタ ---
        /// <summary>
        /// 初期化
        /// </summary>
        public X050_010_ExcelEdit()
        {
            InitializeComponent();

            mode = -1;

            b0.Content = "取込前基本設定";
            b1.Content = "並び順設定";
            b2.Content = "名称変換設定";
            b3.Content = "エラーチェック";
            b4.Content = "加工処理";
            b5.Content = "その他";
            b6.Content = "";
            // Hidden still reserves layout space, so the rows below are also set to zero height.
            b6.Visibility = Visibility.Hidden;
            b7.Content = "";
            b7.Visibility = Visibility.Hidden;
            b8.Content = "";
            b8.Visibility = Visibility.Hidden;
            b9.Content = Resource.Display.BTN_CANCEL;

            r6.Height = new GridLength(0);
            r7.Height = new GridLength(0);
            r8.Height = new GridLength(0);

            // Scales the XAML height, so 500 becomes 350.
            this.Height *= 0.7;
        }

        public X050_010_ExcelEdit(int mode)
        {
            InitializeComponent();

            this.mode = mode;

            if (this.mode == 1)
            {
                this.Title = "統計分析処理";
                b0.Content = "原単位 算出";
                b1.Content = "原単価 算出";
                b2.Content = "坪単価 算出";
                b3.Content = "散布図 表示";
                b4.Content = "概算 試算";
                b5.Content = "";
                b5.Visibility = Visibility.Hidden;
                b6.Content = "";
                b6.Visibility = Visibility.Hidden;
                b7.Content = "";
                b7.Visibility = Visibility.Hidden;
                b8.Content = "";
                b8.Visibility = Visibility.Hidden;
                b9.Content = Resource.Display.BTN_CANCEL;

                r5.Height = new GridLength(0);
                r6.Height = new GridLength(0);
                r7.Height = new GridLength(0);
                r8.Height = new GridLength(0);

                // This factor is smaller than the 0.7 used by the parameterless constructor
                // because r5 is also collapsed here.
                this.Height *= 0.6;
            }
            else if (this.mode == 2)
            {
                b0.Content = "TRIM 処理";
                b1.Content = "全角→半角 変換";
                b2.Content = "”〃” 置換";
                b3.Content = "空白行 削除";
                b4.Content = "改行コード 削除";
                b5.Content = "計算式→数値 変換";
                b6.Content = "シート名称 削除";
                b7.Content = "＃VALUE 削除";
                b8.Content = "書式設定 文字化";
                b9.Content = Resource.Display.BTN_CANCEL;
            }
        }
        #endregion

        #region --- オーバーライド ---
        /// <summary>
        /// ウィンドウタイトルテキストの設定
        /// </summary>
        public override void setWindowText()
        {

        }
        #endregion

        #region --- ボタン ---
        private void b0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (mode == -1)
            {
                X050_010_ExcelEdit view = new X050_010_ExcelEdit(mode: 2);

                // ShowDialog blocks until the mode-2 window closes, so Show runs only after that
                // and brings this menu back.
                Hide();
                view.Owner = this;
                view.ShowDialog();
                Show();
            }
        }

        private void b9_Click(object sender, RoutedEventArgs e)
        {
            // In every mode that sets labels, b9 is labelled as the cancel button.
            Close();
        }
        #endregion
    }
}
