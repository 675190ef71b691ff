/*
 * Dialog window that handles both import and export of project buken data, chosen by the
 * IMP_EXP_SEL_MODE value passed to the constructor. The constructor stores the mode, the target
 * folder and project, and keeps the buken list only for export. In import mode, ShowDialog first
 * asks the user for an .exp file and stores it in exportedFile before opening the window modally.
 * setWindowText picks the title and column headers by the same mode. readFile turns
 * UdtIOProjectBukenInf.xml from the working directory's exportDir folder into the bound row list,
 * so tempDirectory must be set before it runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        #region const
        /// <summary>
        /// 画面横幅
        /// </summary>
        private const int THIS_WIN_WIDTH = 1096 + 30;
        #endregion

        #region private フィールド
        /// <summary>
        /// プログレスバー
        /// </summary>
        private Z090_010_ProgressWindow progressWin_Inport;

        /// <summary>
        /// エラーCD
        /// </summary>
        private string errorCd = string.Empty;
        /// <summary>
        /// バインド用プロジェクト部件リスト
        /// </summary>
        private IEnumerable<VmProjectBukenSpread> boundProjectBukenInf { get; set; }

        /// <summary>
        /// 現バージョンでは1施設に1フォルダ、1フォルダに1プロジェクトしか登録できない。
        /// </summary>
        private UdtProjectInf targetFolder { get; set; }

        /// <summary>
        /// 現バージョンでは1施設に1フォルダ、1フォルダに1プロジェクトしか登録できない。
        /// </summary>
        private UdtIOProjectBukenInf targetProject { get; set; }

        /// <summary>
        /// 現バージョンでは1施設に1フォルダ、1フォルダに1プロジェクトしか登録できない。
        /// </summary>
        private UdtProjectInf targetFolderProject { get; set; }

        /// <summary>
        /// プロジェクト部件信頼度モード
        /// </summary>
        private C010_010_ProjectBuken.PJ_BK_MODE mode { get; set; }

        /// <summary>
        /// 出力した.expファイル情報
        /// </summary>
        private FileInfo exportedFile { get; set; }

        /// <summary>
        /// 出力したdata.zipファイル情報
        /// </summary>
        private FileInfo dataZipFile { get; set; }

        /// <summary>
        /// 出力時の施展リスト
        /// </summary>
        private IEnumerable<UdtSedaiKanriRet> sedaiKanriInf { get; set; }

        /// <summary>
        /// 読み込んだLanraNor標準書式明細データからデータ不整合として不正な項目を保持したものへの参照を保持するリスト
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> warningLinesProjectBuken { get; set; }

        /// <summary>
        /// ユーザーが部件選択を完了した後の部件一覧
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> selectedLinesProjectBuken { get; set; }

        /// <summary>
        /// 展開されたZIPファイル
        /// </summary>
        private FileInfo decryptedZipFile { get; set; } // 国際化対応

        /// <summary>
        /// 見積有無nullプロジェクト取込リスト
        /// </summary>
        private IEnumerable<VmProjectBukenSpread> projectBukenInfMishusei { get; set; }

        /// <summary>
        /// 部件コードが重複してないかチェックする対象
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> bukenCdChohukuCheckTarget { get; set; } // LanraNorCustomizeTool対応

        /// <summary>
        /// 作業用ディレクトリ
        /// </summary>
        private DirectoryInfo tempDirectory { get; set; }

        /// <summary>
        /// 取込データ用TOP階層部件部件リスト
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> topLevelProjectBukenList { get; set; }


        /// <summary>
        /// 見積基準リスト
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> mitsumorikiList { get; set; }

        /// <summary>
        /// 施展リスト
        /// </summary>
        private IEnumerable<UdtReadShitenListRet> shitenList { get; set; }

        /// <summary>
        /// 部件リスト
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf> bukenList { get; set; }

        #endregion private フィールド

        #region プロパティ

        /// <summary>
        /// 選択された部件を返す
        /// </summary>
        public IEnumerable<UdtIOProjectBukenInf> retSelectedBuken { get; set; }

        /// <summary>
        /// import exportの選択がimportかexportかを返す
        /// </summary>
        private IMP_EXP_SEL_MODE impexpMode { get; set; }

        private string teiKakeYoso { get; set; }

        /// <summary>
        /// 見積機別施展管理
        /// </summary>
        private IEnumerable<UdtSedaiKanriRet> sedaiKanriAtShitenMitsumoriki { get; set; }

        /// <summary>
        /// 世代リスト
        /// </summary>
        private IEnumerable<UdtSedaiRet> sedaiList { get; set; }

        /// <summary>
        /// 各チェック結果
        /// </summary>
        private UdtUchiwakeMeisaiDataCheck checkResult { get; set; }

        private IEnumerable<UdtIOProjectBukenInf> importProjectBukenList { get; set; }

        #endregion

        /// <summary>
        /// 各モード
        /// 非公開メニューから呼ぶ場合は、folder, project は見ない
        /// </summary>
        /// <param name="mode">モード設定</param>
        /// <param name="folder">編集するフォルダ情報</param>
        /// <param name="project">編集するプロジェクト情報</param>
        public C062_010_ProjectBukenImport(C010_010_ProjectBuken.PJ_BK_MODE mode, UdtProjectInf folder, UdtIOProjectBukenInf project, IMP_EXP_SEL_MODE selectedMode, IEnumerable<UdtIOProjectBukenInf> buken)
        {
            // InitializeComponent runs first so the XAML-declared columns and buttons exist before
            // anything else uses them, such as setWindowText assigning their headers and contents.
            this.InitializeComponent();
            this.mode = mode;
            this.targetFolder = folder;
            this.targetProject = project;
            this.impexpMode = selectedMode;
            // The buken list passed in is kept only for export; in import mode bukenList stays
            // null and the argument is ignored.
            if (this.impexpMode == IMP_EXP_SEL_MODE.EXPORT)
            {
                this.bukenList = buken;
            }
        }

        /// <summary>
        /// ShowDialog
        /// </summary>
        /// <returns>
        /// DialogResult
        /// 【Modal】true；OKボタン押下
        ///       　False；Cancel or Xボタン押下
        /// 【modeless】true；ウインドウオープン
        ///       　　 False；ウインドウオープン失敗
        /// </returns>
        public new bool? ShowDialog()
        {
            // Because this method is declared with new rather than override, the file prompt runs
            // only when the call is made through a C062_010_ProjectBukenImport reference; a call
            // through a KXamRibbonWindow reference goes straight to the base ShowDialog.
            if (this.impexpMode == IMP_EXP_SEL_MODE.IMPORT)
            {
                var dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Title = Display.DLG_OPEN_FILE;
                // The filter limits the picker to files with the .exp extension; its label is a
                // fixed string, not taken from the Display resources.
                dlg.Filter = "Exports Library File (.EXP)|*.exp";
                var result = dlg.ShowDialog();

                // OpenFileDialog.ShowDialog returns a nullable bool, and only an explicit false
                // (the user cancelled) returns early, without opening this window or setting
                // exportedFile.
                if (result == false)
                {
                    return false;
                }

                // EXPORTから取込
                this.exportedFile = new FileInfo(dlg.FileName);
                // The value returned by base.ShowDialog is discarded; the window's DialogResult,
                // set when it closes, is returned instead, so both branches report the same way.
                base.ShowDialog();
                return this.DialogResult;
            }
            else
            {
                //エクスポートの場合
                base.ShowDialog();
                return this.DialogResult;

            }
        }

        /// <summary>
        /// ウィンドウヘッダテキスト等、画面上の文字列を設定する
        /// </summary>
        public override void setWindowText()
        {
            // The import and export titles use different resource formats, but both get the
            // project and buken captions from CaptionChangeUtility, so the wording follows the
            // configured terms rather than fixed text.
            if (this.impexpMode == IMP_EXP_SEL_MODE.IMPORT)
            {
                this.Title = string.Format(Display.WIN_C062_010, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            else
            {
                this.Title = string.Format(Display.WIN_C062_010_EXPORT, CaptionChangeUtility.PJ_BUKEN_txt_Project, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
            // The selection and icon columns get the TXT_SPACE resource instead of a label, while
            // the project name and buken code headers are formatted with the same configurable
            // captions as the title.
            this.selection.Header = Display.TXT_SPACE;
            this.icon.Header = Display.TXT_SPACE;
            this.projectName.Header = string.Format(Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);
            this.bukenCode.Header = string.Format(Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.kojiName1.Header = Display.TXT_KOJI1;
            this.kojiName2.Header = Display.TXT_KOJI2;
            this.shiten.Header = Display.TXT_HON_SHITEN;
            this.mitsumoriki.Header = Display.TXT_MITSUMORIKI;
            this.masterSedai.Header = Display.TXT_MASTER_SEDAI;
        }

        #region イベント

        /// <summary>
        /// 作業用ディレクトリのUdtIOProjectBukenInf.xmlを読み込み、画面表示用の部件一覧を作成する。
        /// </summary>
        private void readFile()
        {
            // The serializer is built for List<UdtIOProjectBukenInf>, so the file's root must be
            // the element XmlSerializer uses for that list type; any other root makes Deserialize
            // throw InvalidOperationException.
            var serializer = new XmlSerializer(typeof(List<UdtIOProjectBukenInf>));
            // The path is built as tempDirectory/exportDir/UdtIOProjectBukenInf.xml; if that file
            // is missing, the StreamReader constructor throws FileNotFoundException and no rows
            // are bound.
            var file = new FileInfo(Path.Combine(this.tempDirectory.FullName, "exportDir", "UdtIOProjectBukenInf.xml"));
            // Prohibiting DTD processing makes the reader throw an XmlException on any document
            // that contains a DTD, and the null resolver stops it from loading any external
            // resource while parsing.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = new StreamReader(file.FullName, Encoding.UTF8))
            using (var xmlReader = XmlReader.Create(reader, settings))
            {
                // Each deserialized item is wrapped in a new VmProjectBukenSpread holding the
                // result of GetDownCast. ToArray materializes the rows once, so the edits made by
                // the loop below stay on the same objects; without it, every later enumeration
                // would run Select again and create fresh, unedited wrappers.
                this.boundProjectBukenInf = (serializer.Deserialize(xmlReader) as IEnumerable<UdtIOProjectBukenInf>)
                    .Select(item => new VmProjectBukenSpread() { ProjectBuken = item.GetDownCast() }).ToArray();
            }

            // The default below is filled in only when the application's option code equals
            // OPT_CODE.teldalix; for every other option code the rows keep the values read from
            // the file.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                foreach (VmProjectBukenSpread vm in this.boundProjectBukenInf)
                {
                    // Only rows whose SOKATSU_SONOTA_YOBI_MIDASHI_1 is null or empty are changed,
                    // and values already present in the file are kept. For example, if three rows
                    // are read and one has an empty value, only that one row is updated.
                    if (string.IsNullOrEmpty(vm.ProjectBuken.SOKATSU_SONOTA_YOBI_MIDASHI_1))
                    {
                        // The filled-in value is taken from WF_STATUS_DIC_OPCD_6: the first entry
                        // whose key equals the name of WF_STATUS_ENUM_OPCD_6.C000, with its value
                        // converted to a string.
                        vm.ProjectBuken.SOKATSU_SONOTA_YOBI_MIDASHI_1
                             = Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x =>
                                x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C000.ToString()).FirstOrDefault().Value.ToString();
                    }
                }
            }
        }

        #endregion

        #region サーバー連携

        #endregion

    }
}
