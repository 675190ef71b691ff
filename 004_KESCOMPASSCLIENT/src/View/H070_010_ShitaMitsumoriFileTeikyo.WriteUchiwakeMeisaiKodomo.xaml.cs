/*
 * Writes breakdown detail sheets of an Excel quote workbook through the shared objExcelOutput
 * writer. Each method here addresses cells by position and checks the writer's ErrorNo after its
 * calls. write_UchiwakeMeisai_Kodomo selects a sheet named "内訳明細_" plus a suffix, copies template
 * rows, and fills the project-name formula, the breakdown label and the detail rows. It then
 * copies spare rows, unlocks and formats them, sets an amount formula per row and a SUM total, and
 * in cloud mode trims unused template rows. write_MeisaiRecord writes quote records from row 4
 * downward, using excel_row_copy to keep a template row ahead of each one. create_hashTable and
 * create_hashTableKamokubetsu turn breakdown and work-type names into sheet-name parts that leave
 * room for the "内訳明細_" prefix.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using JalvoRia.ExcelCreator;
    using JalvoRia.ExcelCreator.Xlsx;
    using IG_CLIENT_CUSTOM;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using K_COLLECTION_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using System.Data;
    using System.Net.Http;
    using System.Windows.Threading;

    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// Returns true once the whole sheet is written, or false at the first writer error; later
        /// steps are then not run, so a failed sheet can be left partly filled.
        /// </summary>
        private bool write_UchiwakeMeisai_Kodomo(
            IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param,
            string uchiwakeName_sheet_param,
            UdtReadUchiwakeTreeRet uchiwakeTree_param,
            string uchiwake_subName)
        {
            var intRetSheetNo = new int?();

            // Number of spare rows added after the written details; outside cloud mode the full
            // meisaiTsuikaGyosu is used.
            int tsuikaGyosu = this.meisaiTsuikaGyosu;
            // Cloud companies take their spare-row count from meisaiTsuikaGyosu_Elleza minus
            // one, so that the spare rows never reach template cells that already hold numbers.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.クラウド会社)
            {
                //クラウドの場合は追加行を1減らしてBlobStrageにあるテンプレートサイズの都合上数値を書いているセルに書かないようにする
                tsuikaGyosu = (this.meisaiTsuikaGyosu_Elleza) - 1;
            }

            #region 工事情報設定
            // The sheet is found by its full name, e.g. suffix "ABC" gives "内訳明細_ABC"; the
            // returned index is nullable and is unwrapped with .Value when it is made the current
            // sheet, so ErrorNo is checked before that.
            intRetSheetNo = objExcelOutput.SheetNo2("内訳明細_" + uchiwakeName_sheet_param);
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }

            #region 行挿入
            /// シートインデックス指定
            objExcelOutput.SheetNo = intRetSheetNo.Value;
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }

            /// 行コピー
            if (this.excel_row_copy(3, 4, 1) == false)
            {
                // Row 3 is copied onto row 4 once before any cell is written; a failed copy ends
                // the method before any cell is written.
                return false;
            }
            #endregion

            #region 工事情報設定
            // E6に物件名設定
            string pos_e6 = ExcelUtility.Point2Alphabet(new System.Drawing.Point(5, 6));
            // Cell (0,1) gets a formula pointing at E6 of the '見積依頼' sheet, so the project name
            // follows that sheet; PROJECT_NM is passed to Func alongside the formula.
            objExcelOutput.Pos(0, 1).Func("='見積依頼'!" + pos_e6, this.ioProjectBukenInf.PROJECT_NM);
            #endregion

            #region 内訳名設定
            // 内訳名の場合
            string uchiwakeName_path = uchiwakeTree_param.UCHIWAKE_NM_PATH.Replace("/", "-");
            // 内訳パスの先頭が"-"の場合
            uchiwakeName_path = (uchiwakeName_path.Substring(0, 1) == "-") ? uchiwakeName_path.Substring(1) : uchiwakeName_path;

            // By this point every "/" in the path is a "-" and one leading "-" has been dropped,
            // e.g. "/A/B" becomes "A-B"; uchiwake_subName is appended straight after with no
            // separator.
            uchiwakeName_path += uchiwake_subName;

            // The label is the breakdown name followed by the path in 【】, e.g. name "Wall" with
            // path "A-B" gives "Wall【A-B】".
            objExcelOutput.Pos(2, 3).Value = uchiwakeTree_param.UCHIWAKE_NM + "【" + uchiwakeName_path + "】";
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }
            objExcelOutput.Pos(2, 3).Attr.FontStyle = (JalvoRia.ExcelCreator.FontStyle)1;
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }
            #endregion

            // 明細書き込み
            int? intRetRow = this.write_MeisaiRecord_Kodomo(ioShitamitsumoriList_param);

            // Null is the failure signal from write_MeisaiRecord_Kodomo; otherwise the returned
            // row is the first row of the spare-row block and of the formula loop below.
            if (intRetRow == null)
            {
                return false;
            }
            #endregion

            #region 追加行＆受付けNO挿入
            // 追加行挿入
            if (this.excel_row_copy(intRetRow.Value, intRetRow.Value + 1, tsuikaGyosu) == false)
            {
                // The row at intRetRow is chain-copied tsuikaGyosu times into the rows under it; a
                // count of zero or less copies nothing and succeeds.
                return false;
            }

            // 受付けNO
            objExcelOutput.Pos(10, 3).Value = this.shitaMitumoriFileSearchInf.bukenNo;
            // Cells (10,3) and (11,3) receive the reception number and the breakdown number.
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }
            //内訳No追加
            objExcelOutput.Pos(11, 3).Value = uchiwakeTree_param.UCHIWAKE_NO;
            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }
            #endregion

            #region  合計欄 数式セット
            // Nullable addition: end row = returned row + spare count, e.g. 12 + 5 = 17, so the
            // loop below covers rows 12 to 17, six rows in all.
            var intRetBackMeisaiEndRow = intRetRow + tsuikaGyosu;

            // The added-row colour is parsed from a resource string as a signed 32-bit ARGB value;
            // int.Parse throws if the text is not a number.
            System.Drawing.Color colorAdd = System.Drawing.Color.FromArgb(int.Parse(K_ESCOMPASS_CLIENT.Resource.Values.GYOSHA_ADDED_ROW_COLOR));

            // With a null rounding code the format is built once and reused for every row;
            // string.Format fills its placeholder with the row number.
            string formula_string = makeKingakuFormulaFormat(null);

            for (int row = intRetRow.Value; row <= intRetBackMeisaiEndRow; row++)
            {
                // Columns 0 to 9 of every row are unlocked so they stay editable when the sheet is
                // protected; several columns also get an alignment set by enum value.
                objExcelOutput.Pos(0, row).Attr.Locked = false;
                objExcelOutput.Pos(0, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(1, row).Attr.Locked = false;
                objExcelOutput.Pos(2, row).Attr.Locked = false;
                objExcelOutput.Pos(3, row).Attr.Locked = false;
                objExcelOutput.Pos(3, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(4, row).Attr.Locked = false;
                objExcelOutput.Pos(4, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(5, row).Attr.Locked = false;
                objExcelOutput.Pos(5, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(5, row).Attr.HorizontalAlignment = (JalvoRia.ExcelCreator.HorizontalAlignment)22;
                objExcelOutput.Pos(6, row).Attr.Locked = false;
                objExcelOutput.Pos(6, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(7, row).Attr.Locked = false;
                objExcelOutput.Pos(7, row).Attr.VerticalAlignment = (JalvoRia.ExcelCreator.VerticalAlignment)3;
                objExcelOutput.Pos(8, row).Attr.Locked = false;
                objExcelOutput.Pos(9, row).Attr.Locked = false;

                // ErrorNo is read once after the whole group of unlock and alignment settings, not
                // after each setting.
                if (this.objExcelOutput.ErrorNo != ErrorNo.NONE)
                {
                    return false;
                }

                // クラウドは背白を使用する
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.クラウド会社)
                {
                    // In cloud mode only columns 1 to 5 and 8 get the added-row colour; columns 0,
                    // 6, 7 and 9 keep their existing colour.
                    objExcelOutput.Pos(1, row).Attr.BackColor = colorAdd;
                    objExcelOutput.Pos(2, row).Attr.BackColor = colorAdd;
                    objExcelOutput.Pos(3, row).Attr.BackColor = colorAdd;
                    objExcelOutput.Pos(4, row).Attr.BackColor = colorAdd;
                    objExcelOutput.Pos(5, row).Attr.BackColor = colorAdd;
                    objExcelOutput.Pos(8, row).Attr.BackColor = colorAdd;

                    if (this.objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return false;
                    }
                }

                // Each row's amount cell gets the shared formula with row + 1 substituted, the
                // same offset write_MeisaiRecord uses with Kikaku + 1.
                objExcelOutput.Pos(7, row).Func(string.Format(formula_string, row + 1), null);
                if (this.objExcelOutput.ErrorNo != ErrorNo.NONE)
                {
                    return false;
                }
            }

            // 合計欄
            string pos_sumStart = ExcelUtility.Point2Alphabet(new System.Drawing.Point(7, 4));
            string pos_sumEnd = ExcelUtility.Point2Alphabet(new System.Drawing.Point(7, intRetBackMeisaiEndRow.Value));
            // The total at (7,1) sums from Point(7,4) down to the end row, so it covers the detail
            // rows and the spare rows; the formula is written as text starting with "=".
            objExcelOutput.Pos(7, 1).Value = "=SUM(" + pos_sumStart + ":" + pos_sumEnd + ")";
            if (this.objExcelOutput.ErrorNo != ErrorNo.NONE)
            {
                return false;
            }

            #endregion

            // クラウドの場合はテンプレートの余った行を削除する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.クラウド会社)
            {
                // Cloud only: leftover template rows are deleted, e.g. meisaiTemplateLastGyosu 100
                // with end row 40 deletes 59 rows starting at row 41; an end row of 99 or more
                // deletes nothing.
                if (intRetBackMeisaiEndRow.Value < this.meisaiTemplateLastGyosu - 1)
                {
                    objExcelOutput.RowDelete(intRetBackMeisaiEndRow.Value + 1, this.meisaiTemplateLastGyosu - intRetBackMeisaiEndRow.Value - 1);
                }
                if (this.objExcelOutput.ErrorNo != ErrorNo.NONE)
                {
                    return false;
                }
            }

            return true;
        }

        // excel用行コピー処理
        private bool excel_row_copy(int copyMoto, int copySaki, int copyKaisu)
        {
            // Each pass copies copyMoto onto copySaki and then moves both down one row, so each
            // copy is the source of the next: (5, 6, 3) copies 5→6, 6→7, 7→8. A zero or negative
            // count skips the loop and returns true.
            int intLoop = 0;

            for (intLoop = 0; intLoop < copyKaisu; intLoop++)
            {
                objExcelOutput.RowCopy(copyMoto, copySaki);
                if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                {
                    return false;
                }

                copyMoto++;
                copySaki++;
            }
            return true;
        }

        // 内訳用ハッシュテーブルを作成
        private Dictionary<long, string> create_hashTable()
        {
            // Keyed by UCHIWAKE_NO; Add throws ArgumentException on a repeated key, and .Value
            // throws when UCHIWAKE_NO is null.
            Dictionary<long, string> nameHash = new Dictionary<long, string>();

            var maxlength = new int?();
            string name = "";

            foreach (var uchiwakeTreeRet in this.shitaMitumoriFileSearchInf.uchiwakeTree)
            {
                name = "";
                name = ExcelUtility.UpdateExcelSheetName(uchiwakeTreeRet.UCHIWAKE_NM);
                name = name.Replace(" ", "");        // 半角スペースを削除　2018/06/04
                name = name.Replace("　", "");
                name = name.Replace(Environment.NewLine, "");        // 改行コード削除

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.クラウド会社)
                {
                    // In cloud mode with more than one breakdown, a name equal to
                    // TEMPLATE_SHEET_NAME_GOUKEI gets "_1" appended so it differs from that
                    // template name; with a single breakdown the name is kept.
                    if (this.shitaMitumoriFileSearchInf.uchiwakeTree.Count > 1)
                    {
                        if (name == TEMPLATE_SHEET_NAME_GOUKEI)
                        {
                            name += "_1";
                        }
                    }
                }

                nameHash.Add(uchiwakeTreeRet.UCHIWAKE_NO.Value, name);
            }

            // The five characters of "内訳明細_" are reserved, so the prefixed name stays within
            // sheetNameMaxlength, e.g. a limit of 31 leaves 26.
            maxlength = this.sheetNameMaxlength - "内訳明細_".Length;

            // CreateExcelSheetName builds the final names using the UNDER_SCORE type and that
            // limit; the "as" cast yields null if the returned object is not a Dictionary<long,
            // string>.
            return ExcelUtility.CreateExcelSheetName((IDictionary<long, string>)nameHash, ExcelUtility.EXCEL_SHEET_TYPE.UNDER_SCORE, maxlength.Value) as Dictionary<long, string>;
        }

        //////////////////
        //工種別用ハッシュ
        //////////////////
        private Dictionary<string, string> create_hashTableKamokubetsu()
        {
            // Same steps as create_hashTable, but over KamokubetsuTree, with KAMOKU_NM as the name
            // and the string KAMOKU_CD as the key; a repeated code makes Add throw.
            Dictionary<string, string> nameHash = new Dictionary<string, string>();

            var maxlength = new int?();
            string name = "";

            foreach (var KamokubetsuMeisaiTreeRet in this.shitaMitumoriFileSearchInf.KamokubetsuTree)
            {
                name = "";
                name = ExcelUtility.UpdateExcelSheetName(KamokubetsuMeisaiTreeRet.KAMOKU_NM);
                name = name.Replace(" ", "");        // 半角スペースを削除　2018/06/04
                name = name.Replace("　", "");
                name = name.Replace(Environment.NewLine, "");        // 改行コード削除

                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.クラウド会社)
                {
                    // The "_1" rule here counts KamokubetsuTree entries, not breakdown entries.
                    if (this.shitaMitumoriFileSearchInf.KamokubetsuTree.Count > 1)
                    {
                        if (name == TEMPLATE_SHEET_NAME_GOUKEI)
                        {
                            name += "_1";
                        }
                    }
                }

                nameHash.Add(KamokubetsuMeisaiTreeRet.KAMOKU_CD, name);
            }

            maxlength = this.sheetNameMaxlength - "内訳明細_".Length;

            return ExcelUtility.CreateExcelSheetName((IDictionary<string, string>)nameHash, ExcelUtility.EXCEL_SHEET_TYPE.UNDER_SCORE, maxlength.Value) as Dictionary<string, string>;
        }

        /// <summary>
        /// 明細書き込み処理
        /// </summary>
        /// <param name="ioShitamitsumoriList_param"></param>
        /// <returns></returns>
        private int? write_MeisaiRecord(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param)
        {
            string buiName = null;
            string meishoriName = null;
            List<string> tekiyoList = new List<string>();
            decimal? mesaiRyo;
            string tani = null;
            string bikou = null;
            long? rennban;

            var intRetGyo = new int?();
            // Running counter handed to write_OneMeisai_ManyLine, starting at 1 and advanced by
            // each written record's description-line count.
            int Kankryo = 1;
            // Row index where the next record is written; it starts at 4 and then takes the row
            // write_OneMeisai_ManyLine returns.
            int Kikaku = 4;

            bool? parentFlag;
            List<string> bikolist;
            string kingakuFormCD;
            string kingakuFormulaFormat;
            int? MEISAIZOKUSEIkbn;

            foreach (var ioShitamitsumoriRow in ioShitamitsumoriList_param)
            {
                // The record's ioMeisaiInf entry is matched on BUKEN_NO and MEISAI_NO; the flag is
                // true when that entry has an OYA_MEISAI_NO, and such records produce no row.
                parentFlag = (ioMeisaiInf.FirstOrDefault((x) => x.BUKEN_NO == ioShitamitsumoriRow.BUKEN_NO && x.MEISAI_NO == ioShitamitsumoriRow.MEISAI_NO).OYA_MEISAI_NO != null);

                if (parentFlag == true)
                {
                    continue;
                }

                //子明細、もしくは端数区分行、仮設計算行以外の場合
                MEISAIZOKUSEIkbn = ioMeisaiInf.Where((x) => x.BUKEN_NO == ioShitamitsumoriRow.BUKEN_NO && x.MEISAI_NO == ioShitamitsumoriRow.MEISAI_NO).Select((x) => x.MEISAI_ZOKUSEI_KBN)
                    .FirstOrDefault();

                // Attribute values 3 and 4 produce no row, while a null value is written. Before
                // writing, the current row is copied onto the next, which keeps a template row
                // ready below for the following record.
                if (MEISAIZOKUSEIkbn != 3 && MEISAIZOKUSEIkbn != 4)
                {
                    //行コピー
                    if (this.excel_row_copy(Kikaku, Kikaku + 1, 1) == false)
                    {
                        return null;
                    }

                    // エクセル出力処理

                    buiName = ioShitamitsumoriRow.BUI_NM;

                    meishoriName = null;
                    if (string.IsNullOrEmpty(ioShitamitsumoriRow.MEISAI_NM) == false)
                    {
                        // Only CRLF becomes LF; a null or empty name leaves meishoriName null.
                        meishoriName = ioShitamitsumoriRow.MEISAI_NM.Replace("\r\n", "\n");
                    }

                    // 摘要Newlineを付加したのち、連結する
                    tekiyoList = this.create_TekiyouMeisyo(ioShitamitsumoriRow.TEKIYO_NM, ioShitamitsumoriRow.TEKIYO_KAISHI_KBN);
                    mesaiRyo = ioShitamitsumoriRow.MEISAI_SU;
                    tani = ioShitamitsumoriRow.TANI_NM;

                    bikou = null;
                    bikolist = new List<string>();

                    if (string.IsNullOrEmpty(ioShitamitsumoriRow.MEISAI_BIKO) == false)
                    {
                        // 明細備考をニューラインで分割する
                        bikolist = this.create_Biko(ioShitamitsumoriRow.MEISAI_BIKO);

                        // Only the first remark line goes into the record row; the full list is
                        // also passed to write_OneMeisai_ManyLine.
                        bikou = bikolist[0];
                    }

                    rennban = ioShitamitsumoriRow.MEISAI_NO;

                    /// 部位を出力
                    objExcelOutput.Pos(1, Kikaku).Value = buiName;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }
                    objExcelOutput.Pos(1, Kikaku).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }

                    objExcelOutput.Pos(2, Kikaku).Str = meishoriName;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }
                    objExcelOutput.Pos(2, Kikaku).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }

                    // Kinds 0 to 4 get the quantity only when it is not null; any other kind locks
                    // the quantity cell and writes no value.
                    if (ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 0
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 1
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 2
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 3
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 4)
                    {
                        // 明細量NULLかどうかチェック
                        if (mesaiRyo != null)
                        {
                            objExcelOutput.Pos(4, Kikaku).Value = mesaiRyo;
                            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        // 明細量をロック
                        objExcelOutput.Pos(4, Kikaku).Attr.Locked = true;
                        if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                        {
                            return null;
                        }
                    }

                    // The unit column follows the same kind rule as the quantity column.
                    if (ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 0
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 1
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 2
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 3
                        || ioShitamitsumoriRow.MEISAI_SHUBETSU_KBN == 4)
                    {
                        //単位NULLかどうかチェック
                        if (tani != null)
                        {
                            objExcelOutput.Pos(5, Kikaku).Value = tani;
                            if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                            {
                                return null;
                            }
                        }
                    }
                    else
                    {
                        //単位をロック
                        objExcelOutput.Pos(5, Kikaku).Attr.Locked = true;
                        if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                        {
                            return null;
                        }
                    }

                    // bikou is null whenever MEISAI_BIKO is null or empty.
                    objExcelOutput.Pos(8, Kikaku).Str = bikou;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }
                    objExcelOutput.Pos(8, Kikaku).Attr.Locked = true;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }

                    // MEISAI_NO goes into column 10 of the record row.
                    objExcelOutput.Pos(10, Kikaku).Value = rennban;
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }

                    // The amount formula format depends on the record's KIN_HASU_CHOSEI_CD and is
                    // filled with Kikaku + 1, e.g. row index 4 gives 5.
                    kingakuFormCD = makeKingakuFormulaFormat(ioShitamitsumoriRow.KIN_HASU_CHOSEI_CD);
                    kingakuFormulaFormat = string.Format(kingakuFormCD, Kikaku + 1);
                    objExcelOutput.Pos(7, Kikaku).Func(kingakuFormulaFormat, null);
                    if (objExcelOutput.ErrorNo != ErrorNo.NONE)
                    {
                        return null;
                    }

                    // Unless there is exactly one description line, the row below is chain-copied
                    // once per line, e.g. three lines copy three rows; zero lines copy nothing.
                    if (tekiyoList.Count != 1)
                    {
                        // 行追加して摘要行作成
                        if (this.excel_row_copy(Kikaku + 1, Kikaku + 2, tekiyoList.Count) == false)
                        {
                            return null;
                        }
                    }
                    // The returned row becomes Kikaku, so the next record starts below every line
                    // written for this one; null here aborts the whole method.
                    intRetGyo = write_OneMeisai_ManyLine(Kankryo, Kikaku, tekiyoList, bikolist);
                    if (intRetGyo == null)
                    {
                        return null;
                    }
                    Kankryo += tekiyoList.Count;
                    Kikaku = intRetGyo.Value;
                }
            }

            // intRetGyo stays null until a record is written, so an empty list, or one where every
            // record is skipped, returns null, the same value the error paths return.
            return intRetGyo;
        }
    }
}
