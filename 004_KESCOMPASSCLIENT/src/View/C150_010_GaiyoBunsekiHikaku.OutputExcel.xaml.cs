/*
 * Fills a copy of an Excel template with comparison data for the checked buildings, then either
 * saves it where the user chooses or opens it as a preview. The graph pattern picks the template
 * file and the data that is loaded: master items with their values, middle-item headers with
 * breakdown details, or unit-cost items with their values. For each of the four disciplines whose
 * flag is true, the same steps run. Item names and units are written, one line is written per
 * checked building with its area and its values matched to those items, and the print area of the
 * matching parameter sheet is set from the item count. Sheets for disciplines that were not
 * requested are collected in the shared deleteSheetList and removed before the book is closed,
 * passed to ExcelUtility.RecalcExcelFile and copied out.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;


using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT.Resource;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using Microsoft.Win32;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.IO;
using System.Reflection;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
  /// <summary>
  /// C150_010_GaiyoBunsekiHikaku.xaml の相互作用ロジック
  /// </summary>
  public partial class C150_010_GaiyoBunsekiHikaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
  {

    #region メソット

    /// <summary>
    /// 比較表示作成処理
    /// </summary>
    public async System.Threading.Tasks.Task<bool> output(ClientConstant.GRAPH_PATTERN pattern, bool isPdf, bool? denki, bool? kikai, bool? eisei, bool? kucho)
    {
      // Filled only in the 外内比較 branch. total holds the master items (name, unit, KOMOKU_NO,
      // KAMOKU_KBN) and output holds each building's values; the two are joined on KOMOKU_NO.
      List<UdtMstGaiyoBunsekiJoho> total = new List<UdtMstGaiyoBunsekiJoho>();
      List<UdtGaiyoBunsekiJoho> output = new List<UdtGaiyoBunsekiJoho>();

      // Shared by every discipline block. Each block resets num to 0 and viewRow to 5 before its
      // loops, so no position carries over from one block to the next.
      int Count;
      int num;
      int viewRow;

      //帳票（室内外）作成用表示項目取得
      List<UdtReadSaimokuListRet> listSaimoku = new List<UdtReadSaimokuListRet>();
      //内内訳項目名称取得
      List<UdtUchiwakeDetail> listUchiwake = new List<UdtUchiwakeDetail>();

      //減価積上棒用 出力項目名称取得
      List<UdtMstGentani> listGentaniKomoku = new List<UdtMstGentani>();
      // The 室内外 lists are matched by item name, while the 減価積上棒 lists are matched by KOMOKU_NO,
      // the same way as the 外内比較 branch.
      List<UdtGentaniJoho> listGentaniJoho = new List<UdtGentaniJoho>();

      // Page size for the print area: each page spans 26 column indexes (0 to 25) and 48 rows, so
      // n pages cover rows 0 to 48n − 1. For example, 3 pages end at row 143.
      int EXCEL_COLUMN_COUNT = 26;
      int EXCEL_ROW_COUNT = 48;
      // Reused by every block; each block sets it before its PrintArea call.
      int sheetCount = 0;
      // Building lines start at second index 5, and a loop stops once viewRow passes 104. So at
      // most 100 checked buildings (5 through 104) are written per discipline, and the 101st and
      // later are left out without notice.
      int LOOP_END_COLUMN = 104;

      // Rebuilt on every call so it holds only the sheets of disciplines not requested this time.
      // It is read after the switch to delete those sheets.
      this.deleteSheetList = new List<string>();

      string KotenshisanType = string.Empty;
      // The same string names the template to copy and the default file name offered in the save
      // dialog. A pattern without a case here also has no branch in the data switch below, so no
      // data is written for it.
      switch (pattern)
      {
        case ClientConstant.GRAPH_PATTERN.外内比較:
          // パラメータ表
          KotenshisanType = Files.FILE_GRAPH_PARAMETER;
          break;
        case ClientConstant.GRAPH_PATTERN.室内外:
          // 中項目
          KotenshisanType = Files.FILE_GRAPH_CHUKOMOKU;
          break;
        case ClientConstant.GRAPH_PATTERN.減価積上棒:
          // 減価積上棒
          KotenshisanType = Files.FILE_GRAPH_GENTANI;
          break;
      }

      // The dialog object is created even for PDF output but is shown only when saving; in the PDF
      // path its FileName is not used.
      var sfd = new SaveFileDialog();
      sfd.Filter = "EXCELファイル (*.xlsx)|*.xlsx";
      sfd.FileName = KotenshisanType;
      if (!isPdf)
      {
        bool? ret = sfd.ShowDialog();
        // A closed or cancelled dialog returns true before any temporary file is made, so callers
        // get the same result for cancel and for success.
        if (!ret.HasValue || ret.Value != true) return true;
      }

      var _xls = new XlsxCreator();

      // The template beside the executable is not edited here. It is copied into this temp
      // directory and every write goes to the copy.
      DirectoryInfo tempDir = FileUtility.CreateTempDirectory();
      // The template path is the entry assembly's folder, then the TEMPLATE_PATH setting, then the
      // pattern's file name; the copy keeps that file name.
      var excelBaseFile = new FileInfo(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, KotenshisanType));
      var tempFile = new FileInfo(Path.Combine(tempDir.FullName, KotenshisanType));
      // The copy is made without overwrite, so if a file with that name is already in the temp
      // directory, the call throws.
      excelBaseFile.CopyTo(tempFile.FullName);

      // All later cell writes go to the opened copy. Before each group of Pos writes, the code
      // selects the target sheet by name through SheetNo2.
      _xls.OpenBook(tempFile.FullName);

      switch (pattern)
      {
        // Generation number for the master lookup: the search condition's TEI_SEDAI_NO when it is
        // set, otherwise the selected building's TEI_KAKERITSU_SEDAI_NO. selectBukenInf must be a
        // UdtIOProjectBukenInf for that cast to succeed.
        case ClientConstant.GRAPH_PATTERN.外内比較:

          // 表示用パラメータ取得
          var totalData = await GetMstKakeGaiyoBunsekiList(null,
            this.viewModel.SearchConditions.TEI_SEDAI_NO == null ? ((UdtIOProjectBukenInf)this.selectBukenInf).TEI_KAKERITSU_SEDAI_NO : this.viewModel.SearchConditions.TEI_SEDAI_NO);
          total = totalData.ToList();
          // Values for all buildings and all disciplines come back in one list; each block below
          // filters them first by KAMOKU_KBN and then by BUKEN_NO.
          var outputData = await this.GetParameterJohoAll();
          output = outputData.ToList();

          //------------
          // 電気比較
          //------------

          //選定建物選択シート
          _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_SELECT_BUKEN);
          // The comparison area after ChangeArea is written once at Pos(0, 1) of the
          // building-selection sheet. This happens before any discipline flag is checked, so it is
          // filled even when every flag is false.
          _xls.Pos(0, 1).Value = ChangeValueUtility.ChangeArea(hikakuMenseki);

          // denki is nullable: both null and false skip this block and queue its data and
          // parameter sheets for deletion.
          if (denki == true)
          {
            // KAMOKU_KBN 0 selects this block's master items; the three blocks that follow use 1,
            // 2 and 3. The order of the master list sets the order of items on the sheet.
            List<UdtMstGaiyoBunsekiJoho> countTotal = total.Where(x => x.KAMOKU_KBN == 0).ToList();
            Count = countTotal.Count();

            //建物グラフ選択シート
            List<UdtGaiyoBunsekiJoho> countOutput = output.Where(v => v.KAMOKU_KBN == 0).ToList();

            // Switches to this discipline's data sheet; the writes below go there until SheetNo is
            // set again.
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_DENKI);
            //--項目情報出力
            Dictionary<int?, int> dicKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGaiyoBunsekiJoho colGaiyo in countTotal)
            {
              // Each item takes every second first index, starting at 8, with its name at second
              // index 2 and its unit at 3. Three items land at first indexes 8, 10 and 12.
              _xls.Pos(8 + num, 2).Value = colGaiyo.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGaiyo.SAIYO_TANI_NM;

              // Records which first index each item uses so that building values can be placed by
              // key. KOMOKU_NO must be unique within the filtered items, or Dictionary.Add throws
              // ArgumentException.
              dicKomokuNo.Add(colGaiyo.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            // Only buildings with BUKEN_CHACK set are written, one line each, in the order of
            // OutputGraphData.
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              // This building's values within the current discipline, selected by matching
              // BUKEN_NO between the graph row and the value records.
              IEnumerable<UdtGaiyoBunsekiJoho> yobi =
              countOutput.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              // For the building's line: name at first index 2, floor area as stored at 4, and its
              // ChangeArea form at 5.
              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGaiyoBunsekiJoho yobiInf in yobi)
              {
                // A value whose KOMOKU_NO has no master item is skipped. If one building has two
                // values for the same item, the later one overwrites the earlier in the same cell.
                if (dicKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_PARAMETER_DENKI);
            // Recomputed from the same list, so it still equals the number of master items in this
            // discipline.
            Count = countTotal.Count();

            // Page count rounded up, treating the first 15 items as one page and each further
            // LOOP_START_ROW_NO items as another. Count = 15 gives remainder 0 and quotient 0, so
            // 1 page. Count = 16 gives remainder 1, so 2 pages. Count = 15 + LOOP_START_ROW_NO
            // gives quotient 1 and remainder 0, so 2 pages.
            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            // Below 15 items the C# remainder is zero or negative, so it never adds a page. The
            // quotient truncates toward zero and stays 0 while 15 − Count is smaller than
            // LOOP_START_ROW_NO, which leaves one page.
            if (amari > 0)
            {
              sheetCount++;
            }
            // The cap of 13 pages keeps the print area at or above row 13 × 48 − 1 = 623.
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            // Sets the print area from (0, 0) to (25, sheetCount × 48 − 1) on the parameter sheet;
            // for 2 pages that is rows 0 to 95.
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Both sheets of an unrequested discipline are only queued here. They are deleted
            // after every block has finished writing.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_DENKI);
            deleteSheetList.Add(Files.SHEET_GRAPH_PARAMETER_DENKI);
          }

          //------------
          // 設備比較
          //------------

          if (kikai == true)
          {
            // Same steps as the first block, using KAMOKU_KBN 1 and the KIKAI sheets; the flag
            // rule, the 100-building limit and the page formula are unchanged.
            List<UdtMstGaiyoBunsekiJoho> countTotal = total.Where(x => x.KAMOKU_KBN == 1).ToList();
            Count = countTotal.Count();
            List<UdtGaiyoBunsekiJoho> countOutput = output.Where(v => v.KAMOKU_KBN == 1).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KIKAI);
            //--項目情報出力
            Dictionary<int?, int> dicKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGaiyoBunsekiJoho colGaiyo in countTotal)
            {
              _xls.Pos(8 + num, 2).Value = colGaiyo.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGaiyo.SAIYO_TANI_NM;

              // A new dictionary per block, so a KOMOKU_NO that also appeared in the first block
              // does not collide here.
              dicKomokuNo.Add(colGaiyo.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGaiyoBunsekiJoho> yobi =
              countOutput.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGaiyoBunsekiJoho yobiInf in yobi)
              {
                if (dicKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_PARAMETER_KIKAI);
            Count = countTotal.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            // Only the parameter sheet gets a print area; the data sheet's layout is left as the
            // template has it.
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kikai is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KIKAI);
            deleteSheetList.Add(Files.SHEET_GRAPH_PARAMETER_KIKAI);
          }

          //------------
          // 衛生比較
          //------------

          if (eisei == true)
          {
            // Third block: KAMOKU_KBN 2 with the EISEI sheets, same layout and limits.
            List<UdtMstGaiyoBunsekiJoho> countTotal = total.Where(x => x.KAMOKU_KBN == 2).ToList();
            Count = countTotal.Count();
            List<UdtGaiyoBunsekiJoho> countOutput = output.Where(v => v.KAMOKU_KBN == 2).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_EISEI);
            //--項目情報出力
            Dictionary<int?, int> dicKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGaiyoBunsekiJoho colGaiyo in countTotal)
            {
              _xls.Pos(8 + num, 2).Value = colGaiyo.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGaiyo.SAIYO_TANI_NM;

              dicKomokuNo.Add(colGaiyo.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGaiyoBunsekiJoho> yobi =
              countOutput.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGaiyoBunsekiJoho yobiInf in yobi)
              {
                if (dicKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_PARAMETER_EISEI);
            Count = countTotal.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            // Same page rule: for example, 40 items with LOOP_START_ROW_NO at 25 would give (25 %
            // 25 = 0, 25 / 25 + 1 = 2) two pages, rows 0 to 95.
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when eisei is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_EISEI);
            deleteSheetList.Add(Files.SHEET_GRAPH_PARAMETER_EISEI);
          }

          //------------
          // 空調比較
          //------------

          if (kucho == true)
          {
            // Fourth block: KAMOKU_KBN 3 with the KUCHO sheets.
            List<UdtMstGaiyoBunsekiJoho> countTotal = total.Where(x => x.KAMOKU_KBN == 3).ToList();
            Count = countTotal.Count();
            List<UdtGaiyoBunsekiJoho> countOutput = output.Where(v => v.KAMOKU_KBN == 3).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KUCHO);
            //--項目情報出力
            Dictionary<int?, int> dicKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGaiyoBunsekiJoho colGaiyo in countTotal)
            {
              _xls.Pos(8 + num, 2).Value = colGaiyo.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGaiyo.SAIYO_TANI_NM;

              dicKomokuNo.Add(colGaiyo.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGaiyoBunsekiJoho> yobi =
              countOutput.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGaiyoBunsekiJoho yobiInf in yobi)
              {
                if (dicKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_PARAMETER_KUCHO);
            Count = countTotal.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kucho is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KUCHO);
            deleteSheetList.Add(Files.SHEET_GRAPH_PARAMETER_KUCHO);
          }

          // Ends the 外内比較 branch; sheet deletion and output follow after the switch.
          break;
        // Middle-item pattern: headers and per-building amounts are loaded separately. Disciplines
        // are picked by string codes in KAMOKU_CD and UCHIWAKE_BIKO, and detail rows are matched
        // to headers by name, not by number.
        case ClientConstant.GRAPH_PATTERN.室内外:

          //------------
          // 電気比較
          //------------

          var reSaimokuCount = await this.GetChukomokuHeader();
          listSaimoku = reSaimokuCount.ToList();

          var reUchiwakeCount = await this.GetChukomokuDetailAll();
          listUchiwake = reUchiwakeCount.ToList();


          // Shared across buildings and reassigned for each one before its details are read, so a
          // null from ChangeArea affects only that building's values.
          decimal? area = null;
          _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_SELECT_BUKEN);
          // As in the other patterns, the comparison area goes to the building-selection sheet
          // whatever the flags are.
          _xls.Pos(0, 1).Value = ChangeValueUtility.ChangeArea(hikakuMenseki);
          if (denki == true)
          {
            // Headers with KAMOKU_CD "0400" and details with UCHIWAKE_BIKO "0400" make up this
            // block. These are deferred LINQ queries, evaluated again each time they are counted
            // or enumerated.
            IEnumerable<UdtReadSaimokuListRet> countSaimoku =
            listSaimoku.Where(x => x.KAMOKU_CD == "0400");
            Count = countSaimoku.Count();

            IEnumerable<UdtUchiwakeDetail> countUchiwake =
                listUchiwake.Where(dens => dens.UCHIWAKE_BIKO == "0400");

            //グラフデータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_DENKI);
            //-- 中項目出力
            Dictionary<string, int> dicKomokuNo = new Dictionary<string, int>();
            num = 0;
            foreach (UdtReadSaimokuListRet colSaimoku in countSaimoku)
            {
              _xls.Pos(8 + num, 2).Value = colSaimoku.SAIMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colSaimoku.TANI_NM;

              // Keyed by SAIMOKU_NM, so header names must be unique within the block or Add
              // throws. Detail names are compared against these exact strings.
              dicKomokuNo.Add(colSaimoku.SAIMOKU_NM, 8 + num);
              num = num + 2;
            }
            //---- 面積と建物の中項目情報出力
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              // This building's details for the block, matched on BUKEN_NO.
              IEnumerable<UdtUchiwakeDetail> yobi1 =
              countUchiwake.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              area = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              _xls.Pos(5, viewRow).Value = area;
              // Reset for each building, and set again for each matched detail before it is
              // written.
              decimal kg = 0;
              foreach (UdtUchiwakeDetail yobiInf1 in yobi1)
              {
                // A detail name may carry a prefix ending in a dot. Everything up to and including
                // the first dot is dropped before the lookup: "12.Lighting" becomes "Lighting",
                // "1.2.X" becomes "2.X", and a name with no dot is used whole.
                string saimokuNm = yobiInf1.UCHIWAKE_NM;
                int index = saimokuNm.IndexOf(".");
                if (index != -1)
                {
                  saimokuNm = saimokuNm.Remove(0, index + 1);
                }
                if (dicKomokuNo.ContainsKey(saimokuNm))
                {
                  // Amount per converted area: UCHIWAKE_KG 1,234,567 over an area of 1,000 gives
                  // 1234.567. A null amount or a null area writes 0 instead of leaving the cell
                  // empty.
                  if (yobiInf1.UCHIWAKE_KG != null && area != null)
                  {
                    kg = yobiInf1.UCHIWAKE_KG.Value / area.Value;
                  }
                  else
                  {
                    kg = 0;
                  }
                  // Math.Truncate drops the fraction toward zero, so 1234.567 is written as 1234
                  // and −2.7 as −2. A detail whose name matches no header writes nothing.
                  _xls.Pos(dicKomokuNo[saimokuNm], viewRow).Value = Math.Truncate(kg);
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }

            //パラメータシートの出力
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_CHUKOMOKU_DENKI);
            // The print area goes on the CHUKOMOKU parameter sheet here, using the header count of
            // this block.
            Count = countSaimoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_DENKI);
            deleteSheetList.Add(Files.SHEET_GRAPH_CHUKOMOKU_DENKI);
          }

          //------------
          // 設備比較
          //------------

          if (kikai == true)
          {
            // Three codes form this block. Headers are sorted by KAMOKU_CD so the 0700 items come
            // first, then 0800, then 0900. OrderBy is stable, so source order is kept within each
            // code.
            IEnumerable<UdtReadSaimokuListRet> counSaimoku =
            listSaimoku.Where(x => x.KAMOKU_CD == "0700" || x.KAMOKU_CD == "0800" || x.KAMOKU_CD == "0900");
            Count = counSaimoku.Count();
            IOrderedEnumerable<UdtReadSaimokuListRet> orderbySaimoku = counSaimoku.OrderBy(x => x.KAMOKU_CD);

            IEnumerable<UdtUchiwakeDetail> countUchiwake =
                listUchiwake.Where(kiks => kiks.UCHIWAKE_BIKO == "0700" || kiks.UCHIWAKE_BIKO == "0800" || kiks.UCHIWAKE_BIKO == "0900");
            // Details are sorted the same way. The cell comes from the name lookup, so this order
            // only decides which detail wins when two map to the same name for one building: the
            // last one written, which has the highest code.
            IOrderedEnumerable<UdtUchiwakeDetail> orderByUchiwake = countUchiwake.OrderBy(kiks => kiks.UCHIWAKE_BIKO);
            //グラフデータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KIKAI);
            //-- 中項目出力
            Dictionary<string, int> dicKomokuNo = new Dictionary<string, int>();
            num = 0;
            // Positions follow the sorted order. With two 0700 items and one 0800 item, the 0800
            // item lands at first index 12.
            foreach (UdtReadSaimokuListRet colSaimoku in orderbySaimoku)
            {
              _xls.Pos(8 + num, 2).Value = colSaimoku.SAIMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colSaimoku.TANI_NM;

              // A name repeated across 0700, 0800 and 0900 reaches Add twice and throws.
              dicKomokuNo.Add(colSaimoku.SAIMOKU_NM, 8 + num);
              num = num + 2;
            }
            //---- 面積と建物の中項目情報出力
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtUchiwakeDetail> yobi1 =
              orderByUchiwake.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              area = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              _xls.Pos(5, viewRow).Value = area;
              decimal kg = 0;
              foreach (UdtUchiwakeDetail yobiInf1 in yobi1)
              {
                string saimokuNm = yobiInf1.UCHIWAKE_NM;
                int index = saimokuNm.IndexOf(".");
                if (index != -1)
                {
                  saimokuNm = saimokuNm.Remove(0, index + 1);
                }
                if (dicKomokuNo.ContainsKey(saimokuNm))
                {
                  if (yobiInf1.UCHIWAKE_KG != null && area != null)
                  {
                    // Same per-area rule as the first block, truncated when it is written.
                    kg = yobiInf1.UCHIWAKE_KG.Value / area.Value;
                  }
                  else
                  {
                    kg = 0;
                  }
                  _xls.Pos(dicKomokuNo[saimokuNm], viewRow).Value = Math.Truncate(kg);
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //パラメータシートの出力
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_CHUKOMOKU_KIKAI);
            Count = counSaimoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            // Same page formula as the other blocks, written on single lines.
            if (amari > 0) sheetCount++;
            if (sheetCount > 13) sheetCount = 13;
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kikai is null or false; the CHUKOMOKU parameter sheet goes with the data
            // sheet.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KIKAI);
            deleteSheetList.Add(Files.SHEET_GRAPH_CHUKOMOKU_KIKAI);
          }

          //------------
          // 衛生比較
          //------------

          if (eisei == true)
          {
            // Headers and details with code "0500" form this block; the layout matches the first
            // middle-item block.
            IEnumerable<UdtReadSaimokuListRet> countSaimoku =
            listSaimoku.Where(x => x.KAMOKU_CD == "0500");
            Count = countSaimoku.Count();

            IEnumerable<UdtUchiwakeDetail> countUchiwake =
                listUchiwake.Where(eis => eis.UCHIWAKE_BIKO == "0500");

            //グラフデータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_EISEI);
            Dictionary<string, int> dicKomokuNo = new Dictionary<string, int>();
            num = 0;

            //-- 中項目出力
            foreach (UdtReadSaimokuListRet colSaimoku in countSaimoku)
            {
              _xls.Pos(8 + num, 2).Value = colSaimoku.SAIMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colSaimoku.TANI_NM;

              dicKomokuNo.Add(colSaimoku.SAIMOKU_NM, 8 + num);
              num = num + 2;
            }
            //---- 面積と建物の中項目情報出力
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtUchiwakeDetail> yobi1 =
              countUchiwake.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              area = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              _xls.Pos(5, viewRow).Value = area;
              decimal kg = 0;
              foreach (UdtUchiwakeDetail yobiInf1 in yobi1)
              {
                // Same prefix stripping as the other middle-item blocks.
                string saimokuNm = yobiInf1.UCHIWAKE_NM;
                int index = saimokuNm.IndexOf(".");
                if (index != -1)
                {
                  saimokuNm = saimokuNm.Remove(0, index + 1);
                }
                if (dicKomokuNo.ContainsKey(saimokuNm))
                {
                  if (yobiInf1.UCHIWAKE_KG != null && area != null)
                  {
                    kg = yobiInf1.UCHIWAKE_KG.Value / area.Value;
                  }
                  else
                  {
                    kg = 0;
                  }
                _xls.Pos(dicKomokuNo[saimokuNm], viewRow).Value = Math.Truncate(kg);
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //パラメータシートの出力
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_CHUKOMOKU_EISEI);
            Count = countSaimoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when eisei is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_EISEI);
            deleteSheetList.Add(Files.SHEET_GRAPH_CHUKOMOKU_EISEI);
          }

          //------------
          // 空調比較
          //------------

          if (kucho == true)
          {
            // Headers and details with code "0600" form this block.
            IEnumerable<UdtReadSaimokuListRet> countSaimoku =
            listSaimoku.Where(x => x.KAMOKU_CD == "0600");
            Count = countSaimoku.Count();

            IEnumerable<UdtUchiwakeDetail> countUchiwake =
                listUchiwake.Where(kuc => kuc.UCHIWAKE_BIKO == "0600");

            //グラフデータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KUCHO);
            Dictionary<string, int> dicKomokuNo = new Dictionary<string, int>();
            num = 0;

            //-- 中項目出力
            foreach (UdtReadSaimokuListRet colSaimoku in countSaimoku)
            {
              _xls.Pos(8 + num, 2).Value = colSaimoku.SAIMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colSaimoku.TANI_NM;

              dicKomokuNo.Add(colSaimoku.SAIMOKU_NM, 8 + num);
              num = num + 2;
            }
            //---- 面積と建物の中項目情報出力
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtUchiwakeDetail> yobi1 =
              countUchiwake.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              area = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              _xls.Pos(5, viewRow).Value = area;
              decimal kg = 0;
              foreach (UdtUchiwakeDetail yobiInf1 in yobi1)
              {
                string saimokuNm = yobiInf1.UCHIWAKE_NM;
                int index = saimokuNm.IndexOf(".");
                if (index != -1)
                {
                  saimokuNm = saimokuNm.Remove(0, index + 1);
                }
                if (dicKomokuNo.ContainsKey(saimokuNm))
                {
                  if (yobiInf1.UCHIWAKE_KG != null && area != null)
                  {
                    kg = yobiInf1.UCHIWAKE_KG.Value / area.Value;
                  }
                  else
                  {
                    kg = 0;
                  }
                  // Truncated per-area value, as in the other middle-item blocks.
                  _xls.Pos(dicKomokuNo[saimokuNm], viewRow).Value = Math.Truncate(kg);
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //パラメータシートの出力
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_CHUKOMOKU_KUCHO);
            Count = countSaimoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kucho is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KUCHO);
            deleteSheetList.Add(Files.SHEET_GRAPH_CHUKOMOKU_KUCHO);
          }
          // Ends the 室内外 branch.
          break;
        // Unit-cost pattern: same layout and joins as 外内比較, but master items come from
        // GetMstGentaniList with the same generation-number fallback, and values come from
        // getGentaniJohoAll.
        case ClientConstant.GRAPH_PATTERN.減価積上棒:
          var gentaniKomokuCount = await this.GetMstGentaniList(null,
          this.viewModel.SearchConditions.TEI_SEDAI_NO == null ? ((UdtIOProjectBukenInf)this.selectBukenInf).TEI_KAKERITSU_SEDAI_NO : this.viewModel.SearchConditions.TEI_SEDAI_NO);
          listGentaniKomoku = gentaniKomokuCount.ToList();

          var gentaniKomokuJoho = await this.getGentaniJohoAll();
          listGentaniJoho = gentaniKomokuJoho.ToList();

          //------------
          // 電気比較
          //------------

          _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_SELECT_BUKEN);
          // Comparison area on the building-selection sheet, written before any flag is checked.
          _xls.Pos(0, 1).Value = ChangeValueUtility.ChangeArea(hikakuMenseki);
          if (denki == true)
          {

            // KAMOKU_KBN 0 master items, in list order, set the item positions for this block.
            List<UdtMstGentani> countGentaniKomoku = listGentaniKomoku.Where(x => x.KAMOKU_KBN == 0).ToList();
            Count = countGentaniKomoku.Count();

            //建物グラフ選択シート
            List<UdtGentaniJoho> countGentaniJoho = listGentaniJoho.Where(x => x.KAMOKU_KBN == 0).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_DENKI);

            //--項目情報出力
            Dictionary<int?, int> dicGentaniKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGentani colGentani in countGentaniKomoku)
            {
              _xls.Pos(8 + num, 2).Value = colGentani.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGentani.SAIYO_TANI_NM;

              // KOMOKU_NO must be unique within the block or Add throws.
              dicGentaniKomokuNo.Add(colGentani.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGentaniJoho> yobi =
                countGentaniJoho.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGentaniJoho yobiInf in yobi)
              {
                if (dicGentaniKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  // Values are written as stored, with no per-area division, unlike the
                  // middle-item pattern.
                  _xls.Pos(dicGentaniKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_GENTANI_DENKI);
            Count = countGentaniKomoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }

            // Print area on the GENTANI parameter sheet, capped at 13 pages (rows 0 to 623).
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when denki is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_DENKI);
            deleteSheetList.Add(Files.SHEET_GRAPH_GENTANI_DENKI);
          }

          //------------
          // 設備比較
          //------------

          if (kikai == true)
          {
            // Second block: KAMOKU_KBN 1 with the KIKAI sheets.
            List<UdtMstGentani> countGentaniKomoku = listGentaniKomoku.Where(x => x.KAMOKU_KBN == 1).ToList();
            Count = countGentaniKomoku.Count();
            List<UdtGentaniJoho> countGentaniJoho = listGentaniJoho.Where(x => x.KAMOKU_KBN == 1).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KIKAI);

            //--項目情報出力
            Dictionary<int?, int> dicGentaniKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGentani colGentani in countGentaniKomoku)
            {
              _xls.Pos(8 + num, 2).Value = colGentani.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGentani.SAIYO_TANI_NM;

              dicGentaniKomokuNo.Add(colGentani.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGentaniJoho> yobi =
                countGentaniJoho.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGentaniJoho yobiInf in yobi)
              {
                if (dicGentaniKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicGentaniKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_GENTANI_KIKAI);
            Count = countGentaniKomoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kikai is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KIKAI);
            deleteSheetList.Add(Files.SHEET_GRAPH_GENTANI_KIKAI);
          }

          //------------
          // 衛生比較
          //------------

          if (eisei == true)
          {
            // Third block: KAMOKU_KBN 2 with the EISEI sheets.
            List<UdtMstGentani> countGentaniKomoku = listGentaniKomoku.Where(x => x.KAMOKU_KBN == 2).ToList();
            Count = countGentaniKomoku.Count();
            List<UdtGentaniJoho> countGentaniJoho = listGentaniJoho.Where(x => x.KAMOKU_KBN == 2).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_EISEI);

            //--項目情報出力
            Dictionary<int?, int> dicGentaniKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGentani colGentani in countGentaniKomoku)
            {
              _xls.Pos(8 + num, 2).Value = colGentani.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGentani.SAIYO_TANI_NM;

              dicGentaniKomokuNo.Add(colGentani.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGentaniJoho> yobi =
                countGentaniJoho.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGentaniJoho yobiInf in yobi)
              {
                if (dicGentaniKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicGentaniKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_GENTANI_EISEI);
            Count = countGentaniKomoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }
            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when eisei is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_EISEI);
            deleteSheetList.Add(Files.SHEET_GRAPH_GENTANI_EISEI);
          }

          //------------
          // 空調比較
          //------------

          if (kucho == true)
          {
            // Fourth block: KAMOKU_KBN 3 with the KUCHO sheets.
            List<UdtMstGentani> countGentaniKomoku = listGentaniKomoku.Where(x => x.KAMOKU_KBN == 3).ToList();
            Count = countGentaniKomoku.Count();
            List<UdtGentaniJoho> countGentaniJoho = listGentaniJoho.Where(x => x.KAMOKU_KBN == 3).ToList();

            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_DATA_KUCHO);

            //--項目情報出力
            Dictionary<int?, int> dicGentaniKomokuNo = new Dictionary<int?, int>();
            num = 0;

            foreach (UdtMstGentani colGentani in countGentaniKomoku)
            {
              _xls.Pos(8 + num, 2).Value = colGentani.KOMOKU_NM;
              _xls.Pos(8 + num, 3).Value = colGentani.SAIYO_TANI_NM;

              dicGentaniKomokuNo.Add(colGentani.KOMOKU_NO, 8 + num);
              num = num + 2;
            }
            viewRow = 5;
            foreach (VmOutputGraph bukenInf in viewModel.OutputGraphData.Where(x => x.BUKEN_CHACK))
            {
              IEnumerable<UdtGentaniJoho> yobi =
                countGentaniJoho.Where(x => x.BUKEN_NO == bukenInf.BUKEN_NO);

              _xls.Pos(2, viewRow).Value = bukenInf.BUKEN_NM_1;
              _xls.Pos(4, viewRow).Value = bukenInf.NOBEYUKA_MENSEKI;
              _xls.Pos(5, viewRow).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);
              foreach (UdtGentaniJoho yobiInf in yobi)
              {
                if (dicGentaniKomokuNo.ContainsKey(yobiInf.KOMOKU_NO))
                {
                  _xls.Pos(dicGentaniKomokuNo[yobiInf.KOMOKU_NO], viewRow).Value = yobiInf.SAIYO_SUTI;
                }
              }
              viewRow++;
              if (viewRow > LOOP_END_COLUMN)
              {
                break;
              }
            }
            //-- 出力パラメータシート
            _xls.SheetNo = _xls.SheetNo2(Files.SHEET_GRAPH_GENTANI_KUCHO);
            Count = countGentaniKomoku.Count();

            int amari = (Count - 15) % LOOP_START_ROW_NO;
            sheetCount = ((Count - 15) / LOOP_START_ROW_NO) + 1;
            if (amari > 0)
            {
              sheetCount++;
            }
            if (sheetCount > 13)
            {
              sheetCount = 13;
            }

            _xls.PrintArea(0, 0, EXCEL_COLUMN_COUNT - 1, sheetCount * EXCEL_ROW_COUNT - 1);
          }
          else
          {
            // Queued when kucho is null or false.
            deleteSheetList.Add(Files.SHEET_GRAPH_DATA_KUCHO);
            deleteSheetList.Add(Files.SHEET_GRAPH_GENTANI_KUCHO);
          }

          break;
      }

      // Deletion waits until every block has written, so no earlier selection by name ever points
      // at a removed sheet. If all four flags are true, the list is empty and nothing is deleted.
      if (this.deleteSheetList.Any())
      {
        foreach (string sheetNm in this.deleteSheetList)
        {
          // Each number is looked up by name just before its delete, so it stays correct even if
          // earlier deletions shift the numbers of later sheets.
          int no = _xls.SheetNo2(sheetNm);
          _xls.DeleteSheet(no, 1);
        }
      }

      // Marks the workbook to recalculate formulas when it is opened, so results that depend on
      // the written cells are not left stale.
      _xls.FullCalcOnLoad = true;
      // Closing with true writes the changes to the temp copy before that file is recalculated,
      // previewed or copied below.
      _xls.CloseBook(true);

      //Excelファイルを開いて再計算する
      ExcelUtility.RecalcExcelFile(tempFile);

      if (isPdf)
      {
        // The preview opens the temp file itself; the save dialog's path plays no part here.
        ExcelSave.PreviewExcel(tempFile.FullName);
      }
      else
      {
        // Overwrite is true, so a file already at the chosen path is replaced.
        tempFile.CopyTo(sfd.FileName, true);
        System.Windows.MessageBox.Show(Message.IZ999_004, Display.DLG_SAVE_EXCEL_FILE, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
      }
      // The temp directory is passed to deleteDirectory once output is done on either path.
      this.deleteDirectory(tempFile.Directory);

      // Returned on both the preview and save paths. Together with the cancel case, the result is
      // true whenever the method returns, and failures reach the caller as exceptions.
      return true;
    }

    #endregion
  }
}
