/*
 * Keeps the derived KG_SU values of two pairs of spread grids in step with user input, and handles
 * a few other window events. The paste and Delete-key handlers pick their backing collection by
 * comparing the sender with spread or genspread, otherwise falling back to the ki list. They map
 * the first selected range onto list rows, collect those rows' KOMOKU_GROUP_NO values and pass
 * each group to kgSuCalc or genKgSuCalc. Those methods divide the summed SAIYO_SUTI of a group's
 * KG_KBN 0 rows by each KG_KBN 1 row's own SAIYO_SUTI. The cell-edit handlers recalculate just the
 * edited row's group, and the button handlers copy or re-fetch SANSHUTSU_SUTI and then recalculate
 * groups the same way. The remaining handler converts the code text boxes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 伝送用構造体のセル貼り付け処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_ClipboardPasted(object sender, EventArgs e)
        {
            // The list is chosen by reference: spread maps to denSpreadList and any other sender
            // to kiSpreadList, so this handler should be attached only to the two
            // UdtGaiyoBunsekiJoho grids.
            KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
            ObservableCollection<UdtGaiyoBunsekiJoho> spreadList = null;
            HashSet<int?> setKomokuGrpNo = new HashSet<int?>();

            if (spdProgressApproval == spread)
            {
                spreadList = denSpreadList;
            }
            else
            {
                spreadList = kiSpreadList;
            }

            // When curCr holds a range, the grid is reselected to it as a single selection before
            // SelectedRanges is read, so the rows examined below come from curCr rather than from
            // the selection the paste left behind.
            if (curCr != null)
            {
                spdProgressApproval.Select(curCr, SelectionType.Single);
            }

            // Only the first range is ever examined, because the loop body ends in a break on both
            // of its paths.
            foreach (CellRange cr in spdProgressApproval.SelectedRanges)
            {
                // 科目コードが存在するかチェック

                int datacnt = 0, colcnt = 0, rowIndex = 0, colIndex = 0;

                // 選択範囲が行以上の時
                if (cr.Row < 0)
                {
                    // A negative Row means the range spans whole columns, so every grid row from
                    // index 0 is taken; for example, Row -1 on a 12-row grid gives rowIndex 0 and
                    // datacnt 12.
                    rowIndex = 0;
                    datacnt = spdProgressApproval.RowCount;
                }
                // 単独行の場合
                else
                {
                    rowIndex = cr.Row;
                    datacnt = cr.RowCount;
                }

                // 選択範囲が列以上の時
                if (cr.Column < 0)
                {
                    // A negative Column means whole rows are selected, so all columns are scanned,
                    // and the KOMOKU_CD check then passes whenever that column index is below
                    // ColumnCount.
                    colIndex = 0;
                    colcnt = spdProgressApproval.ColumnCount;
                }
                // 単独行の場合
                else
                {
                    colIndex = cr.Column;
                    colcnt = cr.ColumnCount;
                }

                // 科目コードが存在するかチェック
                bool isKmkCdCol = false;
                // The range covers columns colIndex to colIndex + colcnt - 1; for example, Column
                // 2 with ColumnCount 3 covers 2, 3 and 4, so a KOMOKU_CD index of 4 sets the flag
                // and 5 does not.
                for (int j = 0; j < colcnt; j++)
                {
                    if ((int)Col.KOMOKU_CD == colIndex + j)
                    {
                        isKmkCdCol = true;
                        break;
                    }
                }

                // 科目コードが含まれていなかったら終了
                if (!isKmkCdCol)
                {
                    // Leaving here means a paste that misses the KOMOKU_CD column changes no KG_SU
                    // value at all.
                    break;
                }

                // 科目コードが含まれている場合事項内容修正貼り付け
                for (int i = 0; i < datacnt; i++)
                {
                    // Grid row numbers are used directly as positions in spreadList, so the grid's
                    // row order must match the list order and rows rowIndex to rowIndex + datacnt
                    // - 1 must all exist in the list.
                    setKomokuGrpNo.Add(spreadList.ElementAt(i + rowIndex).KOMOKU_GROUP_NO);
                }

                // Each group is recalculated once however many of its rows were pasted; a row
                // with no group number has no group to recalculate.
                setKomokuGrpNo.Remove(null);
                foreach (int? KomokuGrpNo in setKomokuGrpNo)
                {
                    // Null was removed from the set just above, so .Value always has a value in
                    // this loop.
                    kgSuCalc(spreadList, KomokuGrpNo.Value);
                }
                break;
            }
        }

        /// <summary>
        /// Same steps as spread_ClipboardPasted, but for the UdtGentaniJoho grids: genspread maps
        /// to genDenSpreadList, any other sender maps to genKiSpreadList, and the column test uses
        /// GenCol.KOMOKU_CD.
        /// </summary>
        private void genSpread_ClipboardPasted(object sender, EventArgs e)
        {
            KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
            ObservableCollection<UdtGentaniJoho> spreadList = null;
            HashSet<int?> setKomokuGrpNo = new HashSet<int?>();

            if (spdProgressApproval == genspread)
            {
                spreadList = genDenSpreadList;
            }
            else
            {
                spreadList = genKiSpreadList;
            }

            // Reselecting curCr here means the recalculated rows follow curCr, not the selection
            // left by the paste.
            if (curCr != null)
            {
                spdProgressApproval.Select(curCr, SelectionType.Single);
            }

            foreach (CellRange cr in spdProgressApproval.SelectedRanges)
            {
                // 科目コードが存在するかチェック

                int datacnt = 0, colcnt = 0, rowIndex = 0, colIndex = 0;

                // 選択範囲が行以上の時
                if (cr.Row < 0)
                {
                    rowIndex = 0;
                    datacnt = spdProgressApproval.RowCount;
                }
                // 単独行の場合
                else
                {
                    rowIndex = cr.Row;
                    datacnt = cr.RowCount;
                }

                // 選択範囲が列以上の時
                if (cr.Column < 0)
                {
                    colIndex = 0;
                    colcnt = spdProgressApproval.ColumnCount;
                }
                // 単独行の場合
                else
                {
                    colIndex = cr.Column;
                    colcnt = cr.ColumnCount;
                }

                // 科目コードが存在するかチェック
                bool isKmkCdCol = false;
                for (int j = 0; j < colcnt; j++)
                {
                    if ((int)GenCol.KOMOKU_CD == colIndex + j)
                    {
                        isKmkCdCol = true;
                        break;
                    }
                }

                // 科目コードが含まれていなかったら終了
                if (!isKmkCdCol)
                {
                    // As in the other grids, a paste outside the KOMOKU_CD column leaves every
                    // KG_SU untouched, and because of the break no later range is looked at.
                    break;
                }

                // 科目コードが含まれている場合事項内容修正貼り付け
                for (int i = 0; i < datacnt; i++)
                {
                    // The grid row number is again the list position, so genKiSpreadList and
                    // genDenSpreadList must hold the rows in grid order.
                    setKomokuGrpNo.Add(spreadList.ElementAt(i + rowIndex).KOMOKU_GROUP_NO);
                }
                
                // Rows with no KOMOKU_GROUP_NO have no group to recalculate.
                setKomokuGrpNo.Remove(null);
                foreach (int? KomokuGrpNo in setKomokuGrpNo)
                {
                    genKgSuCalc(spreadList, KomokuGrpNo.Value);
                }
                break;
            }
        }

        /// <summary>
        /// Recomputes KG_SU for one group: the SAIYO_SUTI of the group's KG_KBN 0 rows is summed
        /// with null counted as 0, then each KG_KBN 1 row of the same group gets that sum divided
        /// by its own SAIYO_SUTI. Rows of other groups or other KG_KBN values are not touched.
        /// Example: KG_KBN 0 rows holding 10 and null give a total of 10, and a KG_KBN 1 row with
        /// SAIYO_SUTI 4 gets 2.5.
        /// </summary>
        private void kgSuCalc(ObservableCollection<UdtGaiyoBunsekiJoho> list , int grpNo)
        {
            // Both queries are lazy and are enumerated once each below; neither filter reads
            // KG_SU, so writing KG_SU in the second loop does not change which rows are visited.
            var haikiItem = list.Where(i => i.KOMOKU_GROUP_NO == grpNo && i.KG_KBN == 0);
            var siyoTif = list.Where(i => i.KOMOKU_GROUP_NO == grpNo && i.KG_KBN == 1);

            decimal totalHaiki = new decimal(0);
            foreach (UdtGaiyoBunsekiJoho item in haikiItem)
            {
                totalHaiki += item.SAIYO_SUTI ?? new decimal(0);
            }

            foreach (UdtGaiyoBunsekiJoho item in siyoTif)
            {
                // Division happens only when SAIYO_SUTI is non-null and non-zero; otherwise KG_SU
                // is set to null rather than left at its old value, so a divisor of 0 yields null
                // instead of a DivideByZeroException.
                if (item.SAIYO_SUTI != null &&
                    (item.SAIYO_SUTI != 0 ||
                     item.SAIYO_SUTI == null
                    ))
                {
                    // Decimal division carries up to 28 to 29 significant digits, so a total of 10
                    // over 3 gives 3.3333333333333333333333333333 rather than a value rounded to a
                    // fixed scale.
                    item.KG_SU = totalHaiki / item.SAIYO_SUTI.Value;
                }
                else
                {
                    item.KG_SU = null;
                }
            }
        }

        /// <summary>
        /// Same calculation as kgSuCalc, applied to UdtGentaniJoho rows.
        /// </summary>
        private void genKgSuCalc(ObservableCollection<UdtGentaniJoho> list, int grpNo)
        {
            var haikiItem = list.Where(i => i.KOMOKU_GROUP_NO == grpNo && i.KG_KBN == 0);
            var siyoTif = list.Where(i => i.KOMOKU_GROUP_NO == grpNo && i.KG_KBN == 1);

            decimal totalHaiki = new decimal(0);
            foreach (UdtGentaniJoho item in haikiItem)
            {
                totalHaiki += item.SAIYO_SUTI ?? new decimal(0);
            }

            foreach (UdtGentaniJoho item in siyoTif)
            {
                if (item.SAIYO_SUTI != null &&
                    (item.SAIYO_SUTI != 0 ||
                     item.SAIYO_SUTI == null
                    ))
                {
                    item.KG_SU = totalHaiki / item.SAIYO_SUTI.Value;
                }
                else
                {
                    item.KG_SU = null;
                }
            }
        }

        /// <summary>
        /// Only the edited row's group is recalculated, located by using the cell's row number as
        /// the list position; KOMOKU_GROUP_NO.Value throws InvalidOperationException when that row
        /// has no group, so edited rows must carry a group number.
        /// </summary>
        private void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
            ObservableCollection<UdtGaiyoBunsekiJoho> spreadList = null;

            if (spdProgressApproval == spread)
            {
                spreadList = denSpreadList;
            }
            else
            {
                spreadList = kiSpreadList;
            }

            kgSuCalc(spreadList, spreadList.ElementAt(e.CellPosition.Row).KOMOKU_GROUP_NO.Value);
        }

        /// <summary>
        /// Gentani counterpart of spread_CellEditEnded, with the same requirement that the edited
        /// row has a KOMOKU_GROUP_NO.
        /// </summary>
        private void genSpread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
            ObservableCollection<UdtGentaniJoho> spreadList = null;

            if (spdProgressApproval == genspread)
            {
                spreadList = genDenSpreadList;
            }
            else
            {
                spreadList = genKiSpreadList;
            }

            genKgSuCalc(spreadList, spreadList.ElementAt(e.CellPosition.Row).KOMOKU_GROUP_NO.Value);
        }

        /// <summary>
        /// When Delete is released, this runs the same range-to-group recalculation as the paste
        /// handler so KG_SU follows the values the key changed; unlike pasting, it keeps the
        /// current selection and does not reselect curCr. Any other key does nothing.
        /// </summary>
        private void spread_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
                ObservableCollection<UdtGaiyoBunsekiJoho> spreadList = null;
                HashSet<int?> setKomokuGrpNo = new HashSet<int?>();

                if (spdProgressApproval == spread)
                {
                    spreadList = denSpreadList;
                }
                else
                {
                    spreadList = kiSpreadList;
                }

                // As with pasting, only the first selected range is examined, and nothing is
                // recalculated unless that range covers the KOMOKU_CD column.
                foreach (CellRange cr in spdProgressApproval.SelectedRanges)
                {
                    // 科目コードが存在するかチェック

                    int datacnt = 0, colcnt = 0, rowIndex = 0, colIndex = 0;

                    // 選択範囲が行以上の時
                    if (cr.Row < 0)
                    {
                        rowIndex = 0;
                        datacnt = spdProgressApproval.RowCount;
                    }
                    // 単独行の場合
                    else
                    {
                        rowIndex = cr.Row;
                        datacnt = cr.RowCount;
                    }

                    // 選択範囲が列以上の時
                    if (cr.Column < 0)
                    {
                        colIndex = 0;
                        colcnt = spdProgressApproval.ColumnCount;
                    }
                    // 単独行の場合
                    else
                    {
                        colIndex = cr.Column;
                        colcnt = cr.ColumnCount;
                    }

                    // 科目コードが存在するかチェック
                    bool isKmkCdCol = false;
                    for (int j = 0; j < colcnt; j++)
                    {
                        if ((int)Col.KOMOKU_CD == colIndex + j)
                        {
                            isKmkCdCol = true;
                            break;
                        }
                    }

                    // 科目コードが含まれていなかったら終了
                    if (!isKmkCdCol)
                    {
                        break;
                    }

                    // 科目コードが含まれている場合事項内容修正貼り付け
                    for (int i = 0; i < datacnt; i++)
                    {
                        setKomokuGrpNo.Add(spreadList.ElementAt(i + rowIndex).KOMOKU_GROUP_NO);
                    }

                    // Dropping the null entry keeps the .Value call below from reaching a row that
                    // belongs to no group.
                    setKomokuGrpNo.Remove(null);
                    foreach (int? KomokuGrpNo in setKomokuGrpNo)
                    {
                        kgSuCalc(spreadList, KomokuGrpNo.Value);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Gentani counterpart of spread_PreviewKeyUp, reacting to Delete on genspread and the
        /// other UdtGentaniJoho grid.
        /// </summary>
        private void genSpread_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                KSpreadGrid spdProgressApproval = (KSpreadGrid)sender;
                ObservableCollection<UdtGentaniJoho> spreadList = null;
                HashSet<int?> setKomokuGrpNo = new HashSet<int?>();

                if (spdProgressApproval == genspread)
                {
                    spreadList = genDenSpreadList;
                }
                else
                {
                    spreadList = genKiSpreadList;
                }

                foreach (CellRange cr in spdProgressApproval.SelectedRanges)
                {
                    // 科目コードが存在するかチェック

                    int datacnt = 0, colcnt = 0, rowIndex = 0, colIndex = 0;

                    // 選択範囲が行以上の時
                    if (cr.Row < 0)
                    {
                        rowIndex = 0;
                        datacnt = spdProgressApproval.RowCount;
                    }
                    // 単独行の場合
                    else
                    {
                        rowIndex = cr.Row;
                        datacnt = cr.RowCount;
                    }

                    // 選択範囲が列以上の時
                    if (cr.Column < 0)
                    {
                        colIndex = 0;
                        colcnt = spdProgressApproval.ColumnCount;
                    }
                    // 単独行の場合
                    else
                    {
                        colIndex = cr.Column;
                        colcnt = cr.ColumnCount;
                    }

                    // 科目コードが存在するかチェック
                    bool isKmkCdCol = false;
                    for (int j = 0; j < colcnt; j++)
                    {
                        if ((int)GenCol.KOMOKU_CD == colIndex + j)
                        {
                            isKmkCdCol = true;
                            break;
                        }
                    }

                    // 科目コードが含まれていなかったら終了
                    if (!isKmkCdCol)
                    {
                        break;
                    }

                    // 科目コードが含まれている場合事項内容修正貼り付け
                    for (int i = 0; i < datacnt; i++)
                    {
                        setKomokuGrpNo.Add(spreadList.ElementAt(i + rowIndex).KOMOKU_GROUP_NO);
                    }

                    setKomokuGrpNo.Remove(null);
                    foreach (int? KomokuGrpNo in setKomokuGrpNo)
                    {
                        // Each distinct group in the deleted range is recalculated against the
                        // list it came from.
                        genKgSuCalc(spreadList, KomokuGrpNo.Value);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 文字変換処理(全角→半角)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aToAChenge(object sender, RoutedEventArgs e)
        {
            string changeText;

            // A sender that is none of the three boxes matches no branch, so nothing is changed.
            KTextBox kText = sender as KTextBox;

            if (kText == ProjectNumber)
            {
                // The converted project number goes to projectInf.PROJECTCODE_TXT instead of back
                // into the box, while the two buken boxes below receive the result through their
                // own Text property.
                changeText = K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common.ConvertBukenCd(kText.Text);
                projectInf.PROJECTCODE_TXT = changeText;
            }
            else if (kText == BukenNumber)
            {
                changeText = K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common.ConvertBukenCd(kText.Text);
                BukenNumber.Text = changeText;
            }
            else if (kText == BukenEdaNumber)
            {
                changeText = K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common.ConvertBukenCd(kText.Text);
                BukenEdaNumber.Text = changeText;
            }
        }

        /// <summary>
        /// Copies SANSHUTSU_SUTI into SAIYO_SUTI for every row of both UdtGaiyoBunsekiJoho lists,
        /// recalculating each row's group right after its copy. A group may be recalculated several
        /// times, but its last recalculation follows its last row in list order, when all of its
        /// rows have been copied, so the end result equals one pass per group. Rows without a group
        /// number get the copy but no recalculation.
        /// </summary>
        private void bSanSai_Click(object sender, RoutedEventArgs e)
        {
            foreach (UdtGaiyoBunsekiJoho item in denSpreadList)
            {
                item.SAIYO_SUTI = item.SANSHUTSU_SUTI;
                if (item.KOMOKU_GROUP_NO != null)
                {
                    kgSuCalc(denSpreadList, item.KOMOKU_GROUP_NO.Value);
                }
            }
            // Each list is recalculated against itself, so groups in denSpreadList and
            // kiSpreadList are computed separately even when they share a group number.
            foreach (UdtGaiyoBunsekiJoho item in kiSpreadList)
            {
                item.SAIYO_SUTI = item.SANSHUTSU_SUTI;
                if (item.KOMOKU_GROUP_NO != null)
                {
                    kgSuCalc(kiSpreadList, item.KOMOKU_GROUP_NO.Value);
                }
            }
        }

        /// <summary>
        /// Gentani counterpart of bSanSai_Click over genDenSpreadList and genKiSpreadList, with the
        /// same per-row copy and the same final result per group.
        /// </summary>
        private void genBSanSai_Click(object sender, RoutedEventArgs e)
        {
            foreach (UdtGentaniJoho item in genDenSpreadList)
            {
                item.SAIYO_SUTI = item.SANSHUTSU_SUTI;
                if (item.KOMOKU_GROUP_NO != null)
                {
                    genKgSuCalc(genDenSpreadList, item.KOMOKU_GROUP_NO.Value);
                }
            }
            foreach (UdtGentaniJoho item in genKiSpreadList)
            {
                item.SAIYO_SUTI = item.SANSHUTSU_SUTI;
                if (item.KOMOKU_GROUP_NO != null)
                {
                    genKgSuCalc(genKiSpreadList, item.KOMOKU_GROUP_NO.Value);
                }
            }
        }

        /// <summary>
        /// The server calculates the values again (RefreshGaiyoInf); then only KG_KBN 0 rows that
        /// have a calculated value are refreshed from the work item master; if the lookup returns
        /// no rows, the value is kept.
        /// </summary>
        private async void bSuchiSan_Click(object sender, RoutedEventArgs e)
        {
            // The row query is built only after RefreshGaiyoInf has been awaited, so the filter
            // sees the lists as they stand after the refresh; the whole sequence runs inside
            // UsingWaitCursorAsync.
            await this.UsingWaitCursorAsync(async () =>
            {
                await RefreshGaiyoInf();
                List<UdtCmSusi> cmSusiList = new List<UdtCmSusi>();
                CM_SUSI_UPD cmd = null;

                // Rows from both lists form one sequence, denSpreadList rows first; only KG_KBN 0
                // rows with a SANSHUTSU_SUTI are looked up, because that value is the lookup's
                // argument.
                foreach (UdtGaiyoBunsekiJoho item in (from d in denSpreadList
                                                      where d.KG_KBN == 0 && d.SANSHUTSU_SUTI != null
                                                      select d)
                                                     .Concat(from k in kiSpreadList
                                                             where k.KG_KBN == 0 && k.SANSHUTSU_SUTI != null
                                                             select k))
                {

                    //作業項目マスタの数値更新用dao作成
                    cmd = new CM_SUSI_UPD((App)Application.Current);

                    //作業項目マスタから数量を取得したのち更新する処理
                    cmSusiList = await cmd.GetDataUpd(item.SANSHUTSU_SUTI);
                    // Only the first returned row's SUSI is used; for example, a lookup for 5 that
                    // returns rows with SUSI 7 and 9 sets SANSHUTSU_SUTI to 7.
                    if (cmSusiList.Count > 0)
                    {
                        item.SANSHUTSU_SUTI = cmSusiList[0].SUSI;
                    }
                    // Each row gets its own CM_SUSI_UPD, created and disposed within the same
                    // iteration.
                    cmd.Dispose();

                    //数量の再計算
                    if(item.KOMOKU_GROUP_NO != null)
                    {
                        kgSuCalc(denSpreadList, item.KOMOKU_GROUP_NO.Value);
                    }
                }
            });

            await Task.Delay(10);
        }

        /// <summary>
        /// Gentani counterpart of bSuchiSan_Click: it awaits RefreshGentaniInf, then runs the same
        /// per-row master lookup over genDenSpreadList and genKiSpreadList.
        /// </summary>
        private async void genBSuchiSan_Click(object sender, RoutedEventArgs e)
        {
            await this.UsingWaitCursorAsync(async () =>
            {
                await RefreshGentaniInf();
                List<UdtCmSusi> cmSusiList = new List<UdtCmSusi>();
                CM_SUSI_UPD cmd = null;

                foreach (UdtGentaniJoho item in (from d in genDenSpreadList
                                                 where d.KG_KBN == 0 && d.SANSHUTSU_SUTI != null
                                                 select d)
                                                     .Concat(from k in genKiSpreadList
                                                             where k.KG_KBN == 0 && k.SANSHUTSU_SUTI != null
                                                             select k))
                {
                    //作業項目マスタの数値更新用dao作成
                    cmd = new CM_SUSI_UPD((App)Application.Current);

                    //作業項目マスタから数量を取得したのち更新する処理
                    cmSusiList = await cmd.GetDataUpd(item.SANSHUTSU_SUTI);
                    // When the lookup returns no rows, SANSHUTSU_SUTI keeps the value it had after
                    // the refresh.
                    if (cmSusiList.Count > 0)
                    {
                        item.SANSHUTSU_SUTI = cmSusiList[0].SUSI;
                    }
                    cmd.Dispose();

                    //数量の再計算
                    if (item.KOMOKU_GROUP_NO != null)
                    {
                        genKgSuCalc(genDenSpreadList, item.KOMOKU_GROUP_NO.Value);
                    }
                }
            });
        }


        /// <summary>
        /// windowサイズ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void C030_010_BukenUpdate_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //表示位置調整
            bukenUpdate.Width = e.NewSize.Width - 7;
        }

    }
}
