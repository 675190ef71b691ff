/*
 * Sets per-cell locking, font weight and text colour on the estimate spread grid from the values
 * of the row bound to each cell. The two lock methods turn a number into the bound view row and
 * its grid row (the provisional number is used when the confirmed one is null), then lock columns
 * found by name from the tax flag, the attribute and the amount classification. setCellFontWeight
 * finds the display row through getBindRowIdxByDetail, builds a column-name suffix from the item
 * name and a mototei value, and styles the one cell whose name ends with it.
 * setKeisanShikiFontWeight walks a whole row and sends each known item to setCellFontWeight. In
 * the UCHIWAKE_MEISAI view, UpperMototeiKbn and UnderMototeiKbn decide which row and which column
 * suffix are used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Model;
using System.Data;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Windows.Forms;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Cell = GrapeCity.Windows.SpreadGrid.Cell;
using Control = System.Windows.Controls.Control;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using MouseEventHandler = System.Windows.Input.MouseEventHandler;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using Color_WPF = System.Windows.Media.Color;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積情報入力データグリッドパネル
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 消費税区分による入力制御
        /// </summary>
        private void lockCellByShohizei(long? no, long? kariNo)
        {
            var spread = this.spread;
            // The confirmed number wins, and the provisional number is used only while no is null:
            // no=null with kariNo=15 looks up 15.
            var L_NO = no == null ? kariNo : no;

            var vmRow = DataControl.GetMainViewByKanriNo(spread, L_NO, true);
            // When no view row is found, every existing lock is left as it was.
            if (vmRow == null) return;

            var vmUch = vmRow as VmUchiwakeView;

            // The grid row is found by comparing each row's Tag with the view object.
            // DefaultIfEmpty().First() gives null instead of throwing when nothing matches.
            var row = spread.Rows.Where(A => A.Tag.Equals(vmRow)).DefaultIfEmpty().First();
            if (row == null)
                return;

            // Each unit-price column is locked when SHOHIZEI_FLG is true and unlocked otherwise,
            // including when the flag is null, so every call resets the state from the flag.
            var tankacols = this.getTankaCol(spread);
            foreach (var col in tankacols)
            {
                row.Cells[col.Index].Locked = vmUch.UchiwakeKihon.SHOHIZEI_FLG == true;

                // In the UCHIWAKE_MEISAI view, the same column in the row directly above
                // (row.Index - 1) gets the same lock when UpperMototeiKbn has a value.
                if (ViewModel.ViewType == (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_MEISAI)
                {
                    if (UpperMototeiKbn != null)
                    {
                        spread.Rows[row.Index - 1].Cells[col.Index].Locked = vmUch.UchiwakeKihon.SHOHIZEI_FLG == true;
                    }
                }
            }

            // The tax column's lock comes from HasKaiUchiwake on the same UchiwakeKihon and does
            // not depend on SHOHIZEI_FLG. When getShohizeiCol returns null, this step is skipped.
            var col2 = getShohizeiCol(this.spread);

            if (col2 != null)
            {
                var locked = MitsumoriCalc.HasKaiUchiwake(vmUch.UchiwakeKihon);

                row.Cells[col2.Index].Locked = locked;
            }
        }


        /// <summary>
        /// 金額区分による入力制御
        /// </summary>
        private void lockCellByKingakuKbn(long? no, long? kariNo, int? mototei)
        {
            var spread = this.spread;

            var L_NO = no == null ? kariNo : no;

            var vmRow = DataControl.GetMainViewByKanriNo(spread, L_NO, true);
            if (vmRow == null) return;

            var row = spread.Rows.Where(A => A.Tag.Equals(vmRow)).DefaultIfEmpty().First();
            if (row == null)
                return;

            // key becomes a column-name suffix for the formula column of one mototei: UCHIWAKE
            // with mototei 1 gives "__UCHIWAKE_TN_KEISANSHIKI__1".
            string key = null;
            bool locked = false;
            Column tanka = null;

            switch (DataKbn)
            {
                case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    var vmUch = vmRow as VmUchiwakeView;
                    // mototei is cast to int and used as an index into UchiwakeDetail, so the
                    // caller must pass a value.
                    var d = vmUch.UchiwakeDetail[(int)mototei];

                    // Rows whose attribute is KANSEI_HINMEI or KANSEI_KOJI return before any lock
                    // changes.
                    if (vmUch.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == (int)Model.E010_MitsumoriCommon.UCHIWAKE_SYZK.KANSEI_HINMEI
                    || vmUch.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == (int)Model.E010_MitsumoriCommon.UCHIWAKE_SYZK.KANSEI_KOJI) return;

                    // A row whose SHOHIZEI_FLG is true also returns early, so its formula cell
                    // keeps whatever lock it already had.
                    if (vmUch.UchiwakeKihon.SHOHIZEI_FLG == true) return;

                    // The formula cell is locked only when the amount classification equals SIRYO;
                    // any other value unlocks it.
                    if (d.UCHIWAKE_KIN_UCHI_KBN == (int)Model.E010_MitsumoriCommon.KINGAKU_KUBUN.SIRYO) locked = true;
                    else locked = false;

                    key = "__UCHIWAKE_TN_KEISANSHIKI__" + mototei.ToString();

                    break;
                case Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var vmMei = vmRow as VmMeisaiView;
                    var md = vmMei.MeisaiDetail[(int)mototei];

                    // The MEISAI branch applies the same attribute and SIRYO rules, but it has no
                    // tax-flag check.
                    if (vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN == (int)Model.E010_MitsumoriCommon.MEISAI_SYZK.KANSEI_HINMEI
                     || vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN == (int)Model.E010_MitsumoriCommon.MEISAI_SYZK.KANSEI_KOJI) return;

                    if (md.MEISAI_KIN_UCHI_KBN == (int)Model.E010_MitsumoriCommon.KINGAKU_KUBUN.SIRYO) locked = true;
                    else locked = false;

                    key = "__MEISAI_TN_KEISANSHIKI__" + mototei.ToString();

                    break;
            }

            // The column is matched only by the end of its name. When no column matches, nothing
            // changes.
            tanka = spread.Columns.Where(A => A.Name.EndsWith(key)).DefaultIfEmpty().First();
            if (tanka == null)
                return;

            row.Cells[tanka.Index].Locked = locked;
        }

        /// <summary>
        /// 数量入力、単価入力、金額入力のフォントウエイト
        /// </summary>
        private void setCellFontWeight(object udtObj, string name)
        {
            var spread = this.spread;

            // A null row index, from an unsupported object type or from no matching row, ends the
            // method with no styling applied.
            var rowIdx = this.getBindRowIdxByDetail(udtObj);
            if (rowIdx == null) return;

            // key starts as "__" plus the item name and may get "__" plus the mototei added:
            // UCHIWAKE_TN with mototei 2 gives "__UCHIWAKE_TN__2".
            string key = "__" + name;

            UdtIOUchiwakeDetail ud = null;
            UdtIOMeisaiDetail md = null;
            UdtIOMeisaiInf mi = null;
            int? mototei = null;

            FontWeight weight = FontWeights.Normal;
            Brush foreColor = null;

            switch (name)
            {
                case "UCHIWAKE_SU":
                    ud = (UdtIOUchiwakeDetail)udtObj;
                    mototei = ud.MOTO_TEI_KBN;

                    // The quantity is bold when UCHIWAKE_SU_UCHI_KBN equals 2.
                    if (ud.UCHIWAKE_SU_UCHI_KBN == 2)
                        weight = FontWeights.Bold;

                    // getNumberForeColor picks the brush from the value itself.
                    foreColor = this.getNumberForeColor(ud.UCHIWAKE_SU);
                    break;
                case "UCHIWAKE_TN":
                    ud = (UdtIOUchiwakeDetail)udtObj;
                    mototei = ud.MOTO_TEI_KBN;

                    // The unit price is bold only when the amount classification is KYOTUU.
                    if (ud.UCHIWAKE_KIN_UCHI_KBN == (int)Model.E010_MitsumoriCommon.KINGAKU_KUBUN.KYOTUU)
                        weight = FontWeights.Bold;

                    foreColor = this.getNumberForeColor(ud.UCHIWAKE_TN);
                    break;
                case "MEISAI_SU":
                    md = (UdtIOMeisaiDetail)udtObj;
                    mototei = md.MOTO_TEI_KBN;

                    if (md.MEISAI_SU_UCHI_KBN == 2)
                        weight = FontWeights.Bold;

                    foreColor = this.getNumberForeColor(md.MEISAI_SU);
                    break;
                case "MEISAI_TN":
                    md = (UdtIOMeisaiDetail)udtObj;
                    mototei = md.MOTO_TEI_KBN;

                    if (md.MEISAI_KIN_UCHI_KBN == (int)Model.E010_MitsumoriCommon.KINGAKU_KUBUN.KYOTUU)
                        weight = FontWeights.Bold;

                    foreColor = this.getNumberForeColor(md.MEISAI_TN);
                    break;
                // SEKEI_SU, TEIKA_KG and SATEI_TN are bold when their formula string is present.
                // SEKEI_SU uses IsNullOrEmpty, so a whitespace-only formula still counts as
                // present, while the other two use IsNullOrWhiteSpace.
                case "SEKEI_SU":
                    mi = (UdtIOMeisaiInf)udtObj;

                    if (!string.IsNullOrEmpty(mi.SEKEI_SU_KEISANSHIKI))
                    {
                        weight = FontWeights.Bold;
                    }

                    foreColor = this.getNumberForeColor(mi.SEKEI_SU);

                    break;
                // BESHI_BUNBO_TANI_SU leaves mototei null, so its key has no mototei suffix and
                // its weight stays Normal.
                case "BESHI_BUNBO_TANI_SU":
                    md = (UdtIOMeisaiDetail)udtObj;

                    foreColor = this.getNumberForeColor(md.BESHI_BUNBO_TANI_SU);
                    break;
                // TEIKA_KG sets no colour, so the cell's Foreground is written as null below.
                case "TEIKA_KG":
                    mi = (UdtIOMeisaiInf)udtObj;

                    if (!string.IsNullOrWhiteSpace(mi.TEIKA_KEISANSHIKI))
                        weight = FontWeights.Bold;

                    break;
                case "BUGAKARI":
                    md = (UdtIOMeisaiDetail)udtObj;
                    mototei = md.MOTO_TEI_KBN;

                    if (!string.IsNullOrWhiteSpace(md.BUGAKARI_KEISANSHIKI))
                        weight = FontWeights.Bold;

                    break;
                case "SATEI_TN":
                    mi = (UdtIOMeisaiInf)udtObj;
                    // SATEI_TN is given mototei 0, so its key gets a suffix even though it comes
                    // from UdtIOMeisaiInf.
                    mototei = 0;

                    if (!string.IsNullOrWhiteSpace(mi.KIJUNTANKA_KEISANSHIKI))
                        weight = FontWeights.Bold;

                    break;
                // Any other item name returns without touching a cell.
                default:
                    return;
            }

            if (mototei != null)
            {
                // In the UCHIWAKE_MEISAI view, the suffix uses UnderMototeiKbn in place of the
                // object's own MOTO_TEI_KBN.
                if (ViewModel.ViewType == (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_MEISAI)
                {
                    mototei = UnderMototeiKbn;
                }
                key = key + "__" + mototei.ToString();
            }

            var cell = spread.Rows[(int)rowIdx].Cells.Where(A => A.Position.ColumnName.EndsWith(key)).DefaultIfEmpty().First();
            if (cell == null)
                return;

            // Weight and foreground are both overwritten, so a cell whose condition no longer
            // holds goes back to Normal.
            cell.FontWeight = weight;
            cell.Foreground = foreColor;
        }
        /// <summary>
        /// 明細情報を持っているオブジェクトから、表示行Indexを取得する
        /// </summary>
        /// <param name="objDetail"></param>
        /// <returns></returns>
        public int? getBindRowIdxByDetail(object objDetail)
        {
            // mototei stays null for UdtIOMeisaiInf, which has no MOTO_TEI_KBN.
            int? mototei = null;
            int? rowIdx = null;

            long? no = null;

            // Each supported type gives its confirmed number, or its provisional number when that
            // is null. Any other type returns null at once.
            if (objDetail is UdtIOUchiwakeDetail)
            {
                var ud = (UdtIOUchiwakeDetail)objDetail;
                no = (ud.UCHIWAKE_NO == null) ? ud.KARI_UCHIWAKE_NO : ud.UCHIWAKE_NO;
                mototei = ud.MOTO_TEI_KBN;
            }
            else if (objDetail is UdtIOMeisaiDetail)
            {
                var md = (UdtIOMeisaiDetail)objDetail;
                no = (md.MEISAI_NO == null) ? md.KARI_MEISAI_NO : md.MEISAI_NO;
                mototei = md.MOTO_TEI_KBN;
            }
            else if (objDetail is UdtIOMeisaiInf)
            {
                var mi = (UdtIOMeisaiInf)objDetail;
                no = (mi.MEISAI_NO == null) ? mi.KARI_MEISAI_NO : mi.MEISAI_NO;
            }
            else
            {
                return rowIdx;
            }

            // 見積書の種類によって異なる対応
            switch (ViewModel.ViewType)
            {
                // In the single-level views the number maps straight to a row through
                // DataControl.GetRowIdx.
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE:
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.MEISAI:
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.SEISANSYO:
                    rowIdx = DataControl.GetRowIdx(no);
                    break;
                case (int)Model.E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_MEISAI:
                    // In the combined view the object's mototei picks the route. Equal to
                    // UnderMototeiKbn uses GetRowIdx, equal to UpperMototeiKbn searches the view
                    // lists, and neither leaves the result null. A null mototei matches a null
                    // Upper or Under value, because lifted == treats null==null as true.
                    if (UnderMototeiKbn == mototei)
                    {
                        rowIdx = DataControl.GetRowIdx(no);
                    }
                    else if (UpperMototeiKbn == mototei)
                    {
                        switch (DataKbn) // 上段だと明細情報を取れないので、代替で行のレコードを取得する
                        {
                            case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                // ViewList is keyed by position. Entries whose KanriNo equals no,
                                // whose row type is not "T" and whose Edaban is 0 are kept, and
                                // the first position kept is the row index. If position 4 is the
                                // first such entry for KanriNo 10, then no=10 gives 4.
                                var nLineInfo = this.ViewList.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                                var ee = nLineInfo.Where(A => A.Value.KanriNo == no && A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == 0).ToArray();
                                if (ee.Count() > 0)
                                    rowIdx = ee.First().Key;
                                break;
                            case Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                // The MEISAI branch uses the same filter over MeisaiView and stops
                                // at the first match.
                                for (int i = 0, Length = MeisaiView.Count; i < Length; i++)
                                {
                                    VmMeisaiView vmRow = this.MeisaiView[i];
                                    if (vmRow.KanriNo == no && vmRow.KanriRowType != "T" && vmRow.KanriRowEdaban == 0)
                                    {
                                        rowIdx = i;
                                        break;
                                    }
                                }
                                break;
                        }
                    }
                    break;
            }
            return rowIdx;
        }

        /// 計算式使用のﾌｫﾝﾄｳｴｲﾄ制御
        private void setKeisanShikiFontWeight(int rowIdx)
        {
            var spread = this.spread;

            switch (DataKbn)
            {
                case Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    var vmUchiwake = DataControl.GetUchiwakeViewByRowNo(rowIdx);
                    // Only rows that isMainRow accepts are restyled; other rows are skipped
                    // completely.
                    if (isMainRow(vmUchiwake))
                    {
                        foreach (var cell in spread.Rows[rowIdx].Cells)
                        {
                            var pos = cell.Position;
                            // Each column name is parsed into ItemName and MototeiKbn. The mototei
                            // picks the detail entry to style, so a column with MototeiKbn 1
                            // passes UchiwakeDetail[1].
                            var ch = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(pos.ColumnName);
                            switch (ch.ItemName)
                            {
                                case "UCHIWAKE_SU":
                                case "UCHIWAKE_TN":
                                    this.setCellFontWeight(vmUchiwake.UchiwakeDetail[(int)ch.MototeiKbn], ch.ItemName);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                case Model.E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var vmMeisai = DataControl.GetMeisaiViewByRowNo(rowIdx);
                    if (isMainRow(vmMeisai))
                    {
                        foreach (var cell in spread.Rows[rowIdx].Cells)
                        {
                            var ch = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName);
                            switch (ch.ItemName)
                            {
                                case "SEKEI_SU":
                                case "SATEI_TN":
                                case "TEIKA_KG":
                                    // These items pass MeisaiKihon, which setCellFontWeight casts
                                    // to UdtIOMeisaiInf.
                                    this.setCellFontWeight(vmMeisai.MeisaiKihon, ch.ItemName);
                                    break;
                                case "BESHI_BUNBO_TANI_SU":
                                    this.setCellFontWeight(vmMeisai.MeisaiDetail, ch.ItemName);
                                    break;
                                case "MEISAI_SU":
                                case "MEISAI_TN":
                                case "BUGAKARI":
                                    // These items style the MeisaiDetail entry at the column's
                                    // MototeiKbn.
                                    this.setCellFontWeight(vmMeisai.MeisaiDetail[(int)ch.MototeiKbn], ch.ItemName);
                                    break;
                                default:
                                    // Other columns are skipped. continue and break act the same
                                    // here, since nothing follows the switch inside the loop.
                                    continue;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
