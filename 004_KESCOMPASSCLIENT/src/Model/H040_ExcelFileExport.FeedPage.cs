/*
 * Rebuilds the estimate workbook's page layout as each work-row object is written, then sends the
 * row to detail, header or footer output. feedPage asks judgeFeedPage for a page-break row and,
 * when kaiSheetReqFlg is set, closes the current sheet: it writes page totals, trims unused
 * template rows, sets the cover sheet's print area, drops an empty sheet and opens the next one.
 * It then starts a new page when the break row is positive. It relies on shared fields such as
 * excelCreator, dobjExcelCreate, mitsumoriPageInf and mitsumorishoExcelWkRetsu.
 */
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
  /// <summary>
  /// 見積書 Excel帳票出力pクラスです。
  /// </summary>
  public partial class H040_ExcelFileExport
  {
    #region Excel 作成

    /// <summary>
    /// ページ再編成
    /// </summary>
    /// <param name="excelWkRetsu"></param>
    private DObjMitsumorishoExcelWkRetsu feedPage(DObjMitsumorishoExcelWkRetsu excelWkRetsu)
    {
      int judgeRow = judgeFeedPage(excelWkRetsu);
      if (kaiSheetReqFlg)
      {
        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.改ｸﾗｳﾄﾞ対応)
        {
          Fuzokugousei = false;
        }
        kaiSheetReqFlg = false;
        exportRnngaiPagekei();
        // Both work objects are deep-copied and restored after editBeshi, so any change editBeshi
        // makes to them does not reach the rest of this method.
        DObjMitsumorishoExcelWkRetsu hontai = CommonUtility.DeepCopy(mitsumorishoExcelWkRetsu);
        DObjMitsumorishoExcelWkRetsu backup = CommonUtility.DeepCopy(excelWkRetsu);
        if (excelCreator.SheetCount > 1)
        {
          editBeshi();
        }
        mitsumorishoExcelWkRetsu = hontai;
        excelWkRetsu = backup;

        if (excelCreator.SheetName != dobjExcelCreate.TemplateSheet)
        {
          int createPageGyo = dobjExcelCreate.PAGE_KAISHI_GYO.Value;
          if (excelCreator.SheetName == kagamiSheetName)
          {
            // On the cover sheet the rows to trim start after the first-page block plus every page
            // already created, e.g. 40 first-page rows, 50 rows per page and 2 pages give row 140.
            createPageGyo = KAGAMI1_SOUGYOUSU[(int)dobjExcelCreate.TEMPLATE_KBN].Value + (dobjExcelCreate.PAGE_SOGYO_SU.Value * mitsumoriPageInf.CreatedPage);
          }

          // Only an explicit false DISP_FLG removes the detail block, starting one row before
          // MEISAI_KAISHI_GYO. Null or true removes one page-sized block at createPageGyo instead.
          if (!dobjExcelCreate.DISP_FLG.GetValueOrDefault() && dobjExcelCreate.DISP_FLG.HasValue)
          {
            excelCreator.RowDelete(dobjExcelCreate.MEISAI_KAISHI_GYO.Value - 1, dobjExcelCreate.MEISAI_SOGYO_SU.Value);
          }
          else
          {
            excelCreator.RowDelete(createPageGyo, dobjExcelCreate.PAGE_SOGYO_SU.Value);
          }

          if (excelCreator.SheetName == kagamiSheetName)
          {
            // Column bounds are parsed from RETSU_KIGO and RETSU_BIKO, and the last page-sized
            // block is left out of the printed rows.
            excelCreator.PrintArea(int.Parse(dobjExcelCreate.RETSU_KIGO), 0, int.Parse(dobjExcelCreate.RETSU_BIKO), sheetRowMax - dobjExcelCreate.PAGE_SOGYO_SU.Value - 1);
          }

          System.Drawing.Point p = excelCreator.GetMaxArea();
          // A used area with no rows means the sheet ended up empty, so it is deleted and
          // plusSheetCnt is lowered to match.
          if (p.Y <= 0)
          {
            string name = this.excelCreator.SheetName;
            this.excelCreator.DeleteSheet(excelCreator.SheetNo2(name), 1);
            this.plusSheetCnt--;
          }
        }

        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.改ｸﾗｳﾄﾞ対応)
        {
          string name = excelWkRetsu.createSeetName;
          if (dobjExcelCreate.MITSUMORISHO_FLG.GetValueOrDefault() && dobjExcelCreate.MITSUMORISHO_FLG.HasValue)
          {
            UdtDatateikyoMeisaiDetailRet meisai = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MEISAI_NO == excelWkRetsu.meisaiNo).FirstOrDefault();
            if (meisai != null)
            {
              // IndexOf is zero-based and returns -1 when absent, so a hit at index 0 becomes
              // "(別紙1)". Line breaks are stripped from the detail name before it becomes the sheet
              // name.
              int beshiNo = this.beshiOyaNoList.IndexOf(meisai.MEISAI_NO);
              if (beshiNo >= 0)
              {
                beshiNo++;
                name = "(別紙" + beshiNo + ")" + meisai.MEISAI_NM.Replace("\r\n", "").Replace("\n", "").Replace("\r", "");
              }
            }
          }
          excelWkRetsu.createSeetName = name;
        }
        this.createSheet(excelWkRetsu.createSeetName);
        // rangaiPage takes the page count at the moment the new sheet opens.
        rangaiPage = this.mitsumoriPageInf.CreatedPage;
      }

      // Only an explicit true pageClearFlg restarts print page numbering.
      if (excelWkRetsu.pageClearFlg.GetValueOrDefault() && excelWkRetsu.pageClearFlg.HasValue)
      {
        this.mitsumoriPageInf.PrintPage = 0;
      }
      if (judgeRow > 0)
      {
        if (this.kagamiUchiwakeExec && mitsumoriPageInf.BookPage > 0)
        {
          this.setKagamiPageData(mitsumoriPageInf.BookPage);
        }
        // (商品ごとに扱い変更)OPCD4 特別（他社）外装 内訳表 の場合カウントしない
        int page;
        // These three exterior templates count as two pages. Every other template counts one page
        // per kinD entry.
        if (dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.END_外装組成_送先 ||
            dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.END_外装組成_外装_特別 ||
            dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.END_外装組成_送先_LITE)
        {
          page = 2;
        }
        else
        {
          page = excelWkRetsu.kinD.Count();
        }
        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.見積明細書)
        {
          // In the 見積明細書 option, no page is created for the three 内訳 templates when the cover
          // breakdown runs with a book page above zero.
          if (this.kagamiUchiwakeExec && mitsumoriPageInf.BookPage > 0 &&
              (dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.内訳_MG ||
              dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.内訳_MG_LITE ||
              dobjExcelCreate.TEMPLATE_KBN == (int)ClientConstant.eIPC_TEMPLATE_KBN.内訳_再販担当))
          {
          }
          else
          {
            createPage(judgeRow, page, excelWkRetsu.uchiwakeNo.HasValue ? (int?)excelWkRetsu.uchiwakeNo : null,
              excelWkRetsu.oyauchiwakeNo.HasValue ? (int?)excelWkRetsu.oyauchiwakeNo : null);
          }
        }
        else
        {
          createPage(judgeRow, page, excelWkRetsu.uchiwakeNo.HasValue ? (int?)excelWkRetsu.uchiwakeNo : null,
            excelWkRetsu.oyauchiwakeNo.HasValue ? (int?)excelWkRetsu.oyauchiwakeNo : null);
        }
        // Marks that the page break for this work row has been handled.
        excelWkRetsu.kaiPageHanteiFlg = true;
      }

      // The cover sheet's print area is set again here because createPage may have added rows.
      if (excelCreator.SheetName == kagamiSheetName)
      {
        excelCreator.PrintArea(int.Parse(dobjExcelCreate.RETSU_KIGO), 0, int.Parse(dobjExcelCreate.RETSU_BIKO), 
                               sheetRowMax - dobjExcelCreate.PAGE_SOGYO_SU.Value - 1);
      }
      return excelWkRetsu;
    }


    /// <summary>
    /// Excel出力を行います。（行のみ）
    /// </summary>
    /// <param name="excelWkRetsu">Excelワーク列オブジェクト</param>
    /// <param name="shoriMeisaiKbn">出力（表示）区分</param>
    private void exportExcel(DObjMitsumorishoExcelWkRetsu excelWkRetsu, int shoriMeisaiKbn, bool grpCdFlg)
    {
      // henshuDataKbn picks the output: 0 writes a detail row, 1 a header and 2 a footer. Any
      // other value writes nothing.
      switch (excelWkRetsu.henshuDataKbn)
      {
        case 0:
          //明細行
          exportMeisaiRow(excelWkRetsu, shoriMeisaiKbn, grpCdFlg);
          break;

        case 1:
          //ヘッダ
          exportExcelHeader(excelWkRetsu);
          break;

        // The footer is built from the shared mitsumorishoExcelWkRetsu field, not from the row
        // that was passed in.
        case 2:
          //フッタ
          exportExcelFooter(mitsumorishoExcelWkRetsu);
          break;

        default:
          break;
      }
    }
    #endregion
  }
}
