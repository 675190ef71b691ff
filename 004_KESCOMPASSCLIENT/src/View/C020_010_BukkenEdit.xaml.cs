/*
 * Buken name edit dialog. The constructor shows the passed name with OK disabled. Loaded reloads
 * the buken from the server and enables OK unless the app is read-only. OK writes the edited
 * record and closes with a true result. The caller reads outBukenInf afterwards to get the written
 * record.
 */
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部単位編集: 案件管理画面の部単位一覧から開き、部単位を読み (C030_BukenUpdate.svc/GetBukenInf)、
    /// 部単位名を編集して書き込む (C030_BukenUpdate.svc/WriteBukenInf)
    /// </summary>
    public partial class C020_010_BukkenEdit : Window
    {
        /// <summary>編集する部単位</summary>
        private UdtBukenInf bukenInf;

        /// <summary>部単位が属する案件</summary>
        public UdtProjectInf ProjectInf { get; }

        /// <summary>書き込んだ部単位 (OK で書き込めた場合、書き込みの応答)</summary>
        public UdtBukenInf outBukenInf { get; private set; }

        public C020_010_BukkenEdit(UdtBukenInf bukenInf, UdtProjectInf projectInf)
        {
            InitializeComponent();
            this.bukenInf = bukenInf;
            this.ProjectInf = projectInf;
            this.Title = CaptionChangeUtility.PJ_BUKEN_txt_Buken;
            this.bukenName.Text = bukenInf.BUKEN_NM_1;
            this.btnOk.Content = Display.ResourceManager.GetString("OK");
            this.btnCancel.Content = Display.ResourceManager.GetString("CANCEL");
            // 部単位を読むまで (読取専用で開いている場合はずっと) 書き込まない
            this.btnOk.IsEnabled = false;
            this.Loaded += C020_010_BukkenEdit_Loaded;
        }

        /// <summary>
        /// 部単位番号の部単位を読んで表示する (読めない場合は閉じる)
        /// </summary>
        private async void C020_010_BukkenEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // Reads by the passed BUKEN_NO. The record read here replaces the one given to the
            // constructor, so OK writes the server's current fields with only the name changed.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C030_BUKENINF_GET_BUKEN_INF, this.bukenInf.BUKEN_NO);
            // Any status other than SUCCESS counts as unreadable, even if a body came back.
            var read = ServiceUtility.GetStatus(response) == ServiceStatusConstant.C030_GET_BUKEN_INF.SUCCESS.ToString() ? ServiceUtility.GetResponseObject<UdtBukenInf>(response) : null;
            if (read == null)
            {
                MessageBox.Show(this, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                // Setting DialogResult closes the modal dialog with false, so the caller sees that
                // nothing was written.
                this.DialogResult = false;
                return;
            }
            this.bukenInf = read;
            this.bukenName.Text = read.BUKEN_NM_1;
            this.btnOk.IsEnabled = !GlobalDataManager.Instance.ReadOnly;
        }

        private async void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The text box is copied into the loaded record first, so the write sends the edited
            // name.
            this.bukenInf.BUKEN_NM_1 = this.bukenName.Text;
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.C030_BUKENUPDATE_UPDATE_BUKEN_INF, this.bukenInf);
            this.outBukenInf = ServiceUtility.GetStatus(response) == ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS.ToString() ? ServiceUtility.GetResponseObject<UdtBukenInf>(response) : null;
            // On failure the error is shown and the dialog stays open, so the user can try again
            // or cancel.
            if (this.outBukenInf == null)
            {
                MessageBox.Show(this, Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            this.DialogResult = true;
        }
    }
}
