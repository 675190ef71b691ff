using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部単位編集: 案件管理画面の部単位一覧から開き、部単位名を編集して返す
    /// </summary>
    public partial class C020_010_BukkenEdit : Window
    {
        /// <summary>編集する部単位</summary>
        private readonly UdtBukenInf bukenInf;

        /// <summary>部単位が属する案件</summary>
        public UdtProjectInf ProjectInf { get; }

        /// <summary>編集した部単位 (OK で閉じた場合)</summary>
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
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.bukenInf.BUKEN_NM_1 = this.bukenName.Text;
            this.outBukenInf = this.bukenInf;
            this.DialogResult = true;
        }
    }
}
