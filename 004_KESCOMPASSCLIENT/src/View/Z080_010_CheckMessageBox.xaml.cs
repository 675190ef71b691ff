/*
 * Modal message box with a check box. The constructor fills the texts and stores the requested
 * button set and icon; the Loaded handler hides buttons and picks a system icon from them; each
 * button handler records a MessageBoxResult. checkShowDialog shows the window, copies the check
 * box state into CheckResult and returns the recorded result. A non-public static
 * KeyboardNavigation flag is switched on in the constructor and back off once the content has
 * rendered.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ユーザの操作を求め、特定のメッセージを表示し、チェックボックスで応答を受けるダイアログ ボックス。
    /// </summary>
    public partial class Z080_010_CheckMessageBox : KXamRibbonWindow
    {
        /// <summary>
        /// システムメッセージを表示するMessageBox
        /// </summary>
        /// <param name="owner">メッセージボックスが属するウィンドウ</param>
        /// <param name="sentence">ユーザーにむけたメッセージ</param>
        /// <param name="initChecked">初期状態でチェックを入れる場合はtrue</param>
        /// <param name="checkSentence">チェックボックスにつける説明文</param>
        /// <param name="button">メッセージボックスのボタン</param>
        /// <param name="image">メッセージボックスのイメージボタン</param>
        public Z080_010_CheckMessageBox(Window owner, string sentence, bool initChecked, string checkSentence,
            MessageBoxButton button, MessageBoxImage image = MessageBoxImage.None)
        {
            InitializeComponent();
            Label.Content = sentence;
            Check.Content = checkSentence;
            Check.IsChecked = initChecked;

            // Button set and icon are only stored here; the controls are adjusted in
            // KXamRibbonWindow_Loaded.
            SelectedButtonType = button;
            SelectedImageType = image;

            Title = string.Empty;
            Owner = owner;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            //メッセージボックスを表示したときにﾁｪｯｸﾎﾞｯｸｽのｺﾝﾄﾛｰﾙが枠線表示されてしまわないようにするためのコード。
            System.Reflection.PropertyInfo showFocusInfo =
                typeof(System.Windows.Input.KeyboardNavigation).GetProperty("AlwaysShowFocusVisual",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            // AlwaysShowFocusVisual is static on KeyboardNavigation, so while it is true it
            // applies to every window in the process; KXamRibbonWindow_ContentRendered sets it
            // back to false.
            showFocusInfo.SetValue(null, true, null);
        }

        public override void setWindowText()
        {
            Ok.Content = Resource.Display.BTN_OK;
            Yes.Content = Resource.Display.BTN_YES; // 「はい」ボタン
            No.Content = Resource.Display.BTN_NO; // 「いいえ」ボタン
            Cancel.Content = Resource.Display.BTN_CANCEL; // 「取り消し」ボタン
        }

        /// <summary>
        /// Stays MessageBoxResult.None if the window is closed without any of the four buttons, for
        /// example from the caption bar.
        /// </summary>
        private MessageBoxResult Result { get; set; }

        private MessageBoxButton SelectedButtonType { get; set; }

        private MessageBoxImage SelectedImageType { get; set; }

        /// <summary>
        /// Filled only by checkShowDialog, after the dialog has closed.
        /// </summary>
        public bool CheckResult { get; set; }

        /// <summary>
        /// メッセージボックスを表示します
        /// </summary>
        /// <returns></returns>
        public MessageBoxResult checkShowDialog()
        {
            ShowDialog();

            // Read after ShowDialog returns, so it holds the check box's final state.
            CheckResult = Check.IsChecked.Value;

            return Result;
        }

        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // 表示するボタンを決める
            switch (SelectedButtonType)
            {
                // For MessageBoxButton.OK, this hides Yes, No and Cancel and leaves only Ok
                // visible, so the reply comes back as MessageBoxResult.OK.
                case MessageBoxButton.OK:
                    Cancel.Visibility = Visibility.Collapsed;
                    No.Visibility = Visibility.Collapsed;
                    Yes.Visibility = Visibility.Collapsed;
                    break;

                // OKCancel keeps Ok and Cancel; any MessageBoxButton value not listed here leaves
                // all four buttons visible.
                case MessageBoxButton.OKCancel:
                    No.Visibility = Visibility.Collapsed;
                    Yes.Visibility = Visibility.Collapsed;
                    break;

                case MessageBoxButton.YesNo:
                    Cancel.Visibility = Visibility.Collapsed;
                    Ok.Visibility = Visibility.Collapsed;
                    break;

                case MessageBoxButton.YesNoCancel:
                    Ok.Visibility = Visibility.Collapsed;
                    break;
            }

            // 表示するイメージを決める
            Icon icon = null;
            // MessageBoxImage.Error and Stop share Hand's value, Information shares Asterisk's and
            // Warning shares Exclamation's, so those names fall into the same cases.
            switch (SelectedImageType)
            {
                case MessageBoxImage.Hand:
                    icon = SystemIcons.Error;
                    break;

                case MessageBoxImage.Asterisk:
                    icon = SystemIcons.Information;
                    break;

                case MessageBoxImage.Question:
                    icon = SystemIcons.Question;
                    break;

                case MessageBoxImage.Exclamation:
                    icon = SystemIcons.Warning;
                    break;

                case MessageBoxImage.None:
                default:
                    break;
            }
            // With None or an unmatched value no icon is set, and the image keeps whatever source
            // it already had.
            if (icon != null)
            {
                // Converts the GDI icon handle into a WPF bitmap; Int32Rect.Empty takes the whole
                // icon.
                image.Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle,
                    Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            }
        }

        /// <summary>
        /// Each button handler records its own MessageBoxResult, and checkShowDialog returns it.
        /// </summary>
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            Close();
            Result = MessageBoxResult.Yes;
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            Close();
            Result = MessageBoxResult.No;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
            Result = MessageBoxResult.Cancel;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            Close();
            Result = MessageBoxResult.OK;
        }

        private void KXamRibbonWindow_ContentRendered(object sender, EventArgs e)
        {
            // Moves keyboard focus from the check box to the next element in tab order.
            Check.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));

            //メッセージボックスを表示したときにﾁｪｯｸﾎﾞｯｸｽのｺﾝﾄﾛｰﾙが枠線表示されてしまわないようにするためのコード。
            System.Reflection.PropertyInfo showFocusInfo =
                typeof(System.Windows.Input.KeyboardNavigation).GetProperty("AlwaysShowFocusVisual",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            showFocusInfo.SetValue(null, false, null);
        }
    }
}
