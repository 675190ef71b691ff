/*
 * Performs the last step of importing project building rows. The chosen rows are checked locally,
 * the server is asked whether their building codes already exist, and only then are the rows
 * packaged and uploaded. A failed check or reported duplicates stop the import with a warning, and
 * the duplicates returned by the server replace warningLinesProjectBuken. The upload writes the
 * rows and the target project folder as XML, zips them, encrypts the zip into a file in the
 * temporary directory and streams that file to an endpoint chosen by the application's option
 * code.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Net.Http;
using System.IO.Compression;

using Newtonsoft.Json;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.Ribbon;

using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C062_010_ProjectBukenImport.xaml の相互作用ロジック
    /// </summary>
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        /// <summary>
        /// 工事物件を取り込む
        /// </summary>
        /// <param name="targetToImport">取込対象</param>
        private async void execImportProjectBukenList(IEnumerable<UdtIOProjectBukenInf> targetToImport)
        {
            clearErrorLineColor();

            // When the local check fails, nothing is sent to the server. The message shown depends
            // on warningLinesProjectBuken as it stands after the check.
            if (!check(targetToImport))
            {
                if (progressWin_Inport != null)
                {
                    CloseInportProgressWindow();
                }

                // The message depends on the kind of problem. If any warning line has no
                // SEDAI_KANRI_NO value, WC062_001 is shown. Otherwise every warning line has one,
                // and WC062_005 is shown with teiKakeYoso in front of it.
                if (warningLinesProjectBuken.Where(x => !x.SEDAI_KANRI_NO.HasValue).Any())
                {
                    MessageBox.Show(string.Format(Message.WC062_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show(teiKakeYoso + string.Format(Message.WC062_005, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                return;
            }

            var parameter = new WsProjectBukenImport();
            // The duplicate check sends the rows held in bukenCdChohukuCheckTarget, not
            // targetToImport, each downcast to the list type, together with the destination
            // project.
            parameter.ImportList = bukenCdChohukuCheckTarget.Select(item => item.GetDownCast());
            parameter.ProjectInf = targetFolderProject;

            //重複
            var duplicateList = await checkBukenCdAsync(parameter);
            // A non-null result means the server reported duplicates. Those rows become the
            // warning lines, and the import ends before any file is written.
            if (duplicateList != null)
            {
                if (progressWin_Inport != null)
                {
                    CloseInportProgressWindow();
                }
                warningLinesProjectBuken = duplicateList;
                MessageBox.Show(string.Format(Message.WC030_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_IMPORT_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            try
            {
                // OYA_PROJECT_NO is cleared on every top-level row, and PROJECT_NO too when
                // OYA_BUKEN_FLG has no value. This runs before the XML is written, so any of these
                // objects that are also in targetToImport are saved with the cleared numbers.
                foreach (var projectBuken in topLevelProjectBukenList)
                {
                    projectBuken.OYA_PROJECT_NO = null;
                    if (!projectBuken.OYA_BUKEN_FLG.HasValue)
                    {
                        projectBuken.PROJECT_NO = null;
                    }
                }

                // All packaging files are kept under tempDirectory: the exportDir folder, its
                // exportDir.zip sibling and the encrypted exportDir.exp.
                var exportDir = System.IO.Path.Combine(tempDirectory.FullName, "exportDir");
                // The folder gets two XML files, the rows under UdtIOProjectBukenInf and the
                // single target project under UdtProjectInf, and the whole folder is then zipped.
                DataObjectUtility.SaveXmlFile<UdtIOProjectBukenInf_List>(exportDir, "UdtIOProjectBukenInf", targetToImport.Select(item => item.GetDownCast()));

                var projectInfs = new UdtProjectInf[] { targetFolderProject };
                DataObjectUtility.SaveXmlFile<UdtProjectInf>(exportDir, "UdtProjectInf", projectInfs);

                var zipFile = new FileInfo(exportDir + ".zip");
                // ZipFile.CreateFromDirectory throws if the zip file already exists. Any exception
                // inside this try block is caught below and reported as an import error with
                // DialogResult false.
                ZipFile.CreateFromDirectory(exportDir, zipFile.FullName);

                var encryptedData = FileUtility.EncryptFile(zipFile, Properties.Settings.Default.ENCODE_DATA_BLOCK_SIZE);
                var expFilePath = System.IO.Path.Combine(tempDirectory.FullName, "exportDir.exp");
                File.WriteAllBytes(expFilePath, encryptedData);
                // Dropping the reference lets the encrypted buffer be collected while the upload
                // runs.
                encryptedData = null;

                // The file stream stays open only for the upload and is disposed afterwards,
                // whether or not the upload succeeded.
                using (var stream = new FileStream(expFilePath, FileMode.Open))
                {
                    if (await sendImportProjectBukenAsync(stream))
                    {
                        if (progressWin_Inport != null)
                        {
                            CloseInportProgressWindow();
                        }
                        MessageBox.Show(this, Message.IC062_001, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        DialogResult = true;
                    }
                    else
                    {
                        if (progressWin_Inport != null)
                        {
                            CloseInportProgressWindow();
                        }
                        MessageBox.Show(this, Message.EC062_001, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        DialogResult = false;
                    }
                }
            }
            catch
            {
                if (progressWin_Inport != null)
                {
                    CloseInportProgressWindow();
                }
                MessageBox.Show(this, Message.EC062_001, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                DialogResult = false;
            }

            // This is the final close for every path that reaches the end of the method, guarded
            // by the same null check as the earlier closes.
            if (progressWin_Inport != null)
            {
                CloseInportProgressWindow();
            }
        }

        /// <summary>
        /// 工事物件番号の重複をQueryする
        /// </summary>
        /// <param name="parameter">パラメタ</param>
        /// <returns>工事物件（リスト）</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf_List>> checkBukenCdAsync(WsProjectBukenImport parameter)
        {
            // Posts the rows and the project to CheckImportBukenCode. Enum.Parse turns the
            // returned status text into the check status enum and throws if the text names no
            // member.
            var result = await EsHttpClient.Instance.SendRequestAsync<WsProjectBukenImport>(this, "C062_ProjectBukenImport.svc/CheckImportBukenCode", parameter);

            var status = result.GetStatus();

            // Here the server signals duplicates with the ERROR status, so the response body is
            // read as the duplicated rows. Any other status returns null, which the caller takes
            // to mean there are no duplicates.
            if ((ServiceStatusConstant.C062_CHECK_PROJECT_BUKEN)Enum.Parse(typeof(ServiceStatusConstant.C062_CHECK_PROJECT_BUKEN), status) == ServiceStatusConstant.C062_CHECK_PROJECT_BUKEN.ERROR)
            {
                //重複
                return result.GetResponseObject<IEnumerable<UdtIOProjectBukenInf_List>>();
            }
            else
            {
                //重複なし
                return null;
            }
        }

        /// <summary>
        /// 建物取り込みを呼び出し、成否を返す (sends the file to the server's import service; importProjectBukenAsync(Stream)
        /// in .Check only reflects the file into the spread rows and leaves the database unchanged)
        /// </summary>
        /// <param name="stream"></param>
        /// <returns>成否</returns>
        private async Task<bool> sendImportProjectBukenAsync(Stream stream)
        {
            HttpResponseMessage result = null;
            // The same encrypted stream goes to one of four endpoints, chosen by the OptionCode of
            // the running App. Option codes without a case use the plain ImportProjectBuken
            // endpoint.
            switch (((App)Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.teldalix:
                    result = await EsHttpClient.Instance.SendRequestAsStreamAsync(this, "C062_ProjectBukenImport.svc/ImportProjectBuken_OPCD6", stream);
                    break;
                case ClientConstant.OPT_CODE.brivario:
                    result = await EsHttpClient.Instance.SendRequestAsStreamAsync(this, "C062_ProjectBukenImport.svc/ImportProjectBukenTnKoteiKeep", stream);
                    break;
                case ClientConstant.OPT_CODE.fenlevia:
                    result = await EsHttpClient.Instance.SendRequestAsStreamAsync(this, "C062_ProjectBukenImport.svc/ImportProjectBukenKeisanKeihiKeep", stream);
                    break;
                default:
                    result = await EsHttpClient.Instance.SendRequestAsStreamAsync(this, "C062_ProjectBukenImport.svc/ImportProjectBuken", stream);
                    break;
            }
            var status = result.GetStatus();

            // Only an ERROR status counts as failure; every other status is treated as a
            // successful import.
            return (ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN)Enum.Parse(typeof(ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN), status) != ServiceStatusConstant.C062_IMPORT_PROJECT_BUKEN.ERROR;
        }

        /// <summary>
        /// 更新対象取得（全件取得）を呼び出し、Listを返す
        /// </summary>
        /// <returns>List</returns>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> ProjectBukenListAsync()
        {
            // Requests the full project building list without sending any parameter.
            var result = await EsHttpClient.Instance.SendRequestAsync(this, "C100_FileTransfer.svc/GetProjectBukenList");

            var status = result.GetStatus();

            // An ERROR status returns null rather than an empty list, so callers must check for
            // null before enumerating the result.
            if ((ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST), status) == ServiceStatusConstant.C100_GET_PROJECT_BUKEN_LIST.ERROR) return null;

            return result.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>();
        }
    }
}
