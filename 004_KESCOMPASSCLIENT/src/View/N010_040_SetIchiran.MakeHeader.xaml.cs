/*
 * Fills the eight-row header spread of the set list window from the view model, setting each
 * cell's type, lock state and starting value. Rows 0 to 7 hold, in order, the breakdown amount,
 * title, area choice, area, construction cost, gross profit, gross profit rate and construction
 * price. SOKATSU_MODE_KBN picks one of two layouts. The KYUKETSU layout reads SokatsuHeiretsuList,
 * and its last column takes special handling while shouldDispSagaku is true. The TOBETSU layout
 * reads SokatsuTouList, treats column 0 as the summary column and recalculates that column's
 * profit figures after the loop. Both layouts finish by giving every column the same default
 * width.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System.Windows.Controls.Primitives;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using MessageBoxIcon = Infragistics.Windows.Controls.MessageBoxIcon;
using MessageBoxButton = System.Windows.MessageBoxButton;
using Column = GrapeCity.Windows.SpreadGrid.Column;
using Row = GrapeCity.Windows.SpreadGrid.Row;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        /// <summary>
        /// ヘッダを作成
        /// </summary>
        private void makeHeader()
        {
           // The column count comes from mototeiList in both modes, so each loop below needs that
           // many columns and at least as many entries in the view model list it reads.
           this.headerSpread.ColumnCount = this.mototeiList.Count();
            // Eight rows is fixed, and the row header texts below label each one by index.
            this.headerSpread.RowCount = 8;
            this.headerSpread.RowHeader.Cells[0, 0].Text = Display.TXT_UCHIWAKESHO_KG;
            this.headerSpread.RowHeader.Cells[1, 0].Text = Display.TXT_TITLE;
            this.headerSpread.RowHeader.Cells[2, 0].Text = Display.TXT_SELECT_MENSEKI;
            this.headerSpread.RowHeader.Cells[3, 0].Text = Display.TXT_MENSEKI_M2;
            this.headerSpread.RowHeader.Cells[4, 0].Text = Display.TXT_KOJI_GENKA;
            this.headerSpread.RowHeader.Cells[5, 0].Text = Display.TXT_ARARIEKI;
            this.headerSpread.RowHeader.Cells[6, 0].Text = Display.TXT_ARARI_RITSU;
            this.headerSpread.RowHeader.Cells[7, 0].Text = Display.TXT_KOJI_KAKAKU;

            // Limits title cells to LENGTH_TEXT counted in characters rather than bytes, and this
            // one instance serves every title cell.
            TextCellType titleType = new TextCellType
            {
                MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character,
                MaxLength = LENGTH_TEXT
            };

            // Money cells share one instance. They have no spin button, cannot be deleted to null,
            // are formatted with MONEY_FORMAT and are clamped to plus or minus
            // 999,999,999,999.9999. The same type is used for the area row as well as the amount
            // rows.
            NumberCellType kingakuType = new NumberCellType
            {
                AllowDeleteToNull = false,
                AllowSpin = false,
                SpinButtonVisibility = CellButtonVisibility.Hidden,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(MONEY_FORMAT),
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(MONEY_FORMAT),
                MaxValue = 999999999999.9999m,
                MinValue = -999999999999.9999m
            };

            // Rate cells show PERCENT_FORMAT_DISPLAY and accept values only from -9999.99 to
            // 9999.99.
            NumberCellType rateType = new NumberCellType
            {
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(PERCENT_FORMAT_DISPLAY),
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(PERCENT_FORMAT_DISPLAY),
                SpinButtonVisibility = CellButtonVisibility.Hidden,
                AllowSpin = false,
                MaxValue = (decimal)9999.99,
                MinValue = -(decimal)9999.99
            };

            // pathDummy is never read. It exists only so that the lambda expressions below can
            // yield property names without hard-coded strings.
            UdtHanyoNameRet pathDummy = new UdtHanyoNameRet();
            string displayPropertyName_DC = CommonUtility.GetPropertyName(() => pathDummy.HANYO_NM);
            string valuePropertyName_DC = CommonUtility.GetPropertyName(() => pathDummy.HANYO_MEISHO_KBN);
            // The combo shows HANYO_NM and stores HANYO_MEISHO_KBN from mensekiKbnList. IsEditable
            // is false, so only the listed values can be chosen.
            ComboBoxCellType areaType = new ComboBoxCellType()
            {
                ContentPath = displayPropertyName_DC,
                SelectedValuePath = valuePropertyName_DC,
                ItemsSource = mensekiKbnList,
                IsEditable = false
            };

            // If the mode matches neither constant, only the row headers and column widths are set
            // and the data cells stay empty.
            if (viewModel.BukenInf.SOKATSU_MODE_KBN == SOKATSU_MODE_KBN_KYUKETSU)
            {
                for (int count = 0; count < this.mototeiList.Count(); count++)
                {
                    this.headerSpread.Cells[0, count].CellType = kingakuType;
                    this.headerSpread.Cells[0, count].Locked = true;
                    this.headerSpread.Cells[1, count].CellType = titleType;
                    this.headerSpread.Cells[1, count].Locked = true;

                    // Only the last column's title becomes editable, and only while
                    // shouldDispSagaku is true. Every other title stays locked.
                    if (count == this.headerLastSubscript && this.shouldDispSagaku == true)
                    {
                        this.headerSpread.Cells[1, count].Locked = false;
                    }

                    this.headerSpread.Cells[2, count].CellType = areaType;

                    // The area choice and area value of that last column are locked, while all
                    // other columns let the user edit them.
                    if (count == this.headerLastSubscript && this.shouldDispSagaku == true)
                    {
                        this.headerSpread.Cells[2, count].Locked = true;
                    }
                    else
                    {
                        this.headerSpread.Cells[2, count].Locked = false;
                    }

                    this.headerSpread.Cells[3, count].CellType = kingakuType;

                    if (count == this.headerLastSubscript && this.shouldDispSagaku == true)
                    {
                        this.headerSpread.Cells[3, count].Locked = true;
                    }
                    else
                    {
                        this.headerSpread.Cells[3, count].Locked = false;
                    }
                    this.headerSpread.Cells[4, count].CellType = kingakuType;
                    this.headerSpread.Cells[4, count].Locked = true;
                    this.headerSpread.Cells[6, count].CellType = rateType;
                    this.headerSpread.Cells[6, count].Locked = true;

                    this.headerSpread.Cells[7, count].CellType = kingakuType;
                    this.headerSpread.Cells[5, count].CellType = kingakuType;

                    // The null check plus true comparison treats a null flag like false. When the
                    // flag is true and any entry of HasCheckedArari is true, profit and price are
                    // locked in every column and inputRadio is disabled. Otherwise
                    // setArariKojiLoced decides the lock for each row type.
                    if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG != null && viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                    {
                        if (viewModel.HasCheckedArari.Any(x => x) == false)
                        {
                            this.headerSpread.Cells[5, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                            this.headerSpread.Cells[7, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                        }
                        else
                        {
                            this.headerSpread.Cells[5, count].Locked = true;
                            this.headerSpread.Cells[7, count].Locked = true;
                            this.inputRadio.IsEnabled = false;
                        }
                    }
                    else
                    {
                        this.headerSpread.Cells[5, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                        this.headerSpread.Cells[7, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                    }

                    if (this.shouldDispSagaku == true)
                    {
                        this.headerSpread.Cells[7, this.headerLastSubscript].Locked = true;
                        this.headerSpread.Cells[5, this.headerLastSubscript].Locked = true;
                    }

                    // Null amounts show as 0, and a null area selection shows as 0.
                    this.headerSpread.Cells[0, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_UCHIWAKESHO_KG ?? 0m;
                    this.headerSpread.Cells[1, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_RETSU_TITLE_NM;
                    this.headerSpread.Cells[2, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_MENSEKI_SENTAKU_KBN ?? 0;
                    // A null area falls back to the value returned by getMenseki(0).
                    this.headerSpread.Cells[3, count].Value = (decimal?)(viewModel.SokatsuHeiretsuList[count].SOKATSU_MENSEKI) ?? this.getMenseki(0);

                    this.headerSpread.Cells[4, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_KOJIGENKA_KG ?? 0m;
                    this.headerSpread.Cells[5, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_ARARI_KG ?? 0m;
                    this.headerSpread.Cells[6, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_ARARI_RITSU ?? 0m;
                    this.headerSpread.Cells[7, count].Value = viewModel.SokatsuHeiretsuList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;

                    if (this.shouldDispSagaku == true)
                    {
                        this.headerSpread[6, this.headerLastSubscript].Value = null;
                        this.headerSpread[5, this.headerLastSubscript].Value = null;
                        this.headerSpread[6, this.headerLastSubscript].Value = null;
                        this.headerSpread[7, this.headerLastSubscript].Value = null;
                    }

                    // Called once per column, after that column's types, locks and values are in
                    // place.
                    this.setHeaderBackground(LOOP_TYPE.COLUMN, count);
                }
            }
            else if (viewModel.BukenInf.SOKATSU_MODE_KBN == SOKATSU_MODE_KBN_TOBETSU)
            {
                for (int count = 0; count < this.dispHeaderCount; count++)
                {
                    this.headerSpread.Cells[0, count].CellType = kingakuType;
                    this.headerSpread.Cells[0, count].Locked = true;
                    this.headerSpread.Cells[1, count].CellType = titleType;
                    this.headerSpread.Cells[1, count].Locked = true;

                    // In this layout only column 0 gets an editable title.
                    if (count == 0)
                    {
                        this.headerSpread.Cells[1, count].Locked = false;
                    }

                    this.headerSpread.Cells[2, count].CellType = areaType;
                    this.headerSpread.Cells[2, count].Locked = false;
                    this.headerSpread.Cells[3, count].CellType = kingakuType;
                    this.headerSpread.Cells[3, count].Locked = false;
                    this.headerSpread.Cells[4, count].CellType = kingakuType;
                    this.headerSpread.Cells[4, count].Locked = true;

                    this.headerSpread.Cells[5, count].CellType = kingakuType;
                    this.headerSpread.Cells[6, count].CellType = rateType;
                    this.headerSpread.Cells[6, count].Locked = true;
                    this.headerSpread.Cells[7, count].CellType = kingakuType;

                    // Once profit has been entered, profit and price are locked in all columns.
                    // Otherwise column 0 always takes its locks from setArariKojiLoced. Other
                    // columns do the same only when TobetsuSumColKeisanShikiFlg is true, and are
                    // locked when it is false.
                    if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG != null && viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                    {
                        this.headerSpread.Cells[5, count].Locked = true;
                        this.headerSpread.Cells[7, count].Locked = true;
                    }
                    else
                    {
                        if (count == 0)
                        {
                            this.headerSpread.Cells[5, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                            this.headerSpread.Cells[7, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                        }
                        else if (viewModel.TobetsuSumColKeisanShikiFlg)
                        {
                            this.headerSpread.Cells[5, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.ARARI);
                            this.headerSpread.Cells[7, count].Locked = this.setArariKojiLoced(KOJI_ARARI_TYPE.KOJIKAKAKU);
                        }
                        else
                        {
                            this.headerSpread.Cells[5, count].Locked = true;
                            this.headerSpread.Cells[7, count].Locked = true;
                        }
                    }

                    // The name comes from SOKATSU_TOU_NM, and null numbers show as 0 just as in
                    // the other layout.
                    this.headerSpread.Cells[0, count].Value = viewModel.SokatsuTouList[count].SOKATSU_UCHIWAKESHO_KG ?? 0m;
                    this.headerSpread.Cells[1, count].Value = viewModel.SokatsuTouList[count].SOKATSU_TOU_NM;
                    this.headerSpread.Cells[2, count].Value = viewModel.SokatsuTouList[count].SOKATSU_MENSEKI_SENTAKU_KBN ?? 0;
                    this.headerSpread.Cells[3, count].Value = (decimal?)(viewModel.SokatsuTouList[count].SOKATSU_MENSEKI) ?? this.getMenseki(0);
                    this.headerSpread.Cells[4, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIGENKA_KG ?? 0m;
                    // For every column after the first, row 0 is overwritten with that entry's
                    // construction cost in place of its breakdown amount.
                    if (count != 0)
                    {
                        this.headerSpread[0, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIGENKA_KG ?? 0m;
                    }
                    // A null flag counts as false, and a null input category counts as KORYO.
                    bool isTobetsuArariFlg = viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG ?? false;
                    int arariKojiKakakuNyuryokuKbn = viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN ?? SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO;

                    // The four blocks below reduce to one rule. When the per-entry profit flag is
                    // true, every column shows its stored profit and price. When it is false, only
                    // column 0 does and the other columns are cleared. The rule is the same for
                    // both categories. Example: with the flag false and KORYO, column 2 gets null
                    // in rows 5 and 7. If the category is neither value, no block runs and rows 5
                    // and 7 stay empty.
                    if (isTobetsuArariFlg && arariKojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU)
                    {
                        this.headerSpread[5, count].Value = viewModel.SokatsuTouList[count].SOKATSU_ARARI_KG ?? 0m;
                        this.headerSpread[7, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;
                    }
                    if (!isTobetsuArariFlg && arariKojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU)
                    {
                        if (count == 0)
                        {
                            this.headerSpread[5, count].Value = viewModel.SokatsuTouList[count].SOKATSU_ARARI_KG ?? 0m;
                            this.headerSpread[7, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;
                        }
                        else
                        {
                            this.headerSpread[5, count].Value = null;
                            this.headerSpread[7, count].Value = null;
                        }
                    }
                    if (isTobetsuArariFlg && arariKojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO)
                    {
                        this.headerSpread[5, count].Value = viewModel.SokatsuTouList[count].SOKATSU_ARARI_KG ?? 0m;
                        this.headerSpread[7, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;
                    }
                    if (!isTobetsuArariFlg && arariKojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO)
                    {
                        if (count == 0)
                        {
                            this.headerSpread[5, count].Value = viewModel.SokatsuTouList[count].SOKATSU_ARARI_KG ?? 0m;
                            this.headerSpread[7, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;
                        }
                        else
                        {
                            this.headerSpread[5, count].Value = null;
                            this.headerSpread[7, count].Value = null;
                        }
                    }
                    // After profit has been entered, this overrides the block above for every
                    // column except 0. With the per-entry flag true, it rewrites the stored profit
                    // and price and computes the rate from those two cells through
                    // calcGrossProfitRate. With it false, it clears all three.
                    if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true && count != 0)
                    {
                        if (isTobetsuArariFlg == true)
                        {
                            this.headerSpread[5, count].Value = viewModel.SokatsuTouList[count].SOKATSU_ARARI_KG ?? 0m;
                            this.headerSpread[7, count].Value = viewModel.SokatsuTouList[count].SOKATSU_KOJIKAKAKU_KG ?? 0m;
                            this.headerSpread[6, count].Value = this.calcGrossProfitRate(
                                headerSpread[5, count].Value as decimal?,
                                headerSpread[7, count].Value as decimal?);
                        }
                        else
                        {
                            this.headerSpread[5, count].Value = null;
                            this.headerSpread[7, count].Value = null;
                            this.headerSpread[6, count].Value = null;
                        }
                    }

                    this.setHeaderBackground(LOOP_TYPE.COLUMN, count);
                }
                // Column 0 is recomputed after the loop, so the loop cannot overwrite the values
                // set here, and row 4 of column 0 already holds its construction cost.
                if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                {
                    // With the per-entry flag true, profit is the value returned by
                    // calcSumGrossProfit. Price is cost plus profit, with an empty cell counted as
                    // 0. Example: a cost of 1,000,000 and a profit of 200,000 give a price of
                    // 1,200,000, and the rate is computed from 200,000 and 1,200,000.
                    if (viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG == true)
                    {
                        // 総括列目1の粗利益を計算して入力する
                        this.headerSpread[5, 0].Value = this.calcSumGrossProfit();
                        this.headerSpread[7, 0].Value =
                            (headerSpread[4, 0].Value as decimal? ?? 0) +
                            (headerSpread[5, 0].Value as decimal? ?? 0);
                        this.headerSpread[6, 0].Value = this.calcGrossProfitRate(
                            headerSpread[5, 0].Value as decimal?,
                            headerSpread[7, 0].Value as decimal?);
                    }
                    else
                    {
                        // Here profit is copied straight from the first entry without a null
                        // fallback. A null profit is still counted as 0 when the price is summed.
                        this.headerSpread[5, 0].Value = this.viewModel.SokatsuTouList[0].SOKATSU_ARARI_KG;
                        this.headerSpread[7, 0].Value =
                            (headerSpread[4, 0].Value as decimal? ?? 0) +
                            (headerSpread[5, 0].Value as decimal? ?? 0);

                        this.headerSpread[6, 0].Value = this.calcGrossProfitRate(
                        headerSpread[5, 0].Value as decimal?,
                        headerSpread[7, 0].Value as decimal?);
                    }
                }
            }

            // Runs in either mode and gives every column, including those the loops did not fill,
            // the same width.
            foreach (Column column in this.headerSpread.Columns)
            {
                column.Width = HEADER_DEFAULT_COLUMN_WIDTH;
            }


        }
    }
}
