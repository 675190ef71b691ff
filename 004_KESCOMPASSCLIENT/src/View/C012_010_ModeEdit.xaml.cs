/*
 * Edit-status dialog. It shows the name of the chosen folder, project or buken row, and keeps the
 * edit kind and the open mode it was given; ClientParameter.Mode supplies the two modes.
 */
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 編集状況: 選んだフォルダ・案件・物件の編集の種類と状態を見る
    /// </summary>
    public partial class C012_010_ModeEdit : Window
    {
        /// <summary>編集の種類と状態</summary>
        public C010_010_ProjectBuken.EditFunc EditFunc { get; private set; }

        /// <summary>開いた状態 (閲覧・編集)</summary>
        public ClientParameter.Mode Mode { get; private set; }

        /// <summary>見ているフォルダ・案件・物件 (フォルダはツリーの節、案件は案件情報、物件は一覧の行)</summary>
        public object dataModel { get; private set; }

        public C012_010_ModeEdit(C010_010_ProjectBuken.EditFunc editFunc, ClientParameter.Mode mode, object viewModel)
        {
            InitializeComponent();
            this.EditFunc = editFunc;
            this.Mode = mode;
            // A tree node is unwrapped to its UdtProjectInf, so folders and projects are handled
            // alike. Any other object is kept as given.
            this.dataModel = (viewModel as VmTree<UdtProjectInf>)?.Tree ?? viewModel;
            this.Title = Display.TXT_HENSHU_JOKYO;
            this.btnClose.Content = Display.ResourceManager.GetString("CANCEL");
            var project = this.dataModel as UdtProjectInf;
            var buken = this.dataModel as UdtIOProjectBukenInf;
            // A project shows PROJECT_NM and a buken row shows BUKEN_NM_1. Any other object leaves
            // the name empty.
            this.targetName.Text = project != null ? project.PROJECT_NM : buken?.BUKEN_NM_1;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

    /// <summary>
    /// 画面を開く状態
    /// </summary>
    public static class ClientParameter
    {
        public enum Mode
        {
            /// <summary>閲覧</summary>
            READ,
            /// <summary>編集</summary>
            EDIT,
        }
    }
}
