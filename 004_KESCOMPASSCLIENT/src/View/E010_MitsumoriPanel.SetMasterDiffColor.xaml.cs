/*
 * Decides the background of one estimate-grid cell by comparing a detail's 0° and 90° values, and
 * for some columns the first record of a master lookup, then reports whether a rule applied.
 * setMasterDiffColor acts only when SystemType is 1. It replaces null details with fresh
 * UdtIOMeisaiDetail objects, fetches the master through WinBuzaiSelect.SetMitsumoriPanel3 from
 * MEISHO_CD and TEKIYO_CD, and routes by substrings of the column name to the name, summary-name,
 * unit, TEIKA_KG, BUGAKARI or SATEI_TN rules. The text and SATEI_TN rules choose between no
 * background, DiffColor and DiffColorMst, and use the master only when MEISHO_CD is not blank.
 * TEIKA_KG and BUGAKARI instead take Y/N colors from the TeiKakeritsuList entry matching
 * TEI_KAKERITSU_CD. A result of false means a rule matched; true means the cell was not written.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積もり_単体
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 工種明細色
        /// </summary>
        /// <param name="col">グリッドの列</param>
        /// <param name="meiInf">工種情報</param>
        /// <param name="meiDet_0">工種明細_0°</param>
        /// <param name="meiDet_90">工種明細_90°</param>
        public Boolean setMasterDiffColor(int rowIdx, Column col, UdtIOMeisaiInf meiInf, UdtIOMeisaiDetail meiDet_0, UdtIOMeisaiDetail meiDet_90, string meisai_tekiyonm_0, string meisai_tekiyonm_90)
        {
            // Stays true only when no rule below matches or SystemType is not 1. Every branch that
            // settles a cell sets it to false, so a true result also means the cell's background
            // was not touched.
            Boolean ret = true;
            KSpreadGrid grid = this.spread;

            // Every other SystemType skips all coloring and returns true with the grid unchanged.
            if (this.SystemType != 1)
                return ret;

            // Null details are replaced by fresh instances so the member reads in the branches
            // below never dereference null. meiInf has no such guard: its MEISHO_CD and other
            // members are read directly, so a null meiInf throws.
            UdtIOMeisaiDetail det0 = new UdtIOMeisaiDetail();
            UdtIOMeisaiDetail det90 = new UdtIOMeisaiDetail();

            // 最新で538ﾏｽﾀの工種取得して差分検出
            if (meiDet_0 != null) { det0 = meiDet_0; }
            if (meiDet_90 != null) { det90 = meiDet_90; }

            // Every branch writes to this row's cell at col.Index.
            var row = grid.Rows[rowIdx];
            // Looked up once, before the column is known. The name, summary, unit and SATEI_TN
            // branches read only its first SelectBuzaiInf entry, and each of them checks for a
            // null result or list before using it; TEIKA_KG and BUGAKARI ignore it.
            DObjSelectBuzaiData master = this.WinBuzaiSelect.SetMitsumoriPanel3(meiInf.MEISHO_CD, meiInf.TEKIYO_CD);

            // TeiColor_* and BugakariColor_* are picked by the TeiKakeritsuList background kind, 0
            // or 1, in the TEIKA_KG and BUGAKARI branches: the _Y brush when the value is present
            // and the _N brush when it is null.
            Brush TeiColor_Y = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.KOMOKU_ARI_COLOR));
            Brush TeiColor_N = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.KOMOKU_NASHI_COLOR));
            Brush BugakariColor_Y = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.FUYOKOMOKU_ARI_COLOR));
            Brush BugakariColor_N = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.FUYOKOMOKU_NASHI_COLOR));
            // DiffColor marks a 0° value that differs from its comparison value. DiffColorMst
            // marks a 0° value equal to the master value while master rules apply. A null
            // background clears the cell.
            Brush DiffColor = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.GAIBUHENKO_COLOR));

            Brush DiffColorMst = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.MSTHENKO_COLOR));

            // Columns are matched by substring of their name and the first matching branch wins,
            // so a name containing several keys is handled only by the earliest one. A column
            // matching none returns true untouched.
            if (col.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME))
            {
                #region 名称列

                #region 差分取得
                // Null names become empty so a missing name compares equal to an empty one and the
                // == tests below never see null.
                string meisai_nm_0 = det0.MEISAI_NM ?? string.Empty;
                string meisai_nm_90 = det90.MEISAI_NM ?? string.Empty;
                string meisai_nm_master = string.Empty;

                // Only the first master record counts. With no master, a null list or an empty
                // list, the master name stays empty, which the rules below treat as having no
                // master value.
                if (master != null && (master.SelectBuzaiInf != null && master.SelectBuzaiInf.Any()))
                {
                    meisai_nm_master = master.SelectBuzaiInf[0].MOTO_NM ?? string.Empty;
                }
                #endregion

                // Both tests together amount to MEISHO_CD not being null, empty or whitespace. A
                // blank code skips the master entirely and uses only the 0°/90° comparison further
                // down.
                if (!string.IsNullOrEmpty(meiInf.MEISHO_CD) && !string.IsNullOrWhiteSpace(meiInf.MEISHO_CD))
                {
                    // Master rules apply when a master list exists and HENKO_1_KBN is 1. Equal
                    // 0°/90° names are cleared unless they also equal the master name, which gives
                    // DiffColorMst. Different names give DiffColorMst when 0° equals the master
                    // and DiffColor otherwise. Example: 0°='A', 90°='A', master='A' gives
                    // DiffColorMst; 0°='A', 90°='B', master='C' gives DiffColor.
                    if ((master != null && master.SelectBuzaiInf != null) && det0.HENKO_1_KBN == 1)
                    {
                        if (meisai_nm_0 == meisai_nm_90 && string.IsNullOrWhiteSpace(meisai_nm_master))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (meisai_nm_0 == meisai_nm_90 && master.SelectBuzaiInf.Any() && meisai_nm_0 == meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (meisai_nm_0 == meisai_nm_90 && master.SelectBuzaiInf.Any() && meisai_nm_0 != meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (meisai_nm_0 != meisai_nm_90 && meisai_nm_0 == meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (meisai_nm_0 != meisai_nm_90 && meisai_nm_0 != meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                    else
                    {
                        // Without master rules, a non-blank 90° name decides alone: equal clears
                        // the cell and different gives DiffColor. The two leading tests together
                        // mean 90° is not blank.
                        if (!string.IsNullOrEmpty(meisai_nm_90) && !string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 == meisai_nm_90)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (!string.IsNullOrEmpty(meisai_nm_90) && !string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 != meisai_nm_90)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(meisai_nm_90) && string.IsNullOrWhiteSpace(meisai_nm_master) && !string.IsNullOrWhiteSpace(meisai_nm_0))
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(meisai_nm_90) && string.IsNullOrWhiteSpace(meisai_nm_master) && string.IsNullOrWhiteSpace(meisai_nm_0))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(meisai_nm_90) && string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 == meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(meisai_nm_90) && string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 != meisai_nm_master)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                }
                else
                {
                    // With a blank MEISHO_CD only a non-blank 90° name is compared: equal clears
                    // and different gives DiffColor. A blank 90° name matches no branch here, so
                    // the cell keeps its background and true is returned.
                    if (!string.IsNullOrEmpty(meisai_nm_90) && !string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 == meisai_nm_90)
                    {
                        row.Cells[col.Index].Background = null;
                        ret = false;
                    }
                    else if (!string.IsNullOrEmpty(meisai_nm_90) && !string.IsNullOrWhiteSpace(meisai_nm_90) && meisai_nm_0 != meisai_nm_90)
                    {
                        row.Cells[col.Index].Background = DiffColor;
                        ret = false;
                    }
                    else if (!string.IsNullOrEmpty(meisai_nm_90) && !string.IsNullOrWhiteSpace(meisai_nm_90))
                    {
                        row.Cells[col.Index].Background = null;
                        ret = false;
                    }
                }

                #endregion
            }
            else if (col.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME))
            {
                #region 摘要名称列

                // The summary names come from the parameters rather than from det0/det90.
                // Otherwise this branch mirrors the name column, using HENKO_2_KBN and the
                // master's MOTO_TEKIYO_NM.
                if (!string.IsNullOrEmpty(meiInf.MEISHO_CD) && !string.IsNullOrWhiteSpace(meiInf.MEISHO_CD))
                {
                    #region 差分取得
                    // Null-coalesced only on this path; the blank-code path further down compares
                    // the raw parameters.
                    meisai_tekiyonm_0 = meisai_tekiyonm_0 ?? string.Empty;       // 摘要名称（0°）
                    meisai_tekiyonm_90 = meisai_tekiyonm_90 ?? string.Empty;        // 摘要名称（90°）
                    string meisai_tekiyonm_master = string.Empty;                // 摘要名称（標準品）

                    if ((master != null && master.SelectBuzaiInf != null && master.SelectBuzaiInf.Any()))
                    {
                        meisai_tekiyonm_master = master.SelectBuzaiInf[0].MOTO_TEKIYO_NM ?? string.Empty;
                    }

                    #endregion

                    // Unlike the name column, these tests omit Any(), but the outcome is the same.
                    // With an empty list the master name is empty, so equal 0°/90° values always
                    // hit the first, clearing branch.
                    if ((master != null && master.SelectBuzaiInf != null) && det0.HENKO_2_KBN == 1)
                    {
                        if (meisai_tekiyonm_0 == meisai_tekiyonm_90 && string.IsNullOrWhiteSpace(meisai_tekiyonm_master))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (meisai_tekiyonm_0 == meisai_tekiyonm_90 && meisai_tekiyonm_0 == meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (meisai_tekiyonm_0 == meisai_tekiyonm_90 && meisai_tekiyonm_0 != meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (meisai_tekiyonm_0 != meisai_tekiyonm_90 && meisai_tekiyonm_0 == meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (meisai_tekiyonm_0 != meisai_tekiyonm_90 && meisai_tekiyonm_0 != meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                    else
                    {
                        // Same ladder as the name column's non-master case, including that a
                        // whitespace-only 90° value with a non-blank master name matches nothing
                        // and returns true.
                        if (!string.IsNullOrEmpty(meisai_tekiyonm_90) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 == meisai_tekiyonm_90)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (!string.IsNullOrEmpty(meisai_tekiyonm_90) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 != meisai_tekiyonm_90)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && string.IsNullOrWhiteSpace(meisai_tekiyonm_master) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_0))
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && string.IsNullOrWhiteSpace(meisai_tekiyonm_master) && string.IsNullOrWhiteSpace(meisai_tekiyonm_0))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(meisai_tekiyonm_90) && string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 == meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (string.IsNullOrEmpty(meisai_tekiyonm_90) && string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 != meisai_tekiyonm_master)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                }
                else
                {
                    // string == accepts null, so a null 0° against a non-blank 90° gives
                    // DiffColor. The equal case returns false without writing the background,
                    // whereas the name column clears it. A blank 90° returns true untouched.
                    if (!string.IsNullOrEmpty(meisai_tekiyonm_90) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 == meisai_tekiyonm_90)
                    {
                        ret = false;
                    }
                    else if (!string.IsNullOrEmpty(meisai_tekiyonm_90) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_90) && meisai_tekiyonm_0 != meisai_tekiyonm_90)
                    {
                        row.Cells[col.Index].Background = DiffColor;
                        ret = false;
                    }
                    else if (!string.IsNullOrEmpty(meisai_tekiyonm_90) && !string.IsNullOrWhiteSpace(meisai_tekiyonm_90))
                    {
                        ret = false;
                    }
                }

                #endregion
            }
            else if (col.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME))
            {
                #region 単位列

                #region 差分取得
                // Master unit taken from the first record; it stays empty when no record exists.
                string tani_nm_master = string.Empty;

                if (master != null && (master.SelectBuzaiInf != null && master.SelectBuzaiInf.Any()))
                {
                    tani_nm_master = master.SelectBuzaiInf[0].TANI_NM ?? string.Empty;
                }
                #endregion

                if (!string.IsNullOrEmpty(meiInf.MEISHO_CD) && !string.IsNullOrWhiteSpace(meiInf.MEISHO_CD))
                {
                    // The unit tests compare det0.TANI_NM and det90.TANI_NM raw, so a null unit
                    // and an empty unit count as different. Every branch here requires a non-empty
                    // master list; with an empty list none matches and the method returns true
                    // without touching the cell.
                    if ((master != null && master.SelectBuzaiInf != null) && det0.HENKO_3_KBN == 1)
                    {
                        if (master != null && master.SelectBuzaiInf != null && det0.TANI_NM == det90.TANI_NM && master.SelectBuzaiInf.Any() && string.IsNullOrWhiteSpace(master.SelectBuzaiInf[0].TANI_NM))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (master != null && master.SelectBuzaiInf != null && det0.TANI_NM == det90.TANI_NM && master.SelectBuzaiInf.Any() && det0.TANI_NM == master.SelectBuzaiInf[0].TANI_NM)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (master != null && master.SelectBuzaiInf != null && det0.TANI_NM == det90.TANI_NM && master.SelectBuzaiInf.Any() && det0.TANI_NM != master.SelectBuzaiInf[0].TANI_NM)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (master != null && master.SelectBuzaiInf != null && det0.TANI_NM != det90.TANI_NM && master.SelectBuzaiInf.Any() && det0.TANI_NM == master.SelectBuzaiInf[0].TANI_NM)
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if (master.SelectBuzaiInf != null && det0.TANI_NM != det90.TANI_NM && master.SelectBuzaiInf.Any() && det0.TANI_NM != master.SelectBuzaiInf[0].TANI_NM)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                    else
                    {
                        // Non-master unit rules. Unlike the name column, these six branches cover
                        // every combination, so this path always returns false; the OR tests in
                        // the last two also accept a whitespace-only 90° unit.
                        if (!string.IsNullOrEmpty(det90.TANI_NM) && !string.IsNullOrWhiteSpace(det90.TANI_NM) && det0.TANI_NM == det90.TANI_NM)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (!string.IsNullOrEmpty(det90.TANI_NM) && !string.IsNullOrWhiteSpace(det90.TANI_NM) && det0.TANI_NM != det90.TANI_NM)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(det90.TANI_NM) && string.IsNullOrWhiteSpace(tani_nm_master) && !string.IsNullOrWhiteSpace(det0.TANI_NM))
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (string.IsNullOrWhiteSpace(det90.TANI_NM) && string.IsNullOrWhiteSpace(tani_nm_master) && string.IsNullOrWhiteSpace(det0.TANI_NM))
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if ((string.IsNullOrEmpty(det90.TANI_NM) || string.IsNullOrWhiteSpace(det90.TANI_NM)) && det0.TANI_NM == tani_nm_master && !string.IsNullOrEmpty(tani_nm_master) && !string.IsNullOrWhiteSpace(tani_nm_master))
                        {
                            row.Cells[col.Index].Background = DiffColorMst;
                            ret = false;
                        }
                        else if ((string.IsNullOrEmpty(det90.TANI_NM) || string.IsNullOrWhiteSpace(det90.TANI_NM)) && det0.TANI_NM != tani_nm_master && !string.IsNullOrEmpty(tani_nm_master) && !string.IsNullOrWhiteSpace(tani_nm_master))
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                    }
                }
                else
                {
                    // With a blank MEISHO_CD the unit is compared with 90° only, and a blank 90°
                    // unit clears the cell, so every case is covered here too.
                    if (!string.IsNullOrEmpty(det90.TANI_NM) && !string.IsNullOrWhiteSpace(det90.TANI_NM) && det0.TANI_NM == det90.TANI_NM)
                    {
                        row.Cells[col.Index].Background = null;
                        ret = false;
                    }
                    else if (!string.IsNullOrEmpty(det90.TANI_NM) && !string.IsNullOrWhiteSpace(det90.TANI_NM) && det0.TANI_NM != det90.TANI_NM)
                    {
                        row.Cells[col.Index].Background = DiffColor;
                        ret = false;
                    }
                    else if (string.IsNullOrEmpty(det90.TANI_NM) || string.IsNullOrWhiteSpace(det90.TANI_NM))
                    {
                        row.Cells[col.Index].Background = null;
                        ret = false;
                    }
                }

                #endregion
            }
            else if (col.Name.Contains("TEIKA_KG"))
            {
                #region 定価科目

                // Finds the TeiKakeritsuList entries with this item's TEI_KAKERITSU_CD. With none,
                // or with a first entry whose TEIKA_BACKCOLOR_KBN is neither 0 nor 1, the cell is
                // untouched and true is returned.
                var item = this.BukenInitData.TeiKakeritsuList.Where(cd => cd.TEI_KAKERITSU_CD == meiInf.TEI_KAKERITSU_CD).ToArray();
                if (item.Count() > 0)
                {
                    #region MyRegion
                    if (item.First().TEIKA_BACKCOLOR_KBN == 0)
                    {
                        // Presence is judged on meiInf.TEIKA_KG only: any non-null value gives the
                        // _Y brush, null gives the _N brush.
                        if (meiInf.TEIKA_KG != null)
                        {
                            row.Cells[col.Index].Background = TeiColor_Y;
                            ret = false;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = TeiColor_N;
                            ret = false;
                        }
                    }
                    else if (item.First().TEIKA_BACKCOLOR_KBN == 1)
                    {
                        if (meiInf.TEIKA_KG != null)
                        {
                            row.Cells[col.Index].Background = BugakariColor_Y;
                            ret = false;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = BugakariColor_N;
                            ret = false;
                        }
                    }
                    #endregion
                }

                #endregion
            }
            else if (col.Name.Contains("BUGAKARI"))
            {
                #region 歩掛科目

                var item = this.BukenInitData.TeiKakeritsuList.Where(cd => cd.TEI_KAKERITSU_CD == meiInf.TEI_KAKERITSU_CD).ToArray();
                if (item.Count() > 0)
                {
                    #region MyRegion
                    // Same lookup and brushes as TEIKA_KG, but the kind comes from
                    // BUGAKARI_BACKCOLOR_KBN and presence is read from det0.BUGAKARI, which
                    // belongs to the fresh detail when meiDet_0 was null.
                    if (item.First().BUGAKARI_BACKCOLOR_KBN == 0)
                    {
                        if (det0.BUGAKARI != null)
                        {
                            row.Cells[col.Index].Background = TeiColor_Y;
                            ret = false;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = TeiColor_N;
                            ret = false;
                        }
                    }
                    else if (item.First().BUGAKARI_BACKCOLOR_KBN == 1)
                    {
                        if (det0.BUGAKARI != null)
                        {
                            row.Cells[col.Index].Background = BugakariColor_Y;
                            ret = false;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = BugakariColor_N;
                            ret = false;
                        }
                    }
                    #endregion
                }

                #endregion
            }
            else if (col.Name.Contains(E010_MitsumoriCommon.KEY_SATEI_TN))   // 査定TN係数
            {
                #region 単位数量

                // Only items whose MEISAI_SHUBETSU_KBN is 0 are compared; any other kind has this
                // cell cleared.
                if (meiInf.MEISAI_SHUBETSU_KBN != 0)
                {
                    row.Cells[col.Index].Background = null;
                    ret = false;
                }
                else
                {
                    #region 差分取得
                    decimal? sateitn_0 = det0.SATEI_TN;                 // 査定TN係数（0°） 
                    // Both values are read from SATEI_TN, so the same field of each detail is
                    // compared.
                    decimal? sateitn_90 = det90.SATEI_TN;               // 査定TN係数（90°）          
                    #endregion

                    // Equivalent to the two-part blank check used by the other columns.
                    if (!string.IsNullOrWhiteSpace(meiInf.MEISHO_CD))
                    {
                        // 基準値取得ロジック暫定対応
                        if ((master != null && master.SelectBuzaiInf != null) && det0.HENKO_6_KBN == 1)
                        {
                            // The master value is TN_1 of the first record; with an empty list
                            // nothing is written and true is returned. Comparisons are on
                            // decimal?, where two nulls are equal and null differs from any
                            // number.
                            if (master.SelectBuzaiInf.Any())
                            {
                                // Example: 0°=1.5, 90°=1.5, TN_1=1.5 gives DiffColorMst; 0°=1.5,
                                // 90°=2.0, TN_1=1.0 gives DiffColor; equal values with a null TN_1
                                // are cleared here first.
                                if (sateitn_0 == sateitn_90 && master.SelectBuzaiInf.ElementAt(0).TN_1 == null)
                                {
                                    row.Cells[col.Index].Background = null;
                                    ret = false;
                                }
                                else if (sateitn_0 == sateitn_90 && sateitn_0 == master.SelectBuzaiInf.ElementAt(0).TN_1)
                                {
                                    row.Cells[col.Index].Background = DiffColorMst;
                                    ret = false;
                                }
                                else if (master.SelectBuzaiInf != null && sateitn_0 == sateitn_90 && sateitn_0 != master.SelectBuzaiInf.ElementAt(0).TN_1)
                                {
                                    row.Cells[col.Index].Background = null;
                                    ret = false;
                                }
                                else if (sateitn_0 != sateitn_90 && sateitn_0 == master.SelectBuzaiInf.ElementAt(0).TN_1)
                                {
                                    row.Cells[col.Index].Background = DiffColorMst;
                                    ret = false;
                                }
                                else if (sateitn_0 != sateitn_90 && sateitn_0 != master.SelectBuzaiInf.ElementAt(0).TN_1)
                                {
                                    row.Cells[col.Index].Background = DiffColor;
                                    ret = false;
                                }
                            }
                        }
                        else
                        {
                            // Without master rules, a non-null 90° value decides alone. When it is
                            // null, TN_1 is consulted, and those branches need a non-empty master
                            // list, so with no master and a null 90° value the cell is left as is
                            // and true is returned.
                            if (sateitn_0 == sateitn_90 && sateitn_90 != null)
                            {
                                row.Cells[col.Index].Background = null;
                                ret = false;
                            }
                            else if (sateitn_0 != sateitn_90 && sateitn_90 != null)
                            {
                                row.Cells[col.Index].Background = DiffColor;
                                ret = false;
                            }
                            else if (master != null && master.SelectBuzaiInf != null && sateitn_90 == null && master.SelectBuzaiInf.Any() && master.SelectBuzaiInf.ElementAt(0).TN_1 == null && sateitn_0 != null)
                            {
                                row.Cells[col.Index].Background = DiffColor;
                                ret = false;
                            }
                            else if (master != null && master.SelectBuzaiInf != null && sateitn_90 == null && master.SelectBuzaiInf.Any() && master.SelectBuzaiInf.ElementAt(0).TN_1 == null)
                            {
                                row.Cells[col.Index].Background = null;
                                ret = false;
                            }
                            else if (master != null && master.SelectBuzaiInf != null && master.SelectBuzaiInf.Any() && sateitn_90 == null && sateitn_0 == master.SelectBuzaiInf.ElementAt(0).TN_1 && master.SelectBuzaiInf.ElementAt(0).TN_1 != null)
                            {
                                row.Cells[col.Index].Background = DiffColorMst;
                                ret = false;
                            }
                            else if (master != null && master.SelectBuzaiInf != null && master.SelectBuzaiInf.Any() && sateitn_90 == null && sateitn_0 != master.SelectBuzaiInf.ElementAt(0).TN_1 && master.SelectBuzaiInf.ElementAt(0).TN_1 != null)
                            {
                                row.Cells[col.Index].Background = DiffColor;
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        // With a blank MEISHO_CD the master is ignored: a null 90° value clears
                        // the cell, otherwise equality with 0° clears it and a difference gives
                        // DiffColor.
                        if (sateitn_0 == sateitn_90 && sateitn_90 != null)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                        else if (sateitn_0 != sateitn_90 && sateitn_90 != null)
                        {
                            row.Cells[col.Index].Background = DiffColor;
                            ret = false;
                        }
                        else if (sateitn_90 == null)
                        {
                            row.Cells[col.Index].Background = null;
                            ret = false;
                        }
                    }
                }

                #endregion
            }

            return ret;
        }
    }
}
