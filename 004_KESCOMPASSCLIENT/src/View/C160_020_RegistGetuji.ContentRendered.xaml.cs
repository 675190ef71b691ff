/*
 * Fills the monthly report screen once its content has rendered. It posts the current report
 * record to the ReadGeppoDetailHeaderList service and, only on a SUCCESS status, shows the first
 * returned header. That header's amounts fill the upper grid K_spread_1 with fixed values plus
 * spreadsheet formulas for totals and ratios. Staffing counts fill the lower grid K_spread_2,
 * whose yellow cells are unlocked one by one for entry, and a legend grid lists the order category
 * codes. Last, detail lists for the three completion periods are loaded one after another and
 * passed to the header, per-period and calculation routines in that order.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using IG_CLIENT_CMN_LIB = IG_CLIENT_CUSTOM;  // menubar コンポーネントのNameSpace
using IG_CLIENT_FORM = K_ESCOMPASS_CLIENT;
using IG_CLIENT_CUSTOM;
using KEC_C = K_ESCOMPASS_CLIENT.Common.Constant;
using KEC_U = K_ESCOMPASS_CLIENT.Common.Utility;
using KEC_V = K_ESCOMPASS_CLIENT.View;
using BRATEFEN.Utility;

using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;

using Newtonsoft.Json;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using Microsoft.VisualBasic;
using System.Windows.Threading;

using DataType = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Service_Status = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
#endregion

#region 名前空間別名宣言


#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        #region イベントハンドラ

        /// <summary>
        /// Runs as the window's ContentRendered handler, so all of this work starts only after the
        /// window has first drawn its content; being async void lets it await the service calls
        /// without blocking that handler.
        /// </summary>
        public async void C160_020_RegistGetuji_ContentRendered(object sender, EventArgs e)
        {
            // The client comes from a shared singleton instance rather than being created per
            // call.
            KEC_U.EsHttpClient httpClient = KEC_U.EsHttpClient.Instance;
            // The current udtIOGeppo record is the request body; any returned status other than
            // SUCCESS skips everything below, so the grids are left as they were.
            HttpResponseMessage ret = await httpClient.SendRequestAsync<DataType.UdtIOGeppo>(this,
                                                                                             "C010_ProjectBuken.svc/ReadGeppoDetailHeaderList",
                                                                                             this.udtIOGeppo);

            // 戻り値チェック
            string retStatus = ServiceUtility.GetStatus(ret);


            // 戻り値正常↓
            if ((Service_Status.C010_GEPPO_DETAIL_HEADER)Enum.Parse(typeof(Service_Status.C010_GEPPO_DETAIL_HEADER), retStatus) == Service_Status.C010_GEPPO_DETAIL_HEADER.SUCCESS)
            {
                // 受信した月報ヘッダーリストをセット
                this.udtIOGeppoList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<DataType.UdtIOGeppo>>(ret);

                #region spread初期設定
                // Red is used below for the label text of the K_spread_2 count headings, and
                // yellow as the background of the cells that hold entered counts.
                SolidColorBrush SCB_1 = new SolidColorBrush(Colors.Red);
                SolidColorBrush SCB_2 = new SolidColorBrush(Colors.Yellow);

                TextCellType tct = new TextCellType();
                tct.Format = "9";

                NumberCellType nct = new NumberCellType();
                // FieldSet governs the edit pattern and DisplayFieldSet the shown pattern, so one
                // cell type can accept one precision and display another.
                nct.FieldSet = new NumberFieldSet("###,###,###,##0.##,,,-,"); // 千円
                nct.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,"); // 千円
                nct.AllowSpin = false;
                nct.SpinButtonVisibility = CellButtonVisibility.Hide;

                // Same edit pattern as nct, but the display pattern adds a percent sign; it is
                // used for every ratio cell computed as a value times 100.
                NumberCellType nct_per = new NumberCellType();
                nct_per.FieldSet = new NumberFieldSet("###,###,###,##0.##,,,-,"); // 千円
                nct_per.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.##,,%,-,%"); // パーセント
                nct_per.AllowSpin = false;
                nct_per.SpinButtonVisibility = CellButtonVisibility.Hide;

                // Editing accepts whole numbers only, while display allows up to four decimals, so
                // formula results such as the per-person rate keep their fraction on screen.
                NumberCellType nct_render = new NumberCellType();
                nct_render.FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"); // 千円
                nct_render.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,"); // レンダリング
                nct_render.AllowSpin = false;
                nct_render.SpinButtonVisibility = CellButtonVisibility.Hide;
                #endregion

                // 上段
                #region 月報 積算原価 (千円)

                this.udtIOGeppo = this.udtIOGeppoList.FirstOrDefault() ?? this.udtIOGeppo;
                // When the list is empty the period titles stay as they are, and udtIOGeppo keeps
                // the row the screen was opened with, which the field reads further down use.
                if(this.udtIOGeppoList.FirstOrDefault() != null)
                {
                    // The three period names become the captions of the three period grids,
                    // matching the three detail lists loaded near the end.
                    G_spread_1_title.Text = this.udtIOGeppoList.FirstOrDefault().KANKOKI_1;
                    G_spread_2_title.Text = this.udtIOGeppoList.FirstOrDefault().KANKOKI_2;
                    G_spread_3_title.Text = this.udtIOGeppoList.FirstOrDefault().KANKOKI_3;
                }

                // The whole sheet is unlocked while its cells are written and is locked again once
                // the upper section is complete.
                K_spread_1.Locked = false;

                K_spread_1.ColumnHeader.IsVisible = false;
                K_spread_1.RowHeader.IsVisible = false;

                // Layout of this section: rows 0 and 1 hold a merged heading, row 2 holds trade
                // labels and row 3 holds the amounts. Formulas use A1 notation, so zero-based
                // Cells[3, 0] is A4.
                K_spread_1.Cells[0, 0].RowSpan = 2;
                K_spread_1.Cells[0, 0].ColumnSpan = 5;
                K_spread_1.Cells[0, 0].Text = "月報 積算原価 (千円)";

                K_spread_1.Cells[2, 0].Text = "衛生";
                K_spread_1.Cells[3, 0].CellType = nct_render;
                // Nulls are written as 0 so that the SUM and ratio formulas that read these cells
                // always see numbers.
                K_spread_1.Cells[3, 0].Value = this.udtIOGeppo.SEKISAN_EISEI == null ? 0 : this.udtIOGeppo.SEKISAN_EISEI;

                K_spread_1.Cells[2, 1].Text = "空調";
                K_spread_1.Cells[3, 1].CellType = nct_render;
                K_spread_1.Cells[3, 1].Value = this.udtIOGeppo.SEKISAN_KUTYO == null ? 0 : this.udtIOGeppo.SEKISAN_KUTYO;


                K_spread_1.Cells[2, 2].Text = "電気";
                K_spread_1.Cells[3, 2].CellType = nct_render;
                K_spread_1.Cells[3, 2].Value = this.udtIOGeppo.SEKISAN_DENKI == null ? 0 : this.udtIOGeppo.SEKISAN_DENKI;

                K_spread_1.Cells[2, 3].Text = "昇降機";
                K_spread_1.Cells[3, 3].CellType = nct_render;
                K_spread_1.Cells[3, 3].Value = this.udtIOGeppo.SEKISAN_SYOKOUKI == null ? 0 : this.udtIOGeppo.SEKISAN_SYOKOUKI;

                K_spread_1.Cells[2, 4].Text = DAIKEI_KOJI_NM_GOKEI;
                K_spread_1.Cells[3, 4].CellType = nct_render;
                // E4 totals the four trades in row 3, columns 0 to 3. For example, 100, 200, 300
                // and 400 give 1000.
                K_spread_1.Cells[3, 4].Formula = "=SUM(A4:D4)";

                #endregion

                #region 月報 科目金額（千円）

                // Columns 5 to 9 repeat the layout of the estimate block, with one extra row 4 for
                // each trade's ratio to estimate.
                K_spread_1.Cells[0, 5].RowSpan = 2;
                K_spread_1.Cells[0, 5].ColumnSpan = 5;
                K_spread_1.Cells[0, 5].Text = "月報　科目金額（千円）" + Environment.NewLine +
                                            "上段：月報科目金額、中段：対原価比率";

                K_spread_1.Cells[2, 5].Text = "衛生";
                K_spread_1.Cells[3, 5].CellType = nct_render;
                K_spread_1.Cells[3, 5].Value = this.udtIOGeppo.KAMOKU_EISEI == null ? 0: this.udtIOGeppo.KAMOKU_EISEI;
                K_spread_1.Cells[4, 5].CellType = nct_per;
                // The ratio is (estimate minus report amount) divided by estimate times 100,
                // rounded to one decimal. For A4=1000 and F4=900 it gives 10.0; a zero estimate
                // gives 0 instead of dividing by zero.
                K_spread_1.Cells[4, 5].Formula = "=ROUND(IF(A4=0,0,(A4-F4)/A4*100),1)";

                K_spread_1.Cells[2, 6].Text = "空調";
                K_spread_1.Cells[3, 6].CellType = nct_render;
                K_spread_1.Cells[3, 6].Value = this.udtIOGeppo.KAMOKU_KUTYO == null ? 0 : this.udtIOGeppo.KAMOKU_KUTYO;
                K_spread_1.Cells[4, 6].CellType = nct_per;
                K_spread_1.Cells[4, 6].Formula = "=ROUND(IF(B4=0,0,(B4-G4)/B4*100),1)";

                K_spread_1.Cells[2, 7].Text = "電気";
                K_spread_1.Cells[3, 7].CellType = nct_render;
                K_spread_1.Cells[3, 7].Value = this.udtIOGeppo.KAMOKU_DENKI == null ? 0 : this.udtIOGeppo.KAMOKU_DENKI;
                K_spread_1.Cells[4, 7].CellType = nct_per;
                K_spread_1.Cells[4, 7].Formula = "=ROUND(IF(C4=0,0,(C4-H4)/C4*100),1)";

                K_spread_1.Cells[2, 8].Text = "昇降機";
                K_spread_1.Cells[3, 8].CellType = nct_render;
                K_spread_1.Cells[3, 8].Value = this.udtIOGeppo.KAMOKU_SYOKOKI == null ? 0 : this.udtIOGeppo.KAMOKU_SYOKOKI;
                K_spread_1.Cells[4, 8].CellType = nct_per;
                K_spread_1.Cells[4, 8].Formula = "=ROUND(IF(D4=0,0,(D4-I4)/D4*100),1)";

                K_spread_1.Cells[2, 9].Text = DAIKEI_KOJI_NM_GOKEI;
                K_spread_1.Cells[3, 9].CellType = nct_render;
                // J4 mirrors E4 by totalling the four report amounts, so the ratio in column 9
                // compares the two totals.
                K_spread_1.Cells[3, 9].Formula = "=SUM(F4:I4)";
                K_spread_1.Cells[4, 9].CellType = nct_per;
                K_spread_1.Cells[4, 9].Formula = "=ROUND(IF(E4=0,0,(E4-J4)/E4*100),1)";
                #endregion

                #region 進行基準
                K_spread_1.Cells[0, 10].ColumnSpan = 3;
                K_spread_1.Cells[0, 10].Text = "進行基準";

                // In the progress columns the label spans rows 1 and 2 and the value spans rows 3
                // and 4, so only the heading occupies row 0.
                K_spread_1.Cells[1, 10].RowSpan = 2;
                K_spread_1.Cells[3, 10].RowSpan = 2;

                K_spread_1.Cells[1, 10].Text = "先月 A";
                K_spread_1.Cells[3, 10].CellType = nct_render;
                K_spread_1.Cells[3, 10].Value = this.udtIOGeppo.PROGRESS_LAST_MONTH == null ? 0 : this.udtIOGeppo.PROGRESS_LAST_MONTH;

                K_spread_1.Cells[1, 11].RowSpan = 2;
                K_spread_1.Cells[3, 11].RowSpan = 2;
                K_spread_1.Cells[1, 11].Text = "当月 B";
                K_spread_1.Cells[3, 11].CellType = nct_render;
                K_spread_1.Cells[3, 11].Value = this.udtIOGeppo.PROGRESS_THIS_MONTH == null ? 0 : this.udtIOGeppo.PROGRESS_THIS_MONTH;

                K_spread_1.Cells[1, 12].RowSpan = 2;
                K_spread_1.Cells[3, 12].RowSpan = 2;
                K_spread_1.Cells[1, 12].Text = "設備工事高" + Environment.NewLine + "B-A";
                K_spread_1.Cells[3, 12].CellType = nct_render;
				// M4 is this month's progress minus last month's. For K4=5000 and L4=6200 it is
				// 1200. The per-person rate further on divides this cell.
				K_spread_1.Cells[3, 12].Formula = "=L4-K4";
                #endregion

                #region 施工時VE
                // This value cell is N4, which the effect-rate formula in column 14 reads.
                K_spread_1.Cells[0, 13].RowSpan = 3;
                K_spread_1.Cells[3, 13].RowSpan = 2;
                K_spread_1.Cells[0, 13].Text = "施工時VE" + Environment.NewLine + "金額　C";
                K_spread_1.Cells[3, 13].CellType = nct_render;
                K_spread_1.Cells[3, 13].Value = this.udtIOGeppo.VE_MONEY == null ? 0 : this.udtIOGeppo.VE_MONEY;
                #endregion

                #region VE効果率
                K_spread_1.Cells[0, 14].RowSpan = 3;
                K_spread_1.Cells[3, 14].RowSpan = 2;
                K_spread_1.Cells[0, 14].Text = "VE効果率" + Environment.NewLine + "C / 積算原価";
                K_spread_1.Cells[3, 14].CellType = nct_per;
                // VE amount over the estimate total, as a percentage with two decimals. N4=150 and
                // E4=10000 give 1.5; a zero total gives 0.
                K_spread_1.Cells[3, 14].Formula = "=ROUND(IF(E4=0,0,N4/E4*100),2)";
                #endregion

                #region 追加工事金額
                K_spread_1.Cells[0, 15].RowSpan = 3;
                K_spread_1.Cells[3, 15].RowSpan = 2;
                K_spread_1.Cells[0, 15].Text = "追加工事金額";
                K_spread_1.Cells[3, 15].CellType = nct_render;
                K_spread_1.Cells[3, 15].Value = this.udtIOGeppo.TUIKA_KOJI_MONEY == null ? 0 : this.udtIOGeppo.TUIKA_KOJI_MONEY;
                #endregion

                #region 現場担当者数
                K_spread_1.Cells[0, 16].ColumnSpan = 2;
                K_spread_1.Cells[0, 16].Text = "現場担当者数";
                K_spread_1.Cells[1, 16].CellType = nct_render;
                // This is Q2, the staff count used as the divisor below; the yellow background
                // marks it as an entry cell.
                K_spread_1.Cells[1, 16].Value = this.udtIOGeppo.GENBATANTOSYA_AMMOUNT == null ? 0 : this.udtIOGeppo.GENBATANTOSYA_AMMOUNT;
                K_spread_1.Cells[1, 16].Background = SCB_2;

                K_spread_1.Cells[1, 17].Text = "人";


                K_spread_1.Cells[2, 16].ColumnSpan = 2;
                K_spread_1.Cells[2, 16].Text = "消化高（千円/月・人）";

                K_spread_1.Cells[3, 16].RowSpan = 2;
                K_spread_1.Cells[3, 16].ColumnSpan = 2;
                K_spread_1.Cells[3, 16].CellType = nct_render;
                // Progress amount per staff member, rounded to four decimals. M4=1200 and Q2=3
                // give 400; a zero count gives 0. The value merges across columns 16 and 17 and
                // rows 3 and 4.
                K_spread_1.Cells[3, 16].Formula = "=ROUND(IF(Q2=0,0,M4/Q2),4)";
                #endregion


                // From here on, only K_spread_2 and pic_spread are configured.
                K_spread_1.Locked = true;

                // 下段
                #region 非常駐現場数
                K_spread_2.ColumnHeader.IsVisible = false;
                // K_spread_2 has three row pairs in columns 0 to 2 (count headings with values)
                // and three in columns 3 and 4 (staff headings with values), each with a unit
                // label beside it.
                K_spread_2.RowHeader.IsVisible = false;

                K_spread_2.Cells[0, 0].ColumnSpan = 3;
                K_spread_2.Cells[0, 0].Text = "非常駐現場数";
                K_spread_2.Cells[0, 0].Foreground = SCB_1;

                K_spread_2.Cells[1, 0].ColumnSpan = 2;
                K_spread_2.Cells[1, 0].CellType = nct_render;
                // This value cell is A2, the numerator of the average-sites formula.
                K_spread_2.Cells[1, 0].Value = this.udtIOGeppo.HIJYOTYUGENBA_AMMOUNT == null ? 0 : this.udtIOGeppo.HIJYOTYUGENBA_AMMOUNT;
                K_spread_2.Cells[1, 0].Background = SCB_2;
                // Locked is cleared on this single cell so that it can be typed into; the same is
                // done for the other yellow count cells.
                K_spread_2.Cells[1, 0].Locked = false;
                K_spread_2.Cells[1, 2].Text = "件";
                #endregion

                #region 平均担当現場数
                K_spread_2.Cells[2, 0].ColumnSpan = 3;
                K_spread_2.Cells[2, 0].Text = "平均担当現場数（件/人・月）";

                K_spread_2.Cells[3, 0].ColumnSpan = 3;
                // Non-resident site count A2 divided by non-resident staff count D2, to two
                // decimals. For 12 sites and 4 people it gives 3.00; zero staff gives 0.
                K_spread_2.Cells[3, 0].Formula = "=ROUND(IF(D2=0,0,A2/D2),2)";
                #endregion

                #region 常駐現場数
                K_spread_2.Cells[4, 0].ColumnSpan = 3;
                K_spread_2.Cells[4, 0].Text = "常駐現場数";
                K_spread_2.Cells[4, 0].Foreground = SCB_1;

                K_spread_2.Cells[5, 0].ColumnSpan = 2;
                K_spread_2.Cells[5, 0].CellType = nct_render;
                // Resident site count, null shown as 0, in the same row layout as the non-resident
                // count above it.
                K_spread_2.Cells[5, 0].Value = this.udtIOGeppo.JYOTYUGENBA_AMMOUNT == null ? 0 : this.udtIOGeppo.JYOTYUGENBA_AMMOUNT;
                K_spread_2.Cells[5, 0].Background = SCB_2;
                K_spread_2.Cells[5, 0].Locked = false;
                K_spread_2.Cells[5, 2].Text = "件";
                #endregion

                #region 非常駐現場担当者数
                K_spread_2.Cells[0, 3].ColumnSpan = 2;
                K_spread_2.Cells[0, 3].Text = "非常駐現場担当者数";
                K_spread_2.Cells[0, 3].Foreground = SCB_1;

                K_spread_2.Cells[1, 3].Locked = false;
                K_spread_2.Cells[1, 3].CellType = nct_render;
                // This value cell is D2, the divisor of the average-sites formula.
                K_spread_2.Cells[1, 3].Value = this.udtIOGeppo.HIJYOTYUTANTO_AMMOUNT == null ? 0 : this.udtIOGeppo.HIJYOTYUTANTO_AMMOUNT;
                K_spread_2.Cells[1, 3].Background = SCB_2;
                K_spread_2.Cells[1, 3].Locked = false;
                K_spread_2.Cells[1, 4].Text = "人";
                #endregion

                #region 消化高（千円/月・人）
                K_spread_2.Cells[2, 3].ColumnSpan = 2;
                K_spread_2.Cells[2, 3].Text = "消化高（千円/月・人）";

                K_spread_2.Cells[3, 3].ColumnSpan = 2;
                K_spread_2.Cells[3, 3].CellType = nct_render;
                #endregion

                #region 常駐現場担当者数
                K_spread_2.Cells[4, 3].ColumnSpan = 2;
                K_spread_2.Cells[4, 3].Text = "常駐現場担当者数";
                K_spread_2.Cells[4, 3].Foreground = SCB_1;



                K_spread_2.Cells[5, 3].Locked = false;
                K_spread_2.Cells[5, 3].CellType = nct_render;
                // Resident staff count, with the same null-to-zero rule as the other counts.
                K_spread_2.Cells[5, 3].Value = this.udtIOGeppo.JYOTYUTANTO_AMMOUNT == null ? 0 : this.udtIOGeppo.JYOTYUTANTO_AMMOUNT;
                K_spread_2.Cells[5, 3].Background = SCB_2;

                K_spread_2.Cells[5, 4].Text = "人";
                #endregion

                //キーセットPIC貼り付け
                #region 凡例
                pic_spread.ColumnHeader.IsVisible = false;
                pic_spread.RowHeader.IsVisible = false;

                // Legend for order category codes: codes 1 to 4 sit beside a private-sector label
                // merged across rows 1 to 4, and code 5 is the public-sector row.
                pic_spread.Cells[0, 0].Text = "凡例";
                pic_spread.Cells[0, 1].ColumnSpan = 3;
                pic_spread.Cells[0, 1].Text = "　　 受注区分";

                pic_spread.Cells[1, 0].Text = "1";

                pic_spread.Cells[1, 1].RowSpan = 4;

                pic_spread.Cells[1, 1].Text = "民" + Environment.NewLine +
                                              "間";


                pic_spread.Cells[1, 2].ColumnSpan = 2;
                pic_spread.Cells[1, 2].Text = "設計施工";

                pic_spread.Cells[2, 0].Text = "2";

                pic_spread.Cells[2, 2].ColumnSpan = 2;
                pic_spread.Cells[2, 2].Text = "設計施工(コストオン)";

                pic_spread.Cells[3, 0].Text = "3";

                pic_spread.Cells[3, 2].ColumnSpan = 2;
                pic_spread.Cells[3, 2].Text = "他社設計";

                pic_spread.Cells[4, 0].Text = "4";

                pic_spread.Cells[4, 2].ColumnSpan = 2;
                pic_spread.Cells[4, 2].Text = "他社設計(コストオン)";

                pic_spread.Cells[5, 0].Text = "5";
                pic_spread.Cells[5, 1].ColumnSpan = 3;
                pic_spread.Cells[5, 1].Text = "　　　官　庁";

                #endregion

                #region 完工期別明細取得
                // The three period lists load one after another, each awaited before the next
                // request is sent, and are kept in fields for the set routines below.
                this.geppoDatList_1 = await this.readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第一完工期);
                this.geppoDatList_2 = await this.readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第二完工期);
                this.geppoDatList_3 = await this.readGeppoDetailListAsync(GEPPO_KANKOKI_KBN.第三完工期);
                #endregion

                // 見出しI/Fをスプレッドにセット
                spreadSet_H();

                // 各完工期データをスプレッドにセット
                spreadSet(GEPPO_KANKOKI_KBN.第一完工期);
                // The header routine runs before these per-period calls, and the calculation
                // routine runs only after all three periods have been set, in that order.
                spreadSet(GEPPO_KANKOKI_KBN.第二完工期);
                spreadSet(GEPPO_KANKOKI_KBN.第三完工期);

                // 計算処理を諸々
                geppoKanriCalc();
            }
        }


        #endregion
    }
}
