/*
 * Writes one child level of a breakdown into the Excel comparison workbook, and builds sheet-name
 * maps for the breakdown sheets and the per-subject sheets. write_UchiwakeMeisai_Kodomo first
 * selects the sheet named from the prefix and the breakdown name. It then duplicates a two-row
 * template with excel_row_copy, writes the level name, lets write_MeisaiRecord emit the data rows,
 * and adds a subtotal row with SUM formulas and a hair-line border below them. The SUM strings
 * live in class fields and are extended rather than reset, so each call builds on what earlier
 * calls left in cellName_total and its sibling arrays. Each Excel step is followed by a check of
 * objExcelOutput.ErrorNo that returns false on error.
 */
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Constant;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        #region 子階層（Excel）
        /// <summary>
        /// 明細（Excel）の子階層を出力します。
        /// </summary>
        /// <param name="ioShitamitsumoriList_param">一時見積ヘッダー情報列</param>
        /// <param name="uchiwakeName_sheet_param">対象内訳ワークシート名</param>
        /// <param name="uchiwakeTree_param">抽出内訳階層</param>
        /// <returns></returns>
        private bool write_UchiwakeMeisai_Kodomo(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param, string uchiwakeName_sheet_param, UdtReadUchiwakeTreeRet uchiwakeTree_param, string uchiwake_subName, int ctr)
        {
            #region 対象シートの選択
            // Nullable only to receive SheetNo2's result; .Value below is reached only after the
            // error check passes.
            int? sheetno = null;

            // The sheet name uses the same "見積比較表_" prefix that create_hashTable reserves room for
            // when it limits name lengths.
            sheetno = objExcelOutput.SheetNo2("見積比較表_" + uchiwakeName_sheet_param);

            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
            {
                return false;
            }

            // Switching the active sheet makes every later Pos, Cell and RowCopy call act on this
            // sheet.
            objExcelOutput.SheetNo = sheetno.Value;

            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
            {
                return false;
            }
            #endregion

            // With N as UM_ROW_UCWK_KAISO_NM and a count of 1, rows N+1 and N+2 are copied onto
            // N+3 and N+4, repeating the two-row template once for this level.
            if (!excel_row_copy(MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM + 1, MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM + 3, 1))
            {
                return false;
            }

            #region 子階層名の出力
            // Pos takes the column first, then the row; the level name plus uchiwake_subName goes
            // one row above UM_ROW_UCWK_KAISO_NM.
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_SHEET_DATA.UM_COL_UCWK_KAISO_NM, MitsumoriCommon.UM_ROW_SHEET_DATA.UM_ROW_UCWK_KAISO_NM - 1).Str = uchiwakeTree_param.UCHIWAKE_NM + uchiwake_subName;


            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
            {
                return false;
            }
            #endregion

            // setCol starts empty for each level; any entries left by an earlier call are dropped
            // here.
            setCol = new Dictionary<int, int>();
            //データ行書き込み
            int? rowPos = write_MeisaiRecord(ioShitamitsumoriList_param, true);
            // A null position ends the method before any subtotal is written. Otherwise the
            // subtotal goes two rows below the returned position and the border five rows below
            // it.
            if (rowPos == null)
            {
                return false;
            }

            //合計式
            #region 小計行の出力
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_MEISHO, rowPos.Value + 2).Value = "小計";
            // This totalSiki value is provisional: the loop below rewrites the same KG cell when i
            // reaches 10.
            objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, rowPos.Value + 2).Value = totalSiki;
            #endregion
            // Eleven slots are processed; slots 0 to 9 go to repeated column groups and slot 10
            // goes to the KG column.
            for (int i = 0; i < 11; i++)
            {
                // Flg turns true only when a slot has no formula yet and one of its range ends is
                // missing; the slot's subtotal cells are then left blank.
                bool Flg = false;
                // 単価積算見積か判定
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                {
                    // An empty string marks a slot with no formula yet, so the first range opens a
                    // SUM; for example, area1 "E10" and area2 "E20" give "SUM(,E10:E20)".
                    if (string.IsNullOrEmpty(this.cellName_total[i]))
                    {
                        //最初
                        if (!String.IsNullOrEmpty(this.area1[i]) && !String.IsNullOrEmpty(this.area2[i]))
                        {
                            string tmp = "," + this.area1[i] + ":" + this.area2[i];
                            if (string.IsNullOrEmpty(this.cellName_total[i]))
                            {
                                this.cellName_total[i] = "SUM(" + tmp + ")";
                            }
                        }
                        else
                        {
                            // Missing either range end leaves the slot empty, so a later call will
                            // again treat it as the first range.
                            this.cellName_total[i] = String.Empty;
                            Flg = true;
                        }
                    }
                    else
                    {
                        // For a slot that already holds a formula, the new range is appended with
                        // a comma and a closing parenthesis; with neither range end present, only
                        // the parenthesis is appended.
                        if (string.IsNullOrEmpty(this.area1[i]) && string.IsNullOrEmpty(this.area2[i]))
                        {
                            this.cellName_total[i] = this.cellName_total[i] + ")";
                        }
                        else
                        {
                            this.cellName_total[i] = this.cellName_total[i] + "," + this.area1[i] + ":" + this.area2[i] + ")";
                        }

                    }
                    // 行者
                    if (string.IsNullOrEmpty(this.cellName_total_gyosha[i]))
                    {
                        //最初
                        if (!String.IsNullOrEmpty(this.area1_gyosha[i]) && !String.IsNullOrEmpty(this.area2_gyosha[i]))
                        {
                            // The vendor (gyosha) and expense (keihi) strings follow the same
                            // first-or-append rule as cellName_total; any of the three lacking a
                            // first range sets Flg for the whole slot.
                            string tmp = "," + this.area1_gyosha[i] + ":" + this.area2_gyosha[i];
                            if (string.IsNullOrEmpty(this.cellName_total_gyosha[i]))
                            {
                                this.cellName_total_gyosha[i] = "SUM(" + tmp + ")";
                            }
                        }
                        else
                        {
                            this.cellName_total_gyosha[i] = String.Empty;
                            Flg = true;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.area1_gyosha[i]) && string.IsNullOrEmpty(this.area2_gyosha[i]))
                        {
                            this.cellName_total_gyosha[i] = this.cellName_total_gyosha[i] + ")";
                        }
                        else
                        {
                            this.cellName_total_gyosha[i] = this.cellName_total_gyosha[i] + "," + this.area1_gyosha[i] + ":" + this.area2_gyosha[i] + ")";
                        }
                    }
                    // 経費
                    if (string.IsNullOrEmpty(this.cellName_total_keihi[i]))
                    {
                        //最初
                        if (!String.IsNullOrEmpty(this.area1_keihi[i]) && !String.IsNullOrEmpty(this.area2_keihi[i]))
                        {
                            string tmp = "," + this.area1_keihi[i] + ":" + this.area2_keihi[i];
                            if (string.IsNullOrEmpty(this.cellName_total_keihi[i]))
                            {
                                this.cellName_total_keihi[i] = "SUM(" + tmp + ")";
                            }
                        }
                        else
                        {
                            this.cellName_total_keihi[i] = String.Empty;
                            Flg = true;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.area1_keihi[i]) && string.IsNullOrEmpty(this.area2_keihi[i]))
                        {
                            this.cellName_total_keihi[i] = this.cellName_total_keihi[i] + ")";
                        }
                        else
                        {
                            this.cellName_total_keihi[i] = this.cellName_total_keihi[i] + "," + this.area1_keihi[i] + ":" + this.area2_keihi[i] + ")";
                        }
                    }
                }
                else
                {
                    // Outside the tellador option only cellName_total is maintained; the gyosha
                    // and keihi strings are not touched.
                    if (string.IsNullOrEmpty(this.cellName_total[i]))
                    {
                        //最初
                        if (!String.IsNullOrEmpty(this.area1[i]) && !String.IsNullOrEmpty(this.area2[i]))
                        {
                            string tmp = "," + this.area1[i] + ":" + this.area2[i];
                            if (string.IsNullOrEmpty(this.cellName_total[i]))
                            {
                                this.cellName_total[i] = "SUM(" + tmp + ")";
                            }
                        }
                        else
                        {
                            this.cellName_total[i] = String.Empty;
                            Flg = true;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(this.area1[i]) && string.IsNullOrEmpty(this.area2[i]))
                        {
                            this.cellName_total[i] = this.cellName_total[i] + ")";
                        }
                        else
                        {
                            this.cellName_total[i] = this.cellName_total[i] + "," + this.area1[i] + ":" + this.area2[i] + ")";
                        }

                    }
                }

                #region 小計式の出力
                // Slot 10 ignores Flg. It writes a blank when its string is empty and the formula
                // otherwise, either way overwriting the totalSiki written above.
                if (i == 10)
                {
                    objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_KG, rowPos.Value + 2).Value = string.IsNullOrEmpty(cellName_total[i]) ? "" : "=" + cellName_total[i];
                }
                else
                {
                    // 単価積算見積か判定
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                    {
                        // Each slot spans six columns in this layout: slot 2, for example, writes
                        // vendor at column 22, expense at 24 and material total at 26.
                        objExcelOutput.Pos(14 + i * 6, rowPos.Value + 2).Value = (Flg == true) ? "" : "=" + cellName_total[i];  // 材料合計
                        objExcelOutput.Pos(10 + i * 6, rowPos.Value + 2).Value = (Flg == true) ? "" : "=" + cellName_total_gyosha[i];  // 行者
                        objExcelOutput.Pos(12 + i * 6, rowPos.Value + 2).Value = (Flg == true) ? "" : "=" + cellName_total_keihi[i];  // 経費
                    }
                    else
                    {
                        // Outside tellador each slot spans three columns from
                        // UM_COL_GYOSHA1_SATEI_KINGAKU, so slot 2 lands six columns to its right.
                        objExcelOutput.Pos(MitsumoriCommon.UM_COL_RECORD.UM_COL_GYOSHA1_SATEI_KINGAKU + i * 3, rowPos.Value + 2).Value = (Flg == true) ? "" : "=" + cellName_total[i];
                    }
                }
                #endregion
            }

            // ErrorNo is read once, after all eleven slots have been written.
            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
            {
                return false;
            }

            #region 罫線の出力
            string start = "";
            string end = "";
            // The tellador layout is wider, so the border runs to column BQ instead of AM; both
            // start at column B.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // rowPos is nullable, so rowPos + 5 is a lifted addition; it is non-null here
                // because of the earlier check, and the row is three below the subtotal.
                start = "B" + (rowPos + 5).ToString();
                end = "BQ" + (rowPos + 5).ToString();
            }
            else
            {
                start = "B" + (rowPos + 5).ToString();
                end = "AM" + (rowPos + 5).ToString();
            }

            // With rowPos 20 outside tellador, the range "B25:AM25" gets a hair-weight black
            // bottom border.
            objExcelOutput.Cell(start + ":"
              + end).Attr.LineBottom(
              JalvoRia.ExcelCreator.BorderStyle.Line_Hair,
              JalvoRia.ExcelCreator.xlColor.xlBlack);

            if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
            {
                return false;
            }
            #endregion

            return true;
        }
        #endregion

        #region 行コピー
        /// <summary>
        /// 指定された行を指定された回数分上方へコピー・挿入します。
        /// </summary>
        /// <param name="copyMoto">コピー元開始行</param>
        /// <param name="copySaki">コピー先開始行</param>
        /// <param name="copyKaisu">挿入回数</param>
        private bool excel_row_copy(int copyMoto, int copySaki, int copyKaisu)
        {
            #region 行のコピー
            // A copyKaisu of zero or less skips the loop and returns true without copying; each
            // pass copies one pair of rows.
            for (int i = 0; i < copyKaisu; i++)
            {
                // ErrorNo is read once, after both copies of the pair.
                objExcelOutput.RowCopy(copyMoto, copySaki);
                objExcelOutput.RowCopy(copyMoto + 1, copySaki + 1);

                if (objExcelOutput.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.Error_0)
                {
                    return false;
                }

                // Source and target advance by two. With copyMoto 5, copySaki 7 and two passes,
                // rows 5–6 go to 7–8, then 7–8 go to 9–10, so the second pass copies the pair just
                // written.
                copyMoto += 2;
                copySaki += 2;
            }
            #endregion
            return true;
        }
        #endregion
        /// <summary>
        /// シート名作成
        /// </summary>
        /// <returns>ハッシュテーブル</returns>
        private Dictionary<long, string> create_hashTable()
        {
            // Keys are UCHIWAKE_NO values and values are the cleaned names, before the uniqueness
            // and length handling done by CreateExcelSheetName.
            Dictionary<long, string> sheetNameHash = new Dictionary<long, string>();
            int? uchiwakeBikoMaxLength = null;
            foreach (var tree in this.shitaMitumoriFileSearchInf.uchiwakeTree)
            {

                var splitedCode = string.Empty;

                // UpdateExcelSheetName is applied first; then half-width spaces, full-width spaces
                // and Environment.NewLine sequences are removed.
                splitedCode = BRATEFEN.Utility.ExcelUtility.UpdateExcelSheetName(tree.UCHIWAKE_NM);
                splitedCode = splitedCode.Replace(" ", "");
                splitedCode = splitedCode.Replace("　", "");
                splitedCode = splitedCode.Replace(Environment.NewLine, "");

                // Dictionary.Add throws ArgumentException on a repeated UCHIWAKE_NO, and .Value
                // throws InvalidOperationException if a tree entry has no number.
                sheetNameHash.Add(tree.UCHIWAKE_NO.Value, splitedCode);
            }
            // The room left after the six-character prefix "見積比較表_" is the length allowed for each
            // generated name; with a limit of 31 that would leave 25.
            uchiwakeBikoMaxLength = this.sheetNameMaxlength - "見積比較表_".Length;
            // The as cast yields null if CreateExcelSheetName returns something other than a
            // Dictionary<long, string>, so callers receive null rather than an exception.
            return BRATEFEN.Utility.ExcelUtility.CreateExcelSheetName(sheetNameHash, BRATEFEN.Utility.ExcelUtility.EXCEL_SHEET_TYPE.UNDER_SCORE, (int)uchiwakeBikoMaxLength) as Dictionary<long, string>;
        }

        /// <summary>
        /// 科目別内訳Excelのシート別ハッシュテーブルを作る(描画用)
        /// </summary>
        /// <returns>ハッシュテーブル</returns>
        private Dictionary<string, string> create_hashTableKamokubetsu()
        {
            // Same steps as create_hashTable, but keyed by KAMOKU_CD from KamokubetsuTree; Add
            // throws on a repeated code.
            Dictionary<string, string> sheetNameHash = new Dictionary<string, string>();
            int? uchiwakeBikoMaxLength = null;
            foreach (var tree in this.shitaMitumoriFileSearchInf.KamokubetsuTree)
            {
                var splitedCode = string.Empty;

                splitedCode = BRATEFEN.Utility.ExcelUtility.UpdateExcelSheetName(tree.KAMOKU_NM);
                splitedCode = splitedCode.Replace(" ", "");
                splitedCode = splitedCode.Replace("　", "");
                splitedCode = splitedCode.Replace(Environment.NewLine, "");

                sheetNameHash.Add(tree.KAMOKU_CD, splitedCode);
            }
            // The prefix "内訳明細_" is five characters, one fewer than the comparison-sheet prefix,
            // so these names may be one character longer.
            uchiwakeBikoMaxLength = this.sheetNameMaxlength - "内訳明細_".Length;
            // As in create_hashTable, a result of any other type becomes null through the as cast.
            return BRATEFEN.Utility.ExcelUtility.CreateExcelSheetName(sheetNameHash, BRATEFEN.Utility.ExcelUtility.EXCEL_SHEET_TYPE.UNDER_SCORE, (int)uchiwakeBikoMaxLength) as Dictionary<string, string>;
        }
    }
}
