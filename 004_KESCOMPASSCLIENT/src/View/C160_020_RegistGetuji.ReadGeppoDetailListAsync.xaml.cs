/*
 * Loads, lays out and saves the detail rows of a monthly report window that has three grids, one
 * for each KANKOKI_KBN value 0, 1 and 2. readGeppoDetailListAsync fetches the rows for one value
 * from the service. It returns them framed by ZOKUSEI marker rows: -1 headers carrying JOTYU_FLG,
 * 0 detail rows, 1 subtotals and one closing 2 row, with non-resident rows placed before resident
 * ones. update_btn_Click walks the three grids in order, drops the marker rows, fills in rows
 * whose ZOKUSEI is null from the shared udtIOGeppo and the nearest header, numbers the kept rows,
 * saves them and closes the window. print_btn_Click stops with a warning when no row is active or
 * more than one range is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using System.Collections.ObjectModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Interop;
using System.Collections;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
        #region メソッド
        #region 印刷関連メソッド
        #region 現場完成月報：印刷ボタンイベント
        /// <summary>
        /// 印刷ボタンイベントです。
        /// </summary>
        /// <returns>Task</returns>
        private async void print_btn_Click(object sender, RoutedEventArgs e)
        {

            // ActiveRowIndex is negative when no cell is active; the handler then shows a warning
            // and returns without going further.
            if (this.G_spread_1.ActiveRowIndex < 0)
            {
                MessageBox.Show("変更を保存しますか？", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // A null range list or more than one range also ends the handler; zero ranges and
            // exactly one range both pass this check.
            if (this.G_spread_1.SelectedRanges == null || this.G_spread_1.SelectedRanges.Count > 1)
            {
                MessageBox.Show("出力に失敗しました", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
        }
        #endregion
        #endregion
        #region 更新処理
        /// <summary>
        /// 追加更新ボタンイベントです。
        /// </summary>
        /// <returns>Task</returns>
        #region 現場完成月報：追加・更新ボタンイベント
        private async void update_btn_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved and the window stays open unless the user answers Yes.
            MessageBoxResult result = MessageBox.Show("変更を保存しますか？", Resource.Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                // The parent record in udtIOGeppo is saved and awaited first, so the detail save
                // below starts only after it finishes.
                await this.updateKanriSpreadAsync(this.udtIOGeppo);
                // dt collects rows from all three grids, and disp_no runs on across the grids
                // instead of restarting, so the second grid continues where the first one ended.
                List<UdtIOGeppoDetail> dt = new List<UdtIOGeppoDetail>();
                // jotyu_flg holds the JOTYU_FLG of the latest header row seen; it starts null and
                // is reset before each grid, so a row that comes before every header in its grid
                // gets null.
                bool? jotyu_flg = null;
                int disp_no = 1;
                foreach (UdtIOGeppoDetail information in this.G_spread_1.ItemsSource)
                {
                    // Subtotal (1) and closing (2) rows are never saved.
                    if (information.ZOKUSEI != 1.ToString()
                        && information.ZOKUSEI != 2.ToString())
                    {
                        // A header (-1) only updates jotyu_flg, and any other ZOKUSEI value
                        // besides null and 0 is skipped as well.
                        if (information.ZOKUSEI != null &&
                            information.ZOKUSEI != 0.ToString())
                        {
                            if (information.ZOKUSEI == (-1).ToString())
                            {
                                jotyu_flg = information.JOTYU_FLG;
                            }
                            continue;
                        }
                        else if (information.ZOKUSEI == null)
                        {
                            // Only rows with a null ZOKUSEI are filled in: branch, year and month
                            // come from udtIOGeppo, KANKOKI_KBN is 0 for this first grid, and the
                            // flag comes from the header above the row.
                            information.SHITEN_CD = this.udtIOGeppo.SHITEN_CD;
                            information.YEAR = this.udtIOGeppo.YEAR;
                            information.MONTH = this.udtIOGeppo.MONTH;
                            information.KANKOKI_KBN = 0;
                            information.JOTYU_FLG = jotyu_flg;
                        }
                        // Example: a first grid of header(false), detail, subtotal, header(true),
                        // null row gives the detail DISP_NO 1 and the null row DISP_NO 2 with
                        // JOTYU_FLG true; the second grid then starts at 3.
                        information.DISP_NO = disp_no;
                        dt.Add(information);
                        disp_no += 1;
                    }
                }
                // Reset so the second grid does not inherit the first grid's last header flag.
                jotyu_flg = null;
                foreach (UdtIOGeppoDetail information in this.G_spread_2.ItemsSource)
                {
                    if (information.ZOKUSEI != 1.ToString()
                        && information.ZOKUSEI != 2.ToString())
                    {
                        if (information.ZOKUSEI != null
                            && information.ZOKUSEI != 0.ToString())
                        {
                            if (information.ZOKUSEI == (-1).ToString())
                            {
                                jotyu_flg = information.JOTYU_FLG;
                            }
                            continue;
                        }
                        else if (information.ZOKUSEI == null)
                        {
                            information.SHITEN_CD = this.udtIOGeppo.SHITEN_CD;
                            information.YEAR = this.udtIOGeppo.YEAR;
                            information.MONTH = this.udtIOGeppo.MONTH;
                            // Same filtering as the first grid; new rows here get KANKOKI_KBN 1.
                            information.KANKOKI_KBN = 1;
                            information.JOTYU_FLG = jotyu_flg;
                        }
                        information.DISP_NO = disp_no;
                        dt.Add(information);
                        disp_no += 1;
                    }
                }
                jotyu_flg = null;
                foreach (UdtIOGeppoDetail information in this.G_spread_3.ItemsSource)
                {
                    if (information.ZOKUSEI != 1.ToString()
                        && information.ZOKUSEI != 2.ToString())
                    {
                        if (information.ZOKUSEI != null
                            && information.ZOKUSEI != 0.ToString())
                        {
                            if (information.ZOKUSEI == (-1).ToString())
                            {
                                jotyu_flg = information.JOTYU_FLG;
                            }
                            continue;
                        }
                        else if (information.ZOKUSEI == null)
                        {
                            information.SHITEN_CD = this.udtIOGeppo.SHITEN_CD;
                            information.YEAR = this.udtIOGeppo.YEAR;
                            information.MONTH = this.udtIOGeppo.MONTH;
                            // Third grid: new rows get KANKOKI_KBN 2.
                            information.KANKOKI_KBN = 2;
                            information.JOTYU_FLG = jotyu_flg;
                        }
                        information.DISP_NO = disp_no;
                        dt.Add(information);
                        disp_no += 1;
                    }
                }
                var info = dt as IEnumerable<UdtIOGeppoDetail>;
                // The combined list from all grids goes out in one call, and WhenAll over this
                // single task just awaits it.
                var updateShukeiTask = this.updateShukeiSpreadAsync(info);
                await Task.WhenAll(updateShukeiTask);
                // Reached only after both saves complete; if either await throws, the window stays
                // open.
                this.closeFlg = true;
                this.Close();
            }
        }
        #endregion
        #endregion
        #region データ取得処理
        #region 現場完成月報データ取得処理
        /// <summary>
        /// 財務月報詳細データを取得します。
        /// </summary>
        /// <returns>Task</returns>
        private async Task<ObservableCollection<UdtIOGeppoDetail>> readGeppoDetailListAsync(GEPPO_KANKOKI_KBN kankokiKbn)
        {
            // The shared request object udtIOGeppoDetail is changed in place, so its KANKOKI_KBN
            // keeps the last requested value after the call.
            this.udtIOGeppoDetail.KANKOKI_KBN = ((int)kankokiKbn);
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync<UdtIOGeppoDetail>(this
                                                                             , "C010_ProjectBuken.svc/ReadGeppoDetailList"
                                                                             , this.udtIOGeppoDetail);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of C010_GEPPO_DETAIL; any
            // status other than NORMAL skips the list building and returns null.
            if ((ServiceStatusConstant.C010_GEPPO_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.C010_GEPPO_DETAIL), status) == ServiceStatusConstant.C010_GEPPO_DETAIL.NORMAL)
            {
                ObservableCollection<UdtIOGeppoDetail> io = new ObservableCollection<UdtIOGeppoDetail>();
                UdtIOGeppoDetail information = new UdtIOGeppoDetail();
                UdtIOGeppoDetail beforeInformation = new UdtIOGeppoDetail();
                beforeInformation.JOTYU_FLG = null;
                // The closing row's KOJI_NM is the grid's title text followed by
                // DAIKEI_KOJI_NM_GOKEI; kinds outside the three handled ones use the first grid's
                // title.
                string name = DAIKEI_KOJI_NM_GOKEI;
                switch (kankokiKbn)
                {
                    case GEPPO_KANKOKI_KBN.第一完工期:
                        name = ((TextBox)this.G_spread_1_title).Text + name;
                        break;
                    case GEPPO_KANKOKI_KBN.第二完工期:
                        name = ((TextBox)this.G_spread_2_title).Text + name;
                        break;
                    case GEPPO_KANKOKI_KBN.第三完工期:
                        name = ((TextBox)this.G_spread_3_title).Text + name;
                        break;
                    default:
                        name = ((TextBox)this.G_spread_1_title).Text + name;
                        break;
                }
                // When no rows come back, a fixed skeleton is built: non-resident header, one
                // blank detail row (ZOKUSEI 0) stamped with branch, year and month, non-resident
                // subtotal, resident header and one blank resident detail row. The resident
                // subtotal and closing row are appended after the if/else.
                if (ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppoDetail>>(response) == null || ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppoDetail>>(response).Count() < 1)
                {
                    information = new UdtIOGeppoDetail();
                    information.ZOKUSEI = (-1).ToString();
                    information.JOTYU_FLG = false;
                    information.KANKOKI_KBN = ((int)kankokiKbn);
                    information.KOJI_NM = GEPPO_JOCHU_KBN.非常駐現場.ToString();
                    io.Add(information);

                    information = new UdtIOGeppoDetail();
                    information.SHITEN_CD = this.udtIOGeppoDetail.SHITEN_CD;
                    information.YEAR = this.udtIOGeppoDetail.YEAR;
                    information.MONTH = this.udtIOGeppoDetail.MONTH;
                    information.ZOKUSEI = 0.ToString();
                    information.JOTYU_FLG = false;
                    information.KANKOKI_KBN = ((int)kankokiKbn);
                    io.Add(information);

                    information = new UdtIOGeppoDetail();
                    information.ZOKUSEI = 1.ToString();
                    information.JOTYU_FLG = false;
                    information.KANKOKI_KBN = ((int)kankokiKbn);
                    information.KOJI_NM = SHOKEI_KOJI_NM_HIJOCHU;
                    io.Add(information);

                    information = new UdtIOGeppoDetail();
                    information.ZOKUSEI = (-1).ToString();
                    information.JOTYU_FLG = true;
                    information.KANKOKI_KBN = ((int)kankokiKbn);
                    information.KOJI_NM = GEPPO_JOCHU_KBN.常駐現場.ToString();
                    io.Add(information);

                    information = new UdtIOGeppoDetail();
                    information.SHITEN_CD = this.udtIOGeppoDetail.SHITEN_CD;
                    information.YEAR = this.udtIOGeppoDetail.YEAR;
                    information.MONTH = this.udtIOGeppoDetail.MONTH;
                    information.ZOKUSEI = 0.ToString();
                    information.JOTYU_FLG = true;
                    information.KANKOKI_KBN = ((int)kankokiKbn);
                    io.Add(information);
                }
                else
                {
                    // OrderBy on the nullable flag puts null first, then false, then true, so
                    // non-resident rows come before resident ones and each section stays
                    // contiguous.
                    var dt = ServiceUtility.GetResponseObject<IEnumerable<UdtIOGeppoDetail>>(response).OrderBy(x => x.JOTYU_FLG);

                    foreach (var row in dt)
                    {
                        // A non-resident subtotal is inserted when the flag changes to true; if
                        // the data holds no non-resident rows, an empty non-resident header is
                        // added before it.
                        if (beforeInformation.JOTYU_FLG != true
                            && row.JOTYU_FLG == true)
                        {
                            // Example: with flags [true] only, io is still empty here, so a
                            // non-resident header and subtotal are added, followed by the resident
                            // header and the row.
                            if (io.Count == 0)
                            {
                                information = new UdtIOGeppoDetail();
                                information.ZOKUSEI = (-1).ToString();
                                information.JOTYU_FLG = false;
                                information.KANKOKI_KBN = ((int)kankokiKbn);
                                information.KOJI_NM = GEPPO_JOCHU_KBN.非常駐現場.ToString();
                                io.Add(information);
                            }
                            information = new UdtIOGeppoDetail();
                            information.ZOKUSEI = 1.ToString();
                            information.JOTYU_FLG = false;
                            information.KOJI_NM = SHOKEI_KOJI_NM_HIJOCHU;
                            information.KANKOKI_KBN = ((int)kankokiKbn);
                            io.Add(information);
                        }

                        information = new UdtIOGeppoDetail();
                        // A header is inserted whenever the flag differs from the previous row;
                        // beforeInformation starts with JOTYU_FLG null, so rows with a null flag
                        // at the front get no header.
                        if (beforeInformation.JOTYU_FLG != row.JOTYU_FLG)
                        {
                            information.ZOKUSEI = (-1).ToString();
                            information.JOTYU_FLG = row.JOTYU_FLG;
                            if (row.JOTYU_FLG == true)
                            {
                                information.KOJI_NM = GEPPO_JOCHU_KBN.常駐現場.ToString();
                            }
                            else
                            {
                                information.KOJI_NM = GEPPO_JOCHU_KBN.非常駐現場.ToString();
                            }
                            io.Add(information);

                        }
                        // Every returned row is marked 0, so update_btn_Click treats it as a
                        // detail row and keeps it; the response row object itself is what goes
                        // into the list.
                        row.ZOKUSEI = 0.ToString();
                        information = new UdtIOGeppoDetail();
                        information = calcDetailRow(row);
                        io.Add(row);
                        beforeInformation = row;
                    }
                    // With no resident rows, the non-resident subtotal and an empty resident
                    // header are added here.
                    if (beforeInformation.JOTYU_FLG != true)
                    {
                        // Example: flags [false, false] give a header, two rows, the non-resident
                        // subtotal and a resident header; unlike the empty case, the resident
                        // section then has no detail row.
                        information = new UdtIOGeppoDetail();
                        information.ZOKUSEI = 1.ToString();
                        information.JOTYU_FLG = false;
                        information.KOJI_NM = SHOKEI_KOJI_NM_HIJOCHU;
                        information.KANKOKI_KBN = ((int)kankokiKbn);
                        io.Add(information);

                        information = new UdtIOGeppoDetail();
                        information.ZOKUSEI = (-1).ToString();
                        information.JOTYU_FLG = true;
                        information.KANKOKI_KBN = ((int)kankokiKbn);
                        information.KOJI_NM = GEPPO_JOCHU_KBN.常駐現場.ToString();
                        io.Add(information);
                    }
                }
                // Both branches end with the resident subtotal and the closing row (ZOKUSEI 2,
                // JOTYU_FLG null), so every non-null list ends with these two rows.
                information = new UdtIOGeppoDetail();
                information.ZOKUSEI = 1.ToString();
                information.JOTYU_FLG = true;
                information.KANKOKI_KBN = ((int)kankokiKbn);
                information.KOJI_NM = SHOKEI_KOJI_NM_JOCHU;
                io.Add(information);

                information = new UdtIOGeppoDetail();
                information.ZOKUSEI = 2.ToString();
                information.JOTYU_FLG = null;
                information.KANKOKI_KBN = ((int)kankokiKbn);
                information.KOJI_NM = name;
                io.Add(information);
                return io;
            }
            // Reached only for a non-NORMAL status, so callers receive null rather than an empty
            // list.
            return null;
        }
        #endregion
        #endregion
        #endregion
    }
}
