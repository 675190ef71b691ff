/*
 * Applies borders, row colours and cell locks to the simulation grid, matching each non-comment
 * sheet row to a row of spreadTable. setBackground first draws the column-group borders through
 * drowline. It then walks the sheet rows from index 1, counting data rows so that dataIndex - 1
 * addresses the matching table row, and picks colours and locks from that row's code fields and
 * flags. After the loop it calls checkKonkyoAndJoho and then setCellColor on each row, so those
 * calls can override what the loop set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB;
using System.Net.Http;
using Newtonsoft.Json;
using System.Data;
using System.Windows.Documents;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Draws a thin black right border in both the body and the column header. The borders go
        /// after columns 3 and 6, and after the last visible column of two groups: column 10 (or
        /// column 8 when 10 is hidden) and column 15 (or column 13 when 15 is hidden).
        /// </summary>
        private void drowline()
        {
            //単価上乗せ計算１変更前
            simulationSpread.SetBorder(simulationSpread.Columns[3].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[3].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);

            //単価上乗せ計算１変更後
            simulationSpread.SetBorder(simulationSpread.Columns[6].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[6].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);

            //単価上乗せ計算１変更後
            if (this.simulationSpread.Columns[10].IsVisible)
            {
                simulationSpread.SetBorder(simulationSpread.Columns[10].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[10].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            }
            else
            {
                // With column 10 hidden, the group's visible edge is column 8, so the border goes
                // there instead.
                simulationSpread.SetBorder(simulationSpread.Columns[8].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[8].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            }

            //単価上乗せ計算２
            if (this.simulationSpread.Columns[15].IsVisible)
            {
                simulationSpread.SetBorder(simulationSpread.Columns[15].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[15].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            }
            else
            {
                simulationSpread.SetBorder(simulationSpread.Columns[13].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
                simulationSpread.ColumnHeader.SetBorder(simulationSpread.Columns[13].ToCellRange(), new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Right);
            }
        }


        /// <summary>
        /// Reads grid cells and spreadTable rows by position, so both must already be filled with
        /// their data rows in the same order.
        /// </summary>
        private void setBackground()
        {
            drowline();


            // Row 0 lies outside the row loop below and is never matched to a table row; it is
            // tinted only when the table view holds at least one row.
            if (spreadTable.DefaultView.Count > 0)
            {
                simulationSpread.Rows[0].Background = Brushes.LightCyan;
            }

            // dataIndex counts non-comment sheet rows, so dataIndex - 1 is the table row for sheet
            // row i. Example: with comment rows at 1 and 3 and data rows at 2 and 4, row 4 gives
            // dataIndex 2 and reads spreadTable.Rows[1].
            int dataIndex = 0;
            for (int i = 1; i < simulationSpread.RowCount; i++)
            {
                //コメント行の場合はスキップ
                if (((simulationSpread.Cells[i, 0].Value)).ToString().Substring(0, 1) == "*" && simulationSpread.Cells[i, 1].Value == null)
                {
                    // A comment row has '*' as the first character of column 0 and nothing in
                    // column 1. It is locked as a whole, and because it skips the increment it
                    // keeps dataIndex aligned with the table.
                    simulationSpread.Rows[i].Background = Brushes.PaleGreen;
                    simulationSpread.Rows[i].Locked = true;
                    continue;
                }
                else
                {
                    dataIndex++;
                }

                //明細表示処理
                rowdispproce(i);


                //以下、材料見積明細設定

                //発注書明細であればロックはかけない
                if ((int)simulationSpread.Cells[i, 28].Value == 0)
                {
                    // Column 28 must hold a boxed int for this cast. Rows where it is 0 stop here,
                    // so none of the locks and colours below are applied to them.
                    continue;
                }

                //定率掛率コード、掛率名称、表示単価のロックを解除
                for (int colNo = 11; colNo <= 12; colNo++)
                {
                    // Rows reaching this point with '*' in column 0 have a value in column 1;
                    // columns 11 and 12 are left unchanged for them.
                    if (((simulationSpread.Cells[i, 0].Value)).ToString().Substring(0, 1) == "*")
                    {
                        continue;
                    }

                    // Column 11 is greyed and locked when empty. With a value it is white and
                    // editable only while IsHaitaOn is true.
                    if (simulationSpread[i, colNo].Value == null && colNo != 12)
                    {
                        simulationSpread[i, colNo].Background = grayBrush;
                        simulationSpread[i, colNo].Locked = true;
                    }
                    else if (colNo == 12)
                    {
                        // 数値丸め有無が有効の場合、背景色とロックを設定
                        if (spreadTable.Rows[(int)dataIndex - 1][DT_SIM_SU_RT_UMU_FLG] != System.DBNull.Value)
                        {
                            // Column 12 is styled only when the rounding flag is present and true.
                            // It turns pink when DT_IS_PINK is true and white otherwise, and in
                            // both cases it is locked unless IsHaitaOn. When the flag is null or
                            // false, the cell keeps its earlier state.
                            if (spreadTable.Rows[(int)dataIndex - 1].Field<bool>(DT_SIM_SU_RT_UMU_FLG))
                            {
                                if (spreadTable.Rows[(int)dataIndex - 1][DT_IS_PINK] != System.DBNull.Value)
                                {
                                    if (spreadTable.Rows[(int)dataIndex - 1].Field<bool>(DT_IS_PINK))
                                    {
                                        simulationSpread[i, colNo].Background = pinkBrush;
                                        simulationSpread[i, colNo].Locked = !IsHaitaOn;
                                    }
                                    else
                                    {
                                        simulationSpread[i, colNo].Background = Brushes.White;
                                        simulationSpread[i, colNo].Locked = !IsHaitaOn;
                                    }
                                }
                                else
                                {
                                    simulationSpread[i, colNo].Background = Brushes.White;
                                    simulationSpread[i, colNo].Locked = !IsHaitaOn;
                                }
                            }
                        }
                    }
                    else
                    {
                        simulationSpread[i, colNo].Background = Brushes.White;
                        simulationSpread[i, colNo].Locked = !IsHaitaOn;
                    }
                }

                //定率掛率コードが'*'始まりの場合は背景色
                if (spreadTable.Rows[(int)dataIndex - 1][DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) == "*")
                {
                    // A rate code beginning with '*' turns the whole row green and locks it, and
                    // skips the type rules below.
                    simulationSpread.Rows[i].Background = Brushes.PaleGreen;
                    simulationSpread.Rows[i].Locked = true;
                    continue;
                }
                else if (spreadTable.Rows[dataIndex - 1][DT_TEI_KAKERITSU_CD].ToString().TrimEnd() == "(未設定)")
                {
                    // A rate code equal to '(未設定)' after trimming trailing spaces locks the whole
                    // row. Under the KBL option code, column 13 is also shown in bold.
                    simulationSpread.Rows[i].Locked = true;
                    simulationSpread.Rows[i].Background = Brushes.LightCyan;
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBL)
                    {
                        simulationSpread.Cells[i, 13].FontWeight = FontWeights.Bold;
                    }
                    continue;
                }
                else if (spreadTable.Rows[(int)dataIndex - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "0")
                {
                    // Type '0' always locks column 14. When DT_SHOKEIHI_SHUBETSU_KBN is anything
                    // other than the string "0", columns 10, 12, 14, 16 and 33 are locked as well.
                    // This includes null or a non-string value, because the as cast then yields
                    // null.
                    simulationSpread[i, 14].Locked = true;
                    simulationSpread[i, 14].Background = Brushes.LightCyan;

                    if (spreadTable.Rows[dataIndex - 1][DT_SHOKEIHI_SHUBETSU_KBN] as string != "0")
                    {
                        simulationSpread[i, 16].Locked = true;
                        simulationSpread[i, 10].Locked = true;
                        simulationSpread[i, 12].Locked = true;
                        simulationSpread[i, 33].Locked = true;
                        simulationSpread[i, 14].Locked = true;

                        simulationSpread[i, 16].Background = Brushes.LightCyan;
                        simulationSpread[i, 10].Background = Brushes.LightCyan;
                        simulationSpread[i, 12].Background = Brushes.LightCyan;
                        simulationSpread[i, 33].Background = Brushes.LightCyan;
                        simulationSpread[i, 14].Background = Brushes.LightCyan;
                    }

                    continue;
                }
                else if (spreadTable.Rows[(int)dataIndex - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "1" ||
                         spreadTable.Rows[(int)dataIndex - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "2" ||
                         spreadTable.Rows[(int)dataIndex - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "3")
                {
                    // The direct cast needs DT_JIDO_SAKUSEI_FLG to hold a bool. When it is false,
                    // only column 14 is locked. For types 1 to 3, column 11 is afterwards locked
                    // and tinted, overriding what the column 11–12 loop set.
                    if (!(bool)spreadTable.Rows[(int)dataIndex - 1][DT_JIDO_SAKUSEI_FLG])
                    {
                        simulationSpread[i, 14].Locked = true;
                        simulationSpread[i, 14].Background = Brushes.LightCyan;
                    }
                    else
                    {
                        // Column 12 is locked and tinted here but unlocked again after the
                        // tinting, so it ends up cyan yet editable. Column 14 is then explicitly
                        // left unlocked.
                        simulationSpread[i, 16].Locked = true;
                        simulationSpread[i, 10].Locked = true;
                        simulationSpread[i, 12].Locked = true;
                        simulationSpread[i, 33].Locked = true;
                        simulationSpread[i, 16].Background = Brushes.LightCyan;
                        simulationSpread[i, 10].Background = Brushes.LightCyan;
                        simulationSpread[i, 12].Background = Brushes.LightCyan;
                        simulationSpread[i, 33].Background = Brushes.LightCyan;

                        // 掛率マスタ参照ボタンをロックしない
                        simulationSpread[i, 12].Locked = false;
                        simulationSpread[i, 14].Locked = false;
                    }

                    //自動設定表単価はロック
                    simulationSpread[i, 11].Locked = true;

                    //自動設定表単価はロック行は背景変更
                    simulationSpread[i, 11].Background = Brushes.LightCyan;
                }
                else if (spreadTable.Rows[(int)dataIndex - 1][DT_MEISAI_SHUBETSU_KBN].ToString() == "4")
                {
                    // Type '4' locks and tints columns 10, 12, 14, 16 and 33 with no further
                    // conditions.
                    simulationSpread[i, 16].Locked = true;
                    simulationSpread[i, 10].Locked = true;
                    simulationSpread[i, 12].Locked = true;
                    simulationSpread[i, 33].Locked = true;
                    simulationSpread[i, 14].Locked = true;

                    simulationSpread[i, 16].Background = Brushes.LightCyan;
                    simulationSpread[i, 10].Background = Brushes.LightCyan;
                    simulationSpread[i, 12].Background = Brushes.LightCyan;
                    simulationSpread[i, 33].Background = Brushes.LightCyan;
                    simulationSpread[i, 14].Background = Brushes.LightCyan;
                }
            }

            //条件処理の最終修正
            checkKonkyoAndJoho();

            //背景色の再設定
            for (int i = 1; i < simulationSpread.RowCount; i++)
            {
                // Runs after checkKonkyoAndJoho for every row from 1, so any colour it applies
                // takes precedence over those chosen in the loop above.
                setCellColor(i);
            }
        }
    }
}
