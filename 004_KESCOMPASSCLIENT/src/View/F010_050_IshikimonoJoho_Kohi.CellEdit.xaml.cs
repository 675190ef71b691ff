/*
 * Handles editing of the spread grid spd_ishikiMonoJoho_Kohi. Before an edit, CellBeginEdit saves
 * the old value of column 18, 20 or 8. After the edit, CellEditEnded calls refInputValue to write
 * the value into the matching kohiData record and notes the edited row. It then recomputes the
 * row's amount in column 19 from setsubiKohiData and refreshes the total in row 0. Helpers turn
 * nulls into zero, round, look up names by code and sum kg values, and closing the window asks to
 * save when updateChkFlg is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Data.OleDb;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using K_ESCOMPASS_CLIENT_USER;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_050_IshikimonoJoho_Kohi.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_050_IshikimonoJoho_Kohi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// kgを90ケタ、0ケタの２種類を算出
        /// </summary>
        /// <param name="meisai_Detail_90">工数内訳明細データ（小口計算数量付）</param>
        private void getKg(List<UdtIOMeisaiDetailYuko> meisai_Detail_90)
        {
            // Both totals start at 0, and null entries or null MEISAI_KG values add nothing.
            // total_90 is the sum of MEISAI_KG over the list passed in.
            decimal? total_90 = 0;
            decimal? total_0 = 0;
            List<long?> hasei_list = new List<long?>();


            foreach (UdtIOMeisaiDetailYuko data in meisai_Detail_90)
            {
                if (data != null)
                {
                    total_90 = total_90 + nullDecToZero(data.MEISAI_KG);
                }
                else { total_90 = total_90 + 0; }
            }

            // total_0 takes the distinct HASEI_SAKI_MEISAI_NO values of kohiDetailListMoto and
            // sums MEISAI_KG over every meisaiDetailYukoListMoto record with that MEISAI_NO. For
            // example, ids [5,5,7] become {5,7}, and records (5, 10 kg) and (7, 2.5 kg) give 12.5.
            hasei_list = simulationCalcData.kohiDetailListMoto.Select(a => a.HASEI_SAKI_MEISAI_NO).ToList();
            hasei_list = hasei_list.Select(data => data).Distinct().ToList();
            foreach (long? item in hasei_list)
            {
                foreach (UdtIOMeisaiDetailYuko data in simulationCalcData.meisaiDetailYukoListMoto)
                {
                    if (data != null)
                    {
                        if (item == data.MEISAI_NO)
                        {
                            total_0 = total_0 + nullDecToZero(data.MEISAI_KG);
                        }
                    }
                    else { total_0 = total_0 + 0; }
                    
                }
            }

            // The results go into fields rather than being returned.
            Total_fromKG_0 = total_0;
            Total_fromKG_90 = total_90;
        }

        /// <summary>
        /// セルが編集前の状態
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spd_ishikiMonoJoho_Kohi_CellBeginEdit(object sender, SpreadCellBeginEditEventArgs e)
        {
            KSpreadGrid kspread = (KSpreadGrid)sender;
            CellPosition pos = e.CellPosition;

            //掛率のアップダウン判定
            if (pos.Column == 18 || pos.Column == 20 || pos.Column == 8)
            {
                if (pos.Column == 18)
                {
                    oldNETkakeritsu = (decimal?)kspread.Cells[pos.Row, pos.Column].Value;
                }
                if (pos.Column == 20)
                {
                    oldNETromutanka = (decimal?)kspread.Cells[pos.Row, pos.Column].Value;
                }
                if (pos.Column == 8)
                {
                    oldYakanWarimashiRt = (decimal?)kspread.Cells[pos.Row, pos.Column].Value;
                }
            }
        }

        /// <summary>
        /// 夜間連動情報格納
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spd_ishikiMonoJoho_Kohi_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            KSpreadGrid kspread = (KSpreadGrid)sender;

            bool isyukkinbi = true;
            string strSo = string.Empty;

            // A cancelled edit changes no data, lists or flags.
            if (e.EditAction == SpreadEditAction.Cancel)
                return;

            // スプレッドの位置
            CellPosition pos = e.CellPosition;
            // Copies the new input into the matching kohiData record before the amount is
            // recalculated.
            refInputValue(pos);
            // A blank column 10 clears isyukkinbi, which later turns a zero coefficient into 1.
            strSo = (string)kspread.Cells[pos.Row, 10].Value;
            if (string.IsNullOrEmpty(strSo) || string.IsNullOrWhiteSpace(strSo))
            {
                isyukkinbi = false;
            }
            //--------変更履歴用-----------
            modifiedCell.Add(pos);
            //変更
            if (pos.Column == 18)
            {
                // The row lists hold each edited row once, split by column: 18 in kakeritsuRow, 20
                // in romuTankaRow and 8 in yakanWarimashiRtRow.
                if (!kakeritsuRow.Contains(pos.Row))
                {
                    kakeritsuRow.Add(pos.Row);
                }
            }

            if (pos.Column == 20)
            {
                if (!romuTankaRow.Contains(pos.Row))
                {
                    romuTankaRow.Add(pos.Row);
                }
            }

            if (pos.Column == 8)
            {
                if (!yakanWarimashiRtRow.Contains(pos.Row))
                {
                    yakanWarimashiRtRow.Add(pos.Row);
                }
            }


            //------- 変更履歴用 ----------

            if (pos.Column == 18 || pos.Column == 20 || pos.Column == 8)
            {
                // The current value is compared with all three stored old values, so the condition
                // is true when it differs from any one of them.
                if ((oldNETkakeritsu != (decimal?)kspread.Cells[pos.Row, pos.Column].Value)
                    || (oldNETromutanka != (decimal?)kspread.Cells[pos.Row, pos.Column].Value)
                    || (oldYakanWarimashiRt != (decimal?)kspread.Cells[pos.Row, pos.Column].Value))
                {
                    updateChkFlg = true;

                    if (pos.Column == 20 || pos.Column == 8 || pos.Column == 18)
                    {
                        decimal? workPrice = 0;
                        decimal? NETromutanka = 0;
                        decimal? yakan_WRT = 0;
                        decimal? kingaku_tp = 0;
                        decimal? NETkakeritsu = 0;
                        // The counter starts at 1 because grid row 0 is the total row, so grid row
                        // 3 reads the third setsubiKohiData element. If the row is past the end of
                        // the list, every factor stays 0 and the amount is 0.
                        int i = 1;
                        foreach (UdtSetsubiSimIshikiKohi setsubiKohiRow in setsubiKohiData)
                        {
                            if (i == pos.Row)
                            {
                                workPrice = nullDecToZero(setsubiKohiRow.KOUSU);//工数
                                NETromutanka = nullDecToZero(setsubiKohiRow.TO_ROMU_TANKA);//労務単価
                                yakan_WRT = nullDecToZero(setsubiKohiRow.YAKAN_WARIMASHI_RT);//夜間割増Rt
                                kingaku_tp = nullDecToZero(setsubiKohiRow.KINGAKU_TAISHOGAI_BUGAKARI_KEISU);
                                NETkakeritsu = nullDecToZero(setsubiKohiRow.TO_KAKE_RT);
                            }
                            i++;
                        }
                        // When column 10 is blank, a zero coefficient is replaced by 1 so the
                        // amount is not forced to 0.
                        if (!isyukkinbi)
                        {
                            if (kingaku_tp == 0 && kingaku_tp != null)
                            { kingaku_tp = 1; }
                        }

                        // Every factor has passed through nullDecToZero, so the product is never
                        // null. For example, 2.5 × 20000 × 1.25 × 1 × 0.9 = 56250 before rounding
                        // to 0 digits with ROUND.
                        decimal? kingaku = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(workPrice * NETromutanka * yakan_WRT * kingaku_tp * NETkakeritsu, 0, SYMETEC_COMMON_LIB.Utility.CommonUtility.EFFECTIVE_TYPE.ROUND);
                        int intKingaku = 0;
                        // Column 19 is written only when the text of kingaku parses as an int. A
                        // value beyond int range leaves the cell unchanged, but the row is still
                        // added to kingakuB_Row.
                        if (int.TryParse(kingaku.ToString(), out intKingaku))
                        {
                            kspread.Cells[pos.Row, 19].Value = kingaku;
                            if (keisanFlag == true)
                            {
                                // pos still points at the edited column, so this call also stores
                                // that column's value again, not only TO_KG.
                                refInputValue(pos);
                            }
                        }
                        if (!kingakuB_Row.Contains(pos.Row))
                        {
                            kingakuB_Row.Add(pos.Row);
                        }
                    }

                    // After setTotalRow refreshes the sums, kohiSumValue is read from the total
                    // row, row 0, column 19.
                    setTotalRow();
                    kohiSumValue = (decimal?)kspread.Cells[0, 19].Value;
                }
            }
        }

        /// <summary>
        /// データが編集された後、見えない項目にも入力がされるようにした
        /// </summary>
        /// <param name="pos"></param>
        private void refInputValue(CellPosition pos)
        {
            // A record matches only when columns 3, 4, 5, 6, 10, 11, 13 and 25 of the row equal
            // its fields. Only the first match is updated, and if none matches, nothing is
            // written.
            KSpreadGrid kspread = spd_ishikiMonoJoho_Kohi;

            var setsubiKohi_Row = from data in kohiData
                                  where data.KOSU_SHUBETSU_CD == kspread.Cells[pos.Row, 3].Value
                                  && data.KOSU_SHUBETSU_NM == kspread.Cells[pos.Row, 4].Value
                                  && data.YAKAN_CD == kspread.Cells[pos.Row, 5].Value
                                  && data.YAKAN_NM == kspread.Cells[pos.Row, 6].Value
                                  && data.KINGAKU_TAISHOGAI_CD == kspread.Cells[pos.Row, 10].Value
                                  && data.KINGAKU_TAISHOGAI_NM == kspread.Cells[pos.Row, 11].Value
                                  && data.KINGAKU_TAISHOGAI_BUGAKARI_KEISU == (decimal?)kspread.Cells[pos.Row, 13].Value
                                  && data.KIN_UCHI_FLG == (int?)kspread.Cells[pos.Row, 25].Value
                                  select data;

            if (setsubiKohi_Row.Count() > 0)
            {
                UdtSetsubiSimIshikiKohi setsubiKohiRow = setsubiKohi_Row.First();
                //掛率
                if (pos.Column == 18)
                {
                    // editKakeritsuFlg is set only by column 18 edits.
                    editKakeritsuFlg = true;
                    // The cell value is divided by get100IfPercentDisp before it is stored. For
                    // example, if that value is 100, an input of 90 is stored as 0.9.
                    setsubiKohiRow.TO_KAKE_RT = (decimal?)kspread.Cells[pos.Row, 18].Value / get100IfPercentDisp;
                }

                //労務単価
                if (pos.Column == 20)
                {
                    // Unlike the two rates, the price is stored as entered, without dividing by
                    // get100IfPercentDisp.
                    setsubiKohiRow.TO_ROMU_TANKA = (decimal?)kspread.Cells[pos.Row, 20].Value;//入力値をデータにセット
                }

                //夜間割増Ｒｔ
                if (pos.Column == 8)
                {
                    setsubiKohiRow.YAKAN_WARIMASHI_RT = (decimal?)kspread.Cells[pos.Row, 8].Value / get100IfPercentDisp;
                }

                if (keisanFlag == true)
                {
                    // Column 19 is copied to TO_KG only while keisanFlag is set. This step runs
                    // again after the amount is recalculated, so TO_KG ends up holding the new
                    // amount.
                    setsubiKohiRow.TO_KG = (decimal?)kspread.Cells[pos.Row, 19].Value;
                }
            }

        }

        /// <summary>
        /// 合計行の追加
        /// </summary>
        private void addTotalRow()
        {
            KSpreadGrid kspread = spd_ishikiMonoJoho_Kohi;

            DataRow dr;

            dr = spreadTable.NewRow();

            dr = spreadTable.NewRow();
            // The label and colour are applied to grid row 0. CellEditEnded also reads the total
            // from row 0 and counts data rows from 1.
            spreadTable.Rows.Add(dr);
            kspread.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            kspread.Cells[0, 4].Value = "計";
            kspread.Cells[0, 1].Value = true;

        }

        /// <summary>
        /// 四捨五入した値（整数値）を返す
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private decimal? roundUpDown(decimal? value)
        {
            // Returns 0 for null or 0. Otherwise the fraction is value % 1, and a fraction of 0.5
            // or more rounds up: 2.5 gives 3 and 2.4 gives 2.
            if (value == null || value == 0)
            {
                return 0;
            }

            decimal? tmpValue = 1;
            decimal? checkValue = value % tmpValue;
            decimal? result = 0;

            if (checkValue != 0)
            {
                // For negative values the remainder is negative and never reaches 0.5, so -2.5 and
                // -2.7 both give -2, rounding toward zero.
                if (checkValue >= (tmpValue / 2))
                {
                    result = value - checkValue + tmpValue;
                }
                else
                {
                    result = value - checkValue;
                }
            }
            else
            {
                result = value;
            }

            return result;
        }

        /// <summary>
        /// 値が存在しないかどうか
        /// </summary>
        /// <param name="strVal"></param>
        /// <returns></returns>
        private string nullStringToNull(string strVal)
        {
            // Returns null for null, empty or whitespace-only text; any other text is returned
            // unchanged and untrimmed.
            string result = strVal;
            if (string.IsNullOrEmpty(strVal) || string.IsNullOrWhiteSpace(strVal))
            { result = null; }

            return result;
        }

        /// <summary>
        /// sqlで要素がnullだった際にexceptionになるのを防ぐ
        /// </summary>
        /// <param name="intValue"></param>
        /// <returns></returns>
        /// 
        private int nullIntToZero(int? intValue)
        {
            // A null input gives 0, so the cast to int cannot fail.
            int? tmpValue = intValue;
            if (intValue == null)
            {
                tmpValue = 0;
            }
            return (int)tmpValue;
        }
        private decimal nullDecToZero(decimal? intValue)
        {
            decimal? tmpValue = intValue;
            if (intValue == null)
            {
                tmpValue = 0;
            }
            return (decimal)tmpValue;
        }
        /// <summary>
        /// The overload for cell values uses Convert.ToDecimal, which throws for values that cannot
        /// be converted, such as non-numeric text.
        /// </summary>
        private decimal nullDecToZero(object cellValue)
        {
            return cellValue == null ? 0 : Convert.ToDecimal(cellValue);
        }



        /// <summary>
        /// 夜間コードから夜間名称取得
        /// </summary>
        /// <param name="yakan_cd">夜間コード</param>
        /// <returns></returns>
        private string getYakanName(string yakan_cd)
        {
            string result = string.Empty;
            // DefaultIfEmpty gives null when no YAKAN_CD matches. If several match, the first in
            // yakan_Kbn order wins.
            result = yakan_Kbn.Where(yakan => yakan.YAKAN_CD == yakan_cd).Select(yakan => yakan.YAKAN_NM).DefaultIfEmpty().First();
            return result;
        }

        private decimal? getYakanWRT(string yakan_cd)
        {
            decimal? result = null;
            // Returns null when the code is not in yakan_Kbn.
            result = yakan_Kbn.Where(yakan => yakan.YAKAN_CD == yakan_cd).Select(yakan => yakan.YAKAN_WARIMASHI_RT).DefaultIfEmpty().First();
            return result;
        }

        /// <summary>
        /// 工数種別コードから工数種別名称取得
        /// </summary>
        /// <param name="kosuShubetsuCD">工数種別コード</param>
        /// <returns></returns>
        private string getKosuShubetsuName(string kosuShubetsuCD)
        {
            string result = string.Empty;
            // As with the yakan lookups, an unknown code gives null and the first match wins.
            result = kosuShubetsu.Where(kosuShuebtsu => kosuShuebtsu.KOSU_SHUBETSU_CD == kosuShubetsuCD).Select(kosuShuebtsu => kosuShuebtsu.KOSU_SHUBETSU_NM).DefaultIfEmpty().First();
            return result;
        }

        /// <summary>
        /// 閉じる時メニューチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void F010_050_Closing_Kohi(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // All close handling is done in execClose through the same CancelEventArgs.
            execClose(e);
        }

        /// <summary>
        /// Form閉じるボタンで閉じる時のチェック
        /// </summary>
        /// <returns></returns>
        private void execClose(System.ComponentModel.CancelEventArgs e)
        {
            // When updateChkFlg is false, the window closes without a prompt.
            if (this.updateChkFlg == true)
            {
                //データの更新内容を保存しますか？
                MessageBoxResult ret1 = MessageBox.Show(Resource.Message.IF010_001, Resource.Display.DLG_INFORMATION, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                switch (ret1)
                {
                    case MessageBoxResult.Yes:

                        // If doSave fails, an error is shown and the close is cancelled. saveFlag
                        // is set to true after Yes whatever doSave returned.
                        bool bResult = doSave();
                        if (!bResult)
                        {

                            MessageBox.Show(Resource.Message.EZ999_006, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            e.Cancel = true;    //canncelをtrueにし閉じるはキャンセル
                        }

                        this.saveFlag = true;

                        break;
                    case MessageBoxResult.No:

                        //「いいえ」が選択された時
                        //何もしない
                        this.saveFlag = false;
                        break;
                    // Cancel keeps the window open and leaves saveFlag as it was.
                    case MessageBoxResult.Cancel:
                        //「キャンセル」が選択された時
                        e.Cancel = true;    //canncelをtrueにし閉じるはキャンセル
                        break;
                    default:
                        break;
                }

            }
        }
    }
}
