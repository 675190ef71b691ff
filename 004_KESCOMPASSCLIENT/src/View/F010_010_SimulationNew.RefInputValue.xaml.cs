/*
 * Turns one edit in the simulation grid, replayed from the undo or redo history or pasted, into
 * updated derived values and screen totals. The method first recovers the old and new value, as
 * strings for columns 29, 1, 2 and 3 and as nullable decimals for all others. When realtimeCalcFlg
 * and keihiflg are both false, it writes results straight into the grid and the matching
 * spreadTable row. Otherwise it changes the calcData entry for the row, rebuilds unit prices,
 * quantities and amounts, copies them back through setDataRow and refreshes totals, colours and
 * simSumData. Whether the source and dest selectors hold the same value picks one of two rule sets
 * for each column.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew
    {
        #region イベント

        /// <summary>
        /// 入力値ぐるーぷ化
        /// </summary>
        private void refInputValue(CellPosition pos, bool isPaste = false, Object bef = null, Object aft = null, bool isString = false, bool keihiflg = false)
        {
            // dec1 holds the value before the edit and dec the value after it for numeric columns;
            // str and afterstr play the same roles for the text columns. All four start as null,
            // so a missing history value or a blank paste leaves them null.
            decimal? dec, dec1;
            string str;
            string afterstr;

            dec = null;
            dec1 = null;
            str = null;
            afterstr = null;

            // When not pasting, both values come from the head of the undo or redo history, and
            // the arguments bef and aft are ignored.
            if (!isPaste)
            {
                // Columns 29, 1, 2 and 3 are read as text. The same set of columns decides near
                // the end whether recalculation and redrawing are skipped.
                if (pos.Column == 29
                    || pos.Column == 1
                    || pos.Column == 2
                    || pos.Column == 3)
                {
                    //元に戻す、やり直し
                    if (undoList.Count() > 0)
                    {
                        // The first undo entry supplies the pair in its own order: its before
                        // string becomes str and its after string becomes afterstr.
                        if (undoList.First().beforeDatastr.FirstOrDefault() == null)
                        {
                            str = null;
                        }
                        else
                        {
                            str = undoList.First().beforeDatastr.FirstOrDefault();
                        }

                        if (undoList.First().afterDatastr.FirstOrDefault() == null)
                        {
                            afterstr = null;
                        }
                        else
                        {
                            afterstr = undoList.First().afterDatastr.FirstOrDefault();
                        }
                    }
                    else
                    {
                        // With an empty undo list, the first redo entry is read with its sides
                        // swapped: its after value becomes str and its before value becomes
                        // afterstr. redoList must then hold an entry, since First throws
                        // InvalidOperationException on an empty sequence.
                        if (redoList.First().afterDatastr.FirstOrDefault() == null)
                        {
                            str = null;
                        }
                        else
                        {
                            str = redoList.First().afterDatastr.FirstOrDefault();
                        }

                        if (redoList.First().beforeDatastr.FirstOrDefault() == null)
                        {
                            afterstr = null;
                        }
                        else
                        {
                            afterstr = redoList.First().beforeDatastr.FirstOrDefault();
                        }
                    }
                }
                else
                {
                    //元に戻す、やり直し
                    if (undoList.Count() > 0)
                    {
                        // Numeric columns use the same selection: dec1 receives the old value and
                        // dec the new value from the first undo entry.
                        if (undoList.First().beforeData.FirstOrDefault() == null)
                        {
                            dec1 = null;
                        }
                        else
                        {
                            dec1 = undoList.First().beforeData.FirstOrDefault();
                        }

                        if (undoList.First().afterData.FirstOrDefault() == null)
                        {
                            dec = null;
                        }
                        else
                        {
                            dec = undoList.First().afterData.FirstOrDefault();
                        }
                    }
                    else
                    {
                        // As with text, a redo entry is read swapped, so its afterData becomes
                        // dec1 and its beforeData becomes dec.
                        if (redoList.First().afterData.FirstOrDefault() == null)
                        {
                            dec1 = null;
                        }
                        else
                        {
                            dec1 = redoList.First().afterData.FirstOrDefault();
                        }

                        if (redoList.First().beforeData.FirstOrDefault() == null)
                        {
                            dec = null;
                        }
                        else
                        {
                            dec = redoList.First().beforeData.FirstOrDefault();
                        }
                    }
                }
            }
            else
            {
                //貼り付けで入力
                if (isString)
                {
                    // Pasted text keeps null as null; any other object is turned into its string
                    // form.
                    if (bef == null)
                    {
                        str = null;

                    }
                    else
                    {
                        str = bef.ToString();
                    }

                    if (aft == null)
                    {
                        afterstr = null;
                    }
                    else
                    {
                        afterstr = aft.ToString();
                    }
                }
                else
                {
                    //空白の場合NullにSet
                    if (bef == DBNull.Value)
                    {
                        // A pasted DBNull becomes null. For the old value this leaves dec1 null,
                        // which changes the DT_OUT_TEIKA_RT and DT_OUT_KG rules that divide by
                        // dec1.
                        dec1 = null;
                    }
                    else
                    {
                        // A value that is not DBNull is unboxed to decimal?, so bef and aft must
                        // hold a boxed decimal or null. Another boxed numeric type, such as an
                        // int, throws InvalidCastException.
                        dec1 = (decimal?)bef;
                    }

                    if (aft == DBNull.Value)
                    {
                        dec = null;
                    }
                    else
                    {
                        dec = (decimal?)aft;
                    }
                }

            }

            // Editing either rate column recolours the row before any other work, on both paths.
            switch (pos.ColumnName)
            {
                case DT_OUT_TANKA_KAKE_RT:
                case DT_OUT_TEIKA_RT:

                    setCellColor(pos.Row);

                    break;
            }

            //再表示しない場合
            if (!realtimeCalcFlg && !keihiflg)
            {
                // On this path only the spreadTable row's theory values, the two header totals and
                // the maker rate cells are touched; calcData is left unchanged.
                switch (pos.ColumnName)
                {
                    case DT_OUT_TANKA_KAKE_RT:
                    case DT_OUT_TEIKA_RT:

                        decimal? setVal;
                        decimal? shuryou;
                        decimal? keisu;
                        decimal? kasu;
                        decimal? jikaId;

                        DataRow dr;

                        // The edited value fills one factor and the grid supplies the other. For
                        // DT_OUT_TANKA_KAKE_RT, setVal is the new value and shuryou comes from
                        // column 14. For DT_OUT_TEIKA_RT, setVal comes from column 12 and shuryou
                        // is the new value.
                        setVal = dec;
                        shuryou = (decimal?)simulationSpread[pos.Row, 14].Value;

                        if (pos.ColumnName == DT_OUT_TEIKA_RT)
                        {
                            setVal = (decimal?)simulationSpread[pos.Row, 12].Value;
                            shuryou = dec;
                        }

                        // Columns 7, 8 and 13 are read with as, so an empty or non-decimal cell
                        // gives null instead of throwing; the nulls are turned into zero below.
                        keisu = simulationSpread[pos.Row, 7].Value as decimal?;
                        kasu = simulationSpread[pos.Row, 8].Value as decimal?;
                        jikaId = simulationSpread[pos.Row, 13].Value as decimal?;

                        //連番(非表示)
                        var simulationMeisaiRenkiNo = (int)simulationSpread[pos.Row, 31].Value;

                        // The table row is found through the hidden column 31 rather than through
                        // pos.Row.
                        dr = spreadTable.Rows[simulationMeisaiRenkiNo];

                        // Nulls become 0 so the products below never turn null. A zero keisu or
                        // kasu selects the other factor in the formulas that follow, so a row with
                        // both at 0 gets a theory value of 0 in every case.
                        if (setVal == null) { setVal = new decimal(0); }
                        if (shuryou == null) { shuryou = new decimal(0); }
                        if (keisu == null || keisu == new decimal(0)) { keisu = new decimal(0); }
                        if (kasu == null || kasu == new decimal(0)) { kasu = new decimal(0); }
                        if (jikaId == null) { jikaId = new decimal(0); }

                        // JIDO_SAKUSEI_FLG, MEISAI_SHUBETSU_KBN and TEI_KAKERITSU_CD are read from
                        // the data row, not from the grid, and together they choose the formula.
                        var jidoSakuseiFlg = (bool?)dr[DT_JIDO_SAKUSEI_FLG];
                        var meisaiShubetsuKbn = (int?)dr[DT_MEISAI_SHUBETSU_KBN];
                        var teiKakeritsuCd = (string)dr[DT_TEI_KAKERITSU_CD];

                        // Kind 1 with the flag set: when kasu is 0 the value is setVal * keisu /
                        // 100, otherwise setVal * kasu * shuryou / 100. For setVal 1000 and keisu
                        // 80 with kasu 0, 1000 * 80 / 100 = 800 goes into EffectiveDigit with 0
                        // digits and the Ceiling type. For kasu 2 and shuryou 50 instead, 1000 * 2
                        // * 50 / 100 = 1000.
                        if (jidoSakuseiFlg == true
                            && meisaiShubetsuKbn == 1)
                        {
                            if (kasu == null || kasu == new decimal(0))
                            {
                                // In every branch, each product is computed twice from identical
                                // inputs, once per field. DT_RIRONVAL_SAGAKU therefore equals the
                                // stored DT_RIRONVAL minus jikaId, after jikaId passes through
                                // nullToZero and EffectiveDigit with the same settings.
                                dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * keisu / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * keisu / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                            }
                            else
                            {
                                dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                            }
                        }
                        else if (jidoSakuseiFlg == true
                            && (meisaiShubetsuKbn == 2 || meisaiShubetsuKbn == 3))
                        {
                            // Kinds 2 and 3 divide by get100PercentValue(). Codes not in
                            // unpanhiTeikakeCdList also divide by 100, so with kasu set their
                            // result is one hundredth of a listed code's. With kasu 0, those codes
                            // also multiply by shuryou, which listed codes do not.
                            if (unpanhiTeikakeCdList.Contains(teiKakeritsuCd))
                            {
                                if (kasu == null || kasu == new decimal(0))
                                {
                                    dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * keisu / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                    dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * keisu / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                }
                                else
                                {
                                    dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                    dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                }
                            }
                            else
                            {
                                if (kasu == null || kasu == new decimal(0))
                                {
                                    dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * keisu * shuryou / 100 / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                    dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * keisu * shuryou / 100 / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                }
                                else
                                {
                                    dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / 100 / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                    dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * kasu * shuryou / 100 / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                }
                            }
                        }
                        else
                        {
                            // Every other row, whether unflagged or of another kind, tests keisu
                            // first instead of kasu. With keisu 0 the value is setVal * kasu /
                            // 100, otherwise setVal * keisu / get100PercentValue(); shuryou is not
                            // used.
                            if (keisu == null || keisu == new decimal(0))
                            {
                                dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * kasu / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * kasu / 100, 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                            }
                            else
                            {
                                dr[DT_RIRONVAL] = CommonUtility.EffectiveDigit(setVal * keisu / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                                dr[DT_RIRONVAL_SAGAKU] = CommonUtility.EffectiveDigit(setVal * keisu / get100PercentValue(), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling) - CommonUtility.EffectiveDigit(nullToZero(jikaId), 0, CommonUtility.EFFECTIVE_TYPE.Ceiling);
                            }
                        }

                        // setGenkashukeiRowSum is called with 1 here and with 0 on the full path
                        // below.
                        setGenkashukeiRowSum(1);

                        // A fresh number cell type is built on each call: FORMAT1 field set, a
                        // range of plus or minus 999999999999, the spin button shown only on the
                        // current cell with spinning turned off, and deleting to null not allowed.
                        var style_num = new NumberCellType();
                        style_num.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;

                        //数値フィールドセットの設定
                        style_num.FieldSet = new NumberFieldSet(FORMAT1);
                        style_num.MaxValue = new decimal(999999999999);
                        style_num.MinValue = new decimal(-999999999999);

                        style_num.AllowDeleteToNull = false;
                        style_num.AllowSpin = false;

                        // Header totals cover only table rows whose TEI_KAKERITSU_CD does not
                        // start with *. OfType<decimal> drops DBNull and any other non-decimal
                        // entries, so blank theory values add nothing. gynSumKR sums DT_RIRONVAL
                        // into header cell 24, and tyuiKKR sums DT_RIRONVAL_SAGAKU into cell 23.
                        var gynSumKR = spreadTable.AsEnumerable().Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*").Select(info => info[DT_RIRONVAL]).OfType<decimal>().Sum();
                        var tyuiKKR = spreadTable.AsEnumerable().Where(x => x[DT_TEI_KAKERITSU_CD].ToString().Substring(0, 1) != "*").Select(info => info[DT_RIRONVAL_SAGAKU]).OfType<decimal>().Sum();

                        ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 24].Value = gynSumKR;
                        ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 24].CellType = style_num;

                        ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 23].Value = tyuiKKR;
                        ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 23].CellType = style_num;
                        break;

                    // A maker name edit on this path refills the row's four rate cells from
                    // maker_nm_list. An unchanged name leaves them as they are.
                    case DT_MAKER_NM:

                        //メーカー名が変わっていない場合
                        if (str == afterstr)
                        {
                            break;
                        }

                        Func<UdtIOSimulationDispOnly, bool> predicate = null;

                        UdtIOSimulationDispOnly As;

                        // Cells 17, 20, 19 and 18 receive HJ_RT, S_RT, M_RT and L_RT in that
                        // order, so the rates do not follow column order.
                        Cell cell = simulationSpread.Rows[pos.Row].Cells[17];
                        Cell cell2 = simulationSpread.Rows[pos.Row].Cells[20];
                        Cell cell3 = simulationSpread.Rows[pos.Row].Cells[19];
                        Cell cell4 = simulationSpread.Rows[pos.Row].Cells[18];

                        // Column 0 supplies the rate code used as the lookup key; if that cell is
                        // absent, nothing changes.
                        var teikakecd = simulationSpread.Rows[pos.Row].Cells[0];
                        if (teikakecd == null)
                        {
                            break;
                        }

                        // An exact match on both the code and the new maker name wins. Otherwise
                        // the first entry for the code alone is used, and with neither, all four
                        // cells become DBNull. Each rate is divided by get100IfDecimalElse1(). For
                        // example, an entry with only HJ_RT set fills cell 17 and blanks cells 18
                        // to 20.
                        var query = maker_nm_list.Where(x => x.TEI_KAKERITSU_CD == (teikakecd.Value as string) && x.MAKER_NM == afterstr);

                        if (query.Count() >= 1)
                        {
                            //メーカー名と定価掛率コードとが一致するレコードがあった場合
                            As = query.FirstOrDefault();

                            // A null rate blanks its cell with DBNull rather than leaving the
                            // previous value in place.
                            if (As.HJ_RT == null)
                            {
                                cell.Value = DBNull.Value;
                            }
                            else
                            {
                                cell.Value = As.HJ_RT / get100IfDecimalElse1();
                            }

                            if (As.S_RT == null)
                            {
                                cell2.Value = DBNull.Value;
                            }
                            else
                            {
                                cell2.Value = As.S_RT / get100IfDecimalElse1();
                            }

                            if (As.M_RT == null)
                            {
                                cell3.Value = DBNull.Value;
                            }
                            else
                            {
                                cell3.Value = As.M_RT / get100IfDecimalElse1();
                            }

                            if (As.L_RT == null)
                            {
                                cell4.Value = DBNull.Value;
                            }
                            else
                            {
                                cell4.Value = As.L_RT / get100IfDecimalElse1();
                            }
                        }
                        else
                        {
                            // The fallback filter matches the rate code alone and ignores the
                            // maker name. It reads teikakecd.Value when the query is enumerated.
                            if (predicate == null)
                            {
                                predicate = (info) => { return info.TEI_KAKERITSU_CD == (teikakecd.Value as string); };
                            }

                            var query2 = maker_nm_list.Where(predicate);

                            if (query2.Any())
                            {
                                //定価掛率コードが一致するレコードがあった場合
                                As = query2.FirstOrDefault();

                                if (As.HJ_RT == null)
                                {
                                    cell.Value = DBNull.Value;
                                }
                                else
                                {
                                    cell.Value = As.HJ_RT / get100IfDecimalElse1();
                                }

                                if (As.S_RT == null)
                                {
                                    cell2.Value = DBNull.Value;
                                }
                                else
                                {
                                    cell2.Value = As.S_RT / get100IfDecimalElse1();
                                }

                                if (As.M_RT == null)
                                {
                                    cell3.Value = DBNull.Value;
                                }
                                else
                                {
                                    cell3.Value = As.M_RT / get100IfDecimalElse1();
                                }

                                if (As.L_RT == null)
                                {
                                    cell4.Value = DBNull.Value;
                                }
                                else
                                {
                                    cell4.Value = As.L_RT / get100IfDecimalElse1();
                                }
                            }
                            else
                            {
                                //上記以外　ナルに
                                cell.Value = DBNull.Value;
                                cell2.Value = DBNull.Value;
                                cell3.Value = DBNull.Value;
                                cell4.Value = DBNull.Value;
                            }

                        }

                        break;
                }

                // Reached after every column on this path, including unhandled columns and early
                // breaks, so updateChkFlg is set for any edit here.
                updateChkFlg = true;
            }
            else
            {
                //連番(非表示)
                var simulationMeisaiRenkiNo = (int)simulationSpread[pos.Row, 31].Value;
                // Column 34 gives refYshNo, which may be null and steers the DT_OUT_TEIKA_RT
                // rules. The column 31 number indexes both calcData here and spreadTable.Rows at
                // the end, so it must be valid for both.
                var refYshNo = (decimal?)simulationSpread[pos.Row, 34].Value;

                // ElementAt walks calcData to that index and throws ArgumentOutOfRangeException
                // when the index is past the end.
                var setData = calcData.ElementAt(simulationMeisaiRenkiNo);

                // Unequal source and dest selections divide maker rates by get100IfDecimalElse1()
                // and check that existing rates agree before overwriting them. Equal selections
                // rescale unit prices and quantities directly and set their UCHI_KBN flags to 0,
                // so the recalculation below leaves those values alone.
                if ((int)source.SelectedValue != (int)dest.SelectedValue)
                {
                    switch (pos.ColumnName)
                    {
                        // The new rate name goes to every meisaiInfYukoList entry and every
                        // meisaiDispOnlyList entry; the equal-selection branch updates only the
                        // former.
                        case DT_TEI_KAKERITSU_NM:
                            foreach (var inf in setData.meisaiInfYukoList)
                            {
                                inf.TEI_KAKERITSU_NM = afterstr;
                            }

                            foreach (var dispOnly in setData.meisaiDispOnlyList)
                            {
                                dispOnly.TEI_KAKERITSU_NM = afterstr;
                            }
                            break;
                        case DT_MAKER_NM:
                            #region メーカー名

                            // Every info entry receives the new maker name, even when it has not
                            // changed.
                            foreach (var inf in setData.meisaiInfYukoList)
                            {
                                inf.MAKER_NM = afterstr;

                                // Rates are looked up again only when the name really changed. If
                                // no exact match exists and the code has no entry in
                                // maker_nm_list, the rates are cleared.
                                if (str != afterstr)
                                {
                                    var teikakecd = inf.TEI_KAKERITSU_CD;

                                    if (teikakecd != null)
                                    {
                                        var query = maker_nm_list.Where(x => x.TEI_KAKERITSU_CD == teikakecd && x.MAKER_NM == afterstr);

                                        if (query.Count() >= 1)
                                        {
                                            // On this branch each looked-up rate is divided by
                                            // get100IfDecimalElse1(). FirstOrDefault is run once
                                            // per rate, and each run returns the same first match.
                                            inf.HJ_RT = query.FirstOrDefault().HJ_RT / get100IfDecimalElse1();
                                            inf.S_RT = query.FirstOrDefault().S_RT / get100IfDecimalElse1();
                                            inf.M_RT = query.FirstOrDefault().M_RT / get100IfDecimalElse1();
                                            inf.L_RT = query.FirstOrDefault().L_RT / get100IfDecimalElse1();
                                        }
                                        else
                                        {
                                            var query2 = maker_nm_list.Where(x => x.TEI_KAKERITSU_CD == teikakecd);

                                            inf.HJ_RT = query2.FirstOrDefault()?.HJ_RT / get100IfDecimalElse1();
                                            inf.S_RT = query2.FirstOrDefault()?.S_RT / get100IfDecimalElse1();
                                            inf.M_RT = query2.FirstOrDefault()?.M_RT / get100IfDecimalElse1();
                                            inf.L_RT = query2.FirstOrDefault()?.L_RT / get100IfDecimalElse1();
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        // SIM_FROM_KEISU_RT stores the entry as a ratio, so 80 becomes 0.8.
                        // meisaiInfYukoList, meisaiDetailYukoListSaki and meisaiDetailYukoListMoto
                        // are read at the same index, so entry i of each must describe the same
                        // detail.
                        case DT_IN_KEISU:
                            setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT = dec / 100;

                            for (int i = 0; i < setData.meisaiInfYukoList.Count(); i++)
                            {
                                var infYuko = setData.meisaiInfYukoList.ElementAt(i);
                                var detailYuko = setData.meisaiDetailYukoListSaki.ElementAt(i);

                                if (detailYuko != null)
                                {
                                    // Only details with a Saki and Moto entry, a non-zero ratio
                                    // and no TEIKA_KG on the info entry are repriced: MEISAI_TN =
                                    // Moto MEISAI_TN / ratio * TEIKA_RT, for example 1000 / 0.8 *
                                    // 0.9 = 1125. A Moto price of 0 stays 0. MEISAI_KIN_UCHI_KBN 0
                                    // keeps the recalculation below from overwriting the price. A
                                    // cleared cell makes dec null, so the ratio is null and
                                    // nothing is repriced.
                                    if (setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != null && setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != 0)
                                    {
                                        if (infYuko.TEIKA_KG == null && setData.meisaiDetailYukoListMoto.ElementAt(i) != null)
                                        {
                                            if (setData.meisaiDetailYukoListMoto.ElementAt(i).MEISAI_TN == 0)
                                            {
                                                detailYuko.MEISAI_TN = 0;
                                            }
                                            else
                                            {
                                                detailYuko.MEISAI_TN = setData.meisaiDetailYukoListMoto.ElementAt(i).MEISAI_TN / setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT * detailYuko.TEIKA_RT;
                                            }

                                            detailYuko.MEISAI_KIN_UCHI_KBN = 0;
                                        }
                                    }
                                }
                            }
                            break;
                        // The two input amounts and the comment are stored unchanged on the first
                        // setsubiSimulationList entry, which must exist because First throws
                        // otherwise.
                        case DT_INPUT_KG:
                            setData.setsubiSimulationList.First().SIM_TEIKA_INPUT_KG = dec;
                            break;
                        case DT_OUT_INPUT_KG:
                            setData.setsubiSimulationList.First().SIM_TO_INPUT_KG = dec;
                            break;
                        case DT_COMMENT:
                            setData.setsubiSimulationList.First().SIM_COMMENT = afterstr;

                            break;
                        case DT_OUT_TEIKA_RT:
                            // An empty meisaiInfYukoList skips this change. The first info entry
                            // alone chooses the rule, by its JIDO_SAKUSEI_FLG and by
                            // MEISAI_SHUBETSU_KBN being 4, 1 or anything else.
                            if (setData.meisaiInfYukoList.Count() > 0)
                            {
                                bool isJido = setData.meisaiInfYukoList.First().JIDO_SAKUSEI_FLG == true;

                                if (isJido && setData.meisaiInfYukoList.First().MEISAI_SHUBETSU_KBN == 4)
                                {
                                    #region 掛率反映のうち諸経費

                                    // The loop compares each ISHIKI_KAKE_RT with the one before it
                                    // and sets checkflg on any difference; when the previous rate
                                    // is null, the current one is not compared. Only when all
                                    // rates agree are they overwritten with dec / 100, for example
                                    // 90 becomes 0.9. Mixed rates are left as they are.
                                    var checkflg = false;
                                    decimal? firstISK = null;

                                    foreach (var i2 in setData.uchiwakeKeihiListSaki)
                                    {
                                        if (firstISK == null)
                                        {
                                            firstISK = i2.ISHIKI_KAKE_RT;
                                        }
                                        else if (!(i2.ISHIKI_KAKE_RT == firstISK))
                                        {
                                            checkflg = true;
                                        }

                                        firstISK = i2.ISHIKI_KAKE_RT;
                                    }

                                    foreach (var i2 in setData.uchiwakeKeihiListSaki)
                                    {
                                        if (checkflg == false)
                                        {
                                            i2.ISHIKI_KAKE_RT = dec / 100;
                                        }
                                    }
                                    #endregion
                                }
                                else if (setData.meisaiInfYukoList.First().JIDO_SAKUSEI_FLG == true
                                    && setData.meisaiInfYukoList.First().MEISAI_SHUBETSU_KBN == 1)
                                {
                                    // The same agreement check runs on ROMU_TN of
                                    // kohiDetailListMoto. When all agree, each row gets ROMU_TN =
                                    // dec and KOHI_KG = dec * BUGAKARI, for example 3000 * 2.5 =
                                    // 7500. Otherwise only KOHI_KG is rebuilt from each row's own
                                    // ROMU_TN. Here dec is used as entered, not divided by 100.
                                    var checkflg = false;
                                    decimal? firstISK = null;

                                    foreach (var i2 in setData.kohiDetailListMoto)
                                    {
                                        if (firstISK == null)
                                        {
                                            firstISK = i2.ROMU_TN;
                                        }
                                        else if (!(i2.ROMU_TN == firstISK))
                                        {
                                            checkflg = true;
                                        }

                                        firstISK = i2.ROMU_TN;
                                    }

                                    foreach (var i2 in setData.kohiDetailListMoto)
                                    {
                                        if (checkflg == false)
                                        {
                                            i2.ROMU_TN = dec;
                                            i2.KOHI_KG = dec * i2.BUGAKARI;
                                        }
                                        else
                                        {
                                            i2.KOHI_KG = i2.ROMU_TN * i2.BUGAKARI;
                                        }
                                    }
                                }
                                else
                                {
                                    // For all other rows the agreement check runs on
                                    // ishikiDetailListSaki. When those rates disagree, no rate or
                                    // ISHIKI_KG changes.
                                    var checkflg = false;
                                    decimal? firstISK = null;

                                    foreach (var i2 in setData.ishikiDetailListSaki)
                                    {
                                        if (firstISK == null)
                                        {
                                            firstISK = i2.ISHIKI_KAKE_RT;
                                        }
                                        else if (!(i2.ISHIKI_KAKE_RT == firstISK))
                                        {
                                            checkflg = true;
                                        }

                                        firstISK = i2.ISHIKI_KAKE_RT;
                                    }

                                    // checkShohizei is the first Saki detail's TEIKA_RT, or 1 when
                                    // that detail or its rate is null. It multiplies every
                                    // ISHIKI_KG below.
                                    decimal? checkShohizei = 1;

                                    if (setData.meisaiDetailYukoListSaki.FirstOrDefault() != null)
                                    {
                                        checkShohizei = setData.meisaiDetailYukoListSaki.FirstOrDefault().TEIKA_RT;

                                        if (checkShohizei == null)
                                        {
                                            checkShohizei = 1;
                                        }
                                    }

                                    // shouhizeiKakeritsu is the factor from the old value to the
                                    // new one. It is dec / dec1 when refYshNo and dec1 are both
                                    // set, for example 110 / 100 = 1.1, and dec / refYshNo when
                                    // dec1 is null. A zero refYshNo, or a dec1 of 0 while refYshNo
                                    // is set, leaves the factor at 1.
                                    decimal? shouhizeiKakeritsu = 1;

                                    if (!checkflg)
                                    {
                                        if (refYshNo != null && dec1 != null)
                                        {
                                            if (dec1 != 0)
                                            {
                                                shouhizeiKakeritsu = dec / dec1;
                                            }
                                        }
                                        else if (refYshNo != null)
                                        {
                                            if (refYshNo != 0)
                                            {
                                                shouhizeiKakeritsu = dec / refYshNo;
                                            }
                                        }

                                        for (int ij = 0; ij < setData.ishikiDetailListSaki.Count(); ij++)
                                        {
                                            var ishikiSaki = setData.ishikiDetailListSaki.ElementAt(ij);

                                            // With refYshNo set, a ROW_NO in hontaiGamenIndex
                                            // scales the rate by the factor and passes it through
                                            // EffectiveDigit with 4 digits and Floor, for example
                                            // 0.8 * 1.1 = 0.88. A ROW_NO in ishikiGamenIndex only
                                            // applies that EffectiveDigit step, and any other row
                                            // keeps its rate. Without refYshNo the rate becomes
                                            // dec / 100.
                                            if (refYshNo != null)
                                            {
                                                if (hontaiGamenIndex.Contains(setData.ROW_NO))
                                                {
                                                    ishikiSaki.ISHIKI_KAKE_RT = CommonUtility.EffectiveDigit(ishikiSaki.ISHIKI_KAKE_RT * shouhizeiKakeritsu, 4, CommonUtility.EFFECTIVE_TYPE.Floor);
                                                }
                                                else if (ishikiGamenIndex.Contains(setData.ROW_NO))
                                                {
                                                    ishikiSaki.ISHIKI_KAKE_RT = CommonUtility.EffectiveDigit(ishikiSaki.ISHIKI_KAKE_RT, 4, CommonUtility.EFFECTIVE_TYPE.Floor);
                                                }
                                            }
                                            else
                                            {
                                                ishikiSaki.ISHIKI_KAKE_RT = dec / 100;
                                            }

                                            // ISHIKI_KG is rebuilt from the Moto detail at the
                                            // same index. With refYshNo it is MOTODATA_KG * new
                                            // rate * checkShohizei, for example 10000 * 0.88 * 1 =
                                            // 8800. Without refYshNo it is MOTODATA_KG *
                                            // checkShohizei * dec / 100, the same product because
                                            // the rate was just set to dec / 100.
                                            if (refYshNo != null)
                                            {
                                                ishikiSaki.ISHIKI_KG = setData.ishikiDetailListMoto.ElementAt(ij).MOTODATA_KG * ishikiSaki.ISHIKI_KAKE_RT * checkShohizei;
                                            }
                                            else
                                            {
                                                ishikiSaki.ISHIKI_KG = setData.ishikiDetailListMoto.ElementAt(ij).MOTODATA_KG * checkShohizei * dec / 100;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        #region　掛率
                        case DT_OUT_TANKA_KAKE_RT:
                            bool isFirst = true;
                            bool isFirstIshiki = true;

                            // When TeikaRtDispType is 0, the entry is treated as a percentage and
                            // turned into a ratio here, so 90 becomes 0.9; any other type uses the
                            // value as entered. This converted dec is also what ends up in
                            // SIM_TO_KAKE_RT.
                            if (TeikaRtDispType == 0)
                            {
                                dec = dec / 100;
                            }

                            //掛率反映
                            foreach (var rt in setData.meisaiInfYukoList)
                            {
                                // Each piece of work runs at most once. All Saki details are
                                // repriced when the first entry not of kind 4 is found while
                                // haveShokeihiKbnFromDispOnly is false for meisaiDispOnlyList.
                                // ISHIKI_KG is rebuilt when the first such entry that is also not
                                // of kind 1 is found.
                                if (rt.MEISAI_SHUBETSU_KBN != 4
                                    && !haveShokeihiKbnFromDispOnly(setData.meisaiDispOnlyList))
                                {
                                    if (isFirst)
                                    {
                                        for (int dd = 0; dd < setData.meisaiDetailYukoListSaki.Count(); dd++)
                                        {
                                            var mdyuko = setData.meisaiDetailYukoListSaki.ElementAt(dd);

                                            if (mdyuko != null)
                                            {
                                                // Every non-null Saki detail takes dec as its
                                                // TEIKA_RT. Unless MEISAI_KIN_UCHI_KBN is 9, it is
                                                // set to 1, so the recalculation below derives
                                                // MEISAI_TN as TEIKA_KG * TEIKA_RT. The exception is
                                                // when rt has no TEIKA_KG and SIM_FROM_KEISU_RT is
                                                // usable: then MEISAI_TN = Moto MEISAI_TN /
                                                // SIM_FROM_KEISU_RT * dec and the flag is reset to
                                                // 0. The TEIKA_KG test uses rt, the triggering
                                                // entry, for every detail.
                                                mdyuko.TEIKA_RT = dec;

                                                if (mdyuko.MEISAI_KIN_UCHI_KBN != 9)
                                                {
                                                    mdyuko.MEISAI_KIN_UCHI_KBN = 1;

                                                    if (setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != null && setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != 0)
                                                    {
                                                        if (rt.TEIKA_KG == null && setData.meisaiDetailYukoListMoto.ElementAt(dd) != null)
                                                        {
                                                            if (setData.meisaiDetailYukoListMoto.ElementAt(dd).MEISAI_TN == 0)
                                                            {
                                                                mdyuko.MEISAI_TN = 0;
                                                            }
                                                            else
                                                            {
                                                                mdyuko.MEISAI_TN = setData.meisaiDetailYukoListMoto.ElementAt(dd).MEISAI_TN / setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT * dec;
                                                            }

                                                            mdyuko.MEISAI_KIN_UCHI_KBN = 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        isFirst = false;
                                    }

                                    if (rt.MEISAI_SHUBETSU_KBN != 1)
                                    {
                                        if (isFirstIshiki)
                                        {
                                            // Each ISHIKI_KG becomes Moto MOTODATA_KG * its
                                            // current ISHIKI_KAKE_RT * dec; the rates themselves
                                            // are not changed.
                                            for (int se = 0; se < setData.ishikiDetailListSaki.Count(); se++)
                                            {
                                                setData.ishikiDetailListSaki.ElementAt(se).ISHIKI_KG =
                                                    setData.ishikiDetailListMoto.ElementAt(se).MOTODATA_KG * setData.ishikiDetailListSaki.ElementAt(se).ISHIKI_KAKE_RT * dec;
                                            }

                                            isFirstIshiki = false;
                                        }
                                    }
                                }

                                // If no entry qualifies, the loop runs through every entry without
                                // effect, and only SIM_TO_KAKE_RT changes.
                                if (!isFirst && !isFirstIshiki)
                                {
                                    break;
                                }
                            }

                            setData.setsubiSimulationList.First().SIM_TO_KAKE_RT = dec;
                            break;
                        #endregion
                        // The quantity rate is stored as a ratio, so 50 becomes 0.5.
                        // MEISAI_SU_UCHI_KBN 1 makes the recalculation below set MEISAI_SU to the
                        // Moto quantity times that ratio.
                        case DT_OUT_SU_RT:
                            foreach (var detailYuko in setData.meisaiDetailYukoListSaki)
                            {
                                if (detailYuko != null)
                                {
                                    detailYuko.MEISAI_SU_RT = dec / 100;
                                    detailYuko.MEISAI_SU_UCHI_KBN = 1;
                                }
                            }
                            break;
                        #region　金額
                        case DT_OUT_KG:

                            for (int ji = 0; ji < setData.meisaiInfYukoList.Count(); ji++)
                            {
                                var infYuko = setData.meisaiInfYukoList.ElementAt(ji);

                                // Details not of kind 4, with haveShokeihiKbnFromDispOnly false
                                // and both Moto and Saki entries present, get TNKA_KAKE_RT from
                                // the entered amount. The formula is dec / Saki BAISU / (Moto
                                // MEISAI_KG / Moto BAISU) * 100, passed through EffectiveDigit
                                // with 2 digits and Floor, then divided by 100. For 900, both
                                // BAISU values 1 and a MEISAI_KG of 1000, that gives 90 and then
                                // 0.9. Any zero factor leaves the rate unchanged.
                                if (infYuko.MEISAI_SHUBETSU_KBN != 4
                                    && !haveShokeihiKbnFromDispOnly(setData.meisaiDispOnlyList)
                                    && setData.meisaiDetailYukoListMoto.ElementAt(ji) != null
                                    && setData.meisaiDetailYukoListSaki.ElementAt(ji) != null)
                                {
                                    var ide = setData.meisaiDetailYukoListMoto.ElementAt(ji);
                                    var isiD = setData.meisaiDetailYukoListSaki.ElementAt(ji);

                                    if (dec != 0 && isiD.BAISU != 0 && ide.MEISAI_KG != 0 && ide.BAISU != 0)
                                    {
                                        decimal? tnkaKakeRt = dec / isiD.BAISU / (ide.MEISAI_KG / ide.BAISU) * 100;
                                        tnkaKakeRt = CommonUtility.EffectiveDigit(tnkaKakeRt, 2, CommonUtility.EFFECTIVE_TYPE.Floor);
                                        tnkaKakeRt = tnkaKakeRt / 100;
                                        isiD.TNKA_KAKE_RT = tnkaKakeRt;
                                    }
                                }

                                // Unlike the rule above, this one needs no Saki detail and ignores
                                // the Saki BAISU.
                                if (infYuko.JIDO_SAKUSEI_FLG == true
                                    && infYuko.MEISAI_SHUBETSU_KBN == 4
                                    && setData.meisaiDetailYukoListMoto.ElementAt(ji) != null)
                                {
                                    var ide = setData.meisaiDetailYukoListMoto.ElementAt(ji);

                                    if (dec != 0 && ide.MEISAI_KG != 0 && ide.BAISU != 0)
                                    {
                                        // For auto-created expense lines the same ratio is cut to
                                        // 2 decimals as a percent, such as 90.00, stored as a
                                        // ratio such as 0.9, and given to every expense breakdown.
                                        decimal? keihiKakeRt = dec / (ide.MEISAI_KG / ide.BAISU) * 100;
                                        keihiKakeRt = CommonUtility.EffectiveDigit(keihiKakeRt, 2, CommonUtility.EFFECTIVE_TYPE.Floor);
                                        keihiKakeRt = keihiKakeRt / 100;

                                        foreach (var keihi in setData.uchiwakeKeihiListSaki)
                                        {
                                            keihi.ISHIKI_KAKE_RT = keihiKakeRt;
                                        }
                                    }
                                }
                            }

                            break;
                        #endregion
                    }
                }
                else
                {
                    // With equal selections, the text and input columns mirror the other branch,
                    // except that meisaiDispOnlyList keeps its old name.
                    switch (pos.ColumnName)
                    {
                        case DT_TEI_KAKERITSU_NM:
                            foreach (var inf in setData.meisaiInfYukoList)
                            {
                                inf.TEI_KAKERITSU_NM = afterstr;
                            }
                            break;
                        case DT_MAKER_NM:
                            #region メーカー名

                            foreach (var inf in setData.meisaiInfYukoList)
                            {
                                inf.MAKER_NM = afterstr;

                                // Maker rates are copied as stored, with no division. Without a
                                // name-and-code match, the first entry for the code is used; with
                                // no entry at all, each rate becomes null.
                                if (str != afterstr)
                                {
                                    var teikakecd = inf.TEI_KAKERITSU_CD;

                                    if (teikakecd != null)
                                    {
                                        var query = maker_nm_list.Where(x => x.TEI_KAKERITSU_CD == teikakecd && x.MAKER_NM == afterstr);

                                        if (query.Count() >= 1)
                                        {
                                            inf.HJ_RT = query.FirstOrDefault().HJ_RT;
                                            inf.S_RT = query.FirstOrDefault().S_RT;
                                            inf.M_RT = query.FirstOrDefault().M_RT;
                                            inf.L_RT = query.FirstOrDefault().L_RT;
                                        }
                                        else
                                        {
                                            var query2 = maker_nm_list.Where(x => x.TEI_KAKERITSU_CD == teikakecd);

                                            inf.HJ_RT = query2.FirstOrDefault()?.HJ_RT;
                                            inf.S_RT = query2.FirstOrDefault()?.S_RT;
                                            inf.M_RT = query2.FirstOrDefault()?.M_RT;
                                            inf.L_RT = query2.FirstOrDefault()?.L_RT;
                                        }
                                    }
                                }
                            }
                            #endregion
                            break;
                        // This is the same repricing as for unequal selections: SIM_FROM_KEISU_RT
                        // = dec / 100, and details without TEIKA_KG get MEISAI_TN = Moto MEISAI_TN
                        // / ratio * TEIKA_RT with MEISAI_KIN_UCHI_KBN 0.
                        case DT_IN_KEISU:
                            setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT = dec / 100;

                            for (int i = 0; i < setData.meisaiInfYukoList.Count(); i++)
                            {
                                var infYuko = setData.meisaiInfYukoList.ElementAt(i);
                                var detailYuko = setData.meisaiDetailYukoListSaki.ElementAt(i);

                                if (detailYuko != null)
                                {
                                    if (setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != null && setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != 0)
                                    {
                                        if (infYuko.TEIKA_KG == null && setData.meisaiDetailYukoListMoto.ElementAt(i) != null)
                                        {
                                            if (setData.meisaiDetailYukoListMoto.ElementAt(i).MEISAI_TN == 0)
                                            {
                                                detailYuko.MEISAI_TN = 0;
                                            }
                                            else
                                            {
                                                detailYuko.MEISAI_TN = setData.meisaiDetailYukoListMoto.ElementAt(i).MEISAI_TN / setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT * detailYuko.TEIKA_RT;
                                            }

                                            detailYuko.MEISAI_KIN_UCHI_KBN = 0;
                                        }
                                    }
                                }
                            }
                            break;
                        case DT_INPUT_KG:
                            setData.setsubiSimulationList.First().SIM_TEIKA_INPUT_KG = dec;
                            break;
                        case DT_OUT_INPUT_KG:
                            setData.setsubiSimulationList.First().SIM_TO_INPUT_KG = dec;
                            break;
                        case DT_COMMENT:
                            setData.setsubiSimulationList.First().SIM_COMMENT = afterstr;
                            break;
                        // This branch overwrites without checking whether the existing rates
                        // agree. Kind 4 sets every expense rate to dec / 100, and kind 1 sets
                        // ROMU_TN = dec and KOHI_KG = dec * BUGAKARI on every row.
                        case DT_OUT_TEIKA_RT:
                            if (setData.meisaiInfYukoList.Count() > 0)
                            {
                                bool isJido = setData.meisaiInfYukoList.First().JIDO_SAKUSEI_FLG == true;

                                if (isJido && setData.meisaiInfYukoList.First().MEISAI_SHUBETSU_KBN == 4)
                                {
                                    #region 掛率反映のうち諸経費

                                    foreach (var i2 in setData.uchiwakeKeihiListSaki)
                                    {
                                        i2.ISHIKI_KAKE_RT = dec / 100;
                                    }
                                    #endregion
                                }
                                else if (setData.meisaiInfYukoList.First().JIDO_SAKUSEI_FLG == true
                                    && setData.meisaiInfYukoList.First().MEISAI_SHUBETSU_KBN == 1)
                                {
                                    foreach (var i2 in setData.kohiDetailListMoto)
                                    {
                                        i2.ROMU_TN = dec;
                                        i2.KOHI_KG = dec * i2.BUGAKARI;
                                    }
                                }
                                else
                                {
                                    decimal? checkShohizei = 1;

                                    if (setData.meisaiDetailYukoListSaki.FirstOrDefault() != null)
                                    {
                                        checkShohizei = setData.meisaiDetailYukoListSaki.FirstOrDefault().TEIKA_RT;

                                        if (checkShohizei == null)
                                        {
                                            checkShohizei = 1;
                                        }
                                    }

                                    decimal? shouhizeiKakeritsu = 1;

                                    // The factor is derived as on the other branch: dec / dec1, or
                                    // dec / refYshNo when dec1 is null, and otherwise 1.
                                    if (refYshNo != null && dec1 != null)
                                    {
                                        if (dec1 != 0)
                                        {
                                            shouhizeiKakeritsu = dec / dec1;
                                        }
                                    }
                                    else if (refYshNo != null)
                                    {
                                        if (refYshNo != 0)
                                        {
                                            shouhizeiKakeritsu = dec / refYshNo;
                                        }
                                    }

                                    for (int ij = 0; ij < setData.ishikiDetailListSaki.Count(); ij++)
                                    {
                                        var ishikiSaki = setData.ishikiDetailListSaki.ElementAt(ij);

                                        // With refYshNo set, every rate is scaled and passed
                                        // through EffectiveDigit with 4 digits and Floor, with no
                                        // check of hontaiGamenIndex or ishikiGamenIndex; for
                                        // example 0.75 * 1.2 = 0.9. Without refYshNo, the rate
                                        // becomes dec / 100.
                                        if (refYshNo != null)
                                        {
                                            ishikiSaki.ISHIKI_KAKE_RT = CommonUtility.EffectiveDigit(ishikiSaki.ISHIKI_KAKE_RT * shouhizeiKakeritsu, 4, CommonUtility.EFFECTIVE_TYPE.Floor);
                                        }
                                        else
                                        {
                                            ishikiSaki.ISHIKI_KAKE_RT = dec / 100;
                                        }

                                        if (refYshNo != null)
                                        {
                                            ishikiSaki.ISHIKI_KG = setData.ishikiDetailListMoto.ElementAt(ij).MOTODATA_KG * ishikiSaki.ISHIKI_KAKE_RT * checkShohizei;
                                        }
                                        else
                                        {
                                            ishikiSaki.ISHIKI_KG = setData.ishikiDetailListMoto.ElementAt(ij).MOTODATA_KG * checkShohizei * dec / 100;
                                        }
                                    }
                                }
                            }
                            break;
                        #region　掛率
                        // Here the entry is always treated as a percentage. Each non-null Saki
                        // detail with a non-zero MEISAI_TN is scaled: 1000 at 90 gives 900 before
                        // HasuKeisan.AdjustNumeric applies the info entry's HASU_CHOSEI_CD. Where
                        // SIM_FROM_KEISU_RT is usable and the info entry has no TEIKA_KG, that
                        // result is replaced by Moto MEISAI_TN / SIM_FROM_KEISU_RT * dec / 100.
                        case DT_OUT_TANKA_KAKE_RT:
                            for (int dd = 0; dd < setData.meisaiDetailYukoListSaki.Count(); dd++)
                            {
                                var mdyuko = setData.meisaiDetailYukoListSaki.ElementAt(dd);

                                if (mdyuko != null)
                                {
                                    if (mdyuko.MEISAI_TN != 0 && dec != 0)
                                    {
                                        var infYuko = setData.meisaiInfYukoList.ElementAt(dd);

                                        mdyuko.MEISAI_TN = HasuKeisan.AdjustNumeric(mdyuko.MEISAI_TN * dec / 100, infYuko.HASU_CHOSEI_CD);

                                        if (setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != null && setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT != 0)
                                        {
                                            if (infYuko.TEIKA_KG == null && setData.meisaiDetailYukoListMoto.ElementAt(dd) != null)
                                            {
                                                if (setData.meisaiDetailYukoListMoto.ElementAt(dd).MEISAI_TN == 0)
                                                {
                                                    mdyuko.MEISAI_TN = 0;
                                                }
                                                else
                                                {
                                                    mdyuko.MEISAI_TN = setData.meisaiDetailYukoListMoto.ElementAt(dd).MEISAI_TN / setData.setsubiSimulationList.First().SIM_FROM_KEISU_RT * dec / 100;
                                                }
                                            }
                                        }
                                    }

                                    // Every non-null detail, scaled or not, ends with
                                    // MEISAI_KIN_UCHI_KBN 0 and TEIKA_RT 1, so the recalculation
                                    // below keeps the price set here.
                                    mdyuko.MEISAI_KIN_UCHI_KBN = 0;
                                    mdyuko.TEIKA_RT = 1;
                                }
                            }

                            // The rate is stored as a ratio, so 90 becomes 0.9, whereas on the
                            // other branch TeikaRtDispType decides.
                            setData.setsubiSimulationList.First().SIM_TO_KAKE_RT = dec / 100;
                            break;
                        #endregion
                        case DT_OUT_SU_RT:
                            foreach (var detailYuko in setData.meisaiDetailYukoListSaki)
                            {
                                if (detailYuko != null)
                                {
                                    // The quantity is scaled directly: 3 at 50 gives 1.5, which
                                    // then passes through EffectiveDigit with MEISAI_SU_SHOSU_KETA
                                    // digits (0 when null) and Floor. MEISAI_SU_RT is reset to 100
                                    // and MEISAI_SU_UCHI_KBN to 0, so the recalculation below does
                                    // not rebuild the quantity from the Moto value.
                                    decimal? meisaiSu = detailYuko.MEISAI_SU * dec / 100;
                                    int shosuKeta = 0;

                                    if (detailYuko.MEISAI_SU_SHOSU_KETA != null)
                                    {
                                        shosuKeta = detailYuko.MEISAI_SU_SHOSU_KETA.Value;
                                    }

                                    meisaiSu = CommonUtility.EffectiveDigit(meisaiSu, shosuKeta, CommonUtility.EFFECTIVE_TYPE.Floor);
                                    detailYuko.MEISAI_SU = meisaiSu;
                                    detailYuko.MEISAI_SU_RT = new decimal(100);
                                    detailYuko.MEISAI_SU_UCHI_KBN = 0;
                                }
                            }
                            break;
                        #region　金額
                        case DT_OUT_KG:
                            for (int ji = 0; ji < setData.meisaiInfYukoList.Count(); ji++)
                            {
                                var infYuko = setData.meisaiInfYukoList.ElementAt(ji);

                                // Rows whose JIDO_SAKUSEI_FLG is exactly false have their unit
                                // price scaled by dec / 100 and adjusted with HASU_CHOSEI_CD;
                                // TNKA_KAKE_RT is then reset to 1 and MEISAI_KIN_UCHI_KBN to 0. A
                                // null flag matches none of the three rules here.
                                if (infYuko.JIDO_SAKUSEI_FLG == false && setData.meisaiDetailYukoListSaki.ElementAt(ji) != null)
                                {
                                    var isiD = setData.meisaiDetailYukoListSaki.ElementAt(ji);

                                    if (isiD.MEISAI_TN != 0 && dec != 0)
                                    {
                                        isiD.MEISAI_TN = HasuKeisan.AdjustNumeric(isiD.MEISAI_TN * dec / 100, infYuko.HASU_CHOSEI_CD);
                                    }

                                    isiD.MEISAI_KIN_UCHI_KBN = 0;
                                    isiD.TNKA_KAKE_RT = 1;
                                }

                                // Flagged rows not of kind 4 take the ratio of new to old value as
                                // their ISHIKI_KAKE_RT, for example 900 / 1000 = 0.9 through
                                // EffectiveDigit with 2 digits and Floor. ISHIKI_KG is then dec1 *
                                // that rate. ishikiDetailListSaki is read at the info index ji.
                                // With dec1 at 0 the rate is kept and ISHIKI_KG becomes 0 times
                                // it.
                                if (infYuko.JIDO_SAKUSEI_FLG == true && infYuko.MEISAI_SHUBETSU_KBN != 4)
                                {
                                    if (dec1 != 0)
                                    {
                                        setData.ishikiDetailListSaki.ElementAt(ji).ISHIKI_KAKE_RT = CommonUtility.EffectiveDigit(dec / dec1, 2, CommonUtility.EFFECTIVE_TYPE.Floor);
                                    }

                                    setData.ishikiDetailListSaki.ElementAt(ji).ISHIKI_KG = dec1 * setData.ishikiDetailListSaki.ElementAt(ji).ISHIKI_KAKE_RT;
                                }

                                // Flagged kind 4 rows give the same ratio to every expense
                                // breakdown. They then set the Saki MEISAI_KG to dec1 * BAISU *
                                // the expense rate at index ji, so uchiwakeKeihiListSaki must have
                                // an entry at that index.
                                if (infYuko.JIDO_SAKUSEI_FLG == true && infYuko.MEISAI_SHUBETSU_KBN == 4)
                                {
                                    if (dec1 != 0)
                                    {
                                        var keihiKakeRt = CommonUtility.EffectiveDigit(dec / dec1, 2, CommonUtility.EFFECTIVE_TYPE.Floor);

                                        foreach (var keihi in setData.uchiwakeKeihiListSaki)
                                        {
                                            keihi.ISHIKI_KAKE_RT = keihiKakeRt;
                                        }
                                    }

                                    if (setData.meisaiDetailYukoListSaki.ElementAt(ji) != null)
                                    {
                                        var isiD = setData.meisaiDetailYukoListSaki.ElementAt(ji);

                                        isiD.MEISAI_KG = dec1 * isiD.BAISU * setData.uchiwakeKeihiListSaki.ElementAt(ji).ISHIKI_KAKE_RT;
                                    }
                                }
                            }
                            break;
                        #endregion
                    }
                }

                // changeFlag marks this calcData entry as edited before either the early return or
                // the recalculation.
                setData.changeFlag = true;

                //文字列の列は画面の再描画はしない
                if (pos.Column == 29
                    || pos.Column == 1
                    || pos.Column == 2
                    || pos.Column == 3)
                {
                    // Text columns stop here after setting updateChkFlg, which skips
                    // recalculation, setDataRow and all redrawing.
                    updateChkFlg = true;
                    return;
                }

                //定価再計算
                for (int i = 0; i < setData.meisaiDetailYukoListSaki.Count(); i++)
                {
                    // Each non-null Saki detail is recalculated in three steps: unit price,
                    // quantity, amount. MEISAI_TN is rebuilt only when MEISAI_KIN_UCHI_KBN is 1 or
                    // 2, the kind is not 4 and haveShokeihiKbnFromDispOnly is false. A TEIKA_RT of
                    // 1 copies TEIKA_KG as it is; any other rate uses TEIKA_KG * TEIKA_RT adjusted
                    // by HASU_CHOSEI_CD, for example 2000 * 0.9 = 1800.
                    if (setData.meisaiDetailYukoListSaki.ElementAt(i) != null)
                    {
                        decimal? tmp = 0;

                        if (setData.meisaiDetailYukoListSaki.ElementAt(i) != null)
                        {
                            if (setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_KIN_UCHI_KBN == 2
                                || setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_KIN_UCHI_KBN == 1)
                            {
                                if (setData.meisaiInfYukoList.ElementAt(i).MEISAI_SHUBETSU_KBN != 4 && !haveShokeihiKbnFromDispOnly(setData.meisaiDispOnlyList))
                                {

                                    if (setData.meisaiDetailYukoListSaki.ElementAt(i).TEIKA_RT == 1)
                                    {
                                        if (setData.meisaiInfYukoList.ElementAt(i) != null)
                                        {
                                            setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_TN = setData.meisaiInfYukoList.ElementAt(i).TEIKA_KG;
                                        }
                                    }
                                    else
                                    {
                                        if (setData.meisaiDetailYukoListSaki.ElementAt(i) != null)
                                        {
                                            tmp = setData.meisaiInfYukoList.ElementAt(i).TEIKA_KG * setData.meisaiDetailYukoListSaki.ElementAt(i).TEIKA_RT;
                                        }

                                        setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_TN = HasuKeisan.AdjustNumeric(tmp, setData.meisaiInfYukoList.ElementAt(i).HASU_CHOSEI_CD);
                                    }
                                }
                            }
                        }

                        if (setData.meisaiDetailYukoListSaki.ElementAt(i) != null)
                        {
                            // With MEISAI_SU_UCHI_KBN 1 and a Moto detail, the quantity becomes
                            // Moto MEISAI_SU * MEISAI_SU_RT, for example 10 * 0.5 = 5. When
                            // MEISAI_SU_SHOSU_KETA is set, the result passes through
                            // EffectiveDigit with that many digits and Round.
                            if (setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU_UCHI_KBN == 1
                                && setData.meisaiDetailYukoListMoto.ElementAt(i) != null)
                            {
                                setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU =
                                    setData.meisaiDetailYukoListMoto.ElementAt(i).MEISAI_SU *
                                    setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU_RT;

                                //小数桁数を反映する
                                if (setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU_SHOSU_KETA != null)
                                {
                                    var setkouta = (int)setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU_SHOSU_KETA;

                                    setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU =
                                    CommonUtility.EffectiveDigit(setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU, setkouta,
                                    CommonUtility.EFFECTIVE_TYPE.Round);
                                }
                            }
                        }

                        if (setData.meisaiDetailYukoListSaki.ElementAt(i) != null)
                        {
                            // The amount of every non-null Saki detail is rebuilt as MEISAI_TN *
                            // MEISAI_SU, adjusted with KIN_HASU_CHOSEI_CD, so a changed price or
                            // quantity shows up in MEISAI_KG; for example 1800 * 5 = 9000.
                            setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_KG =
                                HasuKeisan.AdjustNumeric(setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_TN *
                                setData.meisaiDetailYukoListSaki.ElementAt(i).MEISAI_SU,
                                setData.meisaiInfYukoList.ElementAt(i).KIN_HASU_CHOSEI_CD);
                        }
                    }
                }

                // setDataRow copies the updated calcData entry into the spreadTable row at the
                // same column 31 index.
                DataRow dr = spreadTable.Rows[simulationMeisaiRenkiNo];

                setDataRow(dr, setData, false);

                // setGenkashukeiRowSum is called with 0 here, after setDataRow has written the
                // row.
                setGenkashukeiRowSum(0);

                // This is the same number style as on the light path, applied only as the cell
                // type of header cells 5, 13, 7, 8, 28, 22, 24 and 23.
                var style_num = new NumberCellType();
                style_num.SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell;

                //数値フィールドセットの設定
                style_num.FieldSet = new NumberFieldSet(FORMAT1);
                style_num.MaxValue = new decimal(999999999999);
                style_num.MinValue = new decimal(-999999999999);

                style_num.AllowDeleteToNull = false;
                style_num.AllowSpin = false;

                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 5].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 13].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 7].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 8].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 28].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 22].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 24].CellType = style_num;
                ((GroupArea)simulationSpread.Columns[ROOT].GroupHeader)[0, 23].CellType = style_num;

                // setTotalKingaku, the grid refresh, groupkeisum for the edited row and
                // setBackground then run in that order.
                setTotalKingaku();

                //再描画する場合

                simulationSpread.RefreshCellValue();

                groupkeisum(pos.Row);

                setBackground();
                //集計データ更新
                simSumData.BukenMoto = spreadTable.AsEnumerable().Select(all => all.Field<decimal?>(DT_IN_KG)).Sum();

                // Both summary totals sum over every spreadTable row, with no rate-code filter,
                // unlike the light-path header totals. Field<decimal?> turns DBNull into null, and
                // Sum skips nulls and gives 0 when none remain.
                simSumData.BukenSaki = spreadTable.AsEnumerable().Select(all => all.Field<decimal?>(DT_OUT_KG)).Sum();

                // A new one-element list is made on each call, so anything holding the previous
                // list does not see this one.
                simSumDataList = new List<VmSimulationData> { simSumData };

                // KaisouMoto and KaisouSaki default to 0. With at least one grid row, they are
                // parsed from the text of cells 5 and 13 of the first row; decimal.Parse uses the
                // current culture and throws on text it cannot read.
                simSumData.KaisouMoto = 0;
                simSumData.KaisouSaki = 0;


                if (simulationSpread.RowCount > 0)
                {
                    simSumData.KaisouMoto = decimal.Parse(simulationSpread.Rows[0].Cells[5].Value.ToString());
                    simSumData.KaisouSaki = decimal.Parse(simulationSpread.Rows[0].Cells[13].Value.ToString());
                }

                // The final updateChkFlg set after the full recalculation, matching the light path
                // and the early return.
                updateChkFlg = true;
            }
        }
        #endregion
    }
}
