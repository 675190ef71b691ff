/*
 * Writes three master lists (units, unit conversions and labour unit prices) into their own named
 * sheets of a workbook held in excelCreator, and also holds the dialog's sheet removal, value
 * conversion helpers and combo-box syncing. Each output method selects its sheet by name, returns
 * false if its list is null, and otherwise sorts the list by a code. It then copies one template
 * row, pastes it once per record and writes each record's fields into consecutive columns.
 * deleteNonTargetSheet removes the sheets named in deleteSheetList unless every sheet is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using System.Data;
using System.IO;
using JalvoRia.ExcelCreator.Xlsx;
using Microsoft.Win32;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 単位マスタのデータを単位マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputTani_MstData()
        {
            // i is the row index the next record is written to, and also the template row that is
            // copied; j is the column index, reset for each record.
            int i = 1;
            int j = 0;

            // 出力単位マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_TANI_MASTER);

            // The sheet has already been switched before this check, so a null list still leaves
            // this sheet selected when false is returned.
            if (this.tani_Mst == null)
            {
                return false;
            }

            // 単位コード順に並べ替える
            var outputMstList = this.tani_Mst.OrderBy(x => x.TANI_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                // Pastes the copied template row at indices 1 through the record count, so with 3
                // records it is pasted at rows 1, 2 and 3. Those are the same rows the loop below
                // fills, so each data row gets the template's layout. An empty list pastes nothing
                // and still returns true.
                this.excelCreator.RowPaste(r);
            }

            foreach (var model in outputMstList)
            {
                j = 0;

                // Columns follow a fixed order (code, name, then the four flag and number fields),
                // and this order must match the sheet's column layout.
                this.excelCreator.Pos(j, i).Value = model.TANI_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.TANI_NM;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KEN_SHOSU_UMU_FLG;
                j++;

                this.excelCreator.Pos(j, i).Value = model.SIM_SU_RT_UMU_FLG;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KEN_DISP_NO;
                j++;
                
                this.excelCreator.Pos(j, i).Value = model.TANKA_INJI_FLG;
                j++;

                // Moves to the next row, so record n (counting from 0) lands on row index n + 1.
                i++;
            }

            return true;
        }

        /// <summary>
        /// 単位変換マスタのデータを単位変換マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputTaniHenkan_MstData()
        {
            int i = 1;
            int j = 0;

            // 出力単位変換マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_TANI_HENKAN_MASTER);

            // Same sequence as the unit master: select the sheet, return false on null, sort by
            // unit code, then paste the template rows and fill them.
            if (this.taniHenkan_Mst == null)
            {
                return false;
            }

            // 単位コード順に並べ替える
            var outputMstList = this.taniHenkan_Mst.OrderBy(x => x.TANI_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                this.excelCreator.RowPaste(r);
            }

            foreach (var model in outputMstList)
            {
                j = 0;

                // Only two columns are written: the name before conversion, then the unit code it
                // maps to.
                this.excelCreator.Pos(j, i).Value = model.HENKANMAE_TANI_NM;
                j++;

                this.excelCreator.Pos(j, i).Value = model.TANI_CD;
                j++;

                i++;
            }

            return true;
        }

        /// <summary>
        /// 労務単価マスタのデータを労務単価マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputRomuTanka_MstData()
        {
            int i = 1;
            int j = 0;

            // 出力労務単価マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_ROMU_TN_MASTER);

            // Labour unit prices are sorted by KAMOKU_CD, but that field is written to the second
            // column, after SHUMOKU_CD.
            if (this.romuTn_Mst == null)
            {
                return false;
            }

            // 科目コード順に並べ替える
            var outputMstList = this.romuTn_Mst.OrderBy(x => x.KAMOKU_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                this.excelCreator.RowPaste(r);
            }

            foreach (var model in outputMstList)
            {
                j = 0;

                // Six columns per record are written in this order, and the order must match the
                // labour price sheet's layout.
                this.excelCreator.Pos(j, i).Value = model.SHUMOKU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KAMOKU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KOSU_SHUBETSU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.MOTO_ROMU_TN;
                j++;

                this.excelCreator.Pos(j, i).Value = model.HASEISAKI_MEISHO_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.HASEISAKI_TEKIYO_CD;
                j++;

                i++;
            }

            return true;
        }

        private void deleteNonTargetSheet()
        {
            int sheetNo;

            // IsChecked is a nullable bool, so only an explicit true skips deletion; an unchecked
            // or indeterminate box goes on.
            if (this.ChkBox_selectAll.IsChecked == true)
            {
                return;
            }

            // With nothing to delete, returning here leaves every sheet in place.
            if(this.deleteSheetList.Count() == 0)
            {
                return;
            }

            sheetNo = 0;

            // 指定したシート以外は削除する
            foreach (var sheetName in this.sheetNameList)
            {
                // A sheet is deleted only if its name is in both sheetNameList and
                // deleteSheetList.
                foreach (var deleteSheetName in this.deleteSheetList)
                {
                    if (sheetName == deleteSheetName)
                    {
                        // The sheet number is looked up by name just before each deletion, rather
                        // than stored in advance, so positions that shift after earlier deletions
                        // are still found correctly.
                        sheetNo = this.excelCreator.SheetNo2(deleteSheetName);
                        this.excelCreator.DeleteSheet(sheetNo, 1);
                    }
                }
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// オブジェクトをINT?（null）に変換する
        /// </summary>
        /// <param name="boolVal">チェック状態</param>
        /// <returns>null: チェック色,0:チェックなし,1:チェックあり</returns>
        private int? convObjToBool(bool boolVal)
        {
            // Maps true to 1 and false to 0.
            if (boolVal == true)
            {
                return 1;
            }
            else if (boolVal == false)
            {
                return 0;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 単位コードから単位名称に変換する
        /// </summary>
        /// <param name="taniCd">単位コード</param>
        /// <returns>単位名称</returns>
        private string convTaniCdToName(string taniCd)
        {
            var taniName = string.Empty;

            // A code made only of spaces is not empty, so it still reaches the search.
            if (!string.IsNullOrEmpty(taniCd) || !string.IsNullOrWhiteSpace(taniCd))
            {
                // Performs a linear search of mstTaniList and stops at the first match. An empty
                // string is returned when the code is null or empty, or when no entry matches.
                foreach (UdtMstTani model in this.mstTaniList)
                {
                    if (model.TANI_CD == taniCd)
                    {
                        taniName = model.TANI_NM;
                        break;
                    }
                }
            }

            return taniName;
        }

        /// <summary>
        /// 値が0の場合、nullを返す
        /// </summary>
        /// <param name="value">数字</param>
        /// <returns>nullを返す場合、空行</returns>
        private decimal? convZeroCdToSpace(decimal? value)
        {
            decimal? result = null;

            // Null is first treated as 0, so both null and 0 give null and any other value is
            // returned as is. For example, 0 gives null and 12.5 gives 12.5.
            if (this.nullToZero(value) != 0)
            {
                result = value;
            }

            return result;
        }

        /// <summary>
        /// 値がnullの場合、「0」を返す
        /// </summary>
        /// <param name="target">数字</param>
        /// <returns>nullを返す場合、「0」を返す</returns>
        private decimal? nullToZero(decimal? target)
        {
            // Only null is replaced; every non-null value, 0 included, is returned unchanged.
            if(target == null)
            {
                return 0;
            }
            else
            {
                return target;
            }
        }

        /// <summary>
        /// ただし書きコンボボックス　全てに値をセットさせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teiKakeritsu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // コンボボックスのイベントを解除
            this.Cmb_BzMst5.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            // All five combo boxes share this handler. It is detached first so that setting
            // SelectedValue on the other boxes below does not raise the handler again for each of
            // them.
            this.Cmb_TeiKakeMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_GrpMeiTa.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_BukenGaiMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_GentaniMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;

            var target = sender as KComboBox;
            // The value comes from whichever box the user changed. For example, a choice made in
            // Cmb_GrpMeiTa is then copied to all five boxes.
            var value = target.SelectedValue;

            this.Cmb_BzMst5.SelectedValue = value;
            this.Cmb_TeiKakeMst.SelectedValue = value;
            this.Cmb_GrpMeiTa.SelectedValue = value;
            this.Cmb_BukenGaiMst.SelectedValue = value;
            this.Cmb_GentaniMst.SelectedValue = value;

            // コンボボックスのイベントを付ける
            this.Cmb_BzMst5.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            // The handler is attached again only after all five values are set, so the next user
            // change is synced once more.
            this.Cmb_TeiKakeMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_GrpMeiTa.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_BukenGaiMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_GentaniMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
        }
    }
}
