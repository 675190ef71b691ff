/*
 * Runs the workflow-submission export for this screen as one async handler. It validates the rank
 * combo and the required inputs, confirms through a chain of dialogs, runs updateData, reloads the
 * project, master and amount data, and then writes Excel documents into a new temp directory. The
 * VmExportInfo built here carries every input to the print windows and to WF_entryDocument_OPCD6.
 * That call returns a number, which is stored on bukenInf with a status text and then saved. Each
 * cancelled dialog or failed load ends the method early, and every return after the temp directory
 * is created deletes that directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.Controls;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using Microsoft.VisualBasic;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// C031_010_HyoShiKagami.xaml の相互作用ロジック
  /// </summary>
  public partial class C031_010_HyoShiKagami : KXamRibbonWindow
  {
    /// <summary>
    /// 無警告用Excel出力
    /// </summary>
    private async Task OPCD_6_Excel_Output_WF()
    {
      // Null is tested first so that ToString is never called on a missing selection. The later
      // comparisons match the selected value against the names of the C060 and C070 enum members
      // as strings.
      if (this.kakudoCombo.SelectedValue == null || string.IsNullOrEmpty(this.kakudoCombo.SelectedValue.ToString()) || this.kakudoCombo.SelectedValue.ToString() == Z006_LanranorCustomCommon.LANRANOR_KAKUDO_ENUM_OPCD_6.C060.ToString() || this.kakudoCombo.SelectedValue.ToString() == Z006_LanranorCustomCommon.LANRANOR_KAKUDO_ENUM_OPCD_6.C070.ToString())
      {
        MessageBox.Show(Z006_LanranorCustomCommon.KAKUDO_WF_OUTPUT_ERROR_MESSEAGE, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      // The three text boxes must be non-empty. Each of the three combos must be set and must
      // differ from its SHORYAKUCHI placeholder code. Any single miss shows one shared message and
      // stops.
      if (string.IsNullOrEmpty(this.kojiName2.Text) || string.IsNullOrEmpty(this.writeTeishutsuHizuke_OPCD6.Text) || string.IsNullOrEmpty(this.keiyaku3_OPCD6.Text) || this.yukoKikanCombo.SelectedValue == null || string.IsNullOrEmpty(this.yukoKikanCombo.SelectedValue.ToString()) || this.yukoKikanCombo.SelectedValue.ToString() == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_MITSUMORIYUKO_CD_OPCD6 || this.mitsumoriYotoKbnCombo.SelectedValue == null || string.IsNullOrEmpty(this.mitsumoriYotoKbnCombo.SelectedValue.ToString()) || this.mitsumoriYotoKbnCombo.SelectedValue.ToString() == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_KEIKAKUKBN_CD_OPCD6 || this.kojiShubetsuCombo.SelectedValue == null || string.IsNullOrEmpty(this.kojiShubetsuCombo.SelectedValue.ToString()) || this.kojiShubetsuCombo.SelectedValue.ToString() == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_KOJISHUBETSU_CD_OPCD6 || string.IsNullOrEmpty(this.kojiGaiyo3_OPCD6.Text))
      {
        MessageBox.Show(Z006_LanranorCustomCommon.WF_SHINSEI_HISSU_CHK_MSG_OPCD6, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      // ご入力の内容で「{0}（作成者）」で申請しますか？
      MessageBoxResult result = MessageBox.Show(Z006_LanranorCustomCommon.WF_SHINSEI_CHK_MSG_OPCD6, Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
      // No, or closing the dialog, ends the method here before anything is changed.
      if (result != MessageBoxResult.Yes)
      {
        return;
      }

      // 「{0}」に、見積原価書、見積書を作成してよろしいですか？     'YES
      // はい：上書き新規作成    'NO
      MessageBoxResult result_Create = MessageBox.Show(string.Format(Z006_LanranorCustomCommon.AFS_SAKUSEISHA_KAKUNIN_MSG_OPCD6, this.kojiGaiyo3_OPCD6.Text), Display.DLG_QUESTION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
      // Yes keeps the current creator and No opens a picker for another one. Cancel, or any other
      // result, stops.
      if (result_Create != MessageBoxResult.Yes)
      {
        if (result_Create == MessageBoxResult.No)
        {
          // The picker needs the employee list, so a null or empty list shows the list-file
          // warning instead of opening the dialog.
          if (Z006_LanranorCustomCommon.JugyoinList == null || Z006_LanranorCustomCommon.JugyoinList.Count < 1)
          {
            MessageBox.Show(string.Format(Z006_LanranorCustomCommon.LANRANOR_LIST_MISS_MSG, Z006_LanranorCustomCommon.AFS_LIST_FILE_NAME_J), Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return;
          }
          else
          {
            C031_030_SearchMitsumoriSakuseisha frm = new C031_030_SearchMitsumoriSakuseisha();
            frm.Owner = this;
            bool? showDialogResult = frm.ShowDialog();
            // Only a confirmed dialog whose own SelectResult is Yes and that returned a creator
            // replaces this.sakuseishaDObj. Any other outcome aborts.
            if (showDialogResult == true && showDialogResult.HasValue)
            {
              if (frm.SelectResult == MessageBoxResult.Yes && frm.SakuseishaDObj != null)
              {
                this.sakuseishaDObj = frm.SakuseishaDObj;
              }
              else
              {
                return;
              }
            }
            else
            {
              return;
            }
          }
        }
        else
        {
          return;
        }
      }

      // CANCEL returns without a message. Every result other than SUCCESS or CANCEL shows
      // EC031_002. The reloads below run only after SUCCESS.
      CommonConstant.RESULT updateResult = await this.updateData();
      switch (updateResult)
      {
        case CommonConstant.RESULT.SUCCESS:
          break;
        case CommonConstant.RESULT.CANCEL:
          return;
        default:
          MessageBox.Show(Message.EC031_002, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
          return;
      }

      // The project info, the WF master data and the template master data are all required. If any
      // one of them is null, a single load error is shown.
      UdtBukenInf ioProjectBukenInfNew = await this.getBukenInfAsync(ioProjectBukenInf);

      WsKagamiYokosho mstData_To_WF = await this.getMstDataAsync();
      WsKagamiYokosho mstDataHinagata = await this.getMstDataHinagataAsync();
      if (ioProjectBukenInfNew == null || mstData_To_WF == null || mstDataHinagata == null)
      {
        MessageBox.Show(this, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      //鏡用金額取得
      IEnumerable<UdtKagamiKingakuRet> KagamiKingaku = await this.getKojiKakakuAsync();
      if (this.kagamiKingakuRet == null)
      {
        MessageBox.Show(this, Message.EC031_001, Display.DLG_KAGAMI_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }
      // Only the first returned row whose total kind is Nuki1 is passed on. FirstOrDefault leaves
      // it null when no row matches.
      UdtKagamiKingakuRet kagamiKingaku = KagamiKingaku.Where(x => x.KINGAKU_TOTAL_KB == Z006_LanranorCustomCommon.LANRANOR_KINGAKU_OPCD6.Nuki1).FirstOrDefault();
      //物件設定
      VmBukenSetei BukenSetei = await this.getBukenSeteiAsync(ioProjectBukenInfNew.BUKEN_NO);
      if (BukenSetei == null)
      {
        MessageBox.Show(string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      // Reruns the screen's Loaded handler with a null sender and null args. The employee-list
      // check below comes after this call.
      this.C031_010_Loaded(null, null);

      //Nullチェック
      if (Z006_LanranorCustomCommon.JugyoinList == null || Z006_LanranorCustomCommon.JugyoinList.Count() < 1 || Z006_LanranorCustomCommon.JugyoinList.Where(x => x.Find(Z006_LanranorCustomCommon.LANRANOR_HIDDENFIELD_NAME_OPCD_6.LANRANOR_JUGYOIN_NAME_6909) != null).FirstOrDefault() == null)
      {
        MessageBox.Show(Z006_LanranorCustomCommon.AFS_LIST_FILE_NAME_J + "に「" + mstData_To_WF.mstKagami.KOJI_GAIYO_3 + "」が存在しません。", Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return;
      }

      // ご入力の内容で「{0}（作成者）」を社員要望申請で申請しますか？
      // はい：社員要望申請
      // いいえ：通常申請
      MessageBoxResult result_Type = MessageBox.Show(Z006_LanranorCustomCommon.WF_SHAINSHA_CHK_MSG_OPCD6, Display.DLG_QUESTION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
      // Both Yes and No continue, and the answer is stored in To_WF_MsgRet_ShainYokyu and tested
      // again further down. Only Cancel or closing ends here.
      if (result_Type != MessageBoxResult.Yes && result_Type != MessageBoxResult.No)
      {
        return;
      }

      Model.H110_LanranorFileExport WFWorkDirectory = new Model.H110_LanranorFileExport(ioProjectBukenInf, mstData_To_WF, BukenSetei);
      WFWorkDirectory.DataExportInf = new VmExportInfo();

      // Each run gets its own temp directory to hold the generated files. Its full path plus a
      // trailing backslash becomes SaveFilePath.
      DirectoryInfo WFWorkDirectoryInfo = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();

      WFWorkDirectory.DataExportInf.SaveFilePath = WFWorkDirectoryInfo.FullName + "\\";
      WFWorkDirectory.DataExportInf.SaveFileMode_OPCD6 = 1;

      //To_WF用
      WFWorkDirectory.DataExportInf.To_WF_BukenInf_OPCD6 = ioProjectBukenInfNew;
      WFWorkDirectory.DataExportInf.To_WF_MstKagamiYokoData_OPCD6 = mstData_To_WF;
      WFWorkDirectory.DataExportInf.To_WF_KagamiKgRet_OPCD6 = kagamiKingaku;
      WFWorkDirectory.DataExportInf.To_WF_TempDirectory = WFWorkDirectoryInfo;
      WFWorkDirectory.DataExportInf.To_WF_MsgRet_ShainYokyu = result_Type;

      //タイトル+施工集計№
      WFWorkDirectory.DataExportInf.SaveFileShitenNm = mstDataHinagata.mstKagami.UKEOISHA_4;

      // When ShowSaveFile returns false, the temp directory is removed recursively before
      // returning, so no partial files remain.
      if (WFWorkDirectory.ShowSaveFile(WFWorkDirectory.DataExportInf) == false)
      {
        WFWorkDirectoryInfo.Delete(true);
        return;
      }
      // The selected rank is appended to the file name. A rank missing from
      // LANRANOR_KAKUDO_DIC_OPCD_6 gives a default pair, so the ToString call fails. The checks at
      // the top keep the combo value non-empty and not C060 or C070.
      WFWorkDirectory.DataExportInf.SaveFileName = WFWorkDirectory.DataExportInf.SaveFileName + Z006_LanranorCustomCommon.LANRANOR_KAKUDO_DIC_OPCD_6.Where(x => x.Key.ToString() == this.kakudoCombo.SelectedValue.ToString()).FirstOrDefault().Value.ToString();
      // For example, a chosen name "ABC" and a rank mapped to "R" give SaveFileName "ABCR", and
      // then "見積原価書_ABCR" and "見積書_ABCR".
      WFWorkDirectory.DataExportInf.To_WF_SaveFileName_Gen_OPCD6 = "見積原価書_" + WFWorkDirectory.DataExportInf.SaveFileName;
      WFWorkDirectory.DataExportInf.To_WF_SaveFileName_Mit_OPCD6 = "見積書_" + WFWorkDirectory.DataExportInf.SaveFileName;
      Z020_010_ExportItemTree itemTreeDataControl = new Z020_010_ExportItemTree(ioProjectBukenInf, null);

      // UchiwakeNoList is filled before any print window is created, because both windows receive
      // this same DataExportInf instance.
      WFWorkDirectory.DataExportInf.UchiwakeNoList = await itemTreeDataControl.setUchiwakeTreeRetAll();

      // Only a Yes answer, the employee-request path in the dialog above, also runs the A4_TATE_26
      // template. Both paths then run SYANAI_YOKO. On failure the window is closed and the temp
      // directory is deleted before returning.
      if (result_Type == MessageBoxResult.Yes)
      {

        G010_000_MitsuMorishoInsatsu mitsuMorishoInsatsuWindow_Gen = new G010_000_MitsuMorishoInsatsu(this.ioProjectBukenInf, null, BukenSetei.BukenSetei, BukenSetei.BukenSeteiDetailList, WFWorkDirectory.DataExportInf);

        if (await mitsuMorishoInsatsuWindow_Gen.FromAnotherWindowCall(Model.H040_ExcelFileExport.PRINT_TEMPLATE.A4_TATE_26) == false)
        {
          mitsuMorishoInsatsuWindow_Gen.Close();
          WFWorkDirectory.DataExportInf.To_WF_TempDirectory.Delete(true);
          return;
        }
        mitsuMorishoInsatsuWindow_Gen.Close();
      }

      // Built with the same constructor arguments and the same DataExportInf as the window above,
      // so both templates write into one temp directory.
      G010_000_MitsuMorishoInsatsu mitsuMorishoInsatsuWindow_Mit = new G010_000_MitsuMorishoInsatsu(this.ioProjectBukenInf, null, BukenSetei.BukenSetei, BukenSetei.BukenSeteiDetailList, WFWorkDirectory.DataExportInf);

      if (await mitsuMorishoInsatsuWindow_Mit.FromAnotherWindowCall(Model.H040_ExcelFileExport.PRINT_TEMPLATE.SYANAI_YOKO) == false)
      {
        mitsuMorishoInsatsuWindow_Mit.Close();
        WFWorkDirectory.DataExportInf.To_WF_TempDirectory.Delete(true);
        return;
      }
      mitsuMorishoInsatsuWindow_Mit.Close();

      Model.Z006_LanranorCustomCommon JiShaSeisanItemControl = new Model.Z006_LanranorCustomCommon();
      // Receives the export info with the file names, the temp directory and the request-type
      // answer set above. The returned string is the number stored on the project below.
      string sJINumber = await JiShaSeisanItemControl.WF_entryDocument_OPCD6(WFWorkDirectory.DataExportInf);

      // 必ず消す
      WFWorkDirectory.DataExportInf.To_WF_TempDirectory.Delete(true);

      // The temp directory has already been deleted here, so a null result, which leaves the
      // project unchanged, also leaves no files behind.
      if (sJINumber == null)
      {
        return;
      }

      // The status text is the dictionary value for JimushoKakuninMachi, and the returned number
      // goes into the second field. Both are written to bukenInf, and updateProjectBukenAsync then
      // saves it. A false result shows the save error.
      bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 = Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_OPCD_6.JimushoKakuninMachi).FirstOrDefault().Value.ToString();
      bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_2 = sJINumber;

      if (!(await updateProjectBukenAsync(bukenInf)))
      {
        MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      // On success the returned number is shown to the user, and the Loaded handler is run again.
      MessageBox.Show(string.Format(Z006_LanranorCustomCommon.WF_SHONIN_OK_MSG_OPCD6, sJINumber), Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);

      this.C031_010_Loaded(null, null);
    }
  }
}
