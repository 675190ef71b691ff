/*
 * Runs one complete data import from this window and returns false on any refusal, cancellation or
 * error. First it checks option-specific rules and the chosen format, then creates the matching
 * ID000_FileImporter and lets it select its source. The importer parses the rows, and for most
 * formats this runs on a background thread behind a progress window. The method can then register
 * a new buken, stamp every parsed row with the buken number, serialize the rows into a zip, and
 * send that zip to the format's Write endpoint, followed by FlushImportData and an optional
 * ReCalc. Window fields such as torikomiParameter, bukenSetei, udtMstTani, checkResult and
 * bukenDALRIVOInf carry state between the helper calls. Once the temp directory exists, every exit
 * passes through a finally block that sends DelHaitaInfo, deletes the directory and, when closeFlg
 * is set, closes the window.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using IO = System.IO;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.IO.Compression;
using Microsoft.VisualBasic;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データインポート画面
    /// </summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        #region Public methods
        /// <summary>
        /// データの取込処理を行います。
        /// </summary>
        /// <param name="bizFlg">業務連携フラグ</param>
        /// <param name="noDispFlg">画面非表示フラグ</param>
        /// <param name="noDispHikaku">画面非表示で比較時フラグ</param>
        /// <param name="udtIOKojiInf">工事Info</param>
        /// <returns>処理状態</returns>
        public async Task<bool> ImportProcess(bool bizFlg, bool noDispFlg, bool noDispHikaku, UdtIOKojiInf udtIOKojiInf = null)
        {
            // Assigned by the format switch below. Every importer goes through the same
            // SelectImportTarget and ImportFile calls, so the rest of the method does not depend
            // on the concrete type.
            ID000_FileImporter fileImporter = null;
            // Built only after the importer has selected its source. It carries the settings and
            // parsed rows to the server, and the outer finally reads its
            // TorikomiSeteiPrm.BUKEN_NO.
            WsImportData importDataParam = null;
            // Set only after a fully successful write. The outer finally reads it to close this
            // window with DialogResult true.
            bool closeFlg = false;
            // Handed to D000_030_KamokuSaimokuSelect when a generation list exists. Its
            // SEDAI_KANRI_NO and TEI_KAKERITSU_SEDAI_NO are read back when a new buken is
            // registered under SystemType 1.
            UdtBukenInf selectBukenInf = new UdtBukenInf();

            // A new buken must not inherit a previously selected number. The real number is stored
            // only after WriteBukenInf returns it.
            if (this.newBuken.IsChecked == true)
            {
                this.torikomiParameter.BUKEN_NO = null;
            }

            // For the biz option, the workflow status in SOKATSU_SONOTA_YOBI_MIDASHI_1 is compared
            // with the dictionary values for keys C030 and C010. A match with either value refuses
            // the import before any other work is done.
            if (ClientConstant.OPT_CODE.biz == ((App)Application.Current).OptionCode)
            {
                if (this.ioPjBkInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString() ||
                    this.ioPjBkInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString())
                {
                    MessageBox.Show(Z006_LanranorCustomCommon.WF_READONLY_MSG_MENU_OPCD6, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // For BRINETRO, a buken that is not an existing one has its code and name checked on
            // the client, then on the server, before anything else runs.
            if (ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode)
            {
                if (this.existBuken.IsChecked == false)
                {
                    // checkPjBuken writes its message into this.errorCd through ref, and that
                    // message is the one shown when the check fails.
                    if (!DALRIVO_common.checkPjBuken(1, this.newBukenCodeText.Text, this.torikomiParameter.BUKEN_NM, ref this.errorCd))
                    {
                        MessageBox.Show(this.errorCd, Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return false;
                    }
                    UdtBukenInf bukenInf = new UdtBukenInf();
                    bukenInf.SHITEN_CD = this.torikomiParameter.SHITEN_CD;
                    bukenInf.MITSUMORICODE_TXT = this.newBukenCodeText.Text;
                    // A false result stops the import without a message here. Otherwise the
                    // server's verdict is read from this.checkResult below.
                    if (!await this.IsChkBukenCodeAsync_Brinetro(bukenInf))
                    {
                        return false;
                    }
                    // DATACHECK_KBN 1 rejects the code's length, 2 rejects its characters, and 3
                    // shows WC030_002 with the buken caption. Null or any other value lets the
                    // import continue.
                    if (this.checkResult.DATACHECK_KBN != null)
                    {
                        switch (this.checkResult.DATACHECK_KBN)
                        {
                            case 1:
                                MessageBox.Show("物件コードは、8桁で入力してください。" , Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            case 2:
                                MessageBox.Show("物件コードは、数字または英字を入力してください。", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            case 3:
                                MessageBox.Show(string.Format(Message.WC030_002,CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                        }
                    }
                }
            }

            // This is nullable. A null value matches no case in the format switch and ends in its
            // default branch, which returns false.
            int? dataKeishiki = ((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN;

            // SELTAVIK data is accepted only when the target buken name equals the BUKEN_NM_NES
            // constant.
            if (dataKeishiki == (int)IMPORT_DATA_KEISHIKI.SELTAVIK)
            {
                if (this.torikomiParameter.BUKEN_NM != BUKEN_NM_NES)
                {
                    MessageBox.Show(Message.WD000_002, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }

            // Called with the format before checkTorikomisakiListBox. When that check returns
            // false, the import stops without a message. Only items still IsSelected afterwards go
            // into importDataParam.
            this.setCinetToTorikomiCheckList(((UdtHanyoNameRet)this.dataType.SelectedItem).HANYO_MEISHO_KBN);

            if (!this.checkTorikomisakiListBox())
            {
                return false;
            }

            // 物件設定情報取得
            if (this.bukenSetei != null)
            {
                this.udtMstTani = await this.getTaniMaster(this.bukenSetei.BUKEN_NO);
            }
            else
            {
                VmBukenSetei vmBukenSetei = await this.getBukenSetei();
                this.bukenSetei = vmBukenSetei.BukenSetei;
            }

            // Under SystemType 1, a visible and checked subConPriority only produces a warning
            // that master rates are not applied. The import still continues.
            if (((App)Application.Current).SystemType == 1)
            {
                if (this.subConPriority.Visibility == Visibility.Visible && this.subConPriority.IsChecked == true)
                {
                    MessageBox.Show("サブコン優先が選択されています。マスタの掛率は適用されません。", "警告", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            // Each format first saves its own settings and then creates its importer. SELTAVIK and
            // NEXCEL save nothing. Five formats share D040_010_ExcelImportDetail and differ only
            // by MODE. An unknown format returns before the temp directory or lock exists, so the
            // outer finally does not run.
            switch (dataKeishiki)
            {
                case (int)IMPORT_DATA_KEISHIKI.CINET_V1:
                    {
                        this.SaveCINEtSettei();
                        // NotImportSubtotalRow comes from notImpSubTotal when compassFlg is true
                        // and from notImportSubTotal otherwise.
                        fileImporter = new D010_CinetFileImport
                        {
                            NotImportSubtotalRow = this.compassFlg ? this.notImpSubTotal.IsChecked == true : this.notImportSubTotal.IsChecked == true
                        };
                        break;
                    }
                // BCS and BCS_KOJI share this importer and later share the WriteBcsData endpoint.
                case (int)IMPORT_DATA_KEISHIKI.BCS:
                case (int)IMPORT_DATA_KEISHIKI.BCS_KOJI:
                    {
                        this.SaveBCSKeishikiSettei();
                        fileImporter = new D030_BcsFileImport();
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.RIBC:
                    {
                        this.SaveRIBCKeishikiSettei();
                        fileImporter = new D020_RibcFileImport();
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.EXCEL:
                    {
                        this.SaveExcelKeishikiSettei();
                        fileImporter = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.NORMAL);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.COMPASSV2:
                    {
                        this.SaveCOMPASSHyojunSettei();
                        // This importer reads the window fields noDispFlg, bizFlg and
                        // noDispHikaku.
                        fileImporter = new D060_CompassFileImport(this.noDispFlg, this.bizFlg, this.noDispHikaku);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.MITSUMORIKUN:
                    {
                        this.SaveMitsumoriProKeishikiSettei();
                        fileImporter = new D070_MitsumorikunFileImport();
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.COMPASSV3:
                    {
                        this.SaveCV3ProKeishikiSettei();
                        fileImporter = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.COMPASSV3);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.SETSUBIEXCEL:
                    {
                        this.SaveExcelSetsubiProKeishikiSettei();
                        fileImporter = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.SETSUBI);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.EXCELTORIKOMI_KAISO_PRO:
                    {
                        this.SaveExcelTorikomiKaisoSettei();
                        fileImporter = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.KAISO);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.SELTAVIK:
                    {
                        fileImporter = new D100_SeltavikFileImport();
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.NEXCEL:
                    {
                        fileImporter = new D040_010_ExcelImportDetail(D040_010_ExcelImportDetail.MODE.REUPTAKE);
                        break;
                    }
                case (int)IMPORT_DATA_KEISHIKI.SETSUBI_IFC:
                    {
                        this.SaveSetsubiIfcKeishikiSettei();
                        fileImporter = new D120_SetsubiIfcFileImport();
                        break;
                    }
                default:
                    return false;
            }

            // For any SystemType other than 1, both usage flags are forced to true whatever the
            // saved settings said. Under SystemType 1 they stay as they are.
            if (((App)Application.Current).SystemType != 1)
            {
                this.torikomiParameter.MOJININSHIKI_SHIYO_FLG = true;
                this.torikomiParameter.MEISAIGAKUSHU_SHIYO_FLG = true;
            }

            // For BRINETRO, when IsTeiBuken_DALRIVO holds for the entered code, each format
            // consults its own Properties.Settings value and refuses when that value blocks it.
            // The Save...Settei call above has already run by this point.
            if (ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode)
            {
                DALRIVO_common dalriVo_common = new DALRIVO_common();
                if (dalriVo_common.IsTeiBuken_DALRIVO(this.newBukenCodeText.Text))
                {
                    switch (dataKeishiki)
                    {
                        //提出物件はNET取込できない
                        case (int)IMPORT_DATA_KEISHIKI.CINET_V1:
                            if (Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.BCS:
                            if (Properties.Settings.Default.BCS_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.RIBC:
                            if (Properties.Settings.Default.RIBC_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.EXCEL:
                            if (Properties.Settings.Default.EXCEL_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.COMPASSV2:
                            // COMPASSV2 is refused when any of the four MOTOTEI settings is 0. For
                            // example, the values 1, 2, 0, 4 block the import.
                            if (0 == Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI1 ||
                                0 == Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI2 ||
                                0 == Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI3 ||
                                0 == Properties.Settings.Default.COMPASS_HYOJUN_MOTOTEI4)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.COMPASSV3:
                            if (Properties.Settings.Default.CV3_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.SETSUBIEXCEL:
                            if (Properties.Settings.Default.EXCEL_SETSUBI_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        case (int)IMPORT_DATA_KEISHIKI.EXCELTORIKOMI_KAISO_PRO:
                            if (Properties.Settings.Default.EXCEL_TORIKOMI_KAISO_NET)
                            {
                                MessageBox.Show("提出物件のNET取込はできません", Display.DLG_SAVE_CHECK, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return false;
                            }
                            break;
                        // Formats without a case here, such as MITSUMORIKUN, SELTAVIK, NEXCEL,
                        // SETSUBI_IFC and BCS_KOJI, are always refused for such a buken.
                        default:
                            return false;
                    }
                }
            }

            // 取込対象の選択
            D000_FileImportCommon.IMPORT_RESULT result = fileImporter.SelectImportTarget(this.torikomiParameter);
            // The importer records its selection in torikomiParameter; for RIBC, DIRECTORY_PATH is
            // shown later. A cancel stops without a message, the two errors shown here stop with
            // one, and every other result continues. The variable result is reused for the parse
            // outcome.
            switch (result)
            {
                case D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                    return false;
                case D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS:
                    {
                        MessageBox.Show(Message.ED000_019, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                case D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT:
                    {
                        MessageBox.Show(Message.ED000_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                default:
                    break;
            }

            // The setting is inverted: ENV_IMP_KAISO_CODE_AT_BCS true gives FlgBcsKamokuSet false,
            // and false gives true.
            var flgImpCodeBcs = !Properties.Settings.Default.ENV_IMP_KAISO_CODE_AT_BCS;

            // The checklist is copied with ToArray, so only the items selected at this moment are
            // sent. SELTAVIK uses seltavikTorikomisaki, and every other format uses
            // compassTorikomisaki.
            importDataParam = new WsImportData
            {
                TorikomiSeteiPrm = this.torikomiParameter,
                TorikomiCheckList = this.torikomiCheckList.Where(item => item.IsSelected).ToArray(),
                CompassTorikomisaki = dataKeishiki == (int)IMPORT_DATA_KEISHIKI.SELTAVIK ? this.seltavikTorikomisaki : this.compassTorikomisaki,
                FlgBcsKamokuSet = flgImpCodeBcs,
                BukenSetei = this.bukenSetei,
                UwagakiseteiPrm = this.UwagakiseteiParam,
                MstTaniList = this.udtMstTani
            };

            // Only the biz option loads the generic-name master, for the three keys listed. For
            // other options MstHanyoNameList is not set here.
            List<UdtHanyoNamePrm> AddPrm = new List<UdtHanyoNamePrm>();
            if (ClientConstant.OPT_CODE.biz == ((App)Application.Current).OptionCode)
            {
                AddPrm.Add(new UdtHanyoNamePrm(8700));
                AddPrm.Add(new UdtHanyoNamePrm(8760));
                AddPrm.Add(new UdtHanyoNamePrm(8770));
                importDataParam.MstHanyoNameList = await this.GetHanyoNameList(AddPrm);
            }

            // hasuKeisan is copied onto the importer before ImportFile so that parsing uses the
            // window's rounding setting.
            fileImporter.hasuKeisan = this.hasuKeisan;

            //ウィンドウタイトル
            Window importerAsWindow = fileImporter as Window;
            // Only importers that are themselves WPF windows get an owner and title through
            // setWindowOwner.
            if (importerAsWindow != null)
            {
                this.setWindowOwner(importerAsWindow, dataKeishiki);
            }

            // The directory is created before the try so that the outer finally can delete it.
            // When creation fails, the method returns before that finally exists, so no
            // DelHaitaInfo is sent.
            IO.DirectoryInfo tempDirectory = FileUtility.CreateTempDirectory();
            if (tempDirectory == null)
            {
                MessageBox.Show(Message.ED000_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // From here on, every return, including the many early ones, runs the outer finally.
            // That finally releases the lock for TorikomiSeteiPrm.BUKEN_NO, deletes the temp
            // directory, and closes the window when closeFlg is set.
            try
            {
                // An existing buken is locked before parsing. A new buken has no number yet and is
                // locked only after WriteBukenInf creates it.
                if (this.newBuken.IsChecked == false)
                {
                    if (await this.SetHaitaAsync(this.torikomiParameter.BUKEN_NO) == false)
                    {
                        // Z010_010_HaitaInfo lists this.userList, as filled by SetHaitaAsync, so
                        // the user sees who holds the lock.
                        Z010_010_HaitaInfo d = new Z010_010_HaitaInfo(this.userList);
                        d.Owner = this;
                        d.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        d.ShowDialog();
                        return false;
                    }
                }

                // The .bin files are written into this Data folder, and the zip is created beside
                // it as <temp>\Data.zip. Deleting tempDirectory therefore removes both.
                importDataParam.DataDirectory = new IO.DirectoryInfo(IO.Path.Combine(tempDirectory.FullName, "Data"));
                try
                {
                    importDataParam.DataDirectory.Create();
                }
                catch
                {
                    // A failure to create the folder is reported with the same message as a
                    // failure to create the temp directory.
                    MessageBox.Show(Message.ED000_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // Only RIBC and COMPASSV2 need a settings step before parsing. Every other format
                // goes straight to ImportFile.
                switch (dataKeishiki)
                {
                    case (int)IMPORT_DATA_KEISHIKI.RIBC:
                        {
                            // The detail dialog starts from this.torikomiShosaiSetei and shows the
                            // selected DIRECTORY_PATH. Only an OK result copies its settings into
                            // importDataParam; a cancel stops the import.
                            D000_020_DataImportDetail dataImportDetail = new D000_020_DataImportDetail(this.torikomiShosaiSetei);
                            dataImportDetail.filePath.Content = importDataParam.TorikomiSeteiPrm.DIRECTORY_PATH;
                            dataImportDetail.Owner = this;
                            dataImportDetail.ShowDialog();
                            if (dataImportDetail.DialogResult == true)
                            {
                                importDataParam.TorikomiShosaiSeteiInf = dataImportDetail.DataTorikomiShosaiSeteiInfToDisp;
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        }
                    case (int)IMPORT_DATA_KEISHIKI.COMPASSV2:
                        {
                            // Both flags start as false. The acceptance check after the option
                            // switch passes when DialogResult is true or when either flag is true,
                            // so each branch below satisfies it differently.
                            D000_021_CompassAddingImportSetting compassAddingImportSetting = new D000_021_CompassAddingImportSetting(importDataParam.TorikomiSeteiPrm)
                            {
                                DataloadedFlg = false,
                                PreAddFlg = false
                            };
                            bool RetVal;
                            switch (((App)Application.Current).OptionCode)
                            {
                                case ClientConstant.OPT_CODE.biz:
                                    // The biz option with bizFlg shows no dialog. PreAddFlg true
                                    // alone makes the acceptance check pass, and the four Tanka
                                    // fields are set to 0, 1, 2 and 3.
                                    if (this.bizFlg)
                                    {
                                        compassAddingImportSetting.PreAddFlg = true;
                                        RetVal = await compassAddingImportSetting.DataLoaded();
                                        if (!RetVal)
                                        {
                                            MessageBox.Show(Message.EZ999_011, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                            return false;
                                        }
                                        if (importDataParam.CompassTorikomisaki != null)
                                        {
                                            importDataParam.CompassTorikomisaki.Tanka1 = 0;
                                            importDataParam.CompassTorikomisaki.Tanka2 = 1;
                                            importDataParam.CompassTorikomisaki.Tanka3 = 2;
                                            importDataParam.CompassTorikomisaki.Tanka4 = 3;
                                        }
                                    }
                                    else
                                    {
                                        compassAddingImportSetting.Owner = this;
                                        compassAddingImportSetting.ShowDialog();
                                    }
                                    break;
                                // The cinet option never shows the dialog and only calls
                                // DataLoaded. Because PreAddFlg stays false, acceptance then
                                // depends on DialogResult or DataloadedFlg.
                                case ClientConstant.OPT_CODE.cinet:
                                    RetVal = await compassAddingImportSetting.DataLoaded();
                                    if (!RetVal)
                                    {
                                        MessageBox.Show(Message.EZ999_011, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                        return false;
                                    }
                                    break;
                                default:
                                    // Other options load silently only when noDispHikaku is set.
                                    // Otherwise the user confirms the dialog, and DialogResult
                                    // decides acceptance.
                                    if (this.noDispHikaku)
                                    {
                                        RetVal = await compassAddingImportSetting.DataLoaded();
                                        if (!RetVal)
                                        {
                                            MessageBox.Show(Message.EZ999_011, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        compassAddingImportSetting.Owner = this;
                                        compassAddingImportSetting.ShowDialog();
                                    }
                                    break;
                            }
                            // On acceptance, TorikomiSeteiPrm in importDataParam is replaced by
                            // the dialog's CommonSettings, and the naigai and shiage lists are
                            // taken from the dialog. When none of the three conditions holds, the
                            // import stops.
                            if (compassAddingImportSetting.DialogResult == true || compassAddingImportSetting.DataloadedFlg || compassAddingImportSetting.PreAddFlg)
                            {
                                importDataParam.TorikomiSeteiPrm = compassAddingImportSetting.compassAddingSetting.CommonSettings;
                                importDataParam.CompassNaigaiList = compassAddingImportSetting.compassAddingSetting.NaigaiKbnList;
                                importDataParam.CompassShiageList = compassAddingImportSetting.compassAddingSetting.ShiageKbnList;
                                if (this.tekiyoLineCheck.IsChecked == true)
                                {
                                    importDataParam.isTekiyoSeperateGyo = true;
                                }
                                else
                                {
                                    importDataParam.isTekiyoSeperateGyo = false;
                                }
                                // Rounding of the quantity's first decimal is encoded as a number:
                                // zero checked gives 1, round checked gives 2, and neither gives
                                // 0. For example, with only round checked the server receives 2.
                                if (this.zero.IsChecked == true)
                                {
                                    importDataParam.SuryoShosu1ketaMarume = 1;
                                }
                                else if (this.round.IsChecked == true)
                                {
                                    importDataParam.SuryoShosu1ketaMarume = 2;
                                }
                                else
                                {
                                    importDataParam.SuryoShosu1ketaMarume = 0;
                                }

                                if (this.meishoKikakuLower.IsChecked == true)
                                {
                                    importDataParam.MeishoKikakuSetLowerFlg = true;
                                }
                                else
                                {
                                    importDataParam.MeishoKikakuSetLowerFlg = false;
                                }

                                // Only the cinet option copies the budget master lists and picks a
                                // target unit price.
                                switch (((App)Application.Current).OptionCode)
                                {
                                    case ClientConstant.OPT_CODE.cinet:
                                        {
                                            importDataParam.KamokuHenkanList = compassAddingImportSetting.MstYosan.KamokuHenkanList.ToArray();
                                            importDataParam.KoteiKaisoList = compassAddingImportSetting.MstYosan.KoteiKaisoList.ToArray();
                                            importDataParam.YosanKomokuList = compassAddingImportSetting.MstYosan.YosanKomokuList.ToList();
                                            // tanka2, tanka3 and tanka4 map to 2, 3 and 4. Any
                                            // other state, such as tanka1 or nothing checked,
                                            // gives 1.
                                            if (this.tanka2.IsChecked == true)
                                            {
                                                importDataParam.TargetTanka = 2;
                                            }
                                            else if (this.tanka3.IsChecked == true)
                                            {
                                                importDataParam.TargetTanka = 3;
                                            }
                                            else if (this.tanka4.IsChecked == true)
                                            {
                                                importDataParam.TargetTanka = 4;
                                            }
                                            else
                                            {
                                                importDataParam.TargetTanka = 1;
                                            }
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        }
                    default:
                        break;
                }

                switch (dataKeishiki)
                {
                    // These formats parse on the UI thread without the progress window. NEXCEL
                    // alone uses the awaited preImportFile with this.gyoIdList instead of
                    // ImportFile.
                    case (int)IMPORT_DATA_KEISHIKI.EXCEL:
                    case (int)IMPORT_DATA_KEISHIKI.COMPASSV3:
                    case (int)IMPORT_DATA_KEISHIKI.SETSUBIEXCEL:
                    case (int)IMPORT_DATA_KEISHIKI.EXCELTORIKOMI_KAISO_PRO:
                    case (int)IMPORT_DATA_KEISHIKI.NEXCEL:
                        {
                            if (dataKeishiki == (int)IMPORT_DATA_KEISHIKI.NEXCEL)
                            {
                                result = await (fileImporter as D040_010_ExcelImportDetail).preImportFile(importDataParam, this.gyoIdList);
                            }
                            else
                            {
                                result = fileImporter.ImportFile(importDataParam);
                            }
                            break;
                        }
                    default:
                        {
                            // The progress window is owned by this window when it is displayed,
                            // and centred on screen in no-display mode.
                            Z090_010_ProgressWindow progress = new Z090_010_ProgressWindow(this.Title);
                            if (!this.noDispFlg)
                            {
                                progress.Owner = this;
                            }
                            else
                            {
                                progress.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                            }
                            try
                            {
                                // ImportFile runs on a thread-pool thread while the cursor waits
                                // and this window is disabled. The finally restores both and
                                // closes the progress window even when ImportFile throws.
                                Mouse.OverrideCursor = Cursors.Wait;
                                this.IsEnabled = false;
                                progress.Show();
                                result = await Task.Run(() => fileImporter.ImportFile(importDataParam));
                            }
                            finally
                            {
                                // ClosedByCSCode is set before Close here and in the later
                                // progress block.
                                progress.ClosedByCSCode = true;
                                progress.Close();
                                progress.Owner = null;
                                progress = null;
                                this.IsEnabled = true;
                                Mouse.OverrideCursor = null;
                            }
                            break;
                        }
                }

                // SUCCESS continues, and CANCEL stops without a message. Data-format errors and
                // warnings continue only through the error list window below. Any other result
                // shows ED000_002.
                switch (result)
                {
                    case D000_FileImportCommon.IMPORT_RESULT.SUCCESS:
                        break;
                    case D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                        return false;
                    case D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT:
                    case D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT:
                        {
                            // The biz option continues past data-format errors and warnings
                            // without showing anything.
                            if (ClientConstant.OPT_CODE.biz != ((App)Application.Current).OptionCode)
                            {
                                // A non-empty error list is shown, with a flag telling the window
                                // whether the format is NEXCEL. A false DialogResult stops the
                                // import. An empty list is treated as a plain format error.
                                if (importDataParam.TorikomiErrorList.Count() >= 1)
                                {
                                    D000_002_ErrorListWindow RetCsvErrDlg = new D000_002_ErrorListWindow(importDataParam.TorikomiErrorList, result, dataKeishiki == (int)IMPORT_DATA_KEISHIKI.NEXCEL);
                                    this.setWindowOwner(RetCsvErrDlg, dataKeishiki);
                                    RetCsvErrDlg.ShowDialog();
                                    if (RetCsvErrDlg.DialogResult == false)
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(Message.ED000_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return false;
                                }
                            }
                            break;
                        }
                    default:
                        {
                            MessageBox.Show(Message.ED000_002, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                }

                // A parse that produced no detail rows stops with WZ999_001 before any buken is
                // created or data is sent.
                if (importDataParam.TorikomiUchiwakeDetail.Count() == 0)
                {
                    MessageBox.Show(Message.WZ999_001, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                IEnumerable<UdtSedaiKanriRet> sedaiKanriList = null;
                // For a new buken, the project is loaded by PROJECT_NO and converted to a buken so
                // that its generation list can be fetched. A null at either step stops with
                // EZ999_006.
                if (this.newBuken.IsChecked == true)
                {
                    UdtProjectInf projectInf = await this.getProjectInfAsync(this.torikomiParameter.PROJECT_NO);
                    if (projectInf == null)
                    {
                        MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    UdtIOProjectBukenInf projectBukenInf = new UdtIOProjectBukenInf(projectInf);
                    UdtBukenInf projectBuken = new UdtBukenInf(projectBukenInf);
                    // For BRINETRO, this.bukenDALRIVOInf is built from the project buken when the
                    // project has no DALRIVO record. Otherwise projectToBuken is called. The field
                    // is later written with the new BUKEN_NO.
                    if (ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode)
                    {
                        this.retProjectDALRIVOInf = await this.getProjectDALRIVOInfAsync(this.torikomiParameter.PROJECT_NO);
                        if (this.retProjectDALRIVOInf == null)
                        {
                            this.bukenDALRIVOInf = new UdtBukenDALRIVOInf(projectBukenInf);
                        }
                        else
                        {
                            this.projectToBuken();
                        }
                    }
                    sedaiKanriList = await this.getSedaiKanriListAsync(projectBuken);
                    if (sedaiKanriList == null)
                    {
                        MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                }

                // 科目細目選択
                bool? kamokuSelectResult = false;
                // Subject selection is skipped and treated as accepted under SystemType 0, and
                // under the biz option with bizFlg.
                if (((App)Application.Current).SystemType == 0 ||
                    (ClientConstant.OPT_CODE.biz == ((App)Application.Current).OptionCode && this.bizFlg))
                {
                    kamokuSelectResult = true;
                }
                else
                {
                    IEnumerable<UdtDataTorikomiUchiwakeDetail> details = importDataParam.TorikomiUchiwakeDetail;
                    // For NEXCEL, rows that already carry GYO_ID_NO are left out, so only rows
                    // without a row id are offered for subject selection.
                    if (dataKeishiki == (int)IMPORT_DATA_KEISHIKI.NEXCEL)
                    {
                        details = importDataParam.TorikomiUchiwakeDetail.Where(x => !x.GYO_ID_NO.HasValue).ToArray();
                    }
                    // When no rows remain, selection counts as accepted. An existing buken always
                    // takes the null-argument constructor, because sedaiKanriList is loaded only
                    // for a new buken.
                    if (details.Any())
                    {
                        D000_030_KamokuSaimokuSelect kamokuSelect;
                        if (sedaiKanriList != null && sedaiKanriList.Any())
                        {
                            // The first generation in the list is passed as the initial choice,
                            // together with the whole list and selectBukenInf.
                            kamokuSelect = new D000_030_KamokuSaimokuSelect(details, this.torikomiParameter.DATA_KEISHIKI, sedaiKanriList.FirstOrDefault().SEDAI_KANRI_NO, sedaiKanriList, selectBukenInf);
                        }
                        else
                        {
                            kamokuSelect = new D000_030_KamokuSaimokuSelect(details, this.torikomiParameter.DATA_KEISHIKI, null, null, null);
                        }
                        this.setWindowOwner(kamokuSelect, dataKeishiki);
                        kamokuSelect.ShowDialog();
                        kamokuSelectResult = kamokuSelect.DialogResult;
                    }
                    else
                    {
                        kamokuSelectResult = true;
                    }
                }

                // When selection is cancelled, this whole block is skipped. Nothing is sent,
                // closeFlg stays false, and the method still returns true after the outer finally.
                if (kamokuSelectResult == true)
                {
                    Z090_010_ProgressWindow progress = new Z090_010_ProgressWindow(this.Title);
                    // Ownership by this window applies only to non-NEXCEL imports that are
                    // displayed. No-display mode centres the window on screen, and a displayed
                    // NEXCEL import uses the default placement.
                    if (dataKeishiki != (int)IMPORT_DATA_KEISHIKI.NEXCEL && !this.noDispFlg)
                    {
                        progress.Owner = this;
                    }
                    else if (this.noDispFlg)
                    {
                        progress.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    }

                    try
                    {
                        Mouse.OverrideCursor = Cursors.Wait;
                        this.IsEnabled = false;
                        progress.Show();

                        // One client serves every request below, and response and status are
                        // overwritten at each step.
                        EsHttpClient client = EsHttpClient.Instance;
                        HttpResponseMessage response = null;
                        string status;

                        // 新規物件の登録
                        if (this.newBuken.IsChecked == true)
                        {
                            UdtProjectInf newProjectInf = await this.getProjectInfAsync(this.torikomiParameter.PROJECT_NO);
                            if (newProjectInf == null)
                            {
                                MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                            UdtIOProjectBukenInf newProjectBukenInf = new UdtIOProjectBukenInf(newProjectInf);
                            UdtBukenInf newBukenInf = new UdtBukenInf(newProjectBukenInf);
                            newBukenInf.BUKEN_NM_1 = this.newBukenName.Text;
                            // For BRINETRO, the new buken also takes the entered code, and its
                            // second name is taken from the project's COMMENT_1.
                            if (ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode)
                            {
                                newBukenInf.MITSUMORICODE_TXT = this.newBukenCodeText.Text;
                                newBukenInf.BUKEN_NM_2 = newProjectBukenInf.COMMENT_1;
                            }
                            // Under SystemType 1, the generation numbers are read from
                            // selectBukenInf. Otherwise the first entry of the generation list
                            // loaded earlier is used.
                            if (((App)Application.Current).SystemType == 1)
                            {
                                newBukenInf.SEDAI_KANRI_NO = selectBukenInf.SEDAI_KANRI_NO;
                                newBukenInf.TEI_KAKERITSU_SEDAI_NO = selectBukenInf.TEI_KAKERITSU_SEDAI_NO;
                            }
                            else
                            {
                                newBukenInf.SEDAI_KANRI_NO = sedaiKanriList.FirstOrDefault().SEDAI_KANRI_NO;
                            }
                            newBukenInf.HAITA_MODE_KBN = 0;

                            // The status string is parsed into the C030 enum, and anything other
                            // than SUCCESS stops the import. The returned object replaces
                            // newBukenInf and supplies the assigned BUKEN_NO.
                            response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenInf", newBukenInf);
                            status = ServiceUtility.GetStatus(response);
                            if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), status) != ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS)
                            {
                                MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                            newBukenInf = ServiceUtility.GetResponseObject<UdtBukenInf>(response);

                            // For BRINETRO, the extra record is written under the new BUKEN_NO and
                            // checked against the same enum. The server's returned copy is kept in
                            // the field.
                            if (ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode)
                            {
                                this.bukenDALRIVOInf.BUKEN_NO = newBukenInf.BUKEN_NO;
                                response = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenDALRIVOInf", this.bukenDALRIVOInf);
                                status = ServiceUtility.GetStatus(response);
                                if ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), status) != ServiceStatusConstant.C030_UPDATE_BUKEN_INF.SUCCESS)
                                {
                                    MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return false;
                                }
                                this.bukenDALRIVOInf = ServiceUtility.GetResponseObject<UdtBukenDALRIVOInf>(response);
                            }

                            // The new number is stored both in importDataParam's settings and in
                            // the field, so the outer finally releases the lock on this buken.
                            // BukenSetei and the unit master are then replaced for it.
                            importDataParam.TorikomiSeteiPrm.BUKEN_NO = newBukenInf.BUKEN_NO;
                            this.torikomiParameter.BUKEN_NO = newBukenInf.BUKEN_NO;
                            importDataParam.BukenSetei = await this.getBukenSeteiDataAsync();
                            importDataParam.MstTaniList = await this.getTaniMaster(newBukenInf.BUKEN_NO);

                            // The new buken is locked before its data is written. When the lock
                            // fails, the holders are shown and the import stops.
                            if (await this.SetHaitaAsync(newBukenInf.BUKEN_NO) == false)
                            {
                                Z010_010_HaitaInfo d = new Z010_010_HaitaInfo(this.userList);
                                d.Owner = this;
                                d.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                                d.ShowDialog();
                                return false;
                            }
                        }

                        // For SELTAVIK, a result from UpdateBukenInf that is not true asks the
                        // user with WD100_001. Cancel stops the import, and OK continues with the
                        // write.
                        if (dataKeishiki == (int)IMPORT_DATA_KEISHIKI.SELTAVIK)
                        {
                            D100_SeltavikFileImport seltavikImport = fileImporter as D100_SeltavikFileImport;
                            if (seltavikImport != null)
                            {
                                if (await seltavikImport.UpdateBukenInf() != true)
                                {
                                    MessageBoxResult r = MessageBox.Show(string.Format(Resource.Message.WD100_001, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Warning);
                                    if (r == MessageBoxResult.Cancel)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }

                        BinaryFormatter f = new BinaryFormatter();
                        // Every row is stamped with BukenSetei.BUKEN_NO, which for a new buken
                        // comes from the settings reloaded above.
                        foreach (var udt in importDataParam.TorikomiUchiwakeDetail)
                        {
                            udt.BUKEN_NO = importDataParam.BukenSetei.BUKEN_NO;
                        }
                        foreach (var udt in importDataParam.TorikomiUchiwakeTekiyo)
                        {
                            udt.BUKEN_NO = importDataParam.BukenSetei.BUKEN_NO;
                        }

                        if (importDataParam.TorikomiUchiwakeDalrivoBiko != null)
                        {
                            foreach (var udt in importDataParam.TorikomiUchiwakeDalrivoBiko)
                            {
                                udt.BUKEN_NO = importDataParam.BukenSetei.BUKEN_NO;
                            }
                        }

                        // The detail rows and the tekiyo rows are each serialized into a .bin file
                        // of their own inside the Data folder. The zip is built from these files.
                        string detailFilePath = IO.Path.Combine(importDataParam.DataDirectory.FullName, "UdtDataTorikomiUchiwakeDetail.bin");
                        using (var fs = IO.File.OpenWrite(detailFilePath))
                        {
                            f.Serialize(fs, importDataParam.TorikomiUchiwakeDetail);
                        }

                        string tekiyoFilePath = IO.Path.Combine(importDataParam.DataDirectory.FullName, "UdtDataTorikomiUchiwakeTekiyo.bin");
                        using (var fs = IO.File.OpenWrite(tekiyoFilePath))
                        {
                            f.Serialize(fs, importDataParam.TorikomiUchiwakeTekiyo);
                        }

                        // The biko file is written only for BRINETRO and only when the importer
                        // produced the list. The list is then cleared.
                        if ((ClientConstant.OPT_CODE.BRINETRO == ((App)Application.Current).OptionCode) &&
                            importDataParam.TorikomiUchiwakeDalrivoBiko != null)
                        {
                            string dalrivoBikoFilePath = IO.Path.Combine(importDataParam.DataDirectory.FullName, "UdtDataTorikomiUchiwakeDalrivoBiko.bin");
                            using (var fs = IO.File.OpenWrite(dalrivoBikoFilePath))
                            {
                                f.Serialize(fs, importDataParam.TorikomiUchiwakeDalrivoBiko);
                            }

                            importDataParam.TorikomiUchiwakeDalrivoBiko = null;
                        }

                        // The row lists are cleared after being written, so the rows travel only
                        // inside the zip bytes and not a second time as properties of the request
                        // object.
                        importDataParam.TorikomiUchiwakeDetail = null;
                        importDataParam.TorikomiUchiwakeTekiyo = null;

                        // The zip is created beside the Data folder, not inside it, so
                        // CreateFromDirectory does not try to include its own output. Its bytes
                        // are sent as UchiwakeMeisai.
                        string zipFilePath = string.Concat(importDataParam.DataDirectory.FullName, ".zip");
                        ZipFile.CreateFromDirectory(importDataParam.DataDirectory.FullName, zipFilePath);
                        byte[] udtDataTorikomiUchiwakeMeisai = IO.File.ReadAllBytes(zipFilePath);
                        importDataParam.UchiwakeMeisai = udtDataTorikomiUchiwakeMeisai;

                        // The endpoint is chosen from torikomiParameter.DATA_KEISHIKI. A format
                        // with no case leaves response null, which is reported below.
                        switch (this.torikomiParameter.DATA_KEISHIKI)
                        {
                            case (int)IMPORT_DATA_KEISHIKI.CINET_V1:
                                // VERSION 1 goes to the V1 endpoint. Any other version goes to the
                                // V2 endpoint.
                                if (this.torikomiParameter.VERSION == 1)
                                {
                                    response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteCinetV1Data", importDataParam);
                                }
                                else
                                {
                                    response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteCinetV2Data", importDataParam);
                                }
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.BCS:
                            case (int)IMPORT_DATA_KEISHIKI.BCS_KOJI:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteBcsData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.RIBC:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteRibcData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.EXCEL:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteExcelData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.COMPASSV2:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteCompassData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.MITSUMORIKUN:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteMitsumorikunData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.COMPASSV3:
                            case (int)IMPORT_DATA_KEISHIKI.EXCELTORIKOMI_KAISO_PRO:
                                // COMPASSV3 and EXCELTORIKOMI_KAISO_PRO share one endpoint and are
                                // told apart by this flag: KAISO gives true, COMPASSV3 gives
                                // false.
                                importDataParam.FlgExcelTorikomiKaiso =
                                    this.torikomiParameter.DATA_KEISHIKI == (int)IMPORT_DATA_KEISHIKI.EXCELTORIKOMI_KAISO_PRO
                                     || this.torikomiParameter.DATA_KEISHIKI == (int)IMPORT_DATA_KEISHIKI.NEXCEL;

                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteCp3ExcelData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.NEXCEL:
                                importDataParam.FlgExcelTorikomiKaiso = true;
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteReuptakeExcelData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.SETSUBIEXCEL:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteSetsubiExcelData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.SELTAVIK:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteSeltavikCsvData", importDataParam);
                                break;
                            case (int)IMPORT_DATA_KEISHIKI.SETSUBI_IFC:
                                response = await client.SendRequestAsync(null, "D000_DataImport.svc/WriteSetsubiIfcData", importDataParam);
                                break;
                            default:
                                break;
                        }

                        // The progress window is hidden before each error message. The inner
                        // finally still closes it.
                        if (response == null)
                        {
                            progress.Hide();
                            MessageBox.Show(Message.ED000_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        status = ServiceUtility.GetStatus(response);
                        // Only ERR stops the import. Any other status of this enum counts as
                        // written.
                        if ((ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA), status) == ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.ERR)
                        {
                            progress.Hide();
                            MessageBox.Show(Message.ED000_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // The write returns a SeiriNo, which is passed to FlushImportData, so the
                        // flush must follow a successful write. ModeKbn is 1 for cosmos, 2 for biz
                        // with bizFlg and 0 for other options. The biz option without bizFlg
                        // assigns nothing.
                        var flush = new WsImportDataFlush();
                        flush.SeiriNo = ServiceUtility.GetResponseObject<long?>(response);
                        switch (((App)Application.Current).OptionCode)
                        {
                            case ClientConstant.OPT_CODE.cosmos:
                                {
                                    flush.ModeKbn = 1;
                                    break;
                                }
                            case ClientConstant.OPT_CODE.biz:
                                {
                                    if (this.bizFlg)
                                    {
                                        flush.ModeKbn = 2;
                                    }
                                    break;
                                }
                            default:
                                {
                                    flush.ModeKbn = 0;
                                    break;
                                }
                        }

                        response = await client.SendRequestAsync(null, "D000_DataImport.svc/FlushImportData", flush);
                        status = ServiceUtility.GetStatus(response);
                        // The flush reply is checked against the same enum as the write, with only
                        // ERR stopping the import.
                        if ((ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA), status) == ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.ERR)
                        {
                            progress.Hide();
                            MessageBox.Show(Message.ED000_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }

                        // ユニットプライス再計算
                        if (importDataParam.FlgReCalc)
                        {
                            response = await client.SendRequestAsync(null, "D000_DataImport.svc/ReCalc", importDataParam.TorikomiSeteiPrm.BUKEN_NO);
                            status = ServiceUtility.GetStatus(response);
                            if ((ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA)Enum.Parse(typeof(ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA), status) == ServiceStatusConstant.D000_DATA_IMPORT_WRITE_FILE_IMPORT_DATA.ERR)
                            {
                                progress.Hide();
                                MessageBox.Show(Message.WD000_001, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                return false;
                            }
                        }

                        progress.Hide();

                        // The success message appears only when the window is displayed. The
                        // window is later closed for cinet when displayed, always for SELTAVIK,
                        // and for the subcon option under SystemType 1.
                        if (!this.noDispFlg)
                        {
                            MessageBox.Show(Message.ID000_001, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);

                            if (ClientConstant.OPT_CODE.cinet == ((App)Application.Current).OptionCode)
                            {
                                closeFlg = true;
                            }
                        }
                        if (dataKeishiki == (int)IMPORT_DATA_KEISHIKI.SELTAVIK)
                        {
                            closeFlg = true;
                        }
                        if (((App)Application.Current).SystemType == 1)
                        {
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.subcon)
                            {
                                closeFlg = true;
                            }
                        }
                    }
                    finally
                    {
                        // This cleanup mirrors the parse step's: the progress window is closed and
                        // released, the window is re-enabled, and the cursor is restored whether
                        // the write succeeded or failed.
                        progress.ClosedByCSCode = true;
                        progress.Close();
                        progress.Owner = null;
                        progress = null;
                        this.IsEnabled = true;
                        Mouse.OverrideCursor = null;
                    }
                }
            }
            finally
            {
                // The lock release is sent on every exit after the temp directory was created,
                // including exits before any lock was taken. The request is started without
                // awaiting, so this method neither waits for nor checks its result.
                EsHttpClient Client = EsHttpClient.Instance;
                UdtKeyBukenUchiwakePrm UdtKeyBukenUchiwakePrm = new UdtKeyBukenUchiwakePrm() { BUKEN_NO = importDataParam.TorikomiSeteiPrm.BUKEN_NO };
                Client.SendRequestAsync(null, "E010_Mitsumori.svc/DelHaitaInfo", UdtKeyBukenUchiwakePrm);

                try
                {
                    // The recursive delete removes the Data folder, the .bin files and the zip. An
                    // exception is swallowed so that it cannot replace the method's result.
                    tempDirectory.Delete(true);
                }
                catch { }

                // A NEXCEL import never closes the window here, even when closeFlg is set.
                if (closeFlg && dataKeishiki != (int)IMPORT_DATA_KEISHIKI.NEXCEL)
                {
                    this.DialogResult = true;
                    this.Close();
                }
            }

            // Also reached when subject selection was cancelled and nothing was written.
            return true;
        }
        #endregion
    }
}
