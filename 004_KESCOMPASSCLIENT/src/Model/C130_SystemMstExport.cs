/*
 * Collects the client's colour and behaviour settings into a single export request, sends it to
 * the system master export service, and saves the reply to a file the user picks. The constructor
 * reads the application settings once and fills the request object wsSysExp. The same object is
 * sent by every call to exportSystemMst, so settings changed after construction reach the server
 * only through a new instance. exportSystemMst runs the steps in order: choose a file, call
 * exportAsync, write the returned bytes, then have addExcelTemplate add zipped template folders
 * into that written file. Any failing step stops the chain and shows an error message box.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Holds one prepared export request and runs the save, download and template steps against it.
    /// </summary>
    public class C130_SystemMstExport
    {       
        #region Variables

        /// <summary>
        /// Colour settings for the request. The constructor fills them and wraps them in a
        /// one-element array on wsSysExp.
        /// </summary>
        private UdtSettingColor colors { get; set; }

        /// <summary>
        /// General behaviour flags copied from the ENV_ and alignment settings, sent as the
        /// request's behaviourSettings.
        /// </summary>
        private UdtBehaviorSettings udtBS { get; set; }

        /// <summary>
        /// Filled and sent only under the KOUJI_ZENNOMEX option code. For other options it is never
        /// assigned.
        /// </summary>
        private UdtZennomexBehaviorSettings udtEllezaBS { get; set; }

        /// <summary>
        /// Request body posted to makeSystemMstExportFile. It is built in the constructor and
        /// reused by every export.
        /// </summary>
        private WsSystemMstExport wsSysExp { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// Contructor.
        /// </summary>
        public C130_SystemMstExport()
        {
            // Each colour value is copied from the settings when the object is constructed, so
            // later edits to Properties.Settings.Default do not change this object.
            colors = new UdtSettingColor();
            colors.MEISAI_COLOR = Properties.Settings.Default.MEISAI_COLOR;
            colors.UNENABLE_COLOR = Properties.Settings.Default.UNENABLE_COLOR;
            colors.COMMENT_COLOR = Properties.Settings.Default.COMMENT_COLOR;
            colors.HAIJO_COLOR = Properties.Settings.Default.HAIJO_COLOR;
            colors.SHOKEI_COLOR = Properties.Settings.Default.SHOKEI_COLOR;
            colors.CHUKEI_COLOR = Properties.Settings.Default.CHUKEI_COLOR;
            colors.DAIKEI_COLOR = Properties.Settings.Default.DAIKEI_COLOR;
            colors.SANKOUKEI_COLOR = Properties.Settings.Default.SANKOUKEI_COLOR;
            colors.SHOHIZEI_COLOR = Properties.Settings.Default.SHOHIZEI_COLOR;
            colors.SAIYASUNE_COLOR = Properties.Settings.Default.SAIYASUNE_COLOR;
            colors.KANKEIGIRI_COLOR = Properties.Settings.Default.KANKEIGIRI_COLOR;
            colors.KOHI_COLOR = Properties.Settings.Default.KOHI_COLOR;
            colors.TSUGITE_COLOR = Properties.Settings.Default.TSUGITE_COLOR;
            colors.ISHIKI_COLOR = Properties.Settings.Default.ISHIKI_COLOR;
            colors.KEIHI_COLOR = Properties.Settings.Default.KEIHI_COLOR;
            colors.BANGONASHI_COLOR = Properties.Settings.Default.BANGONASHI_COLOR;
            colors.BESHIMEISAI_COLOR = Properties.Settings.Default.BESHIMEISAI_COLOR;
            colors.GOUSEIUCHIWAKE_COLOR = Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR;
            colors.FUZOKUUCHIWAKE_COLOR = Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR;
            colors.FUZOKUGOUSEI_COLOR = Properties.Settings.Default.FUZOKUGOUSEI_COLOR;
            colors.DAIKAUCHIWAKE_COLOR = Properties.Settings.Default.DAIKAUCHIWAKE_COLOR;
            colors.DAIKAGOUSEI_COLOR = Properties.Settings.Default.DAIKAGOUSEI_COLOR;
            // STYLE is taken from the theme id setting and travels with the colours.
            colors.STYLE = Properties.Settings.Default.THEME_ID;
            // The two ZENNOMEX colours come from the MODE2 settings and are set for every option
            // code, not only the Zennomex ones.
            colors.ZENNOMEX_KEIHI_COLOR = Properties.Settings.Default.MODE2_KEIHI_COLOR;
            colors.ZENNOMEX_HOTEI_COLOR = Properties.Settings.Default.MODE2_HOTEI_COLOR;

            // The option code decides which total-row colours are sent. NAMAZU_ZENNOMEX fills
            // NSM_GOKEI and NSM_KAIKEI from its MODE5 settings and leaves the other NSM colours
            // unassigned. KOUJI_ZENNOMEX additionally sends the two GYOSHA colours.
            switch (App.Current.OptionCode)
            {
                // All five NSM colours are sent here from the NSM settings, as in the default
                // branch. The GYOSHA pair comes from the MODE2 settings.
                case ClientConstant.OPT_CODE.KOUJI_ZENNOMEX:
                    colors.NSM_SHOSHOKEI_COLOR = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                    colors.NSM_KEI_COLOR = Properties.Settings.Default.NSM_KEI_COLOR;
                    colors.NSM_GOKEI_COLOR = Properties.Settings.Default.NSM_GOKEI_COLOR;
                    colors.NSM_KAIKEI_COLOR = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                    colors.NSM_SOKEI_COLOR = Properties.Settings.Default.NSM_SOKEI_COLOR;
                    colors.ZENNOMEX_GYOSHA_ADD_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR;
                    colors.ZENNOMEX_GYOSHA_ADOPT_COLOR = Properties.Settings.Default.MODE2_GYOSHA_ADOPT_COLOR;
                    break;
                case ClientConstant.OPT_CODE.NAMAZU_ZENNOMEX:
                    colors.NSM_GOKEI_COLOR = Properties.Settings.Default.MODE5_GOKEI_COLOR;
                    colors.NSM_KAIKEI_COLOR = Properties.Settings.Default.MODE5_KAIKEI_COLOR;
                    break;
                // Any option code not listed above sends the five NSM colours, but neither GYOSHA
                // colour.
                default:
                    colors.NSM_SHOSHOKEI_COLOR = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                    colors.NSM_KEI_COLOR = Properties.Settings.Default.NSM_KEI_COLOR;
                    colors.NSM_GOKEI_COLOR = Properties.Settings.Default.NSM_GOKEI_COLOR;
                    colors.NSM_KAIKEI_COLOR = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                    colors.NSM_SOKEI_COLOR = Properties.Settings.Default.NSM_SOKEI_COLOR;
                    break;
            }

            udtBS = new UdtBehaviorSettings();
            udtBS.CAN_INP_WHEN_TANKA_IS_NULL = Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL;
            udtBS.CAN_MOVE_WHEN_SINGLECLICKED = Properties.Settings.Default.ENV_CAN_MOVE_WHEN_SINGLECLICKED;
            udtBS.MOVE_ALL_TANKA_CELL = Properties.Settings.Default.ENV_MOVE_ALL_TANKA_CELL;
            udtBS.CAN_CHANGE_SHOSU_KETA = Properties.Settings.Default.ENV_CAN_CHANGE_SHOSU_KETA;
            udtBS.COPY_TANI_AND_TANKA = Properties.Settings.Default.ENV_COPY_TANI_AND_TANKA;
            udtBS.SAME_SOURCE_AND_TARGET = Properties.Settings.Default.ENV_SAME_SOURCE_AND_TARGET;
            udtBS.EXCLUDE_INVALID_TANI = Properties.Settings.Default.ENV_EXCLUDE_INVALID_TANI;
            udtBS.TARGET_LOWER_LEVEL = Properties.Settings.Default.ENV_TARGET_LOWER_LEVEL;
            udtBS.IMP_KAISO_CODE_AT_BCS = Properties.Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS;
            udtBS.EXP_KAISO_CODE_AT_BCS = Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;
            // SystemType 0 takes ALIGN_SURYO, and any other value, for example 1, takes
            // ALIGN_SURYO_ESC.
            if (App.Current.SystemType == 0)
            {
                udtBS.ALIGN_SURYO = Properties.Settings.Default.ALIGN_SURYO;
            }
            else
            {
            udtBS.ALIGN_SURYO = Properties.Settings.Default.ALIGN_SURYO_ESC;
            }
            udtBS.SUM_ALL_RANGE = Properties.Settings.Default.SUM_ALL_RANGE;
            udtBS.BACKSPACE_MOVE_PREV = Properties.Settings.Default.ENV_BACKSPACE_MOVE_PREV;
            udtBS.CAN_NULL_KIBO_KG = Properties.Settings.Default.ENV_CAN_ZERO_KIBO_KG;
            udtBS.INPUT_SURYO_TANI_KEI_GYO = Properties.Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO;
            udtBS.OUTPUT_WARNING_MEISAI_TO_KEI = Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI;
            udtBS.CLEAR_TANKA_COMMENT_TO_MEISAI = Properties.Settings.Default.ENV_CLEAR_TANKA_COMMENT_TO_MEISAI;
            udtBS.CLEAR_TANKA_WITH_TANI_CLEAR = Properties.Settings.Default.ENV_CLEAR_TANKA_WITH_TANI_CLEAR;
            udtBS.MITSUMMORI_COLUMN_COLOR_HEADER_MATCH = Properties.Settings.Default.ENV_MITSUMMORI_COLUMN_COLOR_HEADER_MATCH;
            udtBS.CONTRACT_1ST_DEPTH = Properties.Settings.Default.ENV_CONTRACT_1ST_DEPTH;
            udtBS.LOAD_SET_SELECT_NO = Properties.Settings.Default.ENV_LOAD_SET_SELECT_NO;

            // The service receives each settings group as an array holding exactly one element.
            wsSysExp = new WsSystemMstExport();
            wsSysExp.settingColor = new UdtSettingColor[] { colors };
            wsSysExp.behaviorSettings = new UdtBehaviorSettings[] { udtBS };

            // ellezaBehaviorSettings is assigned only for KOUJI_ZENNOMEX. For every other option it
            // stays at the request's default.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.KOUJI_ZENNOMEX)
            {
                // zennomex
                udtEllezaBS = new UdtZennomexBehaviorSettings();
                // Only an exact empty string maps to NotSet. Any other text, including whitespace,
                // goes to the XML deserializer, and an exception from that call is not caught
                // here.
                if (Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI == "")
                    udtEllezaBS.TANKA_SAIYO_COMMENT_SETTEI_Value = TANKA_SAIYO_COMMENT_SETTEI.NotSet;
                else
                    udtEllezaBS.TANKA_SAIYO_COMMENT_SETTEI_Value = XmlSerializerUtility.StringToInstance<TANKA_SAIYO_COMMENT_SETTEI>(Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI);

                udtEllezaBS.RESET_DEFAULT_HASU_CHOSEI = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                udtEllezaBS.NOT_EDIT_TWO_REC = Properties.Settings.Default.ENV_NOT_EDIT_TWO_REC;
                udtEllezaBS.SHITAMITSUMORI_DEFAULT_SAGYO = Properties.Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO;
                // The setting holds XML text for a collection of VmKojiGaiyoSokatsuHyoSetei items.
                string haabanSetStr = Properties.Settings.Default.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST;

                // Null, empty or whitespace text skips deserialization, so the list keeps the
                // value it had when the object was created.
                if (!string.IsNullOrWhiteSpace(haabanSetStr))
                {
                    try
                    {
                        // If deserialization throws, the exception is swallowed and the list is
                        // left unassigned. The rest of the Zennomex settings are still filled and
                        // sent.
                        udtEllezaBS.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST = XmlSerializerUtility.StringToInstance<ObservableCollection<VmKojiGaiyoSokatsuHyoSetei>>(haabanSetStr);
                    }
                    catch
                    {
                    }
                }

                // The nine YOBI_MIDASHI values are copied one for one from the matching MODE2
                // settings.
                udtEllezaBS.MODE2_YOBI_MIDASHI_1 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_1;
                udtEllezaBS.MODE2_YOBI_MIDASHI_2 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_2;
                udtEllezaBS.MODE2_YOBI_MIDASHI_3 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_3;
                udtEllezaBS.MODE2_YOBI_MIDASHI_4 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_4;
                udtEllezaBS.MODE2_YOBI_MIDASHI_5 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_5;
                udtEllezaBS.MODE2_YOBI_MIDASHI_6 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_6;
                udtEllezaBS.MODE2_YOBI_MIDASHI_7 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_7;
                udtEllezaBS.MODE2_YOBI_MIDASHI_8 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_8;
                udtEllezaBS.MODE2_YOBI_MIDASHI_9 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_9;

                wsSysExp.ellezaBehaviorSettings = new UdtZennomexBehaviorSettings[] { udtEllezaBS };
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// システムマスタをExportFileにエクスポートする.
        /// </summary>
        public async Task<bool> exportSystemMst()
        {
            // Proposes the name mstSystem and offers only the .exs filter, so the saved file
            // normally ends in .exs.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "mstSystem";
            sfd.Title = Resource.Display.DLG_SAVE_EXPORT_FILE;
            sfd.Filter = "Exports Library File (.EXS)|*.exs";
            // ShowDialog returns a nullable bool, and only true continues. Cancel or closing the
            // dialog skips the export with no message.
            if (sfd.ShowDialog() == true)
            {
                // The server call is made only after a target path is chosen, so cancelling never
                // contacts the service.
                MemoryStream result = await exportAsync();
                if (result == null)
                {
                    // A null stream means the service reported EXPORT_FAILED, and nothing is
                    // written to disk.
                    MessageBox.Show(Resource.Message.EC061_001, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }                
                else 
                {
                    // The returned stream is copied out as a whole byte array. A false result from
                    // WriteAllBytes is treated as a write failure.
                    if (!ClientUtility.WriteAllBytes(new FileInfo(sfd.FileName), result.ToArray()))
                    {
                        MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        // The template folders are added only after the main file exists on disk,
                        // because addExcelTemplate reopens that same path as a zip archive.
                        if (!addExcelTemplate(sfd.FileName))
                        {
                            MessageBox.Show(Resource.Message.EZ999_007, Resource.Display.DLG_EXPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        else
                        {
                            MessageBox.Show(Resource.Message.IC061_001, Resource.Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
            }
            // Returns true on every path, including cancel and failures. Callers learn about
            // failures only through the message boxes shown above.
            return true;
        }

        /// <summary>
        /// システムマスタをエクスポートする.
        /// </summary>
        private async Task<MemoryStream> exportAsync()
        {
            // Uses the shared client instance, so every export goes through the same connection
            // object.
            EsHttpClient client = EsHttpClient.Instance;
            // Posts wsSysExp to the service path, with null as the first argument.
            HttpResponseMessage response = await client.SendRequestAsync(null, "C130_SystemMstExport.svc/makeSystemMstExportFile", wsSysExp);

            // The status text must be a member name of C130_SYSTEM_MST_EXPORT. Otherwise
            // Enum.Parse throws, and the exception propagates out of exportSystemMst.
            var status = ServiceUtility.GetStatus(response);
            // Only EXPORT_FAILED leads to null. Every other parsed status continues and reads the
            // response body.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C130_SYSTEM_MST_EXPORT)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C130_SYSTEM_MST_EXPORT), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C130_SYSTEM_MST_EXPORT.EXPORT_FAILED)
            {
                return null;
            }

            // The response body becomes the export file content, and exportSystemMst writes it out
            // unchanged.
            MemoryStream resultDatas = ServiceUtility.GetResponseStream(response);

            return resultDatas;
        }

        /// <summary>
        /// 外部テンプレートのファイルをエクスポートする.
        /// </summary>
        private bool addExcelTemplate(String fileName)
        {
            // Any exception in the steps below ends up in the catch block and becomes false, which
            // the caller reports with the EZ999_007 message.
            try
            {
                // tempDir is created here and removed after the archive update. The zip files
                // themselves are built in the separate tempZipDir.
                DirectoryInfo tempDir = FileUtility.CreateTempDirectory();

                // The common template path is resolved relative to the folder of the entry
                // assembly. If TEMPLATE_PATH is absolute, Path.Combine returns it unchanged.
                String dir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                string templateCommonFilenameFullPath = Path.Combine(dir, Properties.Settings.Default.TEMPLATE_PATH);
                // Stays empty unless the option is KOUJI_ZENNOMEX, and the later checks use that
                // emptiness to decide whether a second template is added.
                string templateZennomexFilenameFullPath = string.Empty;

                if (App.Current.OptionCode == ClientConstant.OPT_CODE.KOUJI_ZENNOMEX)
                {
                    // The Zennomex template folder is resolved from the drive root of the
                    // executable. For an executable under C:\App it resolves under C:\.
                    var rootPath = Directory.GetDirectoryRoot(Assembly.GetEntryAssembly().Location);

                    templateZennomexFilenameFullPath = Path.Combine(rootPath, Properties.Settings.Default.MODE2_TEMPLATE_EXCEL);
                }

                // Each template folder is zipped into a temporary file first, so the exported
                // archive receives it as a single nested .zip entry.
                DirectoryInfo tempZipDir = FileUtility.CreateTempDirectory();
                string tempZipFilenameFullPath = Path.Combine(tempZipDir.FullName, "excelTemplateDir.zip");
                FileInfo zipFileInfo = new FileInfo(tempZipFilenameFullPath);
                // A missing template folder makes this call fail, and the method then returns
                // false.
                FileUtility.ZipDirectory(new DirectoryInfo(templateCommonFilenameFullPath), zipFileInfo);

                FileInfo zipZennomexFileInfo = null;

                // An empty path means the option is not KOUJI_ZENNOMEX. In that case no second zip
                // is built or added.
                if (!string.IsNullOrEmpty(templateZennomexFilenameFullPath))
                {
                    // The Zennomex template goes into its own zip, excelTemplateNDir.zip, next to
                    // excelTemplateDir.zip in the same temporary folder.
                    string tempZipZennomexFilenameFullPath = Path.Combine(tempZipDir.FullName, "excelTemplateNDir.zip");
                    zipZennomexFileInfo = new FileInfo(tempZipZennomexFilenameFullPath);
                    FileUtility.ZipDirectory(new DirectoryInfo(templateZennomexFilenameFullPath), new FileInfo(tempZipZennomexFilenameFullPath));
                }

                // Update mode needs the file just written to be a readable zip archive. If the
                // service bytes are not one, Open throws and the method returns false.
                using (ZipArchive archive = ZipFile.Open(fileName, ZipArchiveMode.Update))
                {
                    // The entry is named after the temporary file, excelTemplateDir.zip, and is
                    // placed at the archive root.
                    archive.CreateEntryFromFile(zipFileInfo.FullName, zipFileInfo.Name);

                    // This uses the same condition as the block that created the Zennomex zip, so
                    // zipZennomexFileInfo is non-null whenever this branch runs.
                    if (!string.IsNullOrEmpty(templateZennomexFilenameFullPath))
                    {
                        // The second entry, excelTemplateNDir.zip, sits beside the first at the
                        // archive root.
                        archive.CreateEntryFromFile(zipZennomexFileInfo.FullName, zipZennomexFileInfo.Name);
                    }
                }

                // Recursive delete removes tempDir together with anything inside it. This runs
                // only after the archive has been closed by the using block.
                tempDir.Delete(true);

                return true;
            }
            catch (Exception)
            {
                // The exception detail is discarded, and the caller only sees false.
                return false;
            }
        }

        #endregion 
    }
}
