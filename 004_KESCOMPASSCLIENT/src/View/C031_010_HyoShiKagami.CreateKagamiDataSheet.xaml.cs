/*
 * Fills the cover-page workbook held in excelCreator from the loaded cover record mstKagami, then
 * from projectInf and bukenInf when they are set. createKagamiDataSheet picks one sheet by option
 * code and template type and stores it in excelCreator.SheetNo, and every later Pos or Cell write
 * lands in that sheet. The cover values go either into keyword cells, or into fixed cells of
 * column A followed by option-specific overwrites. Breakdown headings then go to column B, project
 * labels and values to columns D and E, and property labels and values to columns F and G. Every
 * field the method reads must be loaded before the call.
 */
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.Ribbon.Events;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Net.Http;
using MessageBox = System.Windows.MessageBox;
using DataTable = System.Data.DataTable;
using System.Windows.Markup;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_10Kagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : KXamRibbonWindow
    {
        #region private method

        // 【鏡：プロパティから鏡の値を直接シートに出力して作成する】
        /// <summary>
        /// 【鏡：EXCEL鏡】
        /// </summary>
        private void createKagamiDataSheet()
        {
            // 最初にデータを取得しているか確認
            if (this.mstKagami == null)
            {
                // With no cover record loaded the method ends at once, before any sheet is chosen
                // or any cell is written, and it shows no message, so the workbook stays exactly
                // as the caller left it.
                return;
            }

            // True selects the data-sheet path, which writes fixed cells in column A. The switch
            // below sets it to false only for the tellador option with the YOKO or TATE template,
            // and that choice selects the keyword path instead.
            bool boolKagamiSheet = true;

            // オプション26：横積み鏡に支店コードを出力
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                // For the norrovik option the landscape sheet is made current just long enough to
                // write the branch code. The switch below then points SheetNo at the data sheet,
                // because norrovik falls to its default case. The branch code is therefore the
                // only value this method puts on the landscape sheet.
                var KagamiSheetNo = excelCreator.SheetNo2(Files.SHEET_KAGAMI_YOKO);
                // SheetNo is the shared cursor of excelCreator. Each later Pos or Cell call writes
                // into whichever sheet it names at that moment, so the order of these assignments
                // decides where every value lands.
                excelCreator.SheetNo = KagamiSheetNo;
                // ◇支店ｺｰﾄﾞ
                if (Int32.TryParse(this.ioProjectBukenInf.SHITEN_CD, out int TryParseValue))
                {
                    // A numeric branch code is written as a number rather than text, so leading
                    // zeros are lost. For example, SHITEN_CD "0123" parses to 123 and the cell
                    // holds 123.
                    excelCreator.Pos(29, 11).Value = TryParseValue;
                }
                else
                {
                    // A branch code that is null, empty or not an integer does not stop the
                    // output. The fixed number 10 is written to the same cell instead.
                    excelCreator.Pos(29, 11).Value = 10;
                }
            }

            // オプションによってシート名を振り分ける
            var strSheet = string.Empty;  // 【鏡】出力用(SheetName)
            // Only option 2 with the landscape or portrait template switches to keyword mode,
            // where boolKagamiSheet becomes false. Every other option and template writes fixed
            // cells in the data sheet instead.
            switch (App.Current.OptionCode)
            {
                // Only tellador looks at the template type. It can switch to the landscape or
                // portrait sheet, and any other template type under this option still uses the
                // data sheet and the fixed-cell path.
                case ClientConstant.OPT_CODE.tellador:
                    switch (this.kagamiChohyoType)
                    {
                        case KAGAMI_CHOHYO_TYPE.YOKO:
                            strSheet = Files.SHEET_KAGAMI_YOKO;
                            boolKagamiSheet = false;
                            break;
                        case KAGAMI_CHOHYO_TYPE.TATE:
                            strSheet = Files.SHEET_KAGAMI_TATE;
                            boolKagamiSheet = false;
                            break;
                        default:
                            // boolKagamiSheet keeps its true value here, so a breakdown template
                            // under tellador is filled the same way as under any other option.
                            strSheet = Files.SHEET_KAGAMI_DATA;
                            break;
                    }
                    var kagamiSheetIndex = excelCreator.SheetNo2(strSheet);
                    // SheetNo2 returns -1 when the workbook has no sheet of that name. The method
                    // then shows an error and stops before writing any cell, so a template without
                    // the expected sheet produces no partial cover page.
                    if (kagamiSheetIndex == -1)
                    {
                        // MessageBox.Show is modal, so the method waits until the user closes the
                        // error box and then returns without touching any cell.
                        MessageBox.Show(Resource.Message.EZ999_009, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // From here on the chosen sheet receives every write, including the column B,
                    // D, E, F and G sections below, which run in both modes.
                    excelCreator.SheetNo = kagamiSheetIndex;
                    break;
                default:
                    // Every option except 2 always targets the data sheet, whatever the template
                    // type.
                    var defaultSheetIndex = excelCreator.SheetNo2(Files.SHEET_KAGAMI_DATA);
                    // This is the same missing-sheet check and message as in the tellador branch.
                    // For norrovik the branch code has already been written to the landscape sheet
                    // by this point, so returning here leaves that single cell set.
                    if (defaultSheetIndex == -1)
                    {
                        MessageBox.Show(Resource.Message.EZ999_009, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    excelCreator.SheetNo = defaultSheetIndex;
                    break;
            }


            if (!boolKagamiSheet)
            {
                // Keyword mode: "**" is set as the keyword marker, and the template cells carrying
                // the keys in keywordSSN are replaced by the matching values.
                excelCreator.Keyword = "**";
                // keywordSSN must be filled before this call. If it has no entries, no keyword
                // cell is replaced, but the merge step below still runs because it depends only on
                // the contractor lines.
                foreach (KeyValuePair<String, String> hKeyword in this.keywordSSN)
                {
                    // The value in keywordSSN is a property name on mstKagami, resolved by
                    // reflection. A name with no matching property is skipped silently, and its
                    // keyword cell is left unreplaced.
                    PropertyInfo mykey_Property = this.mstKagami.GetType().GetProperty(hKeyword.Value);
                    if (mykey_Property != null)
                    {
                        // GetValue returns the property value as an object, or null. The switch
                        // below may replace it before it reaches the cell, and any property not
                        // listed there is written exactly as read.
                        var getValue = mykey_Property.GetValue(this.mstKagami);
                        // GetProperty without binding flags matches the name case-sensitively, so
                        // Name here equals hKeyword.Value, and the case labels must match the
                        // stored property names exactly.
                        switch (mykey_Property.Name)
                        {
                            // 「TEISHUTSUSAKI_1」
                            case "TEISHUTSUSAKI_1":
                                // 「提出先処理＋提出先（殿・行）」
                                getValue = CKara(getValue) + CKara(this.mstKagami.TEISHUTSUSAKI_DONO);
                                // The submitter line and its honorific are joined with no
                                // separator. Both parts go through CKara first, and the joined
                                // result is what the keyword cell receives.
                                break;
                            // 「TEISHUTSUSAKI_2」
                            case "TEISHUTSUSAKI_2":
                                getValue = CKara(getValue) + CKara(this.mstKagami.TEISHUTSUSAKI_DONO_2);
                                break;
                            // 「TEISHUTSUSAKI_3」
                            case "TEISHUTSUSAKI_3":
                                // 「提出先処理＋提出先（殿・行）」
                                getValue = CKara(getValue) + CKara(this.mstKagami.TEISHUTSUSAKI_DONO_3);
                                break;
                            // 「KOJI_1_NM」
                            case "KOJI_1_NM":
                                // Construction name lines 1 and 2 are joined with HI_1_NM and
                                // HI_2_NM in the same way.
                                getValue = CKara(getValue) + CKara(this.mstKagami.HI_1_NM);
                                break;
                            // 「KOJI_2_NM」
                            case "KOJI_2_NM":
                                getValue = CKara(getValue) + CKara(this.mstKagami.HI_2_NM);
                                break;
                            // 「消費税金額」
                            case "SHOHIZEI_KG":
                                // A null tax amount becomes an empty string so that ToString below
                                // cannot throw. An empty string fails TryParse, so that case
                                // writes an empty string.
                                if (getValue == null)
                                {
                                    getValue = string.Empty;
                                }
                                // A parsable amount is written as a decimal, so the cell holds a
                                // number rather than text. Text that does not parse is written
                                // unchanged as a string.
                                if (decimal.TryParse(getValue.ToString(), out decimal setValue))
                                {
                                    getValue = setValue;
                                }
                                break;
                            default:
                                // Every other property, including numeric ones, goes to the cell
                                // as the object that GetValue returned, so its runtime type
                                // decides how the cell stores it.
                                break;
                        }
                        // The key is the keyword text placed in the template cell, and the value
                        // replaces it.
                        excelCreator.Cell(hKeyword.Key.ToString()).Value = getValue;
                    }
                }

                //社内情報COL（７行目：送付先が代理店名のみ）
                if (!string.IsNullOrEmpty(this.mstKagami.UKEOISHA_4) && string.IsNullOrEmpty(this.mstKagami.UKEOISHA_5))
                {
                    // Runs only when line 4 (UKEOISHA_4) has a value and line 5 (UKEOISHA_5) is
                    // empty. The range is unmerged and then merged again, so it ends up as one
                    // merged block whatever its previous merge state was.
                    excelCreator.Pos(SHANAI_MAXCELL_X_OPCD_6, SHANAI_MAXCELL_X_OPCD_6, 39, 35).Attr.MergeCells = false;
                    excelCreator.Pos(SHANAI_MAXCELL_X_OPCD_6, SHANAI_MAXCELL_X_OPCD_6, 39, 35).Attr.MergeCells = true;
                }

            }
            else
            {
                // Data-sheet mode: column A is cleared first, so values from an earlier run cannot
                // survive in cells this run leaves unset. Unset cells include the null amounts and
                // the skipped option branches below.
                excelCreator.ColumnClear(COLUMN_A.X);

                // Value keeps the object's type in the cell, while Str writes text. The estimate
                // number and the flag cells use Value.
                excelCreator.Pos(CELL_A1.X, CELL_A1.Y).Value = this.mstKagami.BUKEN_NO;
                excelCreator.Pos(CELL_A2.X, CELL_A2.Y).Str = this.mstKagami.KAGAMI_TITLE;
                excelCreator.Pos(CELL_A3.X, CELL_A3.Y).Str = this.mstKagami.KOJI_1_NM;
                excelCreator.Pos(CELL_A4.X, CELL_A4.Y).Str = this.mstKagami.KOJI_2_NM;
                excelCreator.Pos(CELL_A5.X, CELL_A5.Y).Str = this.mstKagami.KOJI_3_NM;

                //見積NOに№が付く
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 prefixes the estimate number with "№". For example, MITSUMORI_NO
                    // "123" becomes "№123".
                    excelCreator.Pos(CELL_A6.X, CELL_A6.Y).Str = "№" + this.mstKagami.MITSUMORI_NO;
                }
                else
                {
                    // Every other option writes the estimate number exactly as stored, without the
                    // prefix.
                    excelCreator.Pos(CELL_A6.X, CELL_A6.Y).Str = this.mstKagami.MITSUMORI_NO;
                }

                excelCreator.Pos(CELL_A7.X, CELL_A7.Y).Str = this.mstKagami.TEISHUTSUSAKI_1;
                excelCreator.Pos(CELL_A8.X, CELL_A8.Y).Str = this.mstKagami.TEISHUTSUSAKI_2;
                excelCreator.Pos(CELL_A9.X, CELL_A9.Y).Str = this.mstKagami.TEISHUTSUSAKI_DONO;

                //見積書提出日
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // strTeishutsuDate starts as null, and only a non-empty source date replaces
                    // it.
                    string strTeishutsuDate = null;
                    if (!string.IsNullOrEmpty(this.mstKagami.TEISHUTSU_HIZUKE))
                    {
                        // Option 6 rewrites the submission date as a long date in the current
                        // culture. DateTime.Parse throws on non-empty text that is not a date. An
                        // empty or null field writes null, leaving the cell blank.
                        DateTime dtTeishutsuDate = DateTime.Parse(this.mstKagami.TEISHUTSU_HIZUKE);
                        strTeishutsuDate = dtTeishutsuDate.ToLongDateString();
                    }
                    excelCreator.Pos(CELL_A10.X, CELL_A10.Y).Str = strTeishutsuDate;
                }
                else
                {
                    // Other options copy the date text exactly as stored.
                    excelCreator.Pos(CELL_A10.X, CELL_A10.Y).Str = this.mstKagami.TEISHUTSU_HIZUKE;
                }

                // A11 to A13 form the estimate line: its label text, the formatted amount and the
                // input flag.
                excelCreator.Pos(CELL_A11.X, CELL_A11.Y).Str = this.mstKagami.MITSUMORI_KG_NM;

                // A null estimate amount leaves A12 blank, because column A was cleared above.
                // Convert.ToDecimal throws if the stored value is not numeric.
                if (this.mstKagami.MITSUMORI_KG != null)
                {
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                    {
                        // Option 25 uses its own amount format, and all other options use
                        // FMT_KG_MIT.
                        excelCreator.Pos(CELL_A12.X, CELL_A12.Y).Str = Convert.ToDecimal(this.mstKagami.MITSUMORI_KG).ToString(FMT_KG_MIT_PRIROZA);
                    }
                    else
                    {
                        excelCreator.Pos(CELL_A12.X, CELL_A12.Y).Str = Convert.ToDecimal(this.mstKagami.MITSUMORI_KG).ToString(FMT_KG_MIT);
                    }
                }
                excelCreator.Pos(CELL_A13.X, CELL_A13.Y).Value = this.mstKagami.KG_TENYURYOKU_FLG;
                // A14 to A16 repeat that layout for the construction line: the label, the
                // formatted amount in A15 and the flag in A16.
                excelCreator.Pos(CELL_A14.X, CELL_A14.Y).Str = this.mstKagami.KOJI_KG_NM;

                // The construction amount follows the same null rule and uses the option-specific
                // format, FMT_KG_PRIROZA for option 25 and FMT_KG otherwise.
                if (this.mstKagami.KOJI_KG != null)
                {
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                    {
                        excelCreator.Pos(CELL_A15.X, CELL_A15.Y).Str = Convert.ToDecimal(this.mstKagami.KOJI_KG).ToString(FMT_KG_PRIROZA);
                    }
                    else
                    {
                        excelCreator.Pos(CELL_A15.X, CELL_A15.Y).Str = Convert.ToDecimal(this.mstKagami.KOJI_KG).ToString(FMT_KG);
                    }
                }
                excelCreator.Pos(CELL_A16.X, CELL_A16.Y).Value = this.mstKagami.KOJI_TENYURYOKU_FLG;

                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // For option 25 the tax label is written only when the tax flag is on, and it
                    // is then prefixed with "(". With the flag off, A17 stays blank.
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == true)
                    {
                        excelCreator.Pos(CELL_A17.X, CELL_A17.Y).Str = "(" + this.mstKagami.SHOHIZEI_KG_NM;
                    }
                }
                else
                {
                    // Other options write the tax label as stored, with no "(" prefix and no flag
                    // check.
                    excelCreator.Pos(CELL_A17.X, CELL_A17.Y).Str = this.mstKagami.SHOHIZEI_KG_NM;
                }

                //画像に記載の条件「消費税法改正に伴い、消費税の記載が御不要なお客様はチェックを入れて頂けばExcelで消費税記載無しの雛形が選択されます。」
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == true)
                    {
                        // For option 25 the tax amount in A18 is written only when the flag is on
                        // and the text parses as a decimal. A null or unparsable value leaves A18
                        // blank.
                        if ((this.mstKagami.SHOHIZEI_KG != null) && (decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out decimal tryParse)))
                        {
                            // The tax amount uses FMT_KG_MIT_PRIROZA, the estimate-amount format,
                            // and not FMT_KG_PRIROZA, which the construction amount in A15 uses.
                            excelCreator.Pos(CELL_A18.X, CELL_A18.Y).Str = tryParse.ToString(FMT_KG_MIT_PRIROZA);
                        }
                    }
                }
                else
                {
                    // Other options format the tax amount with FMT_KG. A null or unparsable value
                    // again leaves A18 blank.
                    if ((this.mstKagami.SHOHIZEI_KG != null) && (decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out decimal tryParse)))
                    {
                        excelCreator.Pos(CELL_A18.X, CELL_A18.Y).Str = tryParse.ToString(FMT_KG);
                    }
                }

                // A17 to A19 complete the tax line. The ralvimex post-processing below reads the
                // same SHOHIZEI_TENYURYOKU_FLG to decide whether to blank cells on this line.
                excelCreator.Pos(CELL_A19.X, CELL_A19.Y).Value = this.mstKagami.SHOHIZEI_TENYURYOKU_FLG;
                // The validity period appears twice: its display text goes in A20, and A21 holds
                // either the stored code or its looked-up name.
                excelCreator.Pos(CELL_A20.X, CELL_A20.Y).Str = this.mstKagami.YUKO_KIKAN_NM;

                //クラウドのCM=MITSUMORIYUKO_KBNのプロダクト区分によるテーブルから区分値と区分名を取得し
                //プロダクト区分_マスタ参照一覧.xlsxの区分を出力すること
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 writes the display name looked up by the stored validity code, not
                    // the code itself. When no key matches, A21 stays blank.
                    foreach (KeyValuePair<String, String> KagamiYukoKikan in Z006_LanranorCustomCommon.LANRANOR_MITSUMORIYUKO_DIC_OPCD_6)
                    {
                        // The loop compares with string equality and does not stop at the first
                        // match, so it scans every entry. With distinct keys, at most one write
                        // happens.
                        if (KagamiYukoKikan.Key == mstKagami.YUKO_KIKAN)
                        {
                            excelCreator.Pos(CELL_A21.X, CELL_A21.Y).Str = KagamiYukoKikan.Value;
                        }
                    }
                }
                else
                {
                    // Other options write the validity code itself.
                    excelCreator.Pos(CELL_A21.X, CELL_A21.Y).Str = this.mstKagami.YUKO_KIKAN;
                }
                excelCreator.Pos(CELL_A22.X, CELL_A22.Y).Str = this.mstKagami.UKEOISHA_1;
                excelCreator.Pos(CELL_A23.X, CELL_A23.Y).Str = this.mstKagami.UKEOISHA_2;
                excelCreator.Pos(CELL_A24.X, CELL_A24.Y).Str = this.mstKagami.UKEOISHA_3;
                //代理店名について会社名印字フラグ内容の表示非表示を以下の対応をおこなう。
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // For option 25, the agency name in A25 is printed only while the company-name
                    // print flag is on.
                    if (KagamiSetei_Priroza.shachoMeiInjiFLG_priroza == true)
                    {
                        excelCreator.Pos(CELL_A25.X, CELL_A25.Y).Str = this.mstKagami.UKEOISHA_4;
                    }
                }
                else
                {
                    excelCreator.Pos(CELL_A25.X, CELL_A25.Y).Str = this.mstKagami.UKEOISHA_4;
                }
                excelCreator.Pos(CELL_A26.X, CELL_A26.Y).Str = this.mstKagami.UKEOISHA_5;
                excelCreator.Pos(CELL_A27.X, CELL_A27.Y).Str = this.mstKagami.KOJI_GAIYO_1;
                excelCreator.Pos(CELL_A28.X, CELL_A28.Y).Str = this.mstKagami.KOJI_GAIYO_2;
                excelCreator.Pos(CELL_A29.X, CELL_A29.Y).Str = this.mstKagami.KOJI_GAIYO_3;
                excelCreator.Pos(CELL_A30.X, CELL_A30.Y).Str = this.mstKagami.KOJI_GAIYO_4;
                excelCreator.Pos(CELL_A31.X, CELL_A31.Y).Str = this.mstKagami.KOJI_GAIYO_5;
                excelCreator.Pos(CELL_A32.X, CELL_A32.Y).Str = this.mstKagami.KOJI_GAIYO_6;
                // KOKI_1 is written for every option. Only KOKI_2 to KOKI_5, in A34 to A37, follow
                // the cylerex tax-flag rule.
                excelCreator.Pos(CELL_A33.X, CELL_A33.Y).Str = this.mstKagami.KOKI_1;

                //消費税対応ルールが当てはまれば「※税込」「(内､消費税」「(内消）」についてはシートの中に含まれているので出力しなくてよい
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // With option 25, KOKI_2 through KOKI_5 are written only when the tax flag is
                    // off. With the flag on they are left blank.
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == false)
                    {
                        excelCreator.Pos(CELL_A34.X, CELL_A34.Y).Str = this.mstKagami.KOKI_2;
                    }
                }
                else
                {
                    // Options other than cylerex write KOKI_2 unconditionally.
                    excelCreator.Pos(CELL_A34.X, CELL_A34.Y).Str = this.mstKagami.KOKI_2;
                }

                //(内消）
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // This is the same test as for A34: with shohizeiFLG_priroza on, A35 is not
                    // written and stays empty from the column clear.
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == false)
                    {
                        excelCreator.Pos(CELL_A35.X, CELL_A35.Y).Str = this.mstKagami.KOKI_3;
                    }
                }
                else
                {
                    excelCreator.Pos(CELL_A35.X, CELL_A35.Y).Str = this.mstKagami.KOKI_3;
                }
                //※税込
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // A36 follows the same rule, so with the flag on, A34 to A37 are all blank for
                    // cylerex.
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == false)
                    {
                        excelCreator.Pos(CELL_A36.X, CELL_A36.Y).Str = this.mstKagami.KOKI_4;
                    }
                }
                else
                {
                    excelCreator.Pos(CELL_A36.X, CELL_A36.Y).Str = this.mstKagami.KOKI_4;
                }

                //支払条件５
                //プロダクト区分_マスタ参照一覧.xlsxの区分を出力すること
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 maps KOKI_5 through its own lookup table, and an unknown code
                    // leaves A37 blank. Option 25 follows the tax-flag rule above, and every other
                    // option copies the raw value.
                    foreach (KeyValuePair<String, String> KagamiKoki5 in Z006_LanranorCustomCommon.LANRANOR_KAKUDO_DIC_OPCD_6)
                    {
                        // Only an exact string match between a key and KOKI_5 writes a name, and
                        // the loop runs to the end without breaking.
                        if (KagamiKoki5.Key == mstKagami.KOKI_5)
                        {
                            excelCreator.Pos(CELL_A37.X, CELL_A37.Y).Str = KagamiKoki5.Value;
                        }
                    }
                }
                else if (App.Current.OptionCode == ClientConstant.OPT_CODE.cylerex)//オプション25
                {
                    // The teldalix branch is tested first, but OptionCode holds a single value, so
                    // at most one of these branches runs.
                    if (KagamiSetei_Priroza.shohizeiFLG_priroza == false)
                    {
                        excelCreator.Pos(CELL_A37.X, CELL_A37.Y).Str = this.mstKagami.KOKI_5;
                    }
                }
                else
                {
                    excelCreator.Pos(CELL_A37.X, CELL_A37.Y).Str = this.mstKagami.KOKI_5;
                }
                excelCreator.Pos(CELL_A38.X, CELL_A38.Y).Str = this.mstKagami.KEIYAKU_1;

                //見積書提出日
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    string strHantKakuninNengappi = null;
                    if (!string.IsNullOrEmpty(this.mstKagami.KEIYAKU_2))
                    {
                        // Same date rule as the submission date: for option 6, parse and write a
                        // long date. Empty input writes null, and non-date text throws.
                        DateTime dtHantKakuninNengappi = DateTime.Parse(this.mstKagami.KEIYAKU_2);
                        strHantKakuninNengappi = dtHantKakuninNengappi.ToLongDateString();
                    }
                    excelCreator.Pos(CELL_A39.X, CELL_A39.Y).Str = strHantKakuninNengappi;
                }
                else
                {
                    excelCreator.Pos(CELL_A39.X, CELL_A39.Y).Str = this.mstKagami.KEIYAKU_2;
                }

                //請求書類日付
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    string strSeikyushoHiduke = null;
                    if (!string.IsNullOrEmpty(this.mstKagami.KEIYAKU_3))
                    {
                        // The billing document date follows the same option 6 parse and long-date
                        // rule.
                        DateTime dtSeikyushoHiduke = DateTime.Parse(this.mstKagami.KEIYAKU_3);
                        strSeikyushoHiduke = dtSeikyushoHiduke.ToLongDateString();
                    }
                    excelCreator.Pos(CELL_A40.X, CELL_A40.Y).Str = strSeikyushoHiduke;
                }
                else
                {
                    excelCreator.Pos(CELL_A40.X, CELL_A40.Y).Str = this.mstKagami.KEIYAKU_3;
                }

                excelCreator.Pos(CELL_A41.X, CELL_A41.Y).Str = this.mstKagami.KEIYAKU_4;
                excelCreator.Pos(CELL_A42.X, CELL_A42.Y).Str = this.mstKagami.KEIYAKU_5;
                excelCreator.Pos(CELL_A43.X, CELL_A43.Y).Str = this.mstKagami.SHIHARAI_JOKEN_1;

                //備考事業所明細
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // biko_jigyoMakeText must run first, because it fills biko_jigyo.Text. The
                    // office remark text then goes above SHIHARAI_JOKEN_2, separated by a newline.
                    biko_jigyoMakeText();
                    // The joined text always contains a line break. When biko_jigyo.Text is empty,
                    // A44 begins with an empty line, and when SHIHARAI_JOKEN_2 is null, the text
                    // ends with the line break.
                    excelCreator.Pos(CELL_A44.X, CELL_A44.Y).Str = biko_jigyo.Text + Environment.NewLine + this.mstKagami.SHIHARAI_JOKEN_2;
                }
                else
                {
                    // Other options write payment condition 2 alone and do not call
                    // biko_jigyoMakeText.
                    excelCreator.Pos(CELL_A44.X, CELL_A44.Y).Str = this.mstKagami.SHIHARAI_JOKEN_2;
                }

                // Payment condition 3 and estimate conditions 1 to 4 are copied unchanged into A45
                // to A49.
                excelCreator.Pos(CELL_A45.X, CELL_A45.Y).Str = this.mstKagami.SHIHARAI_JOKEN_3;
                excelCreator.Pos(CELL_A46.X, CELL_A46.Y).Str = this.mstKagami.MITSUMORI_JOKEN_1;
                excelCreator.Pos(CELL_A47.X, CELL_A47.Y).Str = this.mstKagami.MITSUMORI_JOKEN_2;
                excelCreator.Pos(CELL_A48.X, CELL_A48.Y).Str = this.mstKagami.MITSUMORI_JOKEN_3;
                excelCreator.Pos(CELL_A49.X, CELL_A49.Y).Str = this.mstKagami.MITSUMORI_JOKEN_4;

                //見積条件記載２ 契約種別
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 replaces the contract type code with its lookup name. No match
                    // leaves A50 blank.
                    foreach (KeyValuePair<String, String> KagamiMtukumoriJoken in Z006_LanranorCustomCommon.LANRANOR_KEIKAKUKBN_DIC_OPCD_6)
                    {
                        if (KagamiMtukumoriJoken.Key == mstKagami.MITSUMORI_JOKEN_5)
                        {
                            excelCreator.Pos(CELL_A50.X, CELL_A50.Y).Str = KagamiMtukumoriJoken.Value;
                        }
                    }
                }
                else
                {
                    // Other options write the raw contract type code.
                    excelCreator.Pos(CELL_A50.X, CELL_A50.Y).Str = this.mstKagami.MITSUMORI_JOKEN_5;
                }

                //見積条件記載6発番号
                excelCreator.Pos(CELL_A51.X, CELL_A51.Y).Str = this.mstKagami.MITSUMORI_JOKEN_6;

                //見積条件記載７工事種別
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 replaces the construction type code with its lookup name. No match
                    // leaves A52 blank.
                    foreach (KeyValuePair<String, String> KagamiMitsumoriJoken07 in Z006_LanranorCustomCommon.LANRANOR_KOJISHUBETSU_DIC_OPCD_6)
                    {
                        if (KagamiMitsumoriJoken07.Key == mstKagami.MITSUMORI_JOKEN_7)
                        {
                            excelCreator.Pos(CELL_A52.X, CELL_A52.Y).Str = KagamiMitsumoriJoken07.Value;
                        }
                    }
                }
                else
                {
                    // Other options write the raw construction type code.
                    excelCreator.Pos(CELL_A52.X, CELL_A52.Y).Str = this.mstKagami.MITSUMORI_JOKEN_7;
                }

                // Estimate conditions 8 to 10 are copied unchanged into A53 to A55 for every
                // option.
                excelCreator.Pos(CELL_A53.X, CELL_A53.Y).Str = this.mstKagami.MITSUMORI_JOKEN_8;
                excelCreator.Pos(CELL_A54.X, CELL_A54.Y).Str = this.mstKagami.MITSUMORI_JOKEN_9;
                excelCreator.Pos(CELL_A55.X, CELL_A55.Y).Str = this.mstKagami.MITSUMORI_JOKEN_10;

                //見積条件記載１１受注区分
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)//オプション6
                {
                    // Option 6 replaces the order class code with its lookup name. No match leaves
                    // A56 blank.
                    foreach (KeyValuePair<String, String> KagamiMitsumoriJoken in Z006_LanranorCustomCommon.LANRANOR_JUCHUKBN_DIC_OPCD_6)
                    {
                        if (KagamiMitsumoriJoken.Key == mstKagami.MITSUMORI_JOKEN_11)
                        {
                            excelCreator.Pos(CELL_A56.X, CELL_A56.Y).Str = KagamiMitsumoriJoken.Value;
                        }
                    }
                }
                else
                {
                    // Other options write the raw order class code.
                    excelCreator.Pos(CELL_A56.X, CELL_A56.Y).Str = this.mstKagami.MITSUMORI_JOKEN_11;
                }


                // A57 and A58 receive the raw amounts as values, unlike the formatted text in A12
                // and A15.
                excelCreator.Pos(CELL_A57.X, CELL_A57.Y).Value = this.mstKagami.MITSUMORI_KG;
                // KOJI_KG in A58 can still be replaced later: alvelor overwrites it with the tax
                // rate, and ralvimex may blank it.
                excelCreator.Pos(CELL_A58.X, CELL_A58.Y).Value = this.mstKagami.KOJI_KG;

                // A tax amount that parses is written as a decimal. Text that does not parse is
                // written as the original string. A null amount leaves A59 blank.
                if (this.mstKagami.SHOHIZEI_KG != null)
                {
                    if (decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out decimal tryParse))
                    {
                        // For example, SHOHIZEI_KG "12345" is stored as the number 12345, while a
                        // value such as "abc" fails to parse and reaches the else branch as text.
                        excelCreator.Pos(CELL_A59.X, CELL_A59.Y).Value = tryParse;
                    }
                    else
                    {
                        excelCreator.Pos(CELL_A59.X, CELL_A59.Y).Value = this.mstKagami.SHOHIZEI_KG;
                    }
                }



                // オプションごとの書き換え後処理
                switch (App.Current.OptionCode)
                {
                    // These option-specific steps run after the common cells have been written, so
                    // they overwrite cells that are already filled.
                    case ClientConstant.OPT_CODE.alvelor:

                        // 消費税率
                        if (ioBukenSetei != null)
                        {
                            if (ioBukenSetei.SHOHIZEI_RT != null)
                            {
                                // Option 10 replaces the construction amount in A58 with the tax
                                // rate as a whole percentage. decimal.ToInt32 drops the fraction,
                                // so 0.10 gives 10 and 0.085 gives 8. A null setting or a null
                                // rate leaves the amount in place.
                                excelCreator.Pos(CELL_A58.X, CELL_A58.Y).Value = decimal.ToInt32(ioBukenSetei.SHOHIZEI_RT.Value * 100);
                            }
                        }
                        break;
                    // For ralvimex, two independent checks follow. The input flag can blank four
                    // cells in column A, and IsExcelOutFlg controls extra text in column C.
                    case ClientConstant.OPT_CODE.ralvimex:
                        // 消費税金額の入力可否判定フラグがOFFの場合に、消費税金額欄に空白をEXCEL出力
                        if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG != null)
                        {
                            // Option 3: only an explicit false flag blanks the construction line,
                            // the tax label and the two amounts. A null flag leaves them as
                            // written.
                            if (!this.mstKagami.SHOHIZEI_TENYURYOKU_FLG.GetValueOrDefault() && this.mstKagami.SHOHIZEI_TENYURYOKU_FLG != null)
                            {
                                // 「3.工事第１行」
                                excelCreator.Pos(CELL_A14.X, CELL_A14.Y).Str = "";    // 工事第1行
                                                                                     // 「6.消費税」 
                                excelCreator.Pos(CELL_A17.X, CELL_A17.Y).Str = "";    // 消費税名
                                                                                     // 「工事金額」
                                excelCreator.Pos(CELL_A58.X, CELL_A58.Y).Value = "";  // 工事金額
                                                                                     // 「消費税金額」
                                excelCreator.Pos(CELL_A59.X, CELL_A59.Y).Value = "";  // 消費税金額
                            }
                        }

                        // Only an explicit false IsExcelOutFlg writes the C-column text. A null
                        // flag skips it.
                        if (IsExcelOutFlg != null)
                        {
                            if (!IsExcelOutFlg.GetValueOrDefault())
                            {
                                // 「8.工事（消費税込み）」
                                excelCreator.Pos(CELL_C9.X, CELL_C9.Y).Str = this.mstKagami.TEISHUTSUSAKI_2 + " " + this.mstKagami.TEISHUTSUSAKI_DONO + " ";

                                // The amount lines in C58 and C59 need SHOHIZEI_TENYURYOKU_FLG to
                                // be true, the opposite of the false case that blanked A58 and A59
                                // above, so those two steps never act on the same run.
                                if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG != null)
                                {
                                    if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG.GetValueOrDefault())
                                    {
                                        // The construction amount is written with thousands
                                        // separators and a trailing "－". For example, 1234567
                                        // becomes "1,234,567－".
                                        excelCreator.Pos(CELL_C58.X, CELL_C58.Y).Str = string.Format("{0:#,##0}", this.mstKagami.KOJI_KG) + "－";
                                        // A null tax amount leaves C59 unwritten, while C58 still
                                        // gets the construction amount.
                                        if (this.mstKagami.SHOHIZEI_KG != null)
                                        {
                                            if (decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out decimal tryParse))
                                            {
                                                // The tax amount is left-padded to the width of the
                                                // formatted construction amount, so the two lines
                                                // end at the same column. For example, a
                                                // construction amount of 1,234,567 is 9 characters,
                                                // so a tax of 123,456 becomes "  123,456－". A longer
                                                // tax value is not cut.
                                                excelCreator.Pos(CELL_C59.X, CELL_C59.Y).Str = string.Format("{0:#,##0}", tryParse).PadLeft(string.Format("{0:#,##0}", this.mstKagami.KOJI_KG).Length) + "－";
                                            }
                                            else
                                            {
                                                // When the tax text does not parse, the format has
                                                // no numeric effect on a string, so the raw text is
                                                // padded as it stands.
                                                excelCreator.Pos(CELL_C59.X, CELL_C59.Y).Str = string.Format("{0:#,##0}", this.mstKagami.SHOHIZEI_KG).PadLeft(string.Format("{0:#,##0}", this.mstKagami.KOJI_KG).Length) + "－";
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        break;
                    case ClientConstant.OPT_CODE.cylerex:
                        // 「3.工事第１行」
                        excelCreator.Pos(CELL_A61.X, CELL_A61.Y).Str = this.mstKagami.KOJI_1_NM + this.mstKagami.KOJI_2_NM;  // "工事第１行"
                        excelCreator.Pos(CELL_A62.X, CELL_A62.Y).Str = this.mstKagami.TEISHUTSUSAKI_2 + this.mstKagami.KEIYAKU_2;
                        // The closing text for the tax line differs by template: "-  )" for
                        // landscape and "-)" for portrait. Other templates get nothing.
                        if (KagamiSetei_Priroza.shohizeiFLG_priroza == true)
                        {
                            if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.YOKO)
                            {
                                // 「6.消費税 -」
                                excelCreator.Pos(CELL_A63.X, CELL_A63.Y).Str = "-  )";
                            }
                            else if (this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.TATE)
                            {
                                // 「6.消費税 -」
                                excelCreator.Pos(CELL_A63.X, CELL_A63.Y).Str = "-)";
                            }
                        }

                        break;
                    case ClientConstant.OPT_CODE.norrovik:
                        // Option 26 joins the submitter and the honorific with a full-width space.
                        excelCreator.Pos(CELL_C1.X, CELL_C1.Y).Value = this.mstKagami.TEISHUTSUSAKI_2 + "　" + this.mstKagami.TEISHUTSUSAKI_DONO;

                        if (this.mstKagami.MITSUMORI_KG != null)
                        {
                            // The amount is grouped with InvariantCulture, so commas are used
                            // whatever the machine culture is. It is then passed through
                            // convZenkakuNum and ends with "円也". For example, 1234567 becomes
                            // "1,234,567" before the conversion. A null amount leaves C2
                            // unchanged.
                            excelCreator.Pos(CELL_C2.X, CELL_C2.Y).Value = convZenkakuNum(Convert.ToDecimal(this.mstKagami.MITSUMORI_KG).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture)) + "円也";
                        }
                        break;
                    default:
                        // Options without a case here keep the column A values written above
                        // unchanged.
                        break;
                }
            }

            // 雛形選択が内訳の時、内訳集計もセット
            switch (this.kagamiChohyoType)
            {
                // Breakdown templates also get the print headings in column B, and column B is
                // cleared first. This happens in both modes, after the cover values.
                case KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO:
                case KAGAMI_CHOHYO_TYPE.UCHIWAKE_TATE:
                    // Column B is cleared only for the two breakdown templates, so other templates
                    // leave column B as it was.
                    excelCreator.ColumnClear(COLUMN_B.X);
                    // mstPrintSetei is read without a null check, so it must be loaded before a
                    // breakdown template is output. B1 takes the header title, and B2 to B8 take
                    // seven column captions from the same settings.
                    excelCreator.Pos(CELL_B1.X, CELL_B1.Y).Str = mstPrintSetei.HEADER_TITLE;
                    excelCreator.Pos(CELL_B2.X, CELL_B2.Y).Str = mstPrintSetei.MEISHO_RETSU_NM;
                    excelCreator.Pos(CELL_B3.X, CELL_B3.Y).Str = mstPrintSetei.TEKIYO_RETSU_NM;
                    excelCreator.Pos(CELL_B4.X, CELL_B4.Y).Str = mstPrintSetei.SU_RETSU_NM;
                    excelCreator.Pos(CELL_B5.X, CELL_B5.Y).Str = mstPrintSetei.TANI_RETSU_NM;
                    excelCreator.Pos(CELL_B6.X, CELL_B6.Y).Str = mstPrintSetei.TN_RETSU_NM;
                    excelCreator.Pos(CELL_B7.X, CELL_B7.Y).Str = mstPrintSetei.KG_RETSU_NM;
                    excelCreator.Pos(CELL_B8.X, CELL_B8.Y).Str = mstPrintSetei.BIKO_RETSU_NM;
                    break;
                default:
                    break;

            }

            #region 工事一覧

            // Project section: column D holds the labels and column E holds the values, on the
            // same rows. Some labels sit one row above their values, for example the start date
            // label in D13 with its values in E14–E16. Both columns are cleared first so that
            // stale rows do not remain. The section is skipped when projectInf is null.
            if (this.projectInf != null)
            {



                excelCreator.ColumnClear(COLUMN_D.X);
                // The project and property captions are filled into the format strings, so renamed
                // captions appear in the labels.
                excelCreator.Pos(CELL_D1.X, CELL_D1.Y).Str = string.Format(Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project);//プロジェクトコード
                // D2 uses the same project caption as D1, so renaming the project caption changes
                // both labels.
                excelCreator.Pos(CELL_D2.X, CELL_D2.Y).Str = string.Format(Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);//プロジェクト名
                excelCreator.Pos(CELL_D3.X, CELL_D3.Y).Str = Display.TXT_HON_SHITEN;//本支店
                excelCreator.Pos(CELL_D4.X, CELL_D4.Y).Str = Display.TXT_MITSUMORIKI;
                excelCreator.Pos(CELL_D5.X, CELL_D5.Y).Str = Display.TXT_HACHU_NUSHI;//発注者
                excelCreator.Pos(CELL_D6.X, CELL_D6.Y).Str = Display.TXT_KENSETSUCHI;
                excelCreator.Pos(CELL_D7.X, CELL_D7.Y).Str = Display.TXT_KOJI_BASHO;//工事場所
                excelCreator.Pos(CELL_D8.X, CELL_D8.Y).Str = Display.TXT_KOJI_KUBUN;//工事区分
                // D9 is formatted with the property caption, not the project caption, even though
                // it labels the project value in E9.
                excelCreator.Pos(CELL_D9.X, CELL_D9.Y).Str = string.Format(Display.TXT_BUKEN_TANTOSHA, CaptionChangeUtility.PJ_BUKEN_txt_Buken);//物件担当者(Excel用)
                //**************           
                excelCreator.Pos(CELL_D11.X, CELL_D11.Y).Str = Display.TXT_SEKEI_KUBUN;//設計区分
                excelCreator.Pos(CELL_D12.X, CELL_D12.Y).Str = Display.TXT_SEKEI_JIMUSHO_MEI;//設計事務所
                // D13 heads the start date, and D14 and D15 are unit labels. Its values are in E14
                // to E16, and the name of the date expression goes in E17.
                excelCreator.Pos(CELL_D13.X, CELL_D13.Y).Str = Display.TXT_CHAKO_NENGAPI;
                excelCreator.Pos(CELL_D14.X, CELL_D14.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_D15.X, CELL_D15.Y).Str = Display.TXT_GETSU;
                //****************
                excelCreator.Pos(CELL_D18.X, CELL_D18.Y).Str = Display.TXT_SYUNKO_NENGAPI;
                // The completion date repeats that layout five rows lower: label D18, units D19
                // and D20, values E19 to E21 and expression E22.
                excelCreator.Pos(CELL_D19.X, CELL_D19.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_D20.X, CELL_D20.Y).Str = Display.TXT_GETSU;
                //****************
                excelCreator.Pos(CELL_D23.X, CELL_D23.Y).Str = Display.TXT_KOJI_KIKAN;
                // The work period uses D23 for its heading and D24 and D25 for the year and month
                // unit labels, with its values in E24 and E25 on those same rows.
                excelCreator.Pos(CELL_D24.X, CELL_D24.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_D25.X, CELL_D25.Y).Str = Display.TXT_KAGETSU;
                //****************
                //---------------
                excelCreator.Pos(CELL_D26.X, CELL_D26.Y).Str = Display.TXT_KETEI_KUBUN;
                // D26 labels the status shown in E26, D27 heads the date list, and D28 to D31
                // label the four dates written in E28 to E31.
                excelCreator.Pos(CELL_D27.X, CELL_D27.Y).Str = Display.TXT_NENGAPI;

                excelCreator.Pos(CELL_D28.X, CELL_D28.Y).Str = Display.TXT_NENGAPI_1;
                excelCreator.Pos(CELL_D29.X, CELL_D29.Y).Str = Display.TXT_NENGAPI_2;
                excelCreator.Pos(CELL_D30.X, CELL_D30.Y).Str = Display.TXT_NENGAPI_3;
                excelCreator.Pos(CELL_D31.X, CELL_D31.Y).Str = Display.TXT_NENGAPI_4;
                //----------------
                excelCreator.Pos(CELL_D32.X, CELL_D32.Y).Str = Display.TXT_MITSUMORI_TANTOSYA;
                //***************・
                excelCreator.Pos(CELL_D33.X, CELL_D33.Y).Str = Display.TXT_KENCHIKU;//建築担当者
                // Each person label takes two rows, because column E puts the person's name on the
                // label row and the login ID on the row below. The labels therefore step by two
                // from D33 to D41.
                excelCreator.Pos(CELL_D35.X, CELL_D35.Y).Str = Display.TXT_DENKI;//電気担当者
                excelCreator.Pos(CELL_D37.X, CELL_D37.Y).Str = Display.TXT_EISEI;//衛生担当者
                excelCreator.Pos(CELL_D39.X, CELL_D39.Y).Str = Display.TXT_KUCHO;//空調担当者
                excelCreator.Pos(CELL_D41.X, CELL_D41.Y).Str = Display.TXT_OTHER;//その他担当者

                // D43 to D53 are one-row items whose values sit on the same row in column E.
                excelCreator.Pos(CELL_D43.X, CELL_D43.Y).Str = Display.TXT_KUIKOHO_SYUBETSU;//区画法種別
                excelCreator.Pos(CELL_D44.X, CELL_D44.Y).Str = Display.TXT_OUTSIDE_GRADE;//外部グレード
                excelCreator.Pos(CELL_D45.X, CELL_D45.Y).Str = Display.TXT_INSIDE_GRADE;//内部グレード
                excelCreator.Pos(CELL_D46.X, CELL_D46.Y).Str = Display.TXT_SEIGAI_KBN;//マスタ世代
                excelCreator.Pos(CELL_D47.X, CELL_D47.Y).Str = Display.TXT_JUTYU_HOSHIKI;//受注方式
                excelCreator.Pos(CELL_D48.X, CELL_D48.Y).Str = Display.TXT_JUTYU_KEISHIKI;//受注形式
                excelCreator.Pos(CELL_D49.X, CELL_D49.Y).Str = Display.TXT_FUKUGO_TANKA;//合成単価
                excelCreator.Pos(CELL_D50.X, CELL_D50.Y).Str = Display.TXT_KANMIN_KUBUN;//監督官公庁
                excelCreator.Pos(CELL_D51.X, CELL_D51.Y).Str = Display.TXT_SETSUBI_KOJI;//設備工事
                excelCreator.Pos(CELL_D52.X, CELL_D52.Y).Str = Display.TXT_JV_KUBUN;//JV
                excelCreator.Pos(CELL_D53.X, CELL_D53.Y).Str = Display.TXT_KYODO_KIGYO;//共同企業体
                excelCreator.Pos(CELL_D54.X, CELL_D54.Y).Str = Display.TXT_TATEMONO_YOTO_SHU;//銅金割合用途種別
                // The use-type labels step by two from D54 to D64, because each one takes a name
                // row and a code or count row in column E.
                excelCreator.Pos(CELL_D56.X, CELL_D56.Y).Str = Display.TXT_TOKUTEI_YOTO_SYU;//特定用途種別
                excelCreator.Pos(CELL_D58.X, CELL_D58.Y).Str = Display.TXT_TATEMONO_YOTO_FUKU1;
                excelCreator.Pos(CELL_D60.X, CELL_D60.Y).Str = Display.TXT_TOKUTEI_YOTO_FUKU1;//特定用途複数種別１
                excelCreator.Pos(CELL_D62.X, CELL_D62.Y).Str = Display.TXT_TATEMONO_YOTO_FUKU2;
                excelCreator.Pos(CELL_D64.X, CELL_D64.Y).Str = Display.TXT_TOKUTEI_YOTO_FUKU2;//特定用途複数種別２
                //-------------


                //一般建築
                excelCreator.Pos(CELL_D66.X, CELL_D66.Y).Str = Display.TXT_KOUZO;//構造
                //---------------
                excelCreator.Pos(CELL_D67.X, CELL_D67.Y).Str = Display.TXT_AND;
                // D67 and D68 hold connector labels for the second and third structure names in
                // E67 and E68, and D69 heads the floor counts.
                excelCreator.Pos(CELL_D68.X, CELL_D68.Y).Str = Display.TXT_AND;
                excelCreator.Pos(CELL_D69.X, CELL_D69.Y).Str = Display.TXT_KAISU;
                //---------------
                excelCreator.Pos(CELL_D70.X, CELL_D70.Y).Str = Display.TXT_CHIKA;//地階
                // For floor counts the value sits in column E on the label row, for example E70
                // beside D70, and the unit label is on the row below.
                excelCreator.Pos(CELL_D71.X, CELL_D71.Y).Str = Display.TXT_KAI;
                //---------------
                excelCreator.Pos(CELL_D72.X, CELL_D72.Y).Str = Display.TXT_CHIJO;//地上
                excelCreator.Pos(CELL_D73.X, CELL_D73.Y).Str = Display.TXT_KAI;
                //---------------
                excelCreator.Pos(CELL_D74.X, CELL_D74.Y).Str = Display.TXT_PH;//ＰＨ
                excelCreator.Pos(CELL_D75.X, CELL_D75.Y).Str = Display.TXT_KAI;
                //---------------
                //---------------
                excelCreator.Pos(CELL_D76.X, CELL_D76.Y).Str = Display.TXT_TATO_FLAG;//塔屋フラグ
                //---------------

                excelCreator.Pos(CELL_D77.X, CELL_D77.Y).Str = Display.TXT_MUNESU;//標準棟数
                excelCreator.Pos(CELL_D78.X, CELL_D78.Y).Str = Display.TXT_ZYUKOSU;//標準住戸数
                //---------------
                excelCreator.Pos(CELL_D79.X, CELL_D79.Y).Str = Display.TXT_HEIKIN_KAIKO;//平均階高
                // Heights place the value on the unit row instead: D79 labels the average floor
                // height, and E80 holds it beside the metre unit in D80.
                excelCreator.Pos(CELL_D80.X, CELL_D80.Y).Str = Display.TXT_METER;
                //---------------
                excelCreator.Pos(CELL_D81.X, CELL_D81.Y).Str = Display.TXT_NOKIDAKA;//軒高
                excelCreator.Pos(CELL_D82.X, CELL_D82.Y).Str = Display.TXT_METER;
                //---------------
                excelCreator.Pos(CELL_D83.X, CELL_D83.Y).Str = Display.TXT_SHIKICHI_MENSEKI;//敷地面積
                excelCreator.Pos(CELL_D84.X, CELL_D84.Y).Str = Display.TXT_HEIHO_METER;
                // Each area takes three rows: the label, the square-metre row with the value in
                // column E, and the tsubo row with the converted value in column E.
                excelCreator.Pos(CELL_D85.X, CELL_D85.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_D86.X, CELL_D86.Y).Str = Display.TXT_KENCHIKU_MENSEKI;//建築面積
                excelCreator.Pos(CELL_D87.X, CELL_D87.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_D88.X, CELL_D88.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_D89.X, CELL_D89.Y).Str = Display.TXT_HO_NOBEYUKA_MENSEKI;//法規面積
                excelCreator.Pos(CELL_D90.X, CELL_D90.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_D91.X, CELL_D91.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_D92.X, CELL_D92.Y).Str = Display.TXT_SE_NOBEYUKA_MENSEKI;//施工面積
                excelCreator.Pos(CELL_D93.X, CELL_D93.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_D94.X, CELL_D94.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_D95.X, CELL_D95.Y).Str = Display.TXT_NOBE_YOSEKI;//延床面積（ｍ２）
                // Total volume uses D95 for its label and D96 for the unit, with the value in E96
                // and no converted row.
                excelCreator.Pos(CELL_D96.X, CELL_D96.Y).Str = Display.TXT_RIPO_METER;
                //---------------


                excelCreator.Pos(CELL_D97.X, CELL_D97.Y).Str = Display.TXT_COMMENT;//コメント
                //---------------
                excelCreator.Pos(CELL_D98.X, CELL_D98.Y).Str = Display.TXT_COMMENT1;//コメント１
                // D97 heads the comments. D98 to D101 label the four comments in E98 to E101, and
                // D102 labels the remarks in E102.
                excelCreator.Pos(CELL_D99.X, CELL_D99.Y).Str = Display.TXT_COMMENT2;//コメント２
                excelCreator.Pos(CELL_D100.X, CELL_D100.Y).Str = Display.TXT_COMMENT3;//コメント３
                excelCreator.Pos(CELL_D101.X, CELL_D101.Y).Str = Display.TXT_COMMENT4;//コメント４
                //---------------
                excelCreator.Pos(CELL_D102.X, CELL_D102.Y).Str = Display.TXT_REMARKS;//備考
                // Column E is cleared after the labels are written. The labels live in column D,
                // so this order does not affect them.
                excelCreator.ColumnClear(COLUMN_E.X);

                //-------------
                excelCreator.Pos(CELL_E1.X, CELL_E1.Y).Str = projectInf.PROJECTCODE_TXT;
                excelCreator.Pos(CELL_E2.X, CELL_E2.Y).Str = projectInf.PROJECT_NM;
                // The branch name is the stored cover branch held in pjKagamiShitenName, not a
                // field of projectInf.
                excelCreator.Pos(CELL_E3.X, CELL_E3.Y).Str = this.pjKagamiShitenName; //物件に保存されている見積鏡に出力する支店をそのまま出力する
                //-------------
                if (kagamiHanyoNameMstList != null)
                {
                    // This takes the first general-name master row with the office category and
                    // the matching code. When nothing matches, or the list is null, the cell stays
                    // blank.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.OFFICE
                                       && x.HANYO_MEISHO_KBN == projectInf.MITSUMORIKI_KBN
                               select x;
                    // The query is deferred, so Count and FirstOrDefault each run it over the same
                    // list. A row found by Count is found again, so FirstOrDefault returns a row
                    // here.
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_E4.X, CELL_E4.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                // E5 to E12 copy the project's names, places and persons as stored.
                excelCreator.Pos(CELL_E5.X, CELL_E5.Y).Str = projectInf.KENCHIKUNUSHI_NM;
                excelCreator.Pos(CELL_E6.X, CELL_E6.Y).Str = projectInf.KENCHIKUCHI_NM;
                excelCreator.Pos(CELL_E7.X, CELL_E7.Y).Str = projectInf.KOJIBASHO;
                excelCreator.Pos(CELL_E8.X, CELL_E8.Y).Str = projectInf.KOJI_SHUBETSU_NM;
                excelCreator.Pos(CELL_E9.X, CELL_E9.Y).Str = projectInf.BUKEN_TANTO_NM;
                excelCreator.Pos(CELL_E10.X, CELL_E10.Y).Str = projectInf.BUKEN_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_E11.X, CELL_E11.Y).Str = projectInf.SEKEI_KBN_NM;
                excelCreator.Pos(CELL_E12.X, CELL_E12.Y).Str = projectInf.SEKEI_JIMUSHO_NM;
                //-----------------
                excelCreator.Pos(CELL_E14.X, CELL_E14.Y).Str = projectInf.CHAKO_NEN;
                // The start year, month and day are written as text through Str into E14 to E16.
                excelCreator.Pos(CELL_E15.X, CELL_E15.Y).Str = projectInf.CHAKO_TSUKI;
                excelCreator.Pos(CELL_E16.X, CELL_E16.Y).Str = projectInf.CHAKO_NICHI;

                if (kagamiHanyoNameMstList != null)
                {
                    // Same lookup for the start date expression, using the project's own code.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.YMD_HYOGEN
                                       && x.HANYO_MEISHO_KBN == projectInf.CHAKO_NENGAPI_HYOGEN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_E17.X, CELL_E17.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //--------------
                excelCreator.Pos(CELL_E19.X, CELL_E19.Y).Str = projectInf.KANSEI_NEN;
                // The completion year, month and day go to E19 to E21 as text, like the start
                // date.
                excelCreator.Pos(CELL_E20.X, CELL_E20.Y).Str = projectInf.KANSEI_TSUKI;
                excelCreator.Pos(CELL_E21.X, CELL_E21.Y).Str = projectInf.KANSEI_NICHI;

                if (kagamiHanyoNameMstList != null)
                {
                    // Same lookup for the completion date expression, using the KIJUN_BI category.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.KIJUN_BI
                                       && x.HANYO_MEISHO_KBN == projectInf.KANSEI_NENGAPI_HYOGEN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_E22.X, CELL_E22.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //---------------
                excelCreator.Pos(CELL_E24.X, CELL_E24.Y).Value = projectInf.KOKI_KIKAN_NEN;
                // The work period year and month go in through Value, so their stored type reaches
                // the cell.
                excelCreator.Pos(CELL_E25.X, CELL_E25.Y).Value = projectInf.KOKI_KIKAN_TSUKI;

                if (kagamiHanyoNameMstList != null)
                {
                    // Same lookup for the work status name.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.SAGYOUJYOUKYOU
                                       && x.HANYO_MEISHO_KBN == projectInf.SAGYOJOKYO_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_E26.X, CELL_E26.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //-------------
                if (projectInf.NENGAPI_1 != null)
                {
                    // Dates are written as "yyyy/MM/dd" text, and a null date leaves the row
                    // blank.
                    excelCreator.Pos(CELL_E28.X, CELL_E28.Y).Str = projectInf.NENGAPI_1.Value.ToString("yyyy/MM/dd");
                }
                if (projectInf.NENGAPI_2 != null)
                {
                    excelCreator.Pos(CELL_E29.X, CELL_E29.Y).Str = projectInf.NENGAPI_2.Value.ToString("yyyy/MM/dd");
                }
                if (projectInf.NENGAPI_3 != null)
                {
                    excelCreator.Pos(CELL_E30.X, CELL_E30.Y).Str = projectInf.NENGAPI_3.Value.ToString("yyyy/MM/dd");
                }
                if (projectInf.NENGAPI_4 != null)
                {
                    excelCreator.Pos(CELL_E31.X, CELL_E31.Y).Str = projectInf.NENGAPI_4.Value.ToString("yyyy/MM/dd");
                }
                // Person names and login IDs alternate down E33 to E42, matching the two-row
                // labels in column D.
                excelCreator.Pos(CELL_E33.X, CELL_E33.Y).Str = projectInf.KENCHIKU_TANTO_NM;
                excelCreator.Pos(CELL_E34.X, CELL_E34.Y).Str = projectInf.KENCHIKU_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_E35.X, CELL_E35.Y).Str = projectInf.DENKI_TANTO_NM;
                excelCreator.Pos(CELL_E36.X, CELL_E36.Y).Str = projectInf.DENKI_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_E37.X, CELL_E37.Y).Str = projectInf.EISEI_TANTO_NM;
                excelCreator.Pos(CELL_E38.X, CELL_E38.Y).Str = projectInf.EISEI_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_E39.X, CELL_E39.Y).Str = projectInf.KUCHO_TANTO_NM;
                excelCreator.Pos(CELL_E40.X, CELL_E40.Y).Str = projectInf.KUCHO_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_E41.X, CELL_E41.Y).Str = projectInf.SONOTA_TANTO_NM;
                excelCreator.Pos(CELL_E42.X, CELL_E42.Y).Str = projectInf.SONOTA_TANTO_LOGIN_ID;

                // E43 to E48 take their names directly from projectInf, without a master lookup.
                excelCreator.Pos(CELL_E43.X, CELL_E43.Y).Str = projectInf.KUIKO_SHUBETSU_NM;//区画法種別
                excelCreator.Pos(CELL_E44.X, CELL_E44.Y).Str = projectInf.GAIBU_GRADE_NM;//外部グレード
                excelCreator.Pos(CELL_E45.X, CELL_E45.Y).Str = projectInf.NAIBU_GRADE_NM;//内部グレード
                excelCreator.Pos(CELL_E46.X, CELL_E46.Y).Str = projectInf.SEIGAISAN_NM;//マスタ世代
                excelCreator.Pos(CELL_E47.X, CELL_E47.Y).Str = projectInf.NYUSATSU_HOSHIKI_NM;//受注方式
                excelCreator.Pos(CELL_E48.X, CELL_E48.Y).Str = projectInf.NYUSATSU_KEISHIKI_NM;//受注形式
                // FUKUGO_FLG is nullable. False writes the single-unit label, true writes the
                // composite label, and null writes nothing.
                if (projectInf.FUKUGO_FLG == false)
                {
                    excelCreator.Pos(CELL_E49.X, CELL_E49.Y).Str = Display.TXT_TANITSU;
                }
                else if (projectInf.FUKUGO_FLG == true)
                {
                    excelCreator.Pos(CELL_E49.X, CELL_E49.Y).Str = Display.TXT_FUKUGO;
                }//合成単価

                if (kagamiHanyoNameMstList != null)
                {
                    // Lookup for the public/private class name. No match leaves E50 blank.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.KANMIN_KUBUN
                                       && x.HANYO_MEISHO_KBN == projectInf.KANMIN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_E50.X, CELL_E50.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                // The equipment work, JV and joint venture names are copied as stored into E51 to
                // E53.
                excelCreator.Pos(CELL_E51.X, CELL_E51.Y).Str = projectInf.SETSUBI_KOJI_KBN_NM;//設備工事
                excelCreator.Pos(CELL_E52.X, CELL_E52.Y).Str = projectInf.JV_KBN_NM;//JV
                excelCreator.Pos(CELL_E53.X, CELL_E53.Y).Str = projectInf.KYODO_KIGYOTAI_NM;//共同企業体
                excelCreator.Pos(CELL_E54.X, CELL_E54.Y).Str = projectInf.TATEMONO_YOTO_NM_1;//銅金割合用途種別
                // The code row below each use-type name is written through Value, so it keeps its
                // stored type.
                excelCreator.Pos(CELL_E55.X, CELL_E55.Y).Value = projectInf.TATEMONO_YOTO_KBN_1;
                excelCreator.Pos(CELL_E56.X, CELL_E56.Y).Str = projectInf.KINO_KBN_NM_1;
                // Counts such as KINO_SU_1 also go in through Value.
                excelCreator.Pos(CELL_E57.X, CELL_E57.Y).Value = projectInf.KINO_SU_1;

                excelCreator.Pos(CELL_E58.X, CELL_E58.Y).Str = projectInf.TATEMONO_YOTO_NM_2;//特定用途複数種別１
                excelCreator.Pos(CELL_E59.X, CELL_E59.Y).Value = projectInf.TATEMONO_YOTO_KBN_2;
                excelCreator.Pos(CELL_E60.X, CELL_E60.Y).Str = projectInf.KINO_KBN_NM_2;
                excelCreator.Pos(CELL_E61.X, CELL_E61.Y).Value = projectInf.KINO_SU_2;

                excelCreator.Pos(CELL_E62.X, CELL_E62.Y).Str = projectInf.TATEMONO_YOTO_NM_3;//特定用途複数種別２
                excelCreator.Pos(CELL_E63.X, CELL_E63.Y).Value = projectInf.TATEMONO_YOTO_KBN_3;
                excelCreator.Pos(CELL_E64.X, CELL_E64.Y).Str = projectInf.KINO_KBN_NM_3;
                excelCreator.Pos(CELL_E65.X, CELL_E65.Y).Value = projectInf.KINO_SU_3;

                // The three structure names fill E66 to E68, beside the structure heading and the
                // two connector labels.
                excelCreator.Pos(CELL_E66.X, CELL_E66.Y).Str = projectInf.KOZO_KBN_NM_1;//構造
                excelCreator.Pos(CELL_E67.X, CELL_E67.Y).Str = projectInf.KOZO_KBN_NM_2;//構造
                excelCreator.Pos(CELL_E68.X, CELL_E68.Y).Str = projectInf.KOZO_KBN_NM_3;//構造
                //---------------
                excelCreator.Pos(CELL_E70.X, CELL_E70.Y).Value = projectInf.CHIKA_KAI_SU;
                //---------------
                excelCreator.Pos(CELL_E72.X, CELL_E72.Y).Value = projectInf.CHIJO_KAI_SU;
                //---------------
                excelCreator.Pos(CELL_E74.X, CELL_E74.Y).Value = projectInf.TOYA_KAI_SU;
                //---------------

                excelCreator.Pos(CELL_E76.X, CELL_E76.Y).Value = projectInf.TATO_FLG;//塔屋
                //---------------
                excelCreator.Pos(CELL_E77.X, CELL_E77.Y).Value = projectInf.TO_SU;//棟数
                // Building and dwelling counts go in as values on their label rows.
                excelCreator.Pos(CELL_E78.X, CELL_E78.Y).Value = projectInf.JUKO_SU;//住戸数

                //---------------
                excelCreator.Pos(CELL_E80.X, CELL_E80.Y).Value = projectInf.KAIDAKA;
                //---------------
                excelCreator.Pos(CELL_E82.X, CELL_E82.Y).Value = projectInf.NOKIDAKA;
                //---------------
                excelCreator.Pos(CELL_E84.X, CELL_E84.Y).Value = projectInf.SHIKICHI_MENSEKI;
                // The row below each area holds the same area passed through ChangeArea, matching
                // the TXT_TSUBO label row in column D.
                excelCreator.Pos(CELL_E85.X, CELL_E85.Y).Value = ChangeValueUtility.ChangeArea(projectInf.SHIKICHI_MENSEKI);
                //---------------
                excelCreator.Pos(CELL_E87.X, CELL_E87.Y).Value = projectInf.KENCHIKU_MENSEKI;
                excelCreator.Pos(CELL_E88.X, CELL_E88.Y).Value = ChangeValueUtility.ChangeArea(projectInf.KENCHIKU_MENSEKI);
                //---------------
                excelCreator.Pos(CELL_E90.X, CELL_E90.Y).Value = projectInf.NOBEYUKA_MENSEKI;
                excelCreator.Pos(CELL_E91.X, CELL_E91.Y).Value = ChangeValueUtility.ChangeArea(projectInf.NOBEYUKA_MENSEKI);

                excelCreator.Pos(CELL_E93.X, CELL_E93.Y).Value = projectInf.SEKO_MENSEKI;
                excelCreator.Pos(CELL_E94.X, CELL_E94.Y).Value = ChangeValueUtility.ChangeArea(projectInf.SEKO_MENSEKI);
                // NOBEYOSEKI has no converted row, which matches the single unit label in D96.
                excelCreator.Pos(CELL_E96.X, CELL_E96.Y).Value = projectInf.NOBEYOSEKI;
                //---------------
                excelCreator.Pos(CELL_E98.X, CELL_E98.Y).Str = projectInf.COMMENT_1;
                excelCreator.Pos(CELL_E99.X, CELL_E99.Y).Str = projectInf.COMMENT_2;
                excelCreator.Pos(CELL_E100.X, CELL_E100.Y).Str = projectInf.COMMENT_3;
                excelCreator.Pos(CELL_E101.X, CELL_E101.Y).Str = projectInf.COMMENT_4;
                excelCreator.Pos(CELL_E102.X, CELL_E102.Y).Str = projectInf.COMMENT_BIKO;

            }
            #endregion

            #region 工事物件一覧

            // Property section: column F holds the labels and column G holds the values. Every row
            // is one lower than in D/E, because the property has two name lines and an extra
            // master generation row. The section is skipped when bukenInf is null.
            if (bukenInf != null)
            {
                // Column F is cleared before its labels are written, as column D was.
                excelCreator.ColumnClear(COLUMN_F.X);
                excelCreator.Pos(CELL_F1.X, CELL_F1.Y).Str = string.Format(Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                // F2 and F3 label the two property name lines. This is where the F and G rows
                // first move below their D and E counterparts.
                excelCreator.Pos(CELL_F2.X, CELL_F2.Y).Str = Display.TXT_KOJI1;
                excelCreator.Pos(CELL_F3.X, CELL_F3.Y).Str = Display.TXT_KOJI2;
                excelCreator.Pos(CELL_F4.X, CELL_F4.Y).Str = Display.TXT_HON_SHITEN;
                excelCreator.Pos(CELL_F5.X, CELL_F5.Y).Str = Display.TXT_MITSUMORIKI;
                excelCreator.Pos(CELL_F6.X, CELL_F6.Y).Str = Display.TXT_HACHU_NUSHI;
                excelCreator.Pos(CELL_F7.X, CELL_F7.Y).Str = Display.TXT_KENSETSUCHI;
                excelCreator.Pos(CELL_F8.X, CELL_F8.Y).Str = Display.TXT_KOJI_BASHO;
                excelCreator.Pos(CELL_F9.X, CELL_F9.Y).Str = Display.TXT_KOJI_KUBUN;
                excelCreator.Pos(CELL_F10.X, CELL_F10.Y).Str = string.Format(Display.TXT_BUKEN_TANTOSHA, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                //**************           
                excelCreator.Pos(CELL_F12.X, CELL_F12.Y).Str = Display.TXT_SEKEI_KUBUN;//設計区分
                excelCreator.Pos(CELL_F13.X, CELL_F13.Y).Str = Display.TXT_SEKEI_JIMUSHO_MEI;//設計事務所
                excelCreator.Pos(CELL_F14.X, CELL_F14.Y).Str = Display.TXT_CHAKO_NENGAPI;
                excelCreator.Pos(CELL_F15.X, CELL_F15.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_F16.X, CELL_F16.Y).Str = Display.TXT_GETSU;
                //****************
                excelCreator.Pos(CELL_F19.X, CELL_F19.Y).Str = Display.TXT_SYUNKO_NENGAPI;
                excelCreator.Pos(CELL_F20.X, CELL_F20.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_F21.X, CELL_F21.Y).Str = Display.TXT_GETSU;
                //****************
                excelCreator.Pos(CELL_F24.X, CELL_F24.Y).Str = Display.TXT_KOJI_KIKAN;
                excelCreator.Pos(CELL_F25.X, CELL_F25.Y).Str = Display.TXT_NEN;
                excelCreator.Pos(CELL_F26.X, CELL_F26.Y).Str = Display.TXT_KAGETSU;
                //****************
                //---------------
                excelCreator.Pos(CELL_F27.X, CELL_F27.Y).Str = Display.TXT_KETEI_KUBUN;
                excelCreator.Pos(CELL_F28.X, CELL_F28.Y).Str = Display.TXT_NENGAPI;

                excelCreator.Pos(CELL_F29.X, CELL_F29.Y).Str = Display.TXT_NENGAPI_1;
                excelCreator.Pos(CELL_F30.X, CELL_F30.Y).Str = Display.TXT_NENGAPI_2;
                excelCreator.Pos(CELL_F31.X, CELL_F31.Y).Str = Display.TXT_NENGAPI_3;
                excelCreator.Pos(CELL_F32.X, CELL_F32.Y).Str = Display.TXT_NENGAPI_4;
                //----------------
                excelCreator.Pos(CELL_F33.X, CELL_F33.Y).Str = Display.TXT_MITSUMORI_TANTOSYA;
                //***************・
                excelCreator.Pos(CELL_F34.X, CELL_F34.Y).Str = Display.TXT_KENCHIKU;//建築担当者
                excelCreator.Pos(CELL_F36.X, CELL_F36.Y).Str = Display.TXT_DENKI;//電気担当者
                excelCreator.Pos(CELL_F38.X, CELL_F38.Y).Str = Display.TXT_EISEI;//衛生担当者
                excelCreator.Pos(CELL_F40.X, CELL_F40.Y).Str = Display.TXT_KUCHO;//空調担当者
                excelCreator.Pos(CELL_F42.X, CELL_F42.Y).Str = Display.TXT_OTHER;//その他担当者

                excelCreator.Pos(CELL_F44.X, CELL_F44.Y).Str = Display.TXT_KUIKOHO_SYUBETSU;//区画法種別
                excelCreator.Pos(CELL_F45.X, CELL_F45.Y).Str = Display.TXT_OUTSIDE_GRADE;//外部グレード
                excelCreator.Pos(CELL_F46.X, CELL_F46.Y).Str = Display.TXT_INSIDE_GRADE;//内部グレード
                // F47 has no counterpart in column D. From F48 on, labels sit two rows below
                // column D; for example, TXT_SEIGAI_KBN is in D46 and in F48.
                excelCreator.Pos(CELL_F47.X, CELL_F47.Y).Str = Display.TXT_MASTER_SEDAI;//マスタ世代
                excelCreator.Pos(CELL_F48.X, CELL_F48.Y).Str = Display.TXT_SEIGAI_KBN;//マスタ世代
                excelCreator.Pos(CELL_F49.X, CELL_F49.Y).Str = Display.TXT_JUTYU_HOSHIKI;//受注方式
                excelCreator.Pos(CELL_F50.X, CELL_F50.Y).Str = Display.TXT_JUTYU_KEISHIKI;//受注形式
                excelCreator.Pos(CELL_F51.X, CELL_F51.Y).Str = Display.TXT_FUKUGO_TANKA;//合成単価
                excelCreator.Pos(CELL_F52.X, CELL_F52.Y).Str = Display.TXT_KANMIN_KUBUN;//監督官公庁
                excelCreator.Pos(CELL_F53.X, CELL_F53.Y).Str = Display.TXT_SETSUBI_KOJI;//設備工事
                excelCreator.Pos(CELL_F54.X, CELL_F54.Y).Str = Display.TXT_JV_KUBUN;//JV
                excelCreator.Pos(CELL_F55.X, CELL_F55.Y).Str = Display.TXT_KYODO_KIGYO;//共同企業体
                excelCreator.Pos(CELL_F56.X, CELL_F56.Y).Str = Display.TXT_TATEMONO_YOTO_SHU;//銅金割合用途種別
                excelCreator.Pos(CELL_F58.X, CELL_F58.Y).Str = Display.TXT_TOKUTEI_YOTO_SYU;//特定用途種別
                excelCreator.Pos(CELL_F60.X, CELL_F60.Y).Str = Display.TXT_TATEMONO_YOTO_FUKU1;
                excelCreator.Pos(CELL_F62.X, CELL_F62.Y).Str = Display.TXT_TOKUTEI_YOTO_FUKU1;//特定用途複数種別１
                excelCreator.Pos(CELL_F64.X, CELL_F64.Y).Str = Display.TXT_TATEMONO_YOTO_FUKU2;
                excelCreator.Pos(CELL_F66.X, CELL_F66.Y).Str = Display.TXT_TOKUTEI_YOTO_FUKU2;//特定用途複数種別２
                //-------------


                //一般建築
                excelCreator.Pos(CELL_F68.X, CELL_F68.Y).Str = Display.TXT_KOUZO;//構造
                //---------------
                excelCreator.Pos(CELL_F69.X, CELL_F69.Y).Str = Display.TXT_AND;
                excelCreator.Pos(CELL_F70.X, CELL_F70.Y).Str = Display.TXT_AND;
                excelCreator.Pos(CELL_F71.X, CELL_F71.Y).Str = Display.TXT_KAISU;
                //---------------
                excelCreator.Pos(CELL_F72.X, CELL_F72.Y).Str = Display.TXT_CHIKA;//地階
                excelCreator.Pos(CELL_F73.X, CELL_F73.Y).Str = Display.TXT_KAI;
                //---------------
                excelCreator.Pos(CELL_F74.X, CELL_F74.Y).Str = Display.TXT_CHIJO;//地上
                excelCreator.Pos(CELL_F75.X, CELL_F75.Y).Str = Display.TXT_KAI;
                //---------------
                excelCreator.Pos(CELL_F76.X, CELL_F76.Y).Str = Display.TXT_PH;//ＰＨ
                excelCreator.Pos(CELL_F77.X, CELL_F77.Y).Str = Display.TXT_KAI;
                //---------------
                //---------------
                excelCreator.Pos(CELL_F78.X, CELL_F78.Y).Str = Display.TXT_TATO_FLAG;//塔屋フラグ
                //---------------

                excelCreator.Pos(CELL_F79.X, CELL_F79.Y).Str = Display.TXT_MUNESU;//標準棟数
                excelCreator.Pos(CELL_F80.X, CELL_F80.Y).Str = Display.TXT_ZYUKOSU;//標準住戸数
                //---------------
                excelCreator.Pos(CELL_F81.X, CELL_F81.Y).Str = Display.TXT_HEIKIN_KAIKO;//平均階高
                excelCreator.Pos(CELL_F82.X, CELL_F82.Y).Str = Display.TXT_METER;
                //---------------
                excelCreator.Pos(CELL_F83.X, CELL_F83.Y).Str = Display.TXT_NOKIDAKA;//軒高
                excelCreator.Pos(CELL_F84.X, CELL_F84.Y).Str = Display.TXT_METER;
                //---------------
                excelCreator.Pos(CELL_F85.X, CELL_F85.Y).Str = Display.TXT_SHIKICHI_MENSEKI;//敷地面積
                excelCreator.Pos(CELL_F86.X, CELL_F86.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_F87.X, CELL_F87.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_F88.X, CELL_F88.Y).Str = Display.TXT_KENCHIKU_MENSEKI;//建築面積
                excelCreator.Pos(CELL_F89.X, CELL_F89.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_F90.X, CELL_F90.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_F91.X, CELL_F91.Y).Str = Display.TXT_HO_NOBEYUKA_MENSEKI;//法規面積
                excelCreator.Pos(CELL_F92.X, CELL_F92.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_F93.X, CELL_F93.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_F94.X, CELL_F94.Y).Str = Display.TXT_SE_NOBEYUKA_MENSEKI;//施工面積
                excelCreator.Pos(CELL_F95.X, CELL_F95.Y).Str = Display.TXT_HEIHO_METER;
                excelCreator.Pos(CELL_F96.X, CELL_F96.Y).Str = Display.TXT_TSUBO;
                //---------------
                excelCreator.Pos(CELL_F97.X, CELL_F97.Y).Str = Display.TXT_NOBE_YOSEKI;//延床面積（ｍ２）
                excelCreator.Pos(CELL_F98.X, CELL_F98.Y).Str = Display.TXT_RIPO_METER;
                //---------------


                excelCreator.Pos(CELL_F99.X, CELL_F99.Y).Str = Display.TXT_COMMENT;//コメント
                //---------------
                excelCreator.Pos(CELL_F100.X, CELL_F100.Y).Str = Display.TXT_COMMENT1;//コメント１
                excelCreator.Pos(CELL_F101.X, CELL_F101.Y).Str = Display.TXT_COMMENT2;//コメント２
                excelCreator.Pos(CELL_F102.X, CELL_F102.Y).Str = Display.TXT_COMMENT3;//コメント３
                excelCreator.Pos(CELL_F103.X, CELL_F103.Y).Str = Display.TXT_COMMENT4;//コメント４
                //---------------
                excelCreator.Pos(CELL_F104.X, CELL_F104.Y).Str = Display.TXT_REMARKS;//備考
                // Only the property section has an update timestamp row.
                excelCreator.Pos(CELL_F105.X, CELL_F105.Y).Str = Display.TXT_UPDATE_DATETIME;// 更新日時

                // Column G is cleared after the labels are written, as column E was.
                excelCreator.ColumnClear(COLUMN_G.X);

                //-------------
                excelCreator.Pos(CELL_G1.X, CELL_G1.Y).Str = bukenInf.MITSUMORICODE_TXT;
                // G2 and G3 hold the two property name lines.
                excelCreator.Pos(CELL_G2.X, CELL_G2.Y).Str = bukenInf.BUKEN_NM_1;
                excelCreator.Pos(CELL_G3.X, CELL_G3.Y).Str = bukenInf.BUKEN_NM_2;
                // The branch name comes from the bukenKagamiShitenName field, not from bukenInf.
                excelCreator.Pos(CELL_G4.X, CELL_G4.Y).Str = bukenKagamiShitenName;
                //-------------

                if (kagamiHanyoNameMstList != null)
                {
                    // Same first-match office lookup as the project section. No match leaves G5
                    // blank.
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.OFFICE
                                       && x.HANYO_MEISHO_KBN == bukenInf.MITSUMORIKI_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_G5.X, CELL_G5.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                excelCreator.Pos(CELL_G6.X, CELL_G6.Y).Str = bukenInf.KENCHIKUNUSHI_NM;
                excelCreator.Pos(CELL_G7.X, CELL_G7.Y).Str = bukenInf.KENCHIKUCHI_NM;
                excelCreator.Pos(CELL_G8.X, CELL_G8.Y).Str = bukenInf.KOJIBASHO;
                excelCreator.Pos(CELL_G9.X, CELL_G9.Y).Str = bukenInf.KOJI_SHUBETSU_NM;
                // G6 to G13 copy the property's names, places and persons as stored.
                excelCreator.Pos(CELL_G10.X, CELL_G10.Y).Str = bukenInf.BUKEN_TANTO_NM;
                excelCreator.Pos(CELL_G11.X, CELL_G11.Y).Str = bukenInf.BUKEN_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_G12.X, CELL_G12.Y).Str = bukenInf.SEKEI_KBN_NM;
                excelCreator.Pos(CELL_G13.X, CELL_G13.Y).Str = bukenInf.SEKEI_JIMUSHO_NM;
                //-----------------
                excelCreator.Pos(CELL_G15.X, CELL_G15.Y).Str = bukenInf.CHAKO_NEN;
                // The start year, month and day go in as text into G15 to G17, one row below E14
                // to E16.
                excelCreator.Pos(CELL_G16.X, CELL_G16.Y).Str = bukenInf.CHAKO_TSUKI;
                excelCreator.Pos(CELL_G17.X, CELL_G17.Y).Str = bukenInf.CHAKO_NICHI;

                if (kagamiHanyoNameMstList != null)
                {
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.YMD_HYOGEN
                                       && x.HANYO_MEISHO_KBN == bukenInf.CHAKO_NENGAPI_HYOGEN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_G18.X, CELL_G18.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //--------------
                excelCreator.Pos(CELL_G20.X, CELL_G20.Y).Str = bukenInf.KANSEI_NEN;
                // The completion date parts go to G20 to G22 as text.
                excelCreator.Pos(CELL_G21.X, CELL_G21.Y).Str = bukenInf.KANSEI_TSUKI;
                excelCreator.Pos(CELL_G22.X, CELL_G22.Y).Str = bukenInf.KANSEI_NICHI;

                if (kagamiHanyoNameMstList != null)
                {
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.KIJUN_BI
                                       && x.HANYO_MEISHO_KBN == bukenInf.KANSEI_NENGAPI_HYOGEN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_G23.X, CELL_G23.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //---------------
                excelCreator.Pos(CELL_G25.X, CELL_G25.Y).Value = bukenInf.KOKI_KIKAN_NEN;
                // The work period year and month go in through Value into G25 and G26.
                excelCreator.Pos(CELL_G26.X, CELL_G26.Y).Value = bukenInf.KOKI_KIKAN_TSUKI;

                if (kagamiHanyoNameMstList != null)
                {
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.SAGYOUJYOUKYOU
                                       && x.HANYO_MEISHO_KBN == bukenInf.SAGYOJOKYO_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_G27.X, CELL_G27.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                //-------------
                if (bukenInf.NENGAPI_1 != null)
                {
                    // Dates use the same "yyyy/MM/dd" text format as in the project section, and a
                    // null date leaves its row empty.
                    excelCreator.Pos(CELL_G29.X, CELL_G29.Y).Str = bukenInf.NENGAPI_1.Value.ToString("yyyy/MM/dd");
                }
                if (bukenInf.NENGAPI_2 != null)
                {
                    excelCreator.Pos(CELL_G30.X, CELL_G30.Y).Str = bukenInf.NENGAPI_2.Value.ToString("yyyy/MM/dd");
                }
                if (bukenInf.NENGAPI_3 != null)
                {
                    excelCreator.Pos(CELL_G31.X, CELL_G31.Y).Str = bukenInf.NENGAPI_3.Value.ToString("yyyy/MM/dd");
                }
                if (bukenInf.NENGAPI_4 != null)
                {
                    excelCreator.Pos(CELL_G32.X, CELL_G32.Y).Str = bukenInf.NENGAPI_4.Value.ToString("yyyy/MM/dd");
                }
                // Person names and login IDs alternate down G34 to G43.
                excelCreator.Pos(CELL_G34.X, CELL_G34.Y).Str = bukenInf.KENCHIKU_TANTO_NM;
                excelCreator.Pos(CELL_G35.X, CELL_G35.Y).Str = bukenInf.KENCHIKU_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_G36.X, CELL_G36.Y).Str = bukenInf.DENKI_TANTO_NM;
                excelCreator.Pos(CELL_G37.X, CELL_G37.Y).Str = bukenInf.DENKI_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_G38.X, CELL_G38.Y).Str = bukenInf.EISEI_TANTO_NM;
                excelCreator.Pos(CELL_G39.X, CELL_G39.Y).Str = bukenInf.EISEI_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_G40.X, CELL_G40.Y).Str = bukenInf.KUCHO_TANTO_NM;
                excelCreator.Pos(CELL_G41.X, CELL_G41.Y).Str = bukenInf.KUCHO_TANTO_LOGIN_ID;
                excelCreator.Pos(CELL_G42.X, CELL_G42.Y).Str = bukenInf.SONOTA_TANTO_NM;
                excelCreator.Pos(CELL_G43.X, CELL_G43.Y).Str = bukenInf.SONOTA_TANTO_LOGIN_ID;

                // G44 to G46 copy three names as stored.
                excelCreator.Pos(CELL_G44.X, CELL_G44.Y).Str = bukenInf.KUIKO_SHUBETSU_NM;//区画法種別
                excelCreator.Pos(CELL_G45.X, CELL_G45.Y).Str = bukenInf.GAIBU_GRADE_NM;//外部グレード
                excelCreator.Pos(CELL_G46.X, CELL_G46.Y).Str = bukenInf.NAIBU_GRADE_NM;//内部グレード
                // G47 takes the master generation name from bukenKagamiSedaiName, and G48 takes
                // SEIGAISAN_NM, following the two label rows F47 and F48.
                excelCreator.Pos(CELL_G47.X, CELL_G47.Y).Str = bukenKagamiSedaiName;//マスタ世代
                excelCreator.Pos(CELL_G48.X, CELL_G48.Y).Str = bukenInf.SEIGAISAN_NM;//マスタ世代
                excelCreator.Pos(CELL_G49.X, CELL_G49.Y).Str = bukenInf.NYUSATSU_HOSHIKI_NM;//受注方式
                excelCreator.Pos(CELL_G50.X, CELL_G50.Y).Str = bukenInf.NYUSATSU_KEISHIKI_NM;//受注形式
                // Null FUKUGO_FLG writes nothing, as in the project section.
                if (bukenInf.FUKUGO_FLG == false)
                {
                    excelCreator.Pos(CELL_G51.X, CELL_G51.Y).Str = Display.TXT_TANITSU;
                }
                else if (bukenInf.FUKUGO_FLG == true)
                {
                    excelCreator.Pos(CELL_G51.X, CELL_G51.Y).Str = Display.TXT_FUKUGO;
                }//合成単価


                if (kagamiHanyoNameMstList != null)
                {
                    var work = from x in kagamiHanyoNameMstList
                               where x.CATEGORY_NO == (int)HANYO_MEISHO_KBN.KANMIN_KUBUN
                                       && x.HANYO_MEISHO_KBN == bukenInf.KANMIN_KBN
                               select x;
                    if (work.Count() > 0)
                    {
                        excelCreator.Pos(CELL_G52.X, CELL_G52.Y).Str = work.FirstOrDefault().HANYO_NM;
                    }
                }
                // From G53 on, values sit two rows below their column E counterparts, matching the
                // two-row shift in column F.
                excelCreator.Pos(CELL_G53.X, CELL_G53.Y).Str = bukenInf.SETSUBI_KOJI_KBN_NM;//設備工事
                excelCreator.Pos(CELL_G54.X, CELL_G54.Y).Str = bukenInf.JV_KBN_NM;//JV
                excelCreator.Pos(CELL_G55.X, CELL_G55.Y).Str = bukenInf.KYODO_KIGYOTAI_NM;//共同企業体
                excelCreator.Pos(CELL_G56.X, CELL_G56.Y).Str = bukenInf.TATEMONO_YOTO_NM_1;//銅金割合用途種別
                // The codes and counts below each use-type name go in through Value, as in the
                // project section.
                excelCreator.Pos(CELL_G57.X, CELL_G57.Y).Value = bukenInf.TATEMONO_YOTO_KBN_1;
                excelCreator.Pos(CELL_G58.X, CELL_G58.Y).Str = bukenInf.KINO_KBN_NM_1;
                excelCreator.Pos(CELL_G59.X, CELL_G59.Y).Value = bukenInf.KINO_SU_1;

                excelCreator.Pos(CELL_G60.X, CELL_G60.Y).Str = bukenInf.TATEMONO_YOTO_NM_2;//特定用途複数種別１
                excelCreator.Pos(CELL_G61.X, CELL_G61.Y).Value = bukenInf.TATEMONO_YOTO_KBN_2;
                excelCreator.Pos(CELL_G62.X, CELL_G62.Y).Str = bukenInf.KINO_KBN_NM_2;
                excelCreator.Pos(CELL_G63.X, CELL_G63.Y).Value = bukenInf.KINO_SU_2;

                excelCreator.Pos(CELL_G64.X, CELL_G64.Y).Str = bukenInf.TATEMONO_YOTO_NM_3;//特定用途複数種別２
                excelCreator.Pos(CELL_G65.X, CELL_G65.Y).Value = bukenInf.TATEMONO_YOTO_KBN_3;
                excelCreator.Pos(CELL_G66.X, CELL_G66.Y).Str = bukenInf.KINO_KBN_NM_3;
                excelCreator.Pos(CELL_G67.X, CELL_G67.Y).Value = bukenInf.KINO_SU_3;

                // The structure names fill G68 to G70.
                excelCreator.Pos(CELL_G68.X, CELL_G68.Y).Str = bukenInf.KOZO_KBN_NM_1;//構造
                excelCreator.Pos(CELL_G69.X, CELL_G69.Y).Str = bukenInf.KOZO_KBN_NM_2;//構造
                excelCreator.Pos(CELL_G70.X, CELL_G70.Y).Str = bukenInf.KOZO_KBN_NM_3;//構造
                //---------------
                excelCreator.Pos(CELL_G72.X, CELL_G72.Y).Value = bukenInf.CHIKA_KAI_SU;
                //---------------
                excelCreator.Pos(CELL_G74.X, CELL_G74.Y).Value = bukenInf.CHIJO_KAI_SU;
                //---------------
                excelCreator.Pos(CELL_G76.X, CELL_G76.Y).Value = bukenInf.TOYA_KAI_SU;
                //---------------

                excelCreator.Pos(CELL_G78.X, CELL_G78.Y).Value = bukenInf.TATO_FLG;//塔屋
                //---------------

                excelCreator.Pos(CELL_G79.X, CELL_G79.Y).Value = bukenInf.TO_SU; //棟数
                // Building and dwelling counts go to G79 and G80 through Value.
                excelCreator.Pos(CELL_G80.X, CELL_G80.Y).Value = bukenInf.JUKO_SU; //住戸数

                //---------------
                excelCreator.Pos(CELL_G82.X, CELL_G82.Y).Value = bukenInf.KAIDAKA;
                //---------------
                excelCreator.Pos(CELL_G84.X, CELL_G84.Y).Value = bukenInf.NOKIDAKA;
                //---------------
                excelCreator.Pos(CELL_G86.X, CELL_G86.Y).Value = bukenInf.SHIKICHI_MENSEKI;

                // Tsubo rows are derived with ChangeArea from the square-metre value in the row
                // above.
                excelCreator.Pos(CELL_G87.X, CELL_G87.Y).Value = ChangeValueUtility.ChangeArea(bukenInf.SHIKICHI_MENSEKI);
                //---------------
                excelCreator.Pos(CELL_G89.X, CELL_G89.Y).Value = bukenInf.KENCHIKU_MENSEKI;
                excelCreator.Pos(CELL_G90.X, CELL_G90.Y).Value = ChangeValueUtility.ChangeArea(bukenInf.KENCHIKU_MENSEKI);
                //---------------
                excelCreator.Pos(CELL_G92.X, CELL_G92.Y).Value = bukenInf.NOBEYUKA_MENSEKI;
                excelCreator.Pos(CELL_G93.X, CELL_G93.Y).Value = ChangeValueUtility.ChangeArea(bukenInf.NOBEYUKA_MENSEKI);

                //---------------

                excelCreator.Pos(CELL_G95.X, CELL_G95.Y).Value = bukenInf.SEKO_MENSEKI;
                excelCreator.Pos(CELL_G96.X, CELL_G96.Y).Value = ChangeValueUtility.ChangeArea(bukenInf.SEKO_MENSEKI);
                // Total volume has no converted row here either.
                excelCreator.Pos(CELL_G98.X, CELL_G98.Y).Value = bukenInf.NOBEYOSEKI;
                //---------------

                excelCreator.Pos(CELL_G100.X, CELL_G100.Y).Str = bukenInf.COMMENT_1;
                excelCreator.Pos(CELL_G101.X, CELL_G101.Y).Str = bukenInf.COMMENT_2;
                excelCreator.Pos(CELL_G102.X, CELL_G102.Y).Str = bukenInf.COMMENT_3;
                excelCreator.Pos(CELL_G103.X, CELL_G103.Y).Str = bukenInf.COMMENT_4;
                excelCreator.Pos(CELL_G104.X, CELL_G104.Y).Str = bukenInf.COMMENT_BIKO;


                // UPDATE_DT is read through .Value, so it must hold a value here. It is written as
                // "yyyy/MM/dd HH:mm:ss" text.
                excelCreator.Pos(CELL_G105.X, CELL_G105.Y).Value = bukenInf.UPDATE_DT.Value.ToString("yyyy/MM/dd HH:mm:ss");
            }
            #endregion
        }
        #endregion
    }
}
