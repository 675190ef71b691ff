/*
 * Exports an estimate file for the project item selected in bukenSpread. It first checks that an
 * item is selected and that its approval status equals the approved value, unless the
 * WF_LOCK_MODE_OPCD6 setting is on. It also checks that the item's settings load and that an
 * estimate number exists, then asks the user to confirm and choose a save file. It then fills a
 * WsDatateikyoRet from several async loaders, writes the file through H110_LanranorFileExport,
 * runs the print dialog, stamps the submission time on the item and refreshes the grid. The
 * finally block resets bizImpExpFlg, the window and the cursor on every exit path.
 */
using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using static K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB;
using System.Windows.Media.Animation;
using Infragistics;
using Infragistics.Controls.Charts;
using System.Dynamic;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// Runs the whole export as one awaited sequence; each check that fails shows a message and
        /// returns early, and nothing is written before the confirm and save-file dialogs succeed.
        /// </summary>
        private async Task btn_BizOutPut_ClickAsync()
        {
            // 排他フラグを立てる
            bizImpExpFlg = true;
            // Disabling the window and showing the wait cursor keep the user from starting another
            // action while the awaits below are in progress.
            Mouse.OverrideCursor = Cursors.Wait;
            this.IsEnabled = false;

            try
            {
                // This is fetched for the selected row before the selection check; the result is
                // used for the MITSUMORI_NO check and for building the exporter, and is then
                // replaced by the fetch without an argument.
                WsKagamiYokosho getData = await GetKagamiYokoshoAsync((UdtIOProjectBukenInf_List)bukenSpread.SelectedItem);

                // 物件が選択されているか？
                if ((UdtIOProjectBukenInf_List)bukenSpread.SelectedItem == null)
                {
                    MessageBox.Show(string.Format(Message.WC010_003, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                                    Display.DLG_WARNING,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                    // Returning here still runs the finally block, so the flag, window state and
                    // cursor are restored.
                    return;
                }

                // 物件承認状況の取得
                String bukenSoukatsuShoninJK =
                    ((UdtIOProjectBukenInf)(UdtIOProjectBukenInf_List)bukenSpread.SelectedItem).SOKATSU_SONOTA_YOBI_MIDASHI_1;

                // Takes the display value stored under status key C030; the item's
                // SOKATSU_SONOTA_YOBI_MIDASHI_1 must equal it for the export to continue.
                KeyValuePair<string, string> defWFStatus =
                    Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6
                    .Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString())
                    .FirstOrDefault();

                // 御見積承認済確認
                if (bukenSoukatsuShoninJK != defWFStatus.Value.ToString()
                    && !Properties.Settings.Default.WF_LOCK_MODE_OPCD6)
                {
                    String msg =
                        Model.Z006_LanranorCustomCommon.WF_STATUS_CHECK_MSG_OPCD6;
                    KeyValuePair<string, string> defWFStatus2 =
                        Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6
                        .Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString())
                        .FirstOrDefault();

                    // The warning message receives the required status value as its format
                    // argument, so the user sees which status is needed.
                    MessageBox.Show(string.Format(msg, defWFStatus2.Value.ToString()),
                                    Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);

                    return;
                }

                // 物件個別設定情報
                bool add = await getBukenSeteiAsync(((UdtIOProjectBukenInf)(UdtIOProjectBukenInf_List)bukenSpread.SelectedItem).BUKEN_NO);
                // The exporter and the print dialog below read vmBukenSetei, so the export stops
                // when the item's settings cannot be obtained.
                if (!add)
                {
                    MessageBox.Show(String.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                                    Display.DLG_LOAD_ERROR,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                    return;
                }

                // BIZ見積書NOの存在確認
                if (getData.mstKagami.MITSUMORI_NO == null)
                {
                    MessageBox.Show(Z006_LanranorCustomCommon.LANRANOR_MITNO_NOTHING_MSG_OPCD6,
                                    Display.DLG_WARNING,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                    return;
                }

                // The exporter is kept in the bizAccess field and combines the selected row, the
                // first fetched estimate data and the item settings.
                this.bizAccess =
                    new H110_LanranorFileExport((UdtIOProjectBukenInf_List)bukenSpread.SelectedItem, getData, vmBukenSetei);

                // ファイル出力確認メッセージ
                if (!bizAccess.ShowConfirmMsg()) { return; }

                // 出力ファイル設定
                bizAccess.DataExportInf = new VmExportInfo();
                // The estimate data is fetched again with a null argument; its UKEOISHA_4 becomes
                // the branch name of the save file, with save mode 0.
                WsKagamiYokosho aftData = await GetKagamiYokoshoAsync(null);
                getData = aftData;
                bizAccess.DataExportInf.SaveFileShitenNm = getData.mstKagami.UKEOISHA_4;
                bizAccess.DataExportInf.SaveFileMode_OPCD6 = 0;
                // Cancelling the save-file dialog ends the export before any data is gathered.
                if (!bizAccess.ShowSaveFile(bizAccess.DataExportInf)) { return; }

                // 出力データ取得
                WsDatateikyoRet getDateiky = new WsDatateikyoRet();
                // The returned object is the container; the steps below overwrite its name,
                // multiplier, unit and master lists.
                getDateiky = await GetImportDataAsync();

                // Name category C000 is always requested. For the teldalix option code, C1030 and
                // C1040 are added as well, so the list holds either one entry or three.
                List<UdtHanyoNamePrm> udtHanyoPrmList = new List<UdtHanyoNamePrm>();
                udtHanyoPrmList.Add(
                    new UdtHanyoNamePrm((int)EnumCommon.HanyoList.C000_その他));

                // オプションコードが６の場合のみ、
                // 漢字印刷名と漢字印刷名２も取得対象に加える
                switch (((App)Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.teldalix:
                        udtHanyoPrmList.Add(
                            new UdtHanyoNamePrm((int)EnumCommon.HanyoList.C1030_漢字印刷名)
                            );
                        udtHanyoPrmList.Add(
                            new UdtHanyoNamePrm((int)EnumCommon.HanyoList.C1040_漢字印刷名2)
                            );
                        break;
                    default:
                        break;
                }

                // The same parameter list is sent again later, when the generation list is found.
                getDateiky.MotoTeiKbnHanyoNameRet = await GetHanyoNameListAsync(udtHanyoPrmList);

                getDateiky.BaisuMeisaiList =
                    await GetBaisuMeisaiListAsync(((UdtIOProjectBukenInf)(UdtIOProjectBukenInf_List)bukenSpread.SelectedItem).BUKEN_NO);

                getDateiky.MstTaniList =
                    await getTaniMaster(((UdtIOProjectBukenInf)(UdtIOProjectBukenInf_List)bukenSpread.SelectedItem).BUKEN_NO);

                // When no generation list is returned, the category and name master lists keep
                // whatever GetImportDataAsync supplied.
                var sedai = await GetSedaiListAsync((int)EnumCommon.SegyoKaikiNoCommon.OPCD6_C08_0180);

                if (sedai != null)
                {
                    // The generation number of the first entry is used for all three category
                    // master lookups.
                    getDateiky.MstShumokuList =
                        await GetMstShumokuListAsync(sedai.FirstOrDefault().SEDAI_NO);

                    getDateiky.MstKamokuList =
                        await GetMstKamokuListAsync(sedai.FirstOrDefault().SEDAI_NO);

                    getDateiky.MstSaimokuList =
                        await GetMstSaimokuListAsync(sedai.FirstOrDefault().SEDAI_NO);

                    getDateiky.MstHanyoNameMstList =
                        await getHanyoNameListAsync(udtHanyoPrmList);
                }

                // SelectedBkList supplies the item for the breakdown tree, which then loads every
                // breakdown number into the export settings.
                UdtIOProjectBukenInf selectBk = SelectedBkList;

                Z020_010_ExportItemTree z020_010 =
                    new Z020_010_ExportItemTree(selectBk, null, null, false, false);

                // 内訳No読込み
                bizAccess.DataExportInf.UchiwakeNoList = await z020_010.setUchiwakeTreeRetAll();

                // 見積書出力処理
                if (!bizAccess.CreateOutPutFile(getDateiky, bizAccess.DataExportInf)) { return; }

                // Reached only after CreateOutPutFile succeeds, so printing follows a written
                // file.
                UdtIOProjectBukenInf selectedBukenItem = SelectedBkList;

                G010_000_MitsuMorishoInsatsu printDialog =
                    new G010_000_MitsuMorishoInsatsu(selectedBukenItem, null, vmBukenSetei.BukenSetei,
                                                     vmBukenSetei.BukenSeteiDetailList,
                                                     bizAccess.DataExportInf);

                // Printing uses the SYANAI_YOKO template together with the export settings that
                // have just been filled.
                await printDialog.FromAnotherWindowCall(Model.H040_ExcelFileExport.PRINT_TEMPLATE.SYANAI_YOKO);

                // The item to update is the first row in ItemsSource whose SENTAKU flag is set,
                // read fresh from the server. Its submission date is set to the local current time
                // and then saved.
                UdtBukenInf updateData =
                    (await getBukenInfAsync(((UdtIOProjectBukenInf)(bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)
                                            .Where(x => x.SENTAKU).FirstOrDefault()).BUKEN_NO));
                updateData.SOKATSU_TEISHUTSU_DT = DateTime.Now;

                updateData =
                                (await UpdateBukenno(updateData));

                // Reloads the grid so the new submission date shows, passing the current selection
                // to the reload.
                await refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);
            }
            finally
            {
                // 排他フラグを戻す
                bizImpExpFlg = false;
                // Re-enabling the window and clearing the cursor override undo the changes made at
                // the start, whether the export ended normally, returned early or threw.
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }
    }
}
