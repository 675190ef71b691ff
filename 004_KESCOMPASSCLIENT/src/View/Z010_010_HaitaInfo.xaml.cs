/*
 * Shows a list of users taken from exclusion-lock results, under one of two messages, and closes
 * on OK. The public constructors store the list and the message mode. setWindowText picks
 * IZ010_003 when readOnlyMessageMode is true and IZ010_001 otherwise. Loaded hands the list to the
 * list control and focuses OK.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ユーザ排他情報ダイアログ
    /// </summary>
    public partial class Z010_010_HaitaInfo : KXamRibbonWindow
    {

        #region プロパティ

        private IEnumerable<UdtUchiwakeHaitaRet> users { get; set; }
        private bool readOnlyMessageMode { get; set; }

        #endregion

        #region private コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        private Z010_010_HaitaInfo()
        {
            // Being private, this constructor cannot be called from outside, so callers must
            // supply a user list. It leaves users null and the mode false.
            InitializeComponent();
        }
        #endregion

        #region public コンストラクタ

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="userList"></param>
        public Z010_010_HaitaInfo(IEnumerable<UdtUchiwakeHaitaRet> userList)
        {
            InitializeComponent();
            this.users = userList;
            // The single-argument overload always shows the default message, IZ010_001.
            this.readOnlyMessageMode = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="userList"></param>
        /// <param name="readOnlyMessage"></param>
        public Z010_010_HaitaInfo(IEnumerable<UdtUchiwakeHaitaRet> userList, bool readOnlyMessage)
        {
            InitializeComponent();
            this.users = userList;
            this.readOnlyMessageMode = readOnlyMessage;
        }
        #endregion


        /// <summary>
        /// 表示文字列設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_Z010_010;
            // The mode is read here, after construction, so it must be set before setWindowText
            // runs.
            if (readOnlyMessageMode)
            {
                messageLabel.Text = Resource.Message.IZ010_003;
            }
            else {
                messageLabel.Text = Resource.Message.IZ010_001;
            }
            idLabel.Header = Resource.Display.TXT_USER_ID;
            nameLabel.Header = Resource.Display.TXT_USER_NAME;
            ok.Content = Resource.Display.BTN_OK;
        }
        #region イベント
        private void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is set as DataContext rather than ItemsSource, so how entries appear
            // depends on the control's bindings.
            this.userList.DataContext = this.users;
            // Focusing OK lets the user dismiss the notice with the keyboard straight away.
            this.ok.Focus();
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // No DialogResult is set; the dialog only informs and offers no choice.
            this.Close();
        }
        #endregion
    }
}
