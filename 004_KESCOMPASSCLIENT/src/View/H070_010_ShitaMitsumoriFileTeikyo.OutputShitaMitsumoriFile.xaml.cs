/*
 * Loads the detail-remark expression names and the per-subject detail tree from web services into
 * window state, and exports rough-estimate Excel files. The export checks the input, builds a file
 * name from the project name and the selected breakdown or subject names, and asks for a save
 * path. In split mode it asks for a folder instead. It then copies the template into a temporary
 * folder, lets OutPutAsync fill that copy, and copies the result to the destination. In split mode
 * the search info's breakdown tree is narrowed to one entry per pass, because OutPutAsync reads
 * its input from there. A finally block tries to delete the temporary folder however the export
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using BRATEFEN.Utility;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Reflection;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.IO;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        #region イベント処理

        /// <summary>
        /// 明細備考表現区分を取得する
        /// </summary>
        public async Task<bool> get_commentHyogenKbn()
        {
            // 名称取得のパラメータを作成する
            List<UdtHanyoNamePrm> commentHyogenList = new List<UdtHanyoNamePrm>();
            // 表現区分
            commentHyogenList.Add(new UdtHanyoNamePrm(790));

            // サービス送信パラメータを作成する
            WsHanyoMeisho wsParam = new WsHanyoMeisho();
            // 共通名称取得情報
            wsParam.HanyoMeishoList = commentHyogenList;
            // オプションコード
            wsParam.OptionCd = KengenUtility.GetOptionCode();

            // サービスを実行する
            var response = await EsHttpClient.Instance.SendRequestAsync<WsHanyoMeisho>(this, "Z010_HanyoName.svc/GetHanyoNameList", wsParam);
            // Enum.Parse throws if the returned status is not a member name of
            // Z010_GET_HANYO_NAME_LIST, so an unexpected status ends as an exception rather than
            // as a false result.
            string status = ServiceUtility.GetStatus(response);
            // エラー発生時
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR_1)
            {
                // Only ERROR_1 counts as failure here; any other parsed status falls through and
                // the response body is read.
                return false;
            }
            // 明細備考表現区分名称リストを取得する
            IEnumerable<UdtHanyoNameRet> hanyoNameList = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            // 明細備考表現区分
            this.commentHyogenKbn = HanyoNameUtility.GetHanyoNameList(hanyoNameList, 790, false);
            // commentHyogenKbn now holds the names of category 790 taken from the response;
            // callers should treat false as "field left unchanged".
            return true;
        }

        /// <summary>
        /// 科目別明細ツリーを取得する
        /// </summary>
        public async Task<bool> getKamokubetsuTree()
        {

            //※ファイル提供にて使用するデータを含む案件内訳明細入力の
            //  案件内訳明細ツリーの親のみを除いた末までのデータを取得する
            int bukenNo = this.ioProjectBukenInf.BUKEN_NO.Value;
            // Unlike the name lookup, the project number is the whole request body and no window
            // is passed as the first argument.
            var response = await EsHttpClient.Instance.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiTree", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            // エラー発生時
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE), status) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_TREE.SUCCESS_0)
            {
                // This check is stricter than the name lookup: every status other than SUCCESS_0
                // is a failure.
                return false;
            }
            WsKamokubetsuMeisaiTreeRet wsParam = ServiceUtility.GetResponseObject<WsKamokubetsuMeisaiTreeRet>(response);

            // The tree list from the response replaces the window's subject tree before its size
            // is checked below.
            this.resetKamokubetsuTree(wsParam.KamokubetsuMeisaiTreeList);

            // 科目別明細ツリーにデータが存在しない場合
            if (kamokubetsuTreeKouzou.Count() == 0)
            {
                // With an empty subject tree the output item is disabled, but the method still
                // reports success.
                this.inOutputItem.IsEnabled = false;
            }

            //内訳明細ツリーにフォーカスを設定
            this.uchiwakeTree.Focus();

            // True means the service call succeeded, not that the tree has rows.
            return true;
        }

        /// <summary>
        /// 下見積ファイルを出力する
        /// </summary>
        private async void outputShitaMitsumoriFile()
        {
            // In split mode outputPath ends up holding a folder; otherwise it holds a file path.
            string outputPath = string.Empty;
            string fileName = this.shokiFileNameSento;
            FileInfo templateFile = null;
            try
            {
                try
                {
                    // 入力チェック
                    if (!this.InputCheck())
                    {
                        return;
                    }

                    fileName = fileName + "_" + this.ioProjectBukenInf.BUKEN_NM_1 + this.ioProjectBukenInf.BUKEN_NM_2;

                    // 分割出力でない場合はファイル名を作成する
                    if (!(((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SHITAMITSUMORI_BUNKATSU
                        && this.bunatsu_ON.IsChecked == true))
                    {
                        if (!this.kamokubetsuFlg)
                        {
                            // Example: with shokiFileNameSento "下見積", project names "A" and "B",
                            // and breakdowns "建築 工事" and "設備", the name becomes "下見積_AB_建築工事_設備"
                            // once half-width and full-width spaces are removed.
                            foreach (UdtReadUchiwakeTreeRet uchiwake in this.shitaMitumoriFileSearchInf.uchiwakeTree)
                            {
                                string uchiwakeName = uchiwake.UCHIWAKE_NM;
                                uchiwakeName = uchiwakeName.Replace(" ", "");
                                uchiwakeName = uchiwakeName.Replace("\u3000", "");
                                fileName = fileName + "_" + uchiwakeName;
                            }
                        }
                        else
                        {
                            foreach (UdtKamokubetsuMeisaiTreeRet kamoku in this.shitaMitumoriFileSearchInf.KamokubetsuTree)
                            {
                                string kamokuName = kamoku.KAMOKU_NM;
                                kamokuName = kamokuName.Replace(" ", "");
                                kamokuName = kamokuName.Replace("\u3000", "");
                                fileName = fileName + "_" + kamokuName;
                            }
                        }

                        // A null result from createFileName stops the export without any message
                        // from this method.
                        fileName = this.createFileName(fileName);
                        if (fileName == null)
                        {
                            return;
                        }
                    }

                    // 出力先を選択する
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SHITAMITSUMORI_BUNKATSU
                        && this.bunatsu_ON.IsChecked == true && !this.kamokubetsuFlg)
                    {
                        System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
                        folderDialog.Description = Display.DLG_FOLDER_SELECT;
                        if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            outputPath = folderDialog.SelectedPath;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        SaveFileDialog saveDialog = new SaveFileDialog();
                        saveDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                        // A newly created dialog has an empty InitialDirectory, so the proposed
                        // name is just fileName.
                        saveDialog.FileName = saveDialog.InitialDirectory + fileName;
                        if (saveDialog.ShowDialog() == true)
                        {
                            outputPath = saveDialog.FileName;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // テンプレートファイルを確認する
                    string exeDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    // The template location comes from application settings and is resolved
                    // relative to the executable's folder; GetFullPath then resolves any relative
                    // segments in it.
                    string templatePath = Path.Combine(exeDirectory, Settings.Default.TEMPLATE_PATH, Settings.Default.TEMPLATE_SHITAMITSUMORI);
                    string templateFullPath = Path.GetFullPath(templatePath);
                    templateFile = new FileInfo(templateFullPath);
                    if (!templateFile.Exists)
                    {
                        MessageBox.Show(Message.EZ999_009, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    // 一時フォルダを作成する
                    this.tempDirectory = FileUtility.CreateTempDirectory();
                    if (this.tempDirectory == null)
                    {
                        MessageBox.Show(Message.EZ999_007, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SHITAMITSUMORI_BUNKATSU
                        && this.bunatsu_ON.IsChecked == true && !this.kamokubetsuFlg)
                    {
                        // 内訳ごとにファイルを分割して出力する
                        ObservableCollection<UdtReadUchiwakeTreeRet> uchiwakeList = new ObservableCollection<UdtReadUchiwakeTreeRet>();
                        foreach (UdtReadUchiwakeTreeRet uchiwake in this.shitaMitumoriFileSearchInf.uchiwakeTree)
                        {
                            // Deep copies of all breakdowns are held in uchiwakeList because the
                            // loop below clears the search info's tree on every pass; outputView
                            // is rebound to these copies.
                            uchiwakeList.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy<UdtReadUchiwakeTreeRet>(uchiwake));
                        }
                        this.outputView.ItemsSource = null;
                        this.outputView.ItemsSource = uchiwakeList;

                        try
                        {
                        foreach (UdtReadUchiwakeTreeRet uchiwake in uchiwakeList)
                        {
                            // OutPutAsync reads the breakdown tree from the search info, so
                            // narrowing it to one entry makes each pass produce a file for that
                            // breakdown only.
                            this.shitaMitumoriFileSearchInf.uchiwakeTree.Clear();
                            this.shitaMitumoriFileSearchInf.uchiwakeTree.Add(uchiwake);

                            string bunkatsuFileName = this.shokiFileNameSento;
                            bunkatsuFileName = bunkatsuFileName + "_" + this.ioProjectBukenInf.BUKEN_NM_1 + this.ioProjectBukenInf.BUKEN_NM_2;
                            if (!this.kamokubetsuFlg)
                            {
                                string uchiwakeName = uchiwake.UCHIWAKE_NM;
                                uchiwakeName = uchiwakeName.Replace(" ", "");
                                uchiwakeName = uchiwakeName.Replace("\u3000", "");
                                // Example: for breakdown "設備" with project names "A" and "B", the
                                // name is "下見積_AB_設備.xlsx" before createFileName runs.
                                bunkatsuFileName = bunkatsuFileName + "_" + uchiwakeName + ".xlsx";
                            }
                            bunkatsuFileName = this.createFileName(bunkatsuFileName);
                            if (bunkatsuFileName == null)
                            {
                                return;
                            }

                            string bunkatsuFilePath = Path.Combine(outputPath, bunkatsuFileName);
                            string chukanFilePath = Path.Combine(this.tempDirectory.FullName, templateFile.Name);
                            // The template is copied again with overwrite on every pass, so each
                            // breakdown starts from an unfilled template.
                            this.chukanFileInfo = templateFile.CopyTo(chukanFilePath, true);

                            if (!await this.OutPutAsync())
                            {
                                // A failed pass stops the loop; files already written by earlier
                                // passes remain in the folder.
                                return;
                            }

                            // The path returned by GetUniqueFileName, not bunkatsuFilePath itself,
                            // is the copy target.
                            string uniqueFilePath = this.GetUniqueFileName(bunkatsuFilePath);
                            File.Copy(this.chukanFileInfo.FullName, uniqueFilePath, true);
                        }

                        }
                        finally
                        {
                            // Whether the loop finishes, returns early or throws, the search
                            // info's tree is set back to the full list, which is made of the deep
                            // copies rather than the original items.
                            this.shitaMitumoriFileSearchInf.uchiwakeTree = uchiwakeList;
                        }
                    }
                    else
                    {
                        string chukanFilePath = Path.Combine(this.tempDirectory.FullName, templateFile.Name);
                        this.chukanFileInfo = templateFile.CopyTo(chukanFilePath, true);

                        if (!await this.OutPutAsync())
                        {
                            return;
                        }

                        // Overwrite is allowed because the save dialog has already let the user
                        // choose this path.
                        File.Copy(this.chukanFileInfo.FullName, outputPath, true);
                    }

                    MessageBox.Show(Message.IZ999_004, string.Empty, MessageBoxButton.OK, MessageBoxImage.Information);

                    // 出力先を開く
                    if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.SHITAMITSUMORI_BUNKATSU)
                    {
                        // When split output is off, outputPath is a file, so its folder is opened.
                        // The else branch opens outputPath as is: the chosen folder in split mode,
                        // or the saved file path when kamokubetsuFlg is set.
                        if (this.bunatsu_ON.IsChecked == false && !this.kamokubetsuFlg)
                        {
                            ClientUtility.OpenExplorer(Path.GetDirectoryName(outputPath));
                        }
                        else
                        {
                            ClientUtility.OpenExplorer(outputPath);
                        }
                    }

                    // Setting DialogResult reports success to the code that opened this window; it
                    // is reached only after every file has been copied.
                    this.DialogResult = true;
                }
                catch (Exception)
                {
                    // Any exception, from the dialogs, the file copies or the output step, ends in
                    // this single error message.
                    MessageBox.Show(Message.EZ999_007, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            finally
            {
                try
                {
                    // Errors from the delete, including a missing folder reference, are ignored,
                    // so cleanup never hides the outcome already shown to the user.
                    this.tempDirectory.Delete(true);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion        
    }
}
