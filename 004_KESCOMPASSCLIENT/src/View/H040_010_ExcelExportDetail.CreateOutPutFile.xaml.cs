/*
 * Builds the settings for one Excel estimate export from this screen and runs that export, through
 * the partial override of CreateOutPutFile. It first picks the print format whose selection flag
 * is set, or format number 0 when none is set. It then fills a DObjExcelCreate from the
 * Excel-offer settings in ExcelExportInfo, that format, the shared print settings, DataExportInf
 * and the state of several check boxes and radio buttons. Column letters become column numbers
 * through ExcelUtility.Alphabet2Point, and several row settings are lowered by one. The settings
 * and the returned data go into a DObjExcelFileExport, which H040_ExcelFileExport uses to write a
 * temporary workbook; that workbook is copied to SaveFilePath and the temporary directory is
 * removed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using System.IO;

using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        /// <summary>
        /// エクセル書き出し用のファイル作成
        /// </summary>
        /// <param name="datateikyoRet"></param>
        /// <returns></returns>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {
            // Destination of the final copy; the workbook is written to a temporary file first and
            // only reaches this path once creation has succeeded.
            FileInfo saveUseFile = new FileInfo(this.SaveFilePath.FullName);
            //見積書テンプレファイル
            FileInfo fleFile1 = new FileInfo(this.ExcelExportInfo.outPutFilePass);
            //印刷様式の選択フラグがTrueのものを抽出
            var selectPageSetei = misumoriPrintSeteiData.printsetei.Where(item => item.SENTAKU_FLG == true).FirstOrDefault();
            //選択フラグにチェックがついていないときは、印刷様式No.0で
            if (selectPageSetei == null)
            {
                // Fallback when no format carries the selection flag; later steps read
                // selectPageSetei directly, so a format numbered 0 is expected to exist in
                // printsetei.
                selectPageSetei = misumoriPrintSeteiData.printsetei.Where(item => item.SHOSHIKI_NO == 0).FirstOrDefault();
            }

            //Excelの値組決め　設定
            var ExcelCreateSetValue = new DObjExcelCreate();
            // From here the layout values are copied from the Excel-offer settings shown on this
            // screen; most are copied unchanged, and the exceptions are noted below.
            ExcelCreateSetValue.EXCEL_TEIKYO_NO = this.ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NO;
            ExcelCreateSetValue.SYSTEM_HYOJUN_FLG = this.ExcelExportInfo.viewUdtExcelTeikyo.SYSTEM_HYOJUN_FLG;
            ExcelCreateSetValue.EXCEL_TEIKYO_NM = this.ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NM;
            ExcelCreateSetValue.TEIKYO_KEISHIKI_FLG = this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_KEISHIKI_FLG;
            ExcelCreateSetValue.KEISANSHIKI_FLG = this.ExcelExportInfo.viewUdtExcelTeikyo.KEISANSHIKI_FLG;
            // The bool flag becomes a 1/0 code; a null flag compares unequal to true, so it gives
            // 0, the same as false.
            ExcelCreateSetValue.SHEET_BUNKATSU_KBN = this.ExcelExportInfo.viewUdtExcelTeikyo.SHEET_BUNKATSU_FLG == true ? 1 : 0;
            ExcelCreateSetValue.MEISAI_LEVEL_KBN = this.ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_LEVEL_KBN;
            ExcelCreateSetValue.DAIICHI_KAISOU_PAGESU = this.ExcelExportInfo.viewUdtExcelTeikyo.DAIICHI_KAISOU_PAGESU;
            // The start row is lowered by one before it is stored, so a configured value of 5 is
            // passed on as 4; the company-name and page-number rows below get the same adjustment,
            // while MEISAI_KAISHI_GYO is copied as it stands.
            ExcelCreateSetValue.PAGE_KAISHI_GYO = this.ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO - 1;
            ExcelCreateSetValue.PAGE_SOGYO_SU = this.ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU;
            ExcelCreateSetValue.MEISAI_KAISHI_GYO = this.ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_KAISHI_GYO;
            ExcelCreateSetValue.MEISAI_SOGYO_SU = this.ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_SOGYO_SU;
            ExcelCreateSetValue.UCHIWAKE_TITLE_RETSU = null;
            ExcelCreateSetValue.UCHIWAKE_TITLE_GYO = null;
            ExcelCreateSetValue.HEADER_L_RETSU = null;
            ExcelCreateSetValue.HEADER_L_GYO = null;
            ExcelCreateSetValue.HEADER_M_RETSU = null;
            ExcelCreateSetValue.HEADER_M_GYO = null;
            ExcelCreateSetValue.HEADER_R_RETSU = null;
            ExcelCreateSetValue.HEADER_R_GYO = null;

            // Only the column letters are stored in the settings, so a row "1" is appended to make
            // a full cell reference such as "C1"; only the X part of the returned point, the
            // column, is kept.
            System.Drawing.Point PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_RETSU + "1");
            ExcelCreateSetValue.KAISYA_NM_RETSU = PagePoint.X;
            // KAISHA_NM_GYO minus one follows the nullable rules, so a null row stays null here;
            // the left-footer row below then falls back to 0.
            ExcelCreateSetValue.KAISYA_NM_GYO = this.ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_GYO - 1;
            ExcelCreateSetValue.OUT_KAISHA_NM = this.ExcelExportInfo.viewUdtExcelTeikyo.OUT_KAISHA_NM;
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_RETSU + "1");
            ExcelCreateSetValue.PAGENO_RETSU = PagePoint.X;
            ExcelCreateSetValue.PAGENO_GYO = this.ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_GYO - 1;

            // The left footer reuses the company-name position, and the right footer reuses the
            // page-number position, with 0 used where the source is null.
            ExcelCreateSetValue.FOOTER_L_RETSU = ExcelCreateSetValue.KAISYA_NM_RETSU ?? 0;
            ExcelCreateSetValue.FOOTER_L_GYO = ExcelCreateSetValue.KAISYA_NM_GYO ?? 0;
            ExcelCreateSetValue.FOOTER_M_RETSU = 0;
            ExcelCreateSetValue.FOOTER_M_GYO = 0;
            // The right-footer column is taken from the page-number column only when a page-number
            // row exists; with no row the column is set to -1 and the row to 0.
            ExcelCreateSetValue.FOOTER_R_RETSU = ExcelCreateSetValue.PAGENO_GYO != null ? ExcelCreateSetValue.PAGENO_RETSU : -1;
            ExcelCreateSetValue.FOOTER_R_GYO = ExcelCreateSetValue.PAGENO_GYO ?? 0;
            ExcelCreateSetValue.UCHIWAKE_COMMENT_RETSU = 0;
            ExcelCreateSetValue.UCHIWAKE_COMMENT_GYO = 0;
            ExcelCreateSetValue.PAGE_RANGAI_KEI_RETSU = null;
            ExcelCreateSetValue.PAGE_RANGAI_KEI_GYO = null;
            ExcelCreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_RETSU = null;
            ExcelCreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_GYO = null;
            ExcelCreateSetValue.SHANAI_KANRI_TATE_CHOHYO_RETSU = null;
            ExcelCreateSetValue.SHANAI_KANRI_TATE_CHOHYO_GYO = null;
            // Each detail column letter is converted the same way as above, but the column number
            // is stored as a string, because these RETSU_ fields hold text.
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_KIGO + "1");
            ExcelCreateSetValue.RETSU_KIGO = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_NM + "1");
            ExcelCreateSetValue.RETSU_NM = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TEKIYO + "1");
            ExcelCreateSetValue.RETSU_TEKIYO = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANI + "1");
            ExcelCreateSetValue.RETSU_TANI = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_SU + "1");
            ExcelCreateSetValue.RETSU_SU = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA + "1");
            ExcelCreateSetValue.RETSU_TANKA = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GAKU + "1");
            ExcelCreateSetValue.RETSU_GAKU = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_BIKO + "1");
            ExcelCreateSetValue.RETSU_BIKO = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYO_ZOKUSEI + "1");
            ExcelCreateSetValue.RETSU_GYO_ZOKUSEI = PagePoint.X.ToString();
            PagePoint = ExcelUtility.Alphabet2Point(this.ExcelExportInfo.viewUdtExcelTeikyo.RETSU_GYOSHA_NM + "1");
            ExcelCreateSetValue.RETSU_GYOSHA_NM = PagePoint.X.ToString();
            // The estimate flag and the quantity/price/amount kind are copied straight from the
            // Excel-offer settings.
            ExcelCreateSetValue.MITSUMORISHO_FLG = this.ExcelExportInfo.viewUdtExcelTeikyo.MITSUMORISHO_FLG;
            ExcelCreateSetValue.SHOSHIKI_NO = null;
            ExcelCreateSetValue.SENTAKU_FLG = null;
            ExcelCreateSetValue.SHOSHIKI_NM = null;
            ExcelCreateSetValue.TEMPLATE_KBN = null;
            ExcelCreateSetValue.SHANAI_KANRI_CHOHYO_FLG = false;
            ExcelCreateSetValue.MOTO_TEI_KBN = this.ExcelExportInfo.viewUdtExcelTeikyo.SUTANKAGAKU_KBN;
            ExcelCreateSetValue.SOTO_LINE_STYLE_KBN = null;
            ExcelCreateSetValue.UCHI_LINE_STYLE_KBN = null;
            ExcelCreateSetValue.KAGAMI_FONT_KBN = null;
            ExcelCreateSetValue.YOUKOU_FONT_KBN = null;
            ExcelCreateSetValue.OUCHI_TITLE = null;
            ExcelCreateSetValue.OUCHI_TITLE_POS_KBN = null;
            ExcelCreateSetValue.UCHI_TITLE = null;
            ExcelCreateSetValue.UCHI_TITLE_POS_KBN = null;
            // The separate-sheet title comes from the chosen print format; the other title and
            // font fields stay null.
            ExcelCreateSetValue.BESSHI_TITLE = selectPageSetei.BESHI_TITLE;
            ExcelCreateSetValue.BESSHI_TITLE_POS_KBN = null;
            // Quantity and unit are always printed, while unit price and amount both follow the
            // single TANKAGAKU_FLG; .Value on these nullable flags requires them to hold a value.
            ExcelCreateSetValue.SU_PRT_FLG = true;
            ExcelCreateSetValue.TANI_PRT_FLG = true;
            ExcelCreateSetValue.TN_PRT_FLG = ExcelExportInfo.viewUdtExcelTeikyo.TANKAGAKU_FLG.Value;
            ExcelCreateSetValue.KG_PRT_FLG = ExcelExportInfo.viewUdtExcelTeikyo.TANKAGAKU_FLG.Value;
            ExcelCreateSetValue.BIKO_PRT_FLG = ExcelExportInfo.viewUdtExcelTeikyo.BIKO_INSATSU_FLG.Value;
            ExcelCreateSetValue.HEADER_TITLE = null;
            ExcelCreateSetValue.HEADER_TITLE_KBN = null;
            ExcelCreateSetValue.HEADER_PRT_KBN = null;
            ExcelCreateSetValue.HEADER_PRT_POS_KBN = null;
            ExcelCreateSetValue.HEADER_HIZUKE_NM = null;
            ExcelCreateSetValue.HEADER_HIZUKESHOSHIKI_KBN = null;
            ExcelCreateSetValue.HEADER_KAISHA_NM = null;
            ExcelCreateSetValue.HEADER_FONT_KBN = null;
            ExcelCreateSetValue.HEADER_IMAGE_BIN = null;
            ExcelCreateSetValue.HEADER_IMAGE_POS_RT = null;
            ExcelCreateSetValue.MEISHO_RETSU_NM = null;
            ExcelCreateSetValue.TEKIYO_RETSU_NM = null;
            ExcelCreateSetValue.SU_RETSU_NM = null;
            ExcelCreateSetValue.TANI_RETSU_NM = null;
            ExcelCreateSetValue.TN_RETSU_NM = null;
            ExcelCreateSetValue.KG_RETSU_NM = null;
            ExcelCreateSetValue.BIKO_RETSU_NM = null;
            ExcelCreateSetValue.RETSUMEI_FONT_KBN = null;
            ExcelCreateSetValue.OYA_FONT_KBN = null;
            ExcelCreateSetValue.COMMENT_FONT_KBN = null;
            ExcelCreateSetValue.MEI_FONT_KBN = null;
            ExcelCreateSetValue.KEI_FONT_KBN = null;
            // The three footer slots use fixed codes rather than screen input; only the left text
            // varies.
            ExcelCreateSetValue.UCHI_FOOTER_LEFT_INJI_KBN = 3;
            ExcelCreateSetValue.UCHI_FOOTER_LEFT_DETAIL_KBN = null;
            // The company name is printed in the left footer only when both its column and row are
            // non-null; otherwise the left text is null.
            ExcelCreateSetValue.UCHI_FOOTER_LEFT_MONGON = (ExcelCreateSetValue.KAISYA_NM_RETSU != null && ExcelCreateSetValue.KAISYA_NM_GYO != null) == true ? ExcelCreateSetValue.OUT_KAISHA_NM : null;
            ExcelCreateSetValue.UCHI_FOOTER_CENTER_INJI_KBN = 0;
            ExcelCreateSetValue.UCHI_FOOTER_CENTER_DETAIL_KBN = null;
            ExcelCreateSetValue.UCHI_FOOTER_CENTER_MONGON = null;
            ExcelCreateSetValue.UCHI_FOOTER_RIGHT_INJI_KBN = 2;
            ExcelCreateSetValue.UCHI_FOOTER_RIGHT_DETAIL_KBN = 4;
            ExcelCreateSetValue.UCHI_FOOTER_RIGHT_MONGON = null;
            ExcelCreateSetValue.UCHI_FOOTER_COMENT = null;
            ExcelCreateSetValue.FOOTER_FONT_KBN = null;

            ExcelCreateSetValue.UCHI_FOOTER_PAGETYPE_KBN = null;
            ExcelCreateSetValue.UCHI_FOOTER_GAZO_BINARY = null;
            ExcelCreateSetValue.UCHI_FOOTER_GAZO_ICHI = null;
            ExcelCreateSetValue.PAGETYPE_KASENN_FLG = true;
            ExcelCreateSetValue.KJN_SUMENSEKI_KANZAN_FLG = false;
            ExcelCreateSetValue.KJN_MENSEKI_RENDO_KBN = null;
            ExcelCreateSetValue.KIJUN_SU = null;
            ExcelCreateSetValue.KJN_SUTANI_KBN = null;
            ExcelCreateSetValue.KJN_SU_TANKA_INJI_FLG = false;
            ExcelCreateSetValue.TANI_SU_INJIICHI_FLG = null;
            ExcelCreateSetValue.RETSU_TUKATANI_INJI_KBN = 0;
            ExcelCreateSetValue.JYODAN_INJI_FLG = true;
            // This flag follows the summary-expression title option chosen in DataExportInf rather
            // than a fixed value.
            ExcelCreateSetValue.TEKIYO_JYOGE_INJI_FLG = DataExportInf.SummaryExpressionTitle;
            ExcelCreateSetValue.TEKIYO_DOITSUPAGE_INJI_FLG = true;
            ExcelCreateSetValue.SU_ZEROGYO_INJI_FLG = true;
            ExcelCreateSetValue.TANKA_KG_KUGIRI_INJI_FLG = null;
            ExcelCreateSetValue.MAINASU_HYOJI_KBN = 2;
            ExcelCreateSetValue.SHOSUIKA_ZERO_INJI_KBN = 0;
            ExcelCreateSetValue.SU_SHOSU_INJI_FLG = true;
            ExcelCreateSetValue.RANGAI_PAGEKEI_INJI_FLG = false;
            ExcelCreateSetValue.KEIGYO_TANKA_INJI_FLG = false;
            ExcelCreateSetValue.KOSEIHI_INJI_FLG = false;
            // These hierarchy and total-line wording settings come from the chosen print format,
            // so changing the selected format changes how totals and names are labelled.
            ExcelCreateSetValue.DAI1_BUKKEN_NM_KBN = selectPageSetei.DAI1_BUKEN_NM_KBN;
            ExcelCreateSetValue.NEBIKI_KOMOKU_NM = selectPageSetei.NEBIKI_KOMOKU_NM;
            ExcelCreateSetValue.UCHI_KIGO_INJI_KBN = selectPageSetei.UCHI_KIGO_INJI_KBN;
            ExcelCreateSetValue.OUCHI_TANIISSHIKI_INJI_FLG = false;
            ExcelCreateSetValue.OUCHI_KEIGYO_HYOGEN_KBN = selectPageSetei.OUCHI_KEIGYO_HYOGEN_KBN;
            ExcelCreateSetValue.OUCHI_TANI_DOJYOHYOGEN_KBN = 0;
            ExcelCreateSetValue.UCHI_ZERO_INJI_FLG = false;
            ExcelCreateSetValue.UCHI_KYOTSUKOUHI_INJI_FLG = false;
            ExcelCreateSetValue.UCHI_TANI_DOJYO_FLG = false;
            ExcelCreateSetValue.UCHI_TANIISSHIKI_INJI_FLG = false;
            ExcelCreateSetValue.UCHI_KEIGYO_HYOGEN_KBN = selectPageSetei.UCHI_KEIGYO_HYOGEN_KBN;
            ExcelCreateSetValue.MEI_ZERO_INJI_FLG = false;
            ExcelCreateSetValue.MEI_KGTAISHOGAI_NM_INJI_KBN = 1;
            ExcelCreateSetValue.MEI_NM_DOJYOHYOGEN_KBN = 0;
            ExcelCreateSetValue.MEI_TEKIYO_DOJYOHYOGEN_KBN = 0;
            ExcelCreateSetValue.MEI_BUI_DOJYOHYOGEN_KBN = 0;
            ExcelCreateSetValue.MEI_TANI_DOJYOHYOGEN_KBN = 0;
            ExcelCreateSetValue.MEI_BUI_INJI_FLG = true;
            ExcelCreateSetValue.MEI_TANI_CENTERING_FLG = false;
            ExcelCreateSetValue.MEI_TANIISSHIKI_INJI_FLG = false;
            ExcelCreateSetValue.MEI_KEIGYO_HYOGEN_KBN = selectPageSetei.MEI_KEIGYO_HYOGEN_KBN;
            ExcelCreateSetValue.SETSUBI_SEKO_INJI_KBN = 3;
            ExcelCreateSetValue.SETSUBI_YOTO_INJI_KBN = 3;
            ExcelCreateSetValue.KARAMEISAIGYO_INJI_FLG = true;
            // With the MULTI option code, the blank-line setting for detail titles comes from the
            // chosen format; the (bool) cast requires that value to be non-null. Otherwise the
            // OyaNmKuhakuSetup1 check box decides it.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MULTI)
            {
                ExcelCreateSetValue.MEI_TITLE_JIGYOKUHAKU_FLG = (bool)selectPageSetei.MEI_TITLE_JIGYOKUHAKU_FLG;
            }
            else
            {
                // A null IsChecked state falls to the else branch, so an undetermined check box
                // counts as unchecked.
                if (OyaNmKuhakuSetup1.IsChecked == true)
                {
                    ExcelCreateSetValue.MEI_TITLE_JIGYOKUHAKU_FLG = true;
                }
                else
                {
                    ExcelCreateSetValue.MEI_TITLE_JIGYOKUHAKU_FLG = false;
                }
            }

            ExcelCreateSetValue.MEI_SHOKEI_SEIGYO_KBN = 4;
            ExcelCreateSetValue.ISSHIKI_KONKYO_PRT_KBN = 0;
            ExcelCreateSetValue.BESSHIMEI_TANISU_INJI_FLG = true;
            ExcelCreateSetValue.KENCHIKU_BIKO_INJI_KBN = 0;
            ExcelCreateSetValue.SU_KEISANSHIKI_JYODAN_FLG = false;
            ExcelCreateSetValue.SU_KEISANSHIKI_GEDAN_FLG = false;
            // Only the grouping sheets (OUCHIWAKE, UCHIWAKE, MEISAI) are switched on; the
            // cover-type and outline sheets are switched off for this export.
            ExcelCreateSetValue.KAGAMI_TYPE_KBN = 2;
            ExcelCreateSetValue.KAGAMI_OUTPUT_FLG = false;
            ExcelCreateSetValue.YOKOSHO_OUTPUT_FLG = false;
            ExcelCreateSetValue.OUCHIWAKE_OUTPUT_FLG = true;
            ExcelCreateSetValue.UCHIWAKE_OUTPUT_FLG = true;
            ExcelCreateSetValue.MEISAI_OUTPUT_FLG = true;
            //改ページ毎の別紙出力の時は、改ページ毎の「改ページ毎」チェックをOFFにする。
            if (besshioutOrder2.IsChecked == true)
            {
                ExcelCreateSetValue.KAIMEISAI_OUTPUT_FLG = false;   //"改ページ毎出力"フラグOFF。
            }
            else
            {
                ExcelCreateSetValue.KAIMEISAI_OUTPUT_FLG = true;    //"改ページ毎出力"フラグON。
            }
            // Any detail level other than 0 turns on output of the second and third detail levels;
            // level 0 turns it off.
            ExcelCreateSetValue.NIJISANJMEISAI_OUTPUT_FLG = ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_LEVEL_KBN == 0 ? false : true;
            ExcelCreateSetValue.HYOSHI_INJI_KBN = 0;
            ExcelCreateSetValue.PAGESHITEI_KAISHI = null;
            ExcelCreateSetValue.PAGESHITEI_SHURYO = null;
            ExcelCreateSetValue.PAGESHITEI_SENTO_INJI_FLG = false;
            ExcelCreateSetValue.PAGESHITEI_HENKO_PAGE = null;


            //ツイン対応
            ExcelCreateSetValue.selectDetailsLevel = DataExportInf.SelectDetailsLevel;
            // The breakdown numbers come from the export options in DataExportInf.
            ExcelCreateSetValue.uchiwakeNoList = DataExportInf.UchiwakeNoList;
            // When the selected-print option is checked, the numbers ticked in the breakdown tree
            // are passed, and SENTO_INJI_TSUBAN_FLG is set; otherwise the list is null and that
            // flag keeps whatever value DObjExcelCreate starts with.
            if (uPrint_Select.IsChecked == true)
            {
                ExcelCreateSetValue.uchiwakeShiteiNoList = uchiwakeTreeShitei;
                ExcelCreateSetValue.SENTO_INJI_TSUBAN_FLG = true;
            }
            else
            {
                ExcelCreateSetValue.uchiwakeShiteiNoList = null;
            }
            // The remaining export options and the shared print, hierarchy and remarks settings
            // are handed over as references taken from this screen's fields.
            ExcelCreateSetValue.dataOffer = DataExportInf.DataOffer;
            ExcelCreateSetValue.totalComment = DataExportInf.TotalComment;
            ExcelCreateSetValue.meisaiSyokei = DataExportInf.DetailRow2;
            ExcelCreateSetValue.detailComment = DataExportInf.DetailComment;
            ExcelCreateSetValue.selectInequality = DataExportInf.SelectInequality;
            ExcelCreateSetValue.printIshikiSetei = this.printIshikiSetei;
            ExcelCreateSetValue.printSeteiDetail = misumoriPrintSeteiData.printSeteiDatail;
            ExcelCreateSetValue.printKaisoSetei = misumoriPrintSeteiData.printKaisoSetei;
            ExcelCreateSetValue.UdtMstPrintBikoSetei = misumoriPrintSeteiData.printBikoSetei;

            // The template workbook path comes from selectOutPutFileSheet, and the sheet name is
            // the text of the item chosen in the sheet selector, so a sheet must be selected
            // before this runs.
            ExcelCreateSetValue.TemplateFile = new System.IO.FileInfo(this.ExcelExportInfo.selectOutPutFileSheet);
            ExcelCreateSetValue.TemplateSheet = selectOutputFileSheet.SelectedItem.ToString();
            // PdfFlag is false because this path writes an Excel file.
            ExcelCreateSetValue.PdfFlag = false;
            ExcelCreateSetValue.DISP_FLG = ExcelExportInfo.viewUdtExcelTeikyo.DISP_FLG;
            ExcelCreateSetValue.ioBukenSetei = this.bukenSetei;
            ExcelCreateSetValue.ioBukenSeteiDetail = this.bukenSeteiDetail;
            // Each radio button or check box becomes a true/false flag; a null IsChecked state
            // gives false.
            if (PageNoOrder2.IsChecked == true)
            {
                ExcelCreateSetValue.PAGE_NO_FLG = true;
            }
            else
            {
                ExcelCreateSetValue.PAGE_NO_FLG = false;
            }
            if (KingakuSetMode.IsChecked == true)
            {
                ExcelCreateSetValue.TNKG_HYOJIKIRIKAE_FLG = true;
            }
            else
            {
                ExcelCreateSetValue.TNKG_HYOJIKIRIKAE_FLG = false;
            }
            ExcelCreateSetValue.MEISAI_KAISOU_KEIHYOGEN_MEISYO = selectPageSetei.MEISAI_KAISOU_KEIHYOGEN_MEISYO;
            ExcelCreateSetValue.MEISAI_KAISOU_KEIHYOGEN_KIKAKU = selectPageSetei.MEISAI_KAISOU_KEIHYOGEN_KIKAKU;
            ExcelCreateSetValue.DAIICHI_KAISOU_KEIHYOGEN_MEISYO = selectPageSetei.DAIICHI_KAISOU_KEIHYOGEN_MEISYO;
            ExcelCreateSetValue.DAIICHI_KAISOU_KEIHYOGEN_KIKAKU = selectPageSetei.DAIICHI_KAISOU_KEIHYOGEN_KIKAKU;
            ExcelCreateSetValue.DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO = selectPageSetei.DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO;
            ExcelCreateSetValue.DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU = selectPageSetei.DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU;
            ExcelCreateSetValue.BESHI_KEIGYO_HYOGEN_KBN = selectPageSetei.BESHI_KEIGYO_HYOGEN_KBN;
            ExcelCreateSetValue.BESHI_KEIHYOGEN_MEISYO = selectPageSetei.BESHI_KEIHYOGEN_MEISYO;
            ExcelCreateSetValue.BESHI_KEIHYOGEN_KIKAKU = selectPageSetei.BESHI_KEIHYOGEN_KIKAKU;
            // This value is read from the first format in printsetei, not from selectPageSetei, so
            // it does not follow the format chosen above.
            ExcelCreateSetValue.BIKO_PAGE_INJI_ICHI_KBN = misumoriPrintSeteiData.printsetei.FirstOrDefault().BIKO_PAGE_INJI_ICHI_KBN;
            // The second format-setting option maps to code 1, and any other state maps to 0.
            if (shoshikiSetup2.IsChecked == true)
            {
                ExcelCreateSetValue.SHOSHIKI_SETEI_KBN = 1;
            }
            else
            {
                ExcelCreateSetValue.SHOSHIKI_SETEI_KBN = 0;
            }
            // This is the only value taken from the exportInfo argument.
            ExcelCreateSetValue.KAMOKUBETSU_MODE = exportInfo.KamokubetsuMode;

            // エクセルファイル作成クラス呼び出し
            DObjExcelFileExport dObjExportExcel = new DObjExcelFileExport();
            // The export object bundles the returned data, the settings built above and the
            // project, name-master and symbol data held by this screen.
            dObjExportExcel.DatateikyoRet = datateikyoRet;
            dObjExportExcel.ExcelCreateSetValue = ExcelCreateSetValue;
            dObjExportExcel.ProjectBukenInf = this.projectBukenInf;
            dObjExportExcel.HanyoNameMaster = this.hanyoNameMaster;
            dObjExportExcel.UchiwakeKigoListRet = this.misumoriPrintSeteiData.kigoInfo;
            // No cover data is passed, and the cover print page is 0.
            dObjExportExcel.DataTekiyoHyoshi = null;
            dObjExportExcel.HyoshiPrintPage = 0;
            dObjExportExcel.BukenSetei = this.bukenSetei;
            dObjExportExcel.KaiPageRowGetFlg = false;  //帳票選択画面から遷移しているので常時False

            // The unit-price display choice is written to the user settings, with an unset check
            // box stored as false.
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.ISHIKI_TANKA_HYOJI = KingakuSetMode.IsChecked ?? false; // 更新
            // Called with the completed settings, after every field above has been set and before
            // the export object is created.
            getInitGroupCodeStart(ExcelCreateSetValue);

            // 見積書出力機能呼び出し
            K_ESCOMPASS_CLIENT.Model.H040_ExcelFileExport excelFileExport = new K_ESCOMPASS_CLIENT.Model.H040_ExcelFileExport(dObjExportExcel);
            // Stays false unless the copy to the destination completes.
            bool isResult = false;
            try
            {
                // On failure an error dialog is shown and false is returned; the finally block
                // still runs and removes the temporary directory.
                if (!excelFileExport.CreateExcelFile())
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                try
                {
                    // The last argument allows overwriting, so an existing file at the save path
                    // is replaced.
                    excelFileExport.TempFile.CopyTo(saveUseFile.FullName, true);
                    // The result is set to true once CreateExcelFile and the copy have succeeded;
                    // a failed copy leaves it false and the caller reports the error.
                    isResult = true;
                    // The temporary file is deleted only after isResult is set, so an error here
                    // is caught and leaves the result true.
                    excelFileExport.TempFile.Delete();
                }
                catch (Exception)
                {
                    // 保存失敗
                }
            }
            finally
            {
                // The temporary directory and everything in it are removed recursively; an error
                // during removal is swallowed and does not change the returned result.
                try
                {
                    // 一時フォルダの削除
                    excelFileExport.TempDirectory.Delete(true);
                }
                catch (Exception)
                {
                    // 削除失敗
                }
            }
            // The method returns true only when CreateExcelFile succeeded. It returns false when
            // creation or the copy to the destination failed.
            return isResult;
        }
    }
}
