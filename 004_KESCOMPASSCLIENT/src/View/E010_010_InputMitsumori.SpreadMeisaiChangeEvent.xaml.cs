/*
 * Recalculates and cross-fills one row of the detail grid after a cell in it has been edited,
 * using the edited column's name to decide which dependent cells to rewrite. The sender is cast to
 * GcSpreadGrid and every column is reached through ActivePanel, which must be set when this runs.
 * The rounding codes and digit counts are read once at the start, and a locked row stops all
 * processing. Each column group then runs as its own if block in a fixed order: quantities and
 * unit prices, rate code, base and list prices, factor, text columns, master lookups and
 * construction or use names. Some blocks await panel or window methods, so later writes happen
 * only after those calls finish. Every handled change ends by marking the row "U" and recolouring
 * it against the name grid.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// SpreadMeisai 変更完了イベント
        /// </summary>
        internal async void SpreadMeisaiChangeEvent(object kSspread, int rowidx, string columnName)
        {
            // d is reused for every intermediate result, so each block assigns it before use.
            decimal? d = 0;
            // kinUchiKbn is overwritten only when a category cell is non-null. A null cell leaves
            // the value from an earlier read, or the starting 0, in place for the next test.
            int? kinUchiKbn = 0;
            // kinHasuChoseiCd is the code passed to AdjustNumeric for quantity × price amounts.
            // hasuChoseiCd is the code passed for unit prices derived from a list or base price ×
            // rate.
            string kinHasuChoseiCd;
            string hasuChoseiCd;
            // kingakuTanka_shosuketa is the digit count used when formatting the quote unit price
            // TN0. kingakuKingaku_shosuketa is used for the internal unit price TN1.
            int? kingakuTanka_shosuketa, kingakuKingaku_shosuketa;

            // syeTanka holds the text of TN0 or TN1 just before it is parsed. Each block that uses
            // it assigns it again first.
            string syeTanka;
            // marume carries the linked internal quantity from the multiplication, through
            // marumeSuryo, to the stored Su1 value and its display text.
            decimal? marume;

            // Each master record below comes from a DefaultIfEmpty().First() lookup, so it is null
            // when nothing in the list matched.
            UdtMstKosuShubetsu kosuShubetuRec;
            UdtMstRomuTankaB romuTankaRec;
            UdtMstKigakuTaishogaiB kgTaishogaiRec;
            UdtYakanKbnB yakanKbnRec;

            // TntValue holds the internal unit price in the quote-price block and the reset unit
            // price in the exclusion block. KgValue holds the internal amount returned by
            // decMultiplication.
            decimal? TntValue = 0;
            decimal? KgValue = 0;

            // The rounding codes are read as display text. The digit counts are read as boxed int
            // and become null if the cell holds another type.
            kinHasuChoseiCd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKinHasuChoseiCd.Name].Text;
            // These four values are read once, before any cell is written. Apart from the
            // exclusion reset, which reads its own copies, every branch uses these values even
            // after it has changed cells in the row.
            hasuChoseiCd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuHasuChoseiCd.Name].Text;
            kingakuTanka_shosuketa = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNShosuKeta0.Name].Value as int?;
            // A null digit count is passed on unchanged to ToStringByDigit wherever it is used.
            kingakuKingaku_shosuketa = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiShosuKeta1.Name].Value as int?;
            // The lock is tested on the whole row, before any cell of it is written, so a locked
            // row comes out of this handler unchanged.
            bool? spreadMeisaiRowLock = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Locked;

            // Locked rows are left untouched. Returning here also skips the "U" update flag and
            // the colour refresh at the end.
            if (spreadMeisaiRowLock == true)
                return;

            // A change to the quote quantity, its display text or the quote unit price
            // recalculates, in this order: the quote amount, base amount, list amount and
            // man-hours, then the linked internal quantity, internal price and internal amount.
            if (columnName == this.ActivePanel.retsuMeisaiSu0.Name
                || columnName == this.ActivePanel.retsuMeisaiSu0Disp.Name
                || columnName == this.ActivePanel.retsuMeisaiTN0.Name)
            {
                // tanka receives the parsed quote unit price. The internal price text later in
                // this block reuses it as its TryParse target.
                decimal tanka = 0;
                string tankaStr = string.Empty;

                // Clearing the display quantity also clears its stored value, its formula and the
                // inner-quantity category. This way the amount checks below see null and clear the
                // amounts.
                if (columnName == this.ActivePanel.retsuMeisaiSu0Disp.Name 
                    && string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0Disp.Name].Value as string))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSuUchiKbn.Name].Value = (int)0;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSuKeisanShiki0.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value = null;
                }

                // Both the stored quantity and the unit price must be present. If either is null,
                // the quote amount is cleared instead.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null 
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value != null)
                {
                    // TN0 is cast directly to string because the price cell holds text. TryParse
                    // serves only as the numeric test here, and the product is parsed again from
                    // the strings.
                    tankaStr = (string)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value;
                    // A unit price that is not numeric, such as an exclusion name shown in the
                    // price cell, leaves the quote amount unchanged.
                    if (decimal.TryParse(tankaStr.ToString(), out tanka))
                    {
                        // The quote amount is quantity × unit price, rounded with the amount
                        // rounding code. For example, 2.5 × 1,200 = 3,000.
                        d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                            * decimal.Parse(tankaStr.ToString());
                        // The rounded product is stored, not the raw one. For example, if the
                        // rounding code drops fractions, 2.5 × 1,001 = 2,502.5 is stored as 2,502.
                        d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = d;
                    }
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = null;
                }

                // The base amount depends only on the quantity and the base unit price. It is
                // still refreshed here when only the quote unit price changed.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null 
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                {
                    // The base amount is quantity × base unit price with the same amount rounding.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                        * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString());
                    // The quote amount and the base amount both use kinHasuChoseiCd, so they round
                    // the same way.
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunKG.Name].Value = d;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunKG.Name].Value = null;
                }

                // The list amount in this branch is not passed through AdjustNumeric.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKingaku.Name].Value
                        = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                            * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString());
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKingaku.Name].Value = null;
                }

                // The man-hours value is quantity × per-unit factor. For example, 4 × 0.5 = 2. It
                // is cleared when either value is missing.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0.Name].Value != null)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKouSuu.Name].Value
                        = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                            * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0.Name].Value.ToString());
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKouSuu.Name].Value = null;
                }


                // Only a quantity edit updates the linked internal quantity. A change to the quote
                // unit price alone does not.
                if (columnName == this.ActivePanel.retsuMeisaiSu0.Name 
                    || columnName == this.ActivePanel.retsuMeisaiSu0Disp.Name)
                {
                    // When internal quantity is linked, the internal quantity becomes the quote
                    // quantity × the quantity rate, then is rounded by unit. For example, 10 × 0.5
                    // = 5.
                    if (this.ActivePanel.IsSuUchiNetRendo(rowidx, 1))
                    {
                        // Both cells are read with "as decimal?", so a value of any other type
                        // reaches decMultiplication as null.
                        marume = this.decMultiplication(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value as decimal?,
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiSuRT1.Name].Value as decimal?);
                        // marumeSuryo receives the row index, the product and the internal
                        // unit-name cell. Its result is written to Su1 as it is returned.
                        marume = this.ActivePanel.MitsumoriCalc.marumeSuryo(rowidx, marume, ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTaniNm1.Name]);

                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value = marume;
                        // cl is the internal quantity's display cell. It gets formatted text,
                        // while Su1 keeps the decimal. The internal quantity formula is cleared
                        // because the quantity is now derived rather than typed.
                        GrapeCity.Windows.SpreadGrid.Cell cl = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1Disp.Name];
                        // The display text uses the row's internal quantity digits from the
                        // undo/redo data, defaulting to 0. For example, 5 with 2 digits is shown
                        // as "5.00".
                        cl.Value = marume == null ? null : ((decimal)marume).ToString("F" + (this.ActivePanel.meisaiUndoRedo.spreadMeisaiDb[rowidx].MEISAI_SU_SHOSU_KETA_1 ?? 0));
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = null;
                    }
                }


                //単価、内外セル変更時　TNMeisaiをkijunTNの値にして金額計算
                if (columnName == this.ActivePanel.retsuMeisaiTN0.Name && this.ActivePanel.IsKinUchiNetRendo(rowidx, 1))
                {
                    // The internal unit price is recalculated from the current quote price text
                    // × the unit price rate using the unit price rounding code. A blank or
                    // non-numeric price clears it.
                    syeTanka = (string)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value ?? string.Empty;
                    // The null-coalescing above means an empty price cell reaches TryParse as an
                    // empty string rather than null.
                    if (decimal.TryParse(syeTanka.ToString(), out tanka))
                    {
                        // decMultiplication receives the parsed quote price, the internal
                        // unit-price rate and hasuChoseiCd. A null result writes null to TN1. Any
                        // other result is formatted with the internal digit count.
                        TntValue = this.decMultiplication(tanka,
                                                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTankaKakeRT1.Name].Value as decimal?,
                                                        hasuChoseiCd);
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = TntValue == null ? null : this.ActivePanel.ToStringByDigit(TntValue, kingakuKingaku_shosuketa);
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = null;
                    }
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKeisanShiki1.Name].Value = null;
                }
                // The internal amount is recalculated whenever the quote quantity or unit price
                // changes. This also covers the case where the internal values were just updated
                // above.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value != null)
                {
                    // This test uses TN1 as updated just above when internal pricing is linked.
                    // Otherwise it uses TN1 as it already stood.
                    syeTanka = (string)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value;
                    // TN1 can hold an exclusion name instead of a number. TryParse then fails and
                    // the internal amount keeps its previous value.
                    if (decimal.TryParse(syeTanka.ToString(), out tanka))
                    {
                        // The rounding code here is read from the name grid's row, not from this
                        // grid.
                        KgValue = this.decMultiplication(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value as decimal?,
                                           tanka,
                                           ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.ActivePanel.spreadMeisho).Cells[rowidx, this.ActivePanel.retsuHasuChoseiCd.Name].Value as string);
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = KgValue;
                    }
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = null;
                }

            }

            // Edits to the internal quantity, its display text or the internal unit price
            // recalculate only the internal amount. No quote-side cell is written in this block.
            if (columnName == this.ActivePanel.retsuMeisaiSu1.Name || columnName == this.ActivePanel.retsuMeisaiSu1Disp.Name || columnName == this.ActivePanel.retsuMeisaiTN1.Name)
            {
                // tantoTanka serves only as the TryParse target. The amount itself is computed by
                // parsing the strings again.
                decimal tantoTanka = 0;
                string tantoTanshoStr = string.Empty;

                // This has the same clearing rule as the quote quantity, applied to the internal
                // quantity columns.
                if (columnName == this.ActivePanel.retsuMeisaiSu1Disp.Name
                && string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1Disp.Name].Value as string))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSuUchiKbn1.Name].Value = (int)0;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value = null;
                }
                                   
                // A null internal quantity or internal price clears the internal amount.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value != null)
                {
                    tantoTanshoStr = (string)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value;
                    // A non-numeric internal price, such as an exclusion name, leaves the internal
                    // amount as it was.
                    if (decimal.TryParse(tantoTanshoStr.ToString(), out tantoTanka))
                    {
                        // The internal amount is internal quantity × internal unit price, rounded
                        // with the amount rounding code.
                        d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value.ToString()) * decimal.Parse(tantoTanshoStr.ToString());
                        // Unlike the linked recalculation in the quote block, which takes its code
                        // from the name grid, this path rounds with kinHasuChoseiCd read from this
                        // grid. For example, 5 × 800 = 4,000.
                        d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = d;

                        //内数計算
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value;
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value;
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1Disp.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1Disp.Name].Value;
                    }
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = null;
                }
            }


            // A change to the rate code looks its name up in the project's rate list. Under the
            // conditions below, it may also overwrite material data, reset the row's codes and
            // move the cursor.
            if (columnName == this.ActivePanel.retsuTeiKakeritsuCd.Name)
            {
                // During a paste, only a flag is set here. The name lookup and the material
                // handling below are skipped.
                if (this.ActivePanel.isMeisaiSpreadPaste)
                {
                    // The name cell is not written in this call while the paste flag is set.
                    this.ActivePanel.isTeiKakePaste = true;
                }
                else
                {
                    // The code is read through Rows[rowidx].Cells by column index, and it may be
                    // null.
                    var cellValue = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTeiKakeritsuCd.Index].Value;

                    // The cell value is compared as a string. A null or non-string value matches
                    // only a record whose code is also null.
                    UdtMstTeiKakeritsuB msgBenriKoteiRec = this.ActivePanel.BukenInitData.TeiKakeritsuList.FirstOrDefault(A => A.TEI_KAKERITSU_CD == cellValue as string);

                    // When no record matches, the name cell is set to an empty string rather than
                    // null.
                    var addStr = msgBenriKoteiRec == null ? string.Empty : msgBenriKoteiRec.TEI_KAKERITSU_NM;

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTeiKakeritsuNm.Index].Value = addStr;

                    // The material lookup and cursor move run only for SystemType 1 and only while
                    // a cell is being edited directly.
                    if (this.SystemType == 1 && this.ActivePanel.isCellEdit)
                    {
                        string befValue;
                        // befValue is the trimmed code text, or null when the cell is empty. It
                        // feeds both the material lookup and the change test below.
                        if (cellValue == null)
                        {
                            befValue = null;
                        }else
                        {
                            befValue = cellValue.ToString().Trim();
                        }

                        // SetMitsumoriPanel2 is given the trimmed code. Its result and that
                        // result's SelectBuzaiInf must both be non-null before an overwrite is
                        // allowed.
                        var target = this.ActivePanel.WinBuzaiSelect.SetMitsumoriPanel2(befValue);
                        // isBuzaiWrite stays false unless the setting chosen below is true and a
                        // material record was found.
                        var isBuzaiWrite = false;
                        // The KMT option code with SystemType 1 reads a separate setting. Every
                        // other combination reads the general overwrite setting.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KMT && ((App)Application.Current).SystemType == 1)
                        {
                            if (target != null && target.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI_TORRAVIO == true)
                            {
                                isBuzaiWrite = true;
                            }
                        }
                        else
                        {
                            if (target != null && target.SelectBuzaiInf != null && K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_MITSUMMORI_TEI_KAKERITSU_EDIT_BUZAI_UWAGAKI == true)
                            {
                                isBuzaiWrite = true;
                            }
                        }

                        // A null code is compared as an empty string, so changing from empty to
                        // null does not count as an edit.
                        var isEditedCD = this.befEditedTeiKakeCd != (befValue ?? string.Empty);

                        // Material data is overwritten across the selected ranges, not just this
                        // row. It runs only when the code changed and the material-overwrite
                        // setting for the current option code allows it.
                        if (isEditedCD && isBuzaiWrite)
                        {
                            // The overwrite is awaited with the lookup result and the grid's
                            // current SelectedRanges. The code clearing and the cursor move below
                            // run only after it has completed.
                            await this.ActivePanel.SetBuzaiOverWriteSpreadMeisai(target, false, ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).SelectedRanges, false, false, false, null);
                        }

                        // Clearing the code on a row that already has a detail number resets the
                        // name/summary codes, comments, comment colours and all ten change
                        // categories. This applies only when the code actually changed.
                        if (isEditedCD && string.IsNullOrEmpty(befValue) && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiNo.Index].Value != null)
                        {
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeishoCd.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTekiyoCd.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiComment.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiShubetsuKbn.Index].Value = 0;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiCommentColor.Index].Value = null;

                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiComment.Index]).Background = Brushes.White;

                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiCommentColor2.Index].Value = null;

                            ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiComment2.Index]).Background = Brushes.White;
                           
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn1.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn2.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn3.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn4.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn5.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn6.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn7.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn8.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn9.Index].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHenkoKbn10.Index].Value = null;
                        }

                        // The cursor advances to the next detail cell after the code is handled.
                        // It moves whether or not anything was overwritten.
                        this.ActivePanel.MoveCellMeisai(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.MOVE_KBN.NEXT);
                    }
                }
            }


            //基準単価
            if (columnName == this.ActivePanel.retsuKijunTN.Name
                || columnName == this.ActivePanel.retsuKijunTNDisp.Name)
            {
                // An empty display value clears both the base unit price and its formula before
                // any recalculation.
                if (columnName == this.ActivePanel.retsuKijunTNDisp.Name
                && string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTNDisp.Name].Value as string))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTNKeisanshiki.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value = null;
                }

                // The quote category is read before the release test. A null cell leaves
                // kinUchiKbn at its starting 0, so the release does not run.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value != null)
                {
                    // int.Parse throws if the category cell holds anything other than an integer.
                    kinUchiKbn = int.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value.ToString());
                }
                // Exclusion category 9 is released as soon as a base unit price is entered. The
                // quote side goes back to 1, the internal side goes back to 2, and the internal
                // exclusion name and code are cleared.
                if (kinUchiKbn == 9)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value = 1;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value = 2;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKinTaishoNm1.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = null;
                }

                // The list price takes priority over the base unit price as the source for the
                // quote unit price. Both are multiplied by the rate as a percentage. For example,
                // 10,000 × (80 / 100) = 8,000 before rounding.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null
                && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                {
                    // With a list price and a rate, the quote unit price comes from the list
                    // price. The same rounded value is formatted twice, once with each digit
                    // count, for TN0 and TN1. Both price formulas are cleared because the prices
                    // are now derived.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())
                            * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                    // Unit prices are rounded with hasuChoseiCd, not with the amount code used for
                    // quantity × price.
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuKingaku_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKeisanShiki1.Name].Value = null;
                }
                else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null
                && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                {
                    // The base unit price is used only when the list price is missing, and the
                    // rate is still required. With no rate, only TN0 is cleared, and TN1 and both
                    // formulas keep their values.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                            * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                    // For example, a base unit price of 9,000 with a rate of 90 gives 9,000 × 0.9
                    // = 8,100 before rounding, written to both unit price cells.
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuKingaku_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKeisanShiki1.Name].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = null;
                }

                // Entering a base unit price with a quantity marks the row as included (category
                // 1), clears the exclusion name and code, and right-aligns both unit price cells.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                {

                    // The base amount is quantity × base unit price. For example, 3 × 8,000 =
                    // 24,000 before rounding. The same value also goes to the internal amount,
                    // which is recalculated again at the end of this block from Su1 and TN1.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                        * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString());
                    // The base amount uses the amount code kinHasuChoseiCd, matching the quote
                    // amount.
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunKG.Name].Value = d;

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = d;
                    ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name]).HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;
                    ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name]).HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 1;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKingakuTaishougaiMeisho.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKinTaishoCd0.Index].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunKG.Name].Value = null;
                }


                #region 基準単価の計算 × 定価
                // The ratio uses the list price when one exists. Otherwise it uses TN90 against
                // the base unit price.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null)
                {
                    // The list price was already tested by the enclosing condition, so this test
                    // adds only the base unit price.
                    if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null
                        && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                    {
                        // The base/list ratio is stored as a percentage. For example, 8,000 /
                        // 10,000 × 100 = 80. A zero list price clears the ratio instead of
                        // dividing by zero.
                        if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString()) != 0)
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                                = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                                   / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())) * 100;
                        else
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                }
                else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                {
                    // When there is no list price, the ratio is taken from TN90 over the base unit
                    // price. For example, 9,000 / 10,000 × 100 = 90. A zero base unit price clears
                    // the ratio.
                    if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString()) != 0)
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                            = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value.ToString())
                               / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())) * 100;
                    else
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }
                #endregion

                #region 数量が基準だったら見積だけ計算、内数だったら内数も計算
                // This uses IsNullOrWhiteSpace, so a blank unit price string clears the quote
                // amount instead of failing in Parse.
                if ((((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null)
                    && !string.IsNullOrWhiteSpace((((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value) as string))
                {
                    // The quote amount is recalculated from the unit price text derived above, so
                    // it follows the new base or list price. For example, 3 × 8,100 = 24,300
                    // before rounding.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                        * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value.ToString());

                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = d;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = null;
                }
                #endregion

                // The internal category is read next. If that cell is null, kinUchiKbn still holds
                // the quote category read earlier, which may be 9 even after the release rewrote
                // the cells.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value != null)
                {
                    kinUchiKbn = int.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value.ToString());
                }

                // When internal pricing is linked, the internal unit price, its numeric copy and
                // its formula mirror the quote side. Otherwise they are copied only when the
                // internal category is 1.
                if (this.ActivePanel.IsKinUchiNetRendo(rowidx, 1))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value;
                }
                else if (kinUchiKbn == 1)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value;
                }

                #region 数量が基準だったら見積だけ計算、内数だったら内数も計算
                // The internal amount uses TN1 as copied above, or as it already stood when
                // neither copy ran. A blank or missing price clears it.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value != null
                    && !string.IsNullOrWhiteSpace((((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value) as string))
                {
                    // For example, an internal quantity of 2 and an internal price of "8100" give
                    // 16,200 before amount rounding.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value.ToString())
                        * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value.ToString());
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = d;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = null;
                }
                #endregion
            }

            //定価
            if (columnName == this.ActivePanel.retsuTeikaKg.Name
                || columnName == this.ActivePanel.retsuTeikaKgDisp.Name)
            {
                // An empty display value clears both the list price and its formula.
                if (columnName == this.ActivePanel.retsuTeikaKgDisp.Name
                && string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKgDisp.Name].Value as string))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKgKeisanshiki.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value = null;
                }
                // List price edits follow the same pattern as base unit price edits. They also
                // store TN0Su, the numeric copy of the derived quote price.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value != null)
                {
                    kinUchiKbn = int.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value.ToString());
                }

                // This has the same release of category 9 as the base unit price branch, triggered
                // here by a list price change.
                if (kinUchiKbn == 9)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value = 1;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value = 2;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKinTaishoNm1.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = null;
                }

                // The category is read again because the block above may have just changed it from
                // 9 to 1.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value != null)
                {
                    kinUchiKbn = int.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Name].Value.ToString());
                }

                // The list price × rate path again takes priority over base unit price × rate. For
                // example, 12,000 × (75 / 100) = 9,000 before rounding, stored as text in TN0 and
                // as a number in TN0Su.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                {
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())
                                    * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value = d;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value = null;
                }
                else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                {
                    // The base unit price is used only when the list price is missing. With no
                    // rate either, the quote price, its numeric copy and its formula are all
                    // cleared.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                                    * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value = d;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value = null;
                }

                // The internal category decides below whether the internal price is recalculated.
                // A null cell keeps the quote category read just above.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value != null)
                {
                    kinUchiKbn = int.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Name].Value.ToString());
                }

                // When linked, the quote side is copied. When the category is 1, the internal side
                // is recalculated from list price or base unit price × rate, using the internal
                // digit count. Any other category leaves the internal price alone.
                if (this.ActivePanel.IsKinUchiNetRendo(rowidx,1))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0Su.Name].Value;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNKeisanShiki0.Name].Value;
                }
                else
                {
                    // Only category 1 recalculates here. For example, after the release above has
                    // set the internal category to 2, an unlinked internal price is left as typed.
                    if (kinUchiKbn == 1)
                    {
                        if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null
                        && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                        {
                            // This mirrors the quote-side calculation, but it formats with the
                            // internal digit count and writes TN1, TN1Su and the internal formula.
                            d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())
                                            * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                            d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuKingaku_shosuketa);
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = d;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = null;
                        }
                        else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null
                            && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value != null)
                        {
                            // This uses the same base unit price fallback as the quote side, with
                            // the same requirement that a rate is present.
                            d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                                            * (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value.ToString()) / 100);
                            d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, hasuChoseiCd);
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = this.ActivePanel.ToStringByDigit(d, kingakuKingaku_shosuketa);
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = d;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = null;
                        }
                        else
                        {
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1Su.Name].Value = null;
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKeisanShiki1.Name].Value = null;
                        }
                    }
                }
                

                // The list amount is quantity × list price, rounded with the amount rounding code.
                // For example, 3 × 10,000 = 30,000.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null)
                {

                    // Unlike the quote-price block, this block passes the list amount through the
                    // amount rounding code.
                    d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                        * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString());
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKingaku.Name].Value = d;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKingaku.Name].Value = null;
                }

                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null)
                {
                    // The list price was already tested by the enclosing condition, so this test
                    // adds only the base unit price.
                    if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null 
                        && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                    {
                        // This is the same base/list percentage as in the base unit price branch,
                        // recalculated because the list price changed.
                        if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString()) != 0)
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                                = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                                   / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())) * 100;
                        else
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                }
                else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                {
                    // When there is no list price, this falls back to TN90 divided by the base
                    // unit price, guarded against a zero divisor.
                    if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString()) != 0)
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                            = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value.ToString())
                               / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())) * 100;
                    else
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }

                // A quote amount also forces category 1 and clears the exclusion name and code.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && !string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value as string))
                {
                    // meisaiTanka is the TryParse target for the quote price text.
                    decimal meisaiTanka = 0;
                    // When the unit price text is not numeric, the amount falls back to the
                    // quantity alone before rounding.
                    if (decimal.TryParse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name].Value.ToString(), out meisaiTanka))
                    {
                        d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString()) * meisaiTanka;
                    }
                    else
                    {
                        // No unit price factor is applied on this path.
                        d = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString());
                    }
                    // After the amount is stored, the row is marked as included on the quote side
                    // only. The internal category is not written here.
                    d = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(d, kinHasuChoseiCd);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = d;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 1;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKingakuTaishougaiMeisho.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKinTaishoCd0.Index].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Name].Value = null;
                }

                //TNMeisai を数量と単価から計算
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value != null
                    && !string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value as string))
                {
                    // The internal amount is computed with decMultiplication and the name grid's
                    // rounding code, as in the quote-price block.
                    decimal syeTankaValue;
                    syeTanka = (string)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name].Value;
                    // A non-numeric internal price, such as an exclusion name, leaves the internal
                    // amount unchanged.
                    if (decimal.TryParse(syeTanka.ToString(), out syeTankaValue))
                    {
                        KgValue = this.decMultiplication(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Name].Value as decimal?,
                                                        syeTankaValue,
                                                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.ActivePanel.spreadMeisho).Cells[rowidx, this.ActivePanel.retsuHasuChoseiCd.Name].Value as string);
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = KgValue;
                    }
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Name].Value = null;
                }
            }

            //部額係数
            if (columnName == this.ActivePanel.retsuBugakari0Disp.Name
                || columnName == this.ActivePanel.retsuBugakari0.Name)
            {
                // An empty display value clears the factor and its formula, which then clears the
                // man-hours value below.
                if (columnName == this.ActivePanel.retsuBugakari0Disp.Name
                && string.IsNullOrEmpty(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0Disp.Name].Value as string))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakariKeisanshiki.Name].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0.Name].Value = null;
                }
                // The man-hours value is quantity × factor with no rounding. For example, 4 × 0.25
                // = 1.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0.Name].Value != null)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKouSuu.Name].Value
                        = decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Name].Value.ToString())
                            * decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuBugakari0.Name].Value.ToString());
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKouSuu.Name].Value = null;
                }
            }

            //摘要
            if (columnName == this.ActivePanel.retsuTekiyoNm0.Name
                || columnName == this.ActivePanel.retsuTeikyoNm90.Name
                || columnName == this.ActivePanel.retsuTeikyoNm1.Name)
            {
                // The text is checked against the summary byte limit only during a paste.
                if(this.ActivePanel.isMeisaiSpreadPaste)
                {
                    // The predicate is declared null and assigned on first use. The inner braces
                    // only limit the scope of the locals.
                    Func<char, int, bool> fnIsInMaxBytes_local = null;
                    {
                        // The text is read from the column that was actually edited, so column 90
                        // is also truncated even though it is not mirrored.
                        String tempStr = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, columnName].Text;
                        // The byte limit comes from the project settings held by the panel's view
                        // model.
                        Int32 maxBytes = this.ActivePanel.ViewModel.BukenSetei.TEKIYO_MOJISU_KBN.Value;
                        // checkInputValSpreadMeisai decides whether the text fits. Only a false
                        // result leads to truncation.
                        if (!this.ActivePanel.checkInputValSpreadMeisai(tempStr, maxBytes))
                        {
                            // The shortened value is written before the mirroring below, so the
                            // other summary column receives the shortened text.
                            GrapeCity.Windows.SpreadGrid.Cell cell_befourPaste = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, columnName];
                            string text_befourPaste = tempStr;
                            if (fnIsInMaxBytes_local == null)
                            {
                                // For example, with a limit of 4 bytes and the single-byte text
                                // "ABCDEF", the prefixes up to "ABCD" pass and the fifth one
                                // fails, so "ABCD" is kept.
                                fnIsInMaxBytes_local = (c, i) =>
                                {
                                    // The pasted text is cut to the longest prefix whose byte
                                    // count in Encoding.Default (the system ANSI code page) stays
                                    // within maxBytes. The index i makes each test measure the
                                    // whole prefix up to and including the current character, so a
                                    // multi-byte character that would cross the limit is dropped
                                    // whole.
                                    return Encoding.Default.GetByteCount(tempStr.Substring(0, i + 1)) <= maxBytes;
                                };
                            }
                            // TakeWhile stops at the first character that overflows, so nothing
                            // after it is kept even if it would fit.
                            cell_befourPaste.Value = new string(text_befourPaste.TakeWhile(fnIsInMaxBytes_local).ToArray());
                        }
                    }
                }
                // The summary columns are kept in step. Editing column 0 or column 1 copies to the
                // other, while column 90 is not copied.
                if (columnName == this.ActivePanel.retsuTekiyoNm0.Name)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTeikyoNm1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTekiyoNm0.Name].Value;
                }
                else if (columnName == this.ActivePanel.retsuTeikyoNm1.Name)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTekiyoNm0.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTeikyoNm1.Name].Value;
                }
                // The row height is refitted after the summary text changes.
                this.ActivePanel.RowHeightAdjustMeisai(rowidx);
            }

            //明細
            if (columnName == this.ActivePanel.retsuMeisaiNm0.Name
                || columnName == this.ActivePanel.retsuMeisaiNm90.Name
                || columnName == this.ActivePanel.retsuMeisaiNm1.Name)
            {
                // Name columns are truncated in the same way during a paste, using
                // MEISHO_MOJISU_KBN as the byte limit.
                if (this.ActivePanel.isMeisaiSpreadPaste)
                {
                    Func<char, int, bool> fnIsInMaxBytes_local = null;
                    {
                        // As with the summary, the edited column is truncated, including column
                        // 90.
                        String tempStr = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, columnName].Text;
                        Int32 maxBytes = this.ActivePanel.ViewModel.BukenSetei.MEISHO_MOJISU_KBN.Value;
                        if (!this.ActivePanel.checkInputValSpreadMeisai(tempStr, maxBytes))
                        {
                            GrapeCity.Windows.SpreadGrid.Cell cell_befourPaste = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, columnName];
                            string text_befourPaste = tempStr;
                            if (fnIsInMaxBytes_local == null)
                            {
                                fnIsInMaxBytes_local = (c, i) =>
                                {
                                    // This works the same way as the summary truncation, using the
                                    // name length limit instead.
                                    return Encoding.Default.GetByteCount(tempStr.Substring(0, i + 1)) <= maxBytes;
                                };
                            }
                            // This write comes before the mirroring, so a shortened name in column
                            // 0 or 1 is what gets copied across.
                            cell_befourPaste.Value = new string(text_befourPaste.TakeWhile(fnIsInMaxBytes_local).ToArray());
                        }
                    }
                }
                // The name columns are mirrored between 0 and 1 in the same way, and column 90 is
                // not copied.
                if (columnName == this.ActivePanel.retsuMeisaiNm0.Name)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiNm1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiNm0.Name].Value;
                }
                else if (columnName == this.ActivePanel.retsuMeisaiNm1.Name)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiNm0.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiNm1.Name].Value;
                }
            }

            //単位
            if (columnName == this.ActivePanel.retsuTaniNm0.Name)
            {
                ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaniNm1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaniNm0.Name].Value;
                ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaniCd1.Name].Value = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaniCd0.Name].Value;
            }

            //経費種別
            if (columnName == this.ActivePanel.retsuKohiShubetsuCd0.Name)
            {
                //変更した経費種別、摘要ｺｰﾄﾞを取得
                string kosu_cd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKohiShubetsuCd0.Name].Text;
                string shumoku_cd = String.Empty;
                string kamoku_cd = String.Empty;

                //工程を特定できる番号
                int bukenNo = this.ActivePanel.BukenInfo.BUKEN_NO.Value;

                // The item and account codes are the cells' values as text, with no trimming, and
                // must match the labour rate records exactly.
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuShumokuCd.Index].Value != null)
                    shumoku_cd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuShumokuCd.Index].Value.ToString();
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKamokuCd.Index].Value != null)
                    kamoku_cd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKamokuCd.Index].Value.ToString();

                // DefaultIfEmpty().First() gives null when no master record matches. The name is
                // then left unchanged.
                kosuShubetuRec
                    = this.MitsumoriInitData.KosuShubetsuList.Where(A => A.KOSU_SHUBETSU_CD == kosu_cd)
                    .DefaultIfEmpty().First();

                //経費種別名を表示
                if (kosuShubetuRec != null)
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKohiShubetsuNm0.Index].Value
                        = kosuShubetuRec.KOSU_SHUBETSU_NM;

                // The labour rate match needs all four keys: project number, item, account and
                // category. Empty item or account codes only match records with empty codes.
                romuTankaRec
                    = (from A
                        in this.ActivePanel.BukenInitData.RomuTankaList
                       where A.BUKEN_NO == bukenNo
                            && A.SHUMOKU_CD == shumoku_cd
                            && A.KAMOKU_CD == kamoku_cd
                            && A.KOSU_SHUBETSU_CD == kosu_cd
                       select A
                      ).DefaultIfEmpty().First();

                // When no labour rate record matches, the labour unit price and the cost codes
                // keep their current values.
                if (romuTankaRec != null)
                {
                    //基準単価欄　
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuRomuTN0.Index].Value
                        = romuTankaRec.MOTO_ROMU_TN;

                    // The detail and summary codes are replaced only when the record carries both
                    // of them.
                    if (romuTankaRec.HASEISAKI_MEISHO_CD != null
                        && romuTankaRec.HASEISAKI_TEKIYO_CD != null)
                    {
                        //明細コードを変更
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKohiMeishoCd0.Index].Value
                            = romuTankaRec.HASEISAKI_MEISHO_CD;

                        //摘要コードを変更
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKohiTekiyoCd0.Index].Value
                            = romuTankaRec.HASEISAKI_TEKIYO_CD;
                    }
                }
            }

            //金額対象外
            if (columnName == this.ActivePanel.retsuKingakuTaishougaiMeisho.Name
                || columnName == this.ActivePanel.retsuKinTaishoNm1.Name)
            {

                var kgTaishogaiNM = string.Empty;

                // The name is taken from whichever exclusion column was edited. Both the quote
                // side and the internal side are then filled from it.
                if (columnName == this.ActivePanel.retsuKingakuTaishougaiMeisho.Name)
                {
                    kgTaishogaiNM = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKingakuTaishougaiMeisho.Name].Text;
                }
                else
                {
                    kgTaishogaiNM = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKinTaishoNm1.Name].Text;
                }

                // An empty name is turned into null so the lookup compares against null rather
                // than an empty string. An empty name is still handled by the reset branch below.
                kgTaishogaiNM = string.IsNullOrEmpty(kgTaishogaiNM) ? null : kgTaishogaiNM;

                // A name that is neither blank nor in the master is still stored as an exclusion
                // name, with category 9 on both sides and zero amounts. A blank name takes the
                // reset branch, whatever this lookup returns.
                kgTaishogaiRec
                    = (from A
                        in this.ActivePanel.BukenInitData.KingakuTaishogaiList
                       where A.KINGAKU_TAISHOGAI_NM == kgTaishogaiNM
                       select A
                      ).DefaultIfEmpty().First();

                // A blank exclusion name resets the row to included (quote category 1, internal
                // category 2), clears both sides' exclusion data, and recalculates the unit prices
                // and amounts.
                if (string.IsNullOrWhiteSpace(kgTaishogaiNM))
                {
                    // These locals hold the reset's inputs and outputs. They are separate from the
                    // method-level variables with similar names.
                    decimal? TNValueText;
                    decimal? KGValueText;
                    decimal? TeikaTNValue;
                    decimal? decMeisaiSu;
                    decimal? decMeisaiSu1;
                    int? kingakuKingakuShosuketa;

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuKingakuTaishougaiMeisho.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuKinTaishoCd0.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 1;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTaishoBugaKeisu0.Index].Value = string.Empty;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuKinTaishoNm1.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuKingakuTaishogaiCd1.Index].Value = null;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 2;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTaishoBugaKeisu1.Index].Value = string.Empty;
                    ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Name]).HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;
                    ((GrapeCity.Windows.SpreadGrid.Data.SpreadElement)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Name]).HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Right;

                    //見積単価リセット
                    TntValue = 0;
                    // The zero starting values are replaced by cell reads before they are used.
                    TNValueText = 0;
                    KGValueText = 0;
                    TeikaTNValue = 0;
                    // The rounding code and both digit counts are read from the row again. The
                    // internal digit count goes into its own local rather than
                    // kingakuKingaku_shosuketa.
                    hasuChoseiCd = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuHasuChoseiCd.Name].Text;
                    kingakuTanka_shosuketa = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTNShosuKeta0.Name].Value as int?;
                    kingakuKingakuShosuketa = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiShosuKeta1.Name].Value as int?;
                    // These direct casts expect the cells to hold a boxed decimal or null. Any
                    // other boxed type throws here.
                    TNValueText = (decimal?)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value;
                    KGValueText = (decimal?)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value;
                    TeikaTNValue = (decimal?)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaRT0.Name].Value;

                    // Both the list price and the rate must be present to take the list-price
                    // path. Otherwise the base unit price is used.
                    if (KGValueText != null && TeikaTNValue != null)
                    {
                        // The unit price is the list price times the rate as a percentage. For
                        // example, 10,000 × (80 / 100) = 8,000. When either value is missing, the
                        // base unit price is used as it stands, without any 1,000 rounding.
                        TntValue = Convert.ToDecimal(KGValueText) * ((decimal)TeikaTNValue / 100);
                        // The rounding code is applied first, then the result is rounded to the
                        // nearest 1,000. For example, 15,500 × 0.8 = 12,400, which becomes 12,000.
                        TntValue = this.ActivePanel.MitsumoriCalc.HasuKeisan.AdjustNumeric(TntValue, hasuChoseiCd);
                        // The unit price is rounded to the nearest 1,000 after the rounding code
                        // has been applied. For example, 12,345 has a remainder of 345, which is
                        // not over 500, so it becomes 12,000. 12,600 has a remainder of 600, so it
                        // becomes 13,000. A remainder of exactly 500 rounds down. Decimal % keeps
                        // the sign of the dividend, so -12,600 gives -600 and becomes -12,000.
                        decimal? d1000 = 1000;
                        decimal? mod = TntValue % d1000;
                        if (mod > (d1000 / 2))
                        {
                            TntValue = TntValue - mod + d1000;//切上げ処理
                        }
                        else
                        {
                            TntValue = TntValue - mod;
                        }
                    }
                    else
                    {
                        // Without both a list price and a rate, the base unit price becomes the
                        // unit price with no rate applied.
                        TntValue = TNValueText;
                    }
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiTN0.Index].Value
                        = this.ActivePanel.ToStringByDigit(TntValue, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiTN1.Index].Value
                        = this.ActivePanel.ToStringByDigit(TntValue, kingakuKingakuShosuketa);

                    // The quantities are cast directly, so each cell must hold a decimal or null.
                    decMeisaiSu = (decimal?)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu0.Index].Value;
                    decMeisaiSu1 = (decimal?)((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiSu1.Index].Value;

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN0.Index].Value
                        = this.ActivePanel.ToStringByDigit(TntValue, kingakuTanka_shosuketa);
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN1.Index].Value
                        = this.ActivePanel.ToStringByDigit(TntValue, kingakuKingakuShosuketa);

                    // The amounts in this branch are unit price × quantity with no AdjustNumeric
                    // rounding, unlike the other amount paths. A null quantity clears the amount.
                    if (decMeisaiSu != null)
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Index].Value
                            = TntValue * decMeisaiSu;
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiKG0.Index].Value
                            = null;
                    }

                    // The internal amount also uses the quote-side unit price. For example, 8,000
                    // × 2.5 = 20,000.
                    if (decMeisaiSu1 != null)
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Index].Value
                            = TntValue * decMeisaiSu1;
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTNMeisaiKG1.Index].Value
                            = null;

                    }
                }
                else if (kgTaishogaiRec != null)
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKingakuTaishougaiMeisho.Index].Value
                            = kgTaishogaiRec.KINGAKU_TAISHOGAI_NM;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKinTaishoCd0.Index].Value
                            = kgTaishogaiRec.KINGAKU_TAISHOGAI_CD;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaishoBugaKeisu0.Index].Value
                            = kgTaishogaiRec.MOTO_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                    // A master record without an exclusion code sets category 0. A record with a
                    // code sets category 9.
                    if (kgTaishogaiRec.KINGAKU_TAISHOGAI_CD == null)
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 0;
                    else
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 9;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKinTaishoNm1.Index].Value
                            = kgTaishogaiRec.KINGAKU_TAISHOGAI_NM;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuKingakuTaishogaiCd1.Index].Value
                            = kgTaishogaiRec.KINGAKU_TAISHOGAI_CD;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuTaishoBugaKeisu1.Index].Value
                            = kgTaishogaiRec.TEI_KINGAKU_TAISHOGAI_BUGAKARI_KEISU;
                    // The internal category follows the same rule as the quote side: 0 without an
                    // exclusion code and 9 with one.
                    if (kgTaishogaiRec.KINGAKU_TAISHOGAI_CD == null)
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 0;
                    else
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 9;

                    //金額対象外名称が入力されている場合に明細名称欄に金額対象外が表示される様にする
                    if (kgTaishogaiRec.KINGAKU_TAISHOGAI_NM != null)
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiTN0.Index].Value = kgTaishogaiRec.KINGAKU_TAISHOGAI_NM;
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuMeisaiTN1.Index].Value = kgTaishogaiRec.KINGAKU_TAISHOGAI_NM;

                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKG0.Index].Value = 0m;
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTNMeisaiKG1.Index].Value = 0m;
                    }
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiTN0.Index].Value = kgTaishogaiNM;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKinUchiKbn0.Index].Value = 9;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiTN1.Index].Value = kgTaishogaiNM;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuKinTaishoNm1.Index].Value = kgTaishogaiNM;

                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKinUchiKbn1.Index].Value = 9;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuMeisaiKG0.Index].Value = 0m;
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuTNMeisaiKG1.Index].Value = 0m;
                }
            }

            // The night-work name selects a code and a surcharge rate from the project's list.
            if (columnName == this.ActivePanel.retsuYakanKubun.Name)
            {
                // The displayed text is matched exactly against YAKAN_NM.
                string yakanNM = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuYakanKubun.Name].Text;
                // A night-work name that is not in the master leaves the code and surcharge rate
                // unchanged.
                yakanKbnRec = (from A
                            in this.ActivePanel.BukenInitData.YakanKbnList
                               where A.YAKAN_NM == yakanNM
                               select A
                      ).DefaultIfEmpty().First();

                if (yakanKbnRec != null)
                {
                    //夜間サイト区分コード
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuYakanCd.Index].Value
                        = yakanKbnRec.YAKAN_CD;
                    //割増し率
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Cells[rowidx, this.ActivePanel.retsuYakanWariMashiRitsu.Index].Value
                        = yakanKbnRec.YAKAN_WARIMASHI_RT;
                }
            }

            //明細備考
            if (columnName == this.ActivePanel.retsuMeisaiBiko.Name
                || columnName == this.ActivePanel.retsuMeisaiBiko1.Name)
            {
                // The row height is refitted after the remark text changes.
                this.ActivePanel.RowHeightAdjustMeisai(rowidx);
            }

            // A TN90 change updates only the ratio. As in the other blocks, the list price path
            // takes priority.
            if (columnName == this.ActivePanel.retsuMeisaiTN90.Name)
            {
                if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null)
                {
                    // The enclosing condition already covers the list price, so this test adds
                    // only the base unit price.
                    if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value != null
                        && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                    {
                        // Changing TN90 refreshes only the ratio column. The unit prices and
                        // amounts are left as they are.
                        if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString()) != 0)
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                                = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())
                                   / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuTeikaKg.Name].Value.ToString())) * 100;
                        else
                            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                    else
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                    }
                }
                else if (((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value != null
                    && ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value != null)
                {
                    // This uses the TN90/base fallback with the same zero guard.
                    if (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString()) != 0)
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value
                            = (decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuMeisaiTN90.Name].Value.ToString())
                               / decimal.Parse(((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTN.Name].Value.ToString())) * 100;
                    else
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuKijunTeika.Name].Value = null;
                }
            }

            //施工
            if (columnName == this.ActivePanel.retsuSekoMeisho.Name)
            {
                GrapeCity.Windows.SpreadGrid.Cell sekoCell = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuSekoMeisho.Index];
                var sekoColInf = this.ColumnInf["SEKO_NM"];
                // The construction name is taken from the cell value, not from its display text,
                // and is null if the value is not a string.
                string orgValue = sekoCell.Value as string;
                // selectSekoRec_MeisaiMode supplies the candidate records for this cell. The first
                // record whose name equals the cell value is used.
                var sekoList = this.selectSekoRec_MeisaiMode(sekoCell);
                UdtReadSekoListRet sekoRec = sekoList.FirstOrDefault(A => A.SEKO_NM == orgValue);
                // An unknown construction name, or one without a code, stores an empty code rather
                // than null.
                if (sekoRec == null || string.IsNullOrEmpty(sekoRec.SEKO_CD))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuSekoCd.Index].Value = string.Empty;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuSekoCd.Index].Value = sekoRec.SEKO_CD.Trim();
                }
                // The dependent cost data is loaded for the chosen construction record, which may
                // be null. Because this handler is async void, the code after each await runs
                // later and any exception is not returned to the caller.
                await this.getKohiInit(sekoRec, null, rowidx);
            }

            //用途
            if (columnName == this.ActivePanel.retsuYotoMeisho.Name)
            {
                GrapeCity.Windows.SpreadGrid.Cell yotoCell = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuYotoMeisho.Index];
                var yotoColInf = this.ColumnInf["YOTO_NM"];
                // The use name is taken from the cell value, and is null if the value is not a
                // string.
                string orgValue = yotoCell.Value as string;
                // selectYotoRec_MeisaiMode supplies the candidates. The first record whose name
                // equals the cell value is used.
                var yotoList = this.selectYotoRec_MeisaiMode(yotoCell);
                UdtReadYotoListRet yotoRec = yotoList.FirstOrDefault(A => A.YOTO_NM == orgValue);
                // An unknown use name, or one without a code, stores an empty code.
                if (yotoRec == null || string.IsNullOrEmpty(yotoRec.YOTO_CD))
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuYotoCd.Index].Value = string.Empty;
                }
                else
                {
                    ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread).Rows[rowidx].Cells[this.ActivePanel.retsuYotoCd.Index].Value = yotoRec.YOTO_CD.Trim();
                }
                // The cost data is loaded with only the use record supplied.
                await this.getKohiInit(null, yotoRec, rowidx);
            }

            ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)kSspread)[rowidx, this.ActivePanel.retsuUpdateCd.Name].Value = "U";
            // Every handled change on an unlocked row marks it "U" and refreshes the row colours,
            // even if no value actually changed.
            this.ActivePanel.initialMitsumoriKakusuMeisaiColor(rowidx, 1, this.ActivePanel.spreadMeisho);
        }
    }
}
