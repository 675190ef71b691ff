using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// クライアント・サーバーのバージョン情報を表示します。
    /// </summary>
    public partial class Z060_010_Version : KXamRibbonWindow
    {
        public Z060_010_Version()
        {
            InitializeComponent();

            // SYSTEM_LIBのアセンブリを取得して埋め込みリソースから画像を取ってくる。
            Assembly myAssembly = Assembly.Load("SYSTEM_LIB");
            image.Source = BitmapFrame.Create(myAssembly.GetManifestResourceStream("SYSTEM_LIB.img.system_01.png"));

            // The set-proposal note is shown only when the running option code is BELRONO; every
            // other option collapses it so it takes no layout space.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BELRONO)
            {
                zennomex.Visibility = Visibility.Visible;
            }
            else
            {
                zennomex.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Shows the server version from the static C010_010_ProjectBuken.serverVersion as it
        /// stands when this runs.
        /// </summary>
        public override void setWindowText()
            {
                Title = Resource.Display.WIN_Z060_010; // ウィンドウタイトル
                version.Content = "クライアント:Ver." + VersionUtility.GetVersion();
                serverversion.Content = "サーバー:Ver." + C010_010_ProjectBuken.serverVersion;
                ok.Content = Resource.Display.BTN_OK;              // 閉じるボタン
                SelvodorUrlText.Text = Resource.Display.TXT_SELVODOR_URL;
                // The link target is built from the same resource string as its visible text, so
                // the shown and opened addresses match; new Uri throws UriFormatException if that
                // string is not an absolute URI.
                SelvodorUrlLink.NavigateUri = new Uri(Resource.Display.TXT_SELVODOR_URL);
                CopyRights.Content = Resource.Display.TXT_COPY_RIGHT;
                AllRight.Content = Resource.Display.TXT_ALL_RIGHTS_RESERVED;
            }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelvodorUrlLink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // 既定のブラウザで開く
            Process.Start(e.Uri.AbsoluteUri);
            // Marking the event handled stops it from routing further once the browser has been
            // started.
            e.Handled = true;
        }
    }
}
