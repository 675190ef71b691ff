/*
 * Builds the quotation workbook for preview or PDF from the settings held on this window, and
 * returns whether it succeeded. It may first refresh the cover amounts in mstKagami from the
 * server and build a cover and summary workbook with C031_010_HyoShiKagami. It then resolves the
 * template, narrows the print settings into a WsMitsumoriPrintSeteiData, fills a DObjExcelCreate
 * with flags and cell positions, and fetches the export data. For OPT_CODE.teldalix it validates
 * that data and opens an error window when a check fails. H040_ExcelFileExport then writes the
 * file, and its temporary directory and file are stored on this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using BRATEFEN;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Threading;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;
using System.Threading.Tasks;
using System.Windows.Interop;
using Primitives = System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {
        /// <summary>
        /// プレビュー処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CreateExcelFile(bool pdfFlg)
        {
            //見積書作成情報が存在しない場合は処理しない
            if (this.mitsumoriPrintSeteiData == null || this.mitsumoriPrintSeteiData.printsetei == null)
            {
                // Bail out when there is no print-setting data or no printsetei list.
                return false;
            }

            //オプション6の場合、併記データを設定する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix && pjbkFlg == true)
            {
                ((Primitives.ToggleButton)this.uchiwakePrtAll).IsChecked = true;
                // Each entry of mitsumoriShanaiInf is changed in place, so the heiki values
                // written here stay on the window's list after this method returns. Before this
                // loop the breakdown selection is switched to "all", which later makes
                // uchiwakeNoList null, so no breakdown restriction reaches the Excel builder.
                foreach (var wkMitsumori in mitsumoriShanaiInf)
                {
                    // Only mototeiKbn 0 and 1 are printed side by side. Every other value is
                    // explicitly cleared, so a flag left set by a previous preview does not carry
                    // over.
                    if (wkMitsumori.mototeiKbn == 0 || wkMitsumori.mototeiKbn == 1)
                    {
                        wkMitsumori.heiki = true;
                    }
                    else
                    {
                        wkMitsumori.heiki = false;
                    }
                }
                // This loop only clears flags and never sets them. Rows with a null pageNo, or
                // with page 1, keep whatever selectflg they already had, so the user's choice on
                // the first page is still respected.
                foreach (var wkMitsumori in mitsumoriYokoInf)
                {
                    // Summary rows from page 2 onward are deselected, so only first-page summary
                    // rows go to the summary sheet.
                    if (wkMitsumori.pageNo != null && wkMitsumori.pageNo > 1)
                    {
                        wkMitsumori.selectflg = false;
                    }
                }
                // Force summary-sheet output so the combined data always has a summary sheet.
                this.mstPrintSetei.YOKOSHO_OUTPUT_FLG = true;
            }

            // Stays null unless the cover and summary branch below builds a workbook. After the
            // existence check it is replaced by the resolved file, which is then passed on as
            // TemplateFile.
            FileInfo templateFileInfo = null;
            // Stays null when mitsumoriYokoInf is null. Otherwise it holds the matching yokoshoInf
            // records in the same order as the selected summary rows. It is later handed to the
            // cover builder and attached to the export as yokoshoChkInf.
            UdtMstYoko[] mitsumoriYokoData_prn = null;
            if (mitsumoriYokoInf != null)
            {
                // Map each selected summary row back to its full print-setting record by key.
                // First() throws if a selected row has no matching record, so every selectable row
                // must exist in printSeteiData.
                mitsumoriYokoData_prn = mitsumoriYokoInf
                                        .Where((mem) => { return mem.selectflg == true; })
                                        .Select((mem) => { return mitsumoriPrintSeteiData.yokoshoInf.First( (mem2) => { return mem2.teiShayukaiiraiseiKbn == mem.teiShayukaiiraiseiKbn && mem2.yoshikiType == mem.yoshikiType && mem2.yoshikiType == mem.yoshikiType && mem2.gyoNo == mem.gyoNo;}); })
                                        .ToArray();
            }

            //見積依頼行単価有無チェック処理を実施する。
            if (this.kaiPageRowGetFlg == false && ((((Primitives.ToggleButton)this.kagamiPrt).IsChecked != false) || (((Primitives.ToggleButton)this.yokoPrt).IsChecked != false)))
            {
                // The refresh depends on the option code. Every path calls UpdateKingakuAsync at
                // most once and writes only into mstKagami. The ralvimex case and the default case
                // skip the call when the amounts were entered by hand. The tellador case does not.
                switch (((App)Application.Current).OptionCode)
                {
                    case ClientConstant.OPT_CODE.ralvimex:
                        // Amounts are pulled from the server only when they were not entered by
                        // hand (KG_TENYURYOKU_FLG false). Hand-entered amounts are left as they
                        // are.
                        if (this.mstKagami.KG_TENYURYOKU_FLG == false)
                        {
                            // A null reply is turned into an empty array, so the filter below
                            // finds no rows, the count test fails, and mstKagami keeps the amounts
                            // it already had.
                            var kagamiKingaku = await this.UpdateKingakuAsync();
                            if (kagamiKingaku == null) kagamiKingaku = new UdtKagamiKingakuRet[0];
                            // This Where is lazy. Count() and each First() run it again over the
                            // same unchanged array, so they all see the same single row.
                            var kagami = kagamiKingaku.Where(r => r.RECODE_KBN == 0 && r.KINGAKU_SHUBETSU == 0);
                            // Amounts are copied only when exactly one total row exists
                            // (RECODE_KBN 0, KINGAKU_SHUBETSU 0). If there are zero or several
                            // such rows, mstKagami keeps its previous values.
                            if (kagami.Count() == 1)
                            {
                                // When the consumption tax is entered by hand, it is recomputed
                                // from the construction price and the rate instead of being taken
                                // as total minus price.
                                if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG == true)
                                {
                                    // The server total written here is replaced by one of the four
                                    // total branches below in every case. Of the two values set
                                    // here, only KOJI_KG actually survives from the server row.
                                    this.mstKagami.MITSUMORI_KG = kagami.First().SOGOKEI_KG;
                                    this.mstKagami.KOJI_KG = kagami.First().KOJI_KG;

                                    // A null price or a null tax rate clears the tax. That null
                                    // then decides which of the total branches further down runs.
                                    if (this.mstKagami.KOJI_KG != null && this.ioBukenSetei.SHOHIZEI_RT != null)
                                    {
                                        // Example: KOJI_KG 1234 at a rate of 0.1 gives 123.4. Mode
                                        // 0 stores 124, mode 1 stores 123, and mode 2 stores 123.
                                        // Any other mode leaves SHOHIZEI_KG unchanged.
                                        Decimal calcZei = ((decimal)this.mstKagami.KOJI_KG * (decimal)this.ioBukenSetei.SHOHIZEI_RT);
                                        int? zeikeisan = this.ioBukenSetei.SHOHIZEI_MARUME_KBN;
                                        switch (zeikeisan)
                                        {
                                            case 0:   //0：切上げ
                                                // Math.Ceiling rounds toward positive infinity. A
                                                // negative base such as -123.4 therefore becomes
                                                // -123, not -124.
                                                this.mstKagami.SHOHIZEI_KG = Math.Ceiling(calcZei).ToString();
                                                break;
                                            case 1:   //1：切下げ
                                                // Math.Truncate drops the fraction toward zero for
                                                // either sign. For example, 123.9 gives 123 and
                                                // -123.9 gives -123.
                                                this.mstKagami.SHOHIZEI_KG = Math.Truncate(calcZei).ToString();
                                                break;
                                            case 2:   //2：四捨五入
                                                // AwayFromZero rounds exact halves outward, so 122.5
                                                // gives 123. The default MidpointRounding.ToEven
                                                // would give 122. Values off the half, such as
                                                // 123.4, round to the nearest whole number either
                                                // way.
                                                this.mstKagami.SHOHIZEI_KG = Math.Round(calcZei, MidpointRounding.AwayFromZero).ToString();
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // With no price or no rate there is nothing to base the
                                        // tax on. The tax is cleared rather than keeping a value
                                        // from an earlier preview.
                                        this.mstKagami.SHOHIZEI_KG = null;
                                    }

                                    //見積提案工事価格がnullかつ消費税がnullの場合は、nullで処理をする
                                    if (this.mstKagami.KOJI_KG == null && this.mstKagami.SHOHIZEI_KG == null)
                                    {
                                        this.mstKagami.MITSUMORI_KG = null;
                                    }
                                    else if (this.mstKagami.KOJI_KG != null && this.mstKagami.SHOHIZEI_KG == null)
                                    {
                                        // Price without tax makes the total equal the price. For
                                        // example, KOJI_KG 1000 with a null tax rate gives a total
                                        // of 1000.
                                        this.mstKagami.MITSUMORI_KG = this.mstKagami.KOJI_KG;
                                    }
                                    else if (this.mstKagami.KOJI_KG == null && this.mstKagami.SHOHIZEI_KG != null)
                                    {
                                        decimal keisan;
                                        if (Decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out keisan) == true)
                                        {
                                            this.mstKagami.MITSUMORI_KG = keisan;
                                        }
                                        else
                                        {
                                            this.mstKagami.MITSUMORI_KG = null;
                                        }
                                    }
                                    else
                                    {
                                        decimal nullCheck;
                                        // A tax text that cannot be parsed counts as 0. For
                                        // example, price 1000 with tax "abc" gives a total of
                                        // 1000.
                                        if (Decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out nullCheck) == false)
                                        {
                                            nullCheck = 0;
                                        }
                                        // KOJI_KG is non-null in this branch, so the lifted
                                        // addition yields a value. Example: price 1234, rate 0.1
                                        // and rounding mode 0 give tax "124", which parses back to
                                        // 124 and makes a total of 1358.
                                        this.mstKagami.MITSUMORI_KG = (this.mstKagami.KOJI_KG + nullCheck);
                                    }
                                }
                                else
                                {
                                    // When the tax was not entered by hand, the total and the
                                    // price come straight from the single server row. The tax text
                                    // is the difference of those two values.
                                    this.mstKagami.MITSUMORI_KG = kagami.First().SOGOKEI_KG;
                                    this.mstKagami.KOJI_KG = kagami.First().KOJI_KG;
                                    // Tax is derived as total minus price. For example, 1100 −
                                    // 1000 gives "100".
                                    this.mstKagami.SHOHIZEI_KG = (kagami.First().SOGOKEI_KG - kagami.First().KOJI_KG).ToString();
                                }
                            }
                        }
                        break;
                    // The default branch covers every option not listed, including those after it
                    // in source order. It uses the same total-row rule but always derives tax as
                    // total minus price.
                    default:
                        if (this.mstKagami.KG_TENYURYOKU_FLG == false)
                        {
                            var kagamiKingaku2 = await this.UpdateKingakuAsync();
                            // Same null guard as in the ralvimex case. A missing reply leaves the
                            // earlier amounts in place, because zero rows fail the single-row
                            // test.
                            if (kagamiKingaku2 == null) kagamiKingaku2 = new UdtKagamiKingakuRet[0];
                            var kagami2 = kagamiKingaku2.Where(r => r.RECODE_KBN == 0 && r.KINGAKU_SHUBETSU == 0);
                            if (kagami2.Count() == 1)
                            {
                                this.mstKagami.MITSUMORI_KG = kagami2.First().SOGOKEI_KG;
                                this.mstKagami.KOJI_KG = kagami2.First().KOJI_KG;
                                this.mstKagami.SHOHIZEI_KG = (kagami2.First().SOGOKEI_KG - kagami2.First().KOJI_KG).ToString();
                            }
                        }
                        break;
                    // Option 2 refreshes the amounts even when they were entered by hand. It has
                    // no KG_TENYURYOKU_FLG check.
                    case ClientConstant.OPT_CODE.tellador:
                        var kagamiKingaku3 = await this.UpdateKingakuAsync();
                        if (kagamiKingaku3 == null) kagamiKingaku3 = new UdtKagamiKingakuRet[0];
                        var kagami3 = kagamiKingaku3.Where(r => r.RECODE_KBN == 0 && r.KINGAKU_SHUBETSU == 0);
                        if (kagami3.Count() == 1)
                        {
                            this.mstKagami.MITSUMORI_KG = kagami3.First().SOGOKEI_KG;
                            this.mstKagami.KOJI_KG = kagami3.First().KOJI_KG;
                            this.mstKagami.SHOHIZEI_KG = (kagami3.First().SOGOKEI_KG-kagami3.First().KOJI_KG).ToString();
                            // keisan0 is only used for the zero test below. When the difference
                            // parses to a nonzero value, the tax text stays exactly as computed
                            // above.
                            decimal keisan0 = 0;
                            // A zero or unparsable tax blanks both the tax and the price, together
                            // with their display names. Only the total stays printed.
                            if (Decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out keisan0) == false || keisan0 == 0)
                            {
                                // The amounts become null while their display names become empty
                                // strings. Example: total 1000 and price 1000 give tax "0", so
                                // only the total 1000 is left to print.
                                this.mstKagami.SHOHIZEI_KG = null;
                                this.mstKagami.SHOHIZEI_KG_NM = String.Empty;
                                this.mstKagami.KOJI_KG = null;
                                this.mstKagami.KOJI_KG_NM = String.Empty;
                            }
                        }
                        break;
                }

                //表紙・鏡のExcelファイルを作成する
                C031_010_HyoShiKagami hyoshiKagami = new C031_010_HyoShiKagami(ioProjectBukenInf);
                // Only OPT_CODE.cylerex passes KagamiSetei_Priroza to the cover builder. Every
                // other option leaves the builder with its own value for that property.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.cylerex)
                {
                    hyoshiKagami.KagamiSetei_Priroza = KagamiSetei_Priroza;
                }
                // The builder receives the print setting, the cover amounts refreshed above, the
                // selected summary rows (possibly null) and pdfFlg. It returns the file it wrote,
                // and that file later stands in for the configured template.
                FileInfo excelFileInfo = await hyoshiKagami.outputPrintSettingExcelAsync(mstPrintSetei, mstKagami, mitsumoriYokoData_prn,
                                                                                pdfFlg);
                templateFileInfo = excelFileInfo;
                // Keep the temporary directory of the cover workbook. It is cleared to null when
                // no cover is built, so a stale path from an earlier run is not reused.
                this.tempDirectoryKagamiYokoSho = hyoshiKagami.tmpDir;         // テンポラリディレクトリ情報
                // The builder is closed only after its output file and temporary directory have
                // been taken over by this window's fields.
                hyoshiKagami.Close();
            }
            else
            {
                this.tempDirectoryKagamiYokoSho = null;
            }

            /*テンプレートファイルの格納場所パスの取得*/
            string path = Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            FileInfo Info = new FileInfo(path);

            // テンプレートファイルパスを結合
            string templatePath = Path.Combine(path, Settings.Default.TEMPLATE_PATH, Settings.Default.TEMPLATE_MITSUMORISHO);

            //オプションによって参照ファイルのパスを変更する
            switch (((App)(Application.Current)).OptionCode)
            {
                case ClientConstant.OPT_CODE.tellador:
                    // Option 2 reads its template from the root of the drive holding the
                    // executable, not from the application folder.
                    string nmSrv = Directory.GetDirectoryRoot(System.Reflection.Assembly.GetEntryAssembly().Location);
                    // Example: an executable under D:\app\bin has the root D:\, so the template is
                    // looked for under D:\ combined with MODE2_TEMPLATE_EXCEL and the usual
                    // template file name.
                    templatePath = Path.Combine(nmSrv, Settings.Default.MODE2_TEMPLATE_EXCEL, Settings.Default.TEMPLATE_MITSUMORISHO);
                    break;
                case ClientConstant.OPT_CODE.ralvimex:
                    // When an in-house management report is requested, the ralvimex option keeps
                    // the default TEMPLATE_MITSUMORISHO path resolved above.
                    if (mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == false)
                    {
                        // Option 3 with no in-house management report picks the template file
                        // named after the chosen format. That name is also remembered in the
                        // settings as the last template used.
                        templatePath = Path.Combine(path, Settings.Default.TEMPLATE_PATH, mstPrintSetei.SHOSHIKI_NM + ".xlsx");
                        // Only the in-memory Settings.Default value is changed here. This method
                        // does not call Save on the settings.
                        Settings.Default.ASG_LAST_TEMPLATE_SHITEN = mstPrintSetei.SHOSHIKI_NM + ".xlsx";
                    }
                    break;
            }

            // GetFullPath resolves relative segments coming from the settings values, so the
            // existence check below looks at an absolute location.
            var difPath = System.IO.Path.GetFullPath(templatePath);
            var difFile = new FileInfo(difPath);

            // This repeats the condition at line 93. When that branch built a cover workbook, that
            // workbook replaces the template path resolved above.
            if (kaiPageRowGetFlg == false && ((((Primitives.ToggleButton)this.kagamiPrt).IsChecked != false) || (((Primitives.ToggleButton)this.yokoPrt).IsChecked != false)))
            {
                difFile = templateFileInfo;
            }

            //ファイル情報を取得し、指定したファイルが存在していないときはエラーメッセージを表示
            if (difFile.Exists == false)
            {
                // Stop here if the resolved template or the generated cover workbook is missing.
                MessageBox.Show(Message.EZ999_009, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // From here on, templateFileInfo holds a file that passed the existence check. That is
            // either the resolved template or the cover workbook.
            templateFileInfo = difFile;


            //見積書作成情報マスタ情報の格納処理
            WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData_prn = new WsMitsumoriPrintSeteiData();

            //見積書作成情報共通設定情報の格納
            List<UdtMstPrintSetei> mitsumoriPrintSetei = new List<UdtMstPrintSetei>();
            // The prepared settings hold exactly one print-setting record: the window's current
            // mstPrintSetei. This is true however many printsetei entries were loaded.
            mitsumoriPrintSetei.Add(mstPrintSetei);
            mitsumoriPrintSeteiData_prn.printsetei = mitsumoriPrintSetei;

            //見積書作成情報明細設定情報の格納処理
            IEnumerable<UdtMstPrintSeteiDetail> mitperDetail = mitsumoriPrintSeteiData.printSeteiDatail
                        .Join(this.mitsumoriShanaiInf, n => n.KANRI_CHOHYO_ITEM_NO, l => l.SHANAIKANRI_TATE_CHOHYO_LCODE,
                         (n, l) => new { n, l })
                        .Where((m) => m.l.selectflg == true)
                        .OrderBy((m) => m.n.SHANAIKANRI_CHOHYO_SORT)
                        .Select((m) => m.n)
                        .ToArray();

            //社内管理帳票タイトルが未設定の場合は社内管理情報から設定する
            foreach (var item in mitperDetail)
            {
                // mitperDetail comes from an inner join on the management item code. A detail with
                // no matching selected in-house entry is dropped, and a detail matching two
                // selected entries appears twice. The titles are written onto the same detail
                // objects that mitsumoriPrintSeteiData holds, so the filled title also shows
                // there.
                if (item.SHANAIKANRI_CHOHYO_TITLE == null)
                {
                    // The join guarantees that at least one in-house entry carries this code, so
                    // the name of the first such entry is used. That entry need not be the
                    // selected one, and its name may itself be null.
                    item.SHANAIKANRI_CHOHYO_TITLE = this.mitsumoriShanaiInf
                                                    .Where(r => r.SHANAIKANRI_TATE_CHOHYO_LCODE == item.KANRI_CHOHYO_ITEM_NO)
                                                    .Select(r => r.SHANAIKANRI_TATE_CHOHYO_NM)
                                                    .FirstOrDefault();
                }
            }

            //データが存在しない場合は、nullのデータ情報を格納する
            if (mitperDetail.Count() < 1)
            {
                // A single empty detail object stands in for "no details", so the export receives
                // a one-element list instead of an empty one.
                List<UdtMstPrintSeteiDetail> lstPrint = new List<UdtMstPrintSeteiDetail>();
                lstPrint.Add(new UdtMstPrintSeteiDetail());
                mitperDetail = lstPrint;
            }

            mitsumoriPrintSeteiData_prn.printSeteiDatail = mitperDetail;

            //見積書作成情報改層設定情報の格納
            IEnumerable<UdtMstPrintKaisoSetei> mitperKaiso = new List<UdtMstPrintKaisoSetei>();
            // mitsumoriPrintSeteiData was already checked at entry, so only a null mstPrintSetei
            // skips the filter. The empty list then falls through to the blank entry below.
            if (this.mitsumoriPrintSeteiData != null && this.mstPrintSetei != null)
            {
                // Only hierarchy settings whose level lies between the upper and lower output
                // levels (both inclusive) are kept.
                mitperKaiso = this.mitsumoriPrintSeteiData.printKaisoSetei
                                .Where(m1 => m1.KAIS_SHIKI >= this.mstPrintSetei.MITSU_DAISHIKI_SHIJI_KAIS &&
                                m1.KAIS_SHIKI <= this.mstPrintSetei.MITSU_SHOUSHIKI_SHIJI_KAIS);
            }

            // As with the details, an empty hierarchy list becomes one blank entry.
            if (mitperKaiso.Count() < 1)
            {
                var list = new List<UdtMstPrintKaisoSetei>();
                list.Add(new UdtMstPrintKaisoSetei());
                mitperKaiso = list;
            }

            // printKaisoSetei receives the deferred Where itself, not a materialised copy. It is
            // evaluated again on each enumeration against the current level limits. Example: upper
            // level 1 and lower level 3 keep levels 1, 2 and 3 and leave out level 4.
            mitsumoriPrintSeteiData_prn.printKaisoSetei = mitperKaiso;

            //見積書作成情報備考設定情報の格納
            IEnumerable<UdtMstPrintBikoSetei> mitperBiko = new List<UdtMstPrintBikoSetei>();
            if (this.mitsumoriPrintSeteiData != null && this.mstPrintSetei != null)
            {
                // Remarks use the same inclusive level window as the hierarchy settings. Like
                // them, the result is a deferred query, and Count() below evaluates it once to
                // decide on defaults.
                mitperBiko = this.mitsumoriPrintSeteiData.printBikoSetei
                                .Where(m1 => m1.KAIS_SHIKI >= this.mstPrintSetei.MITSU_DAISHIKI_SHIJI_KAIS &&
                                m1.KAIS_SHIKI <= this.mstPrintSetei.MITSU_SHOUSHIKI_SHIJI_KAIS);
            }

            //該当データがない場合はデフォルト設定の備考データを取得する
            if (mitperBiko.Count() < 1)
            {
                // Default remarks come from general-name category 2760 in udtHanyoNameRet. If that
                // category is empty, mitperBiko ends up as an empty array and printBikoSetei
                // receives no remarks at all.
                var hanyoNameList = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2760, false);
                mitperBiko = hanyoNameList.OrderBy(m2 => m2.HANYO_MEISHO_KBN)
                            .Select(m1 => new UdtMstPrintBikoSetei
                            {
                                INF_KBN = 0,
                                KAIS_SHIKI = 99,
                                GAMEN_ICHI = 1,
                                RAMBAI_INJI_ICHI_KBN = 2,
                                INJI_ICHI_KBN = KBN_INJI_POSIION.KAHEN,
                                BIKO_SHUBETSU_KBN = (int)m1.HANYO_MEISHO_KBN,
                                BIKO_NM = m1.HANYO_NM,
                                HANYO_KBN1 = m1.HANYO_KBN1,
                                HANYO_KBN2 = m1.HANYO_KBN2,
                                HANYO_KBN3 = m1.HANYO_KBN3
                            }).ToArray();
                int iSystemType = ((App)Application.Current).SystemType;
                // System type 1 moves the print position of remark content kinds 7 and 8 to 1 and
                // of kind 9 to 2. Other kinds keep the variable position.
                if (iSystemType == 1)
                {
                    // The loop edits the objects of the array built by ToArray above, so the
                    // changed print positions stay in the list that is assigned to printBikoSetei.
                    foreach (UdtMstPrintBikoSetei wkBiko in mitperBiko)
                    {
                        switch (wkBiko.BIKORAN_INJI_NAIYO_KBN)
                        {
                            case 7:
                                wkBiko.INJI_ICHI_KBN = 1;
                                break;
                            case 9:
                                wkBiko.INJI_ICHI_KBN = 2;
                                break;
                            case 8:
                                wkBiko.INJI_ICHI_KBN = 1;
                                break;
                        }
                    }
                }
            }

            mitsumoriPrintSeteiData_prn.printBikoSetei = mitperBiko;

            //見積書作成情報項目税設定情報の格納
            IEnumerable<UdtMstPrintIshikiSetei> mitperIshiki = this.mitsumoriPrintSeteiData.printIshikiSetei.Where(m1 => m1.KBN == 2);
            // Only KBN 2 settings are taken. When there are none, defaults come from general-name
            // category 2750, where Convert.ToInt32 turns HANYO_KBN1 into the basis print kind.
            // That conversion gives 0 for null and throws FormatException for non-numeric text.
            if (mitperIshiki.Count() < 1)
            {
                var hanyoNameList = HanyoNameUtility.GetHanyoNameList(this.udtHanyoNameRet, 2750, false)
                                  .OrderBy(m2 => m2.HANYO_MEISHO_KBN)
                                  .Select(m1 => new UdtMstPrintIshikiSetei
                                  {
                                      KBN = 2,
                                      SHURUI_KBN = (int)m1.HANYO_MEISHO_KBN,
                                      MEISYO_HYOJI_ICHI_KBN = 1,
                                      KIKAKU_HYOJI_ICHI_KBN = 1,
                                      ISHIKI_KONKYO_INJI_KBN = Convert.ToInt32(m1.HANYO_KBN1)
                                  }).ToArray();
                mitperIshiki = hanyoNameList;
            }

            mitsumoriPrintSeteiData_prn.printIshikiSetei = mitperIshiki;
           
            //見積書作成情報Excel提供単価設定情報の格納
            IEnumerable<UdtExcelTeikyo> mitperExcelTeikyo = this.mitsumoriPrintSeteiData.excelTeikyo.Where(m1 => m1.TANKA_OUTPUT_HONMEISAI_FLG ==true||m1.TANKA_OUTPUT_KAIMEISAI_FLG==true);
            // Entries with neither unit-price output flag set are dropped. The first remaining
            // entry supplies most Excel-supply fields below, so at least one must remain, or
            // reading its fields throws NullReferenceException.
            mitsumoriPrintSeteiData_prn.excelTeikyo = mitperExcelTeikyo;

            //見積書作成情報テンプレート情報の格納
            IEnumerable<UdtMstPrintTemplate> templateInf = this.mitsumoriPrintSeteiData.templateInf.Where(m1 => m1.TEMPLATE_KBN == 1 || m1.TEMPLATE_KBN == 3);

            // Template kinds 1 and 3 are kept. templateName takes the first kept template's
            // TEMPLATE_NM, so at least one such template must exist, or the next line throws.
            mitsumoriPrintSeteiData_prn.templateInf = templateInf;
            this.templateName = mitsumoriPrintSeteiData_prn.templateInf.FirstOrDefault().TEMPLATE_NM;

            //記号リストマスタの格納
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeKigoListRet> mitperKigo = this.mitsumoriPrintSeteiData.kigoInfo;

            // int.TryParse accepts surrounding spaces but rejects text such as "3a" or "1,000". A
            // rejected text leaves the cover page at 0 while the cover data is still built.
            String selectPage = ((TextBox)(this.hyoshiSelectPage)).Text.ToString();
            int hyoshiPrintPage = 0;
            WsDatateikyoRet DataTekiyoHyoshi;

            // Cover data is built only when a cover is chosen (value not -1) and a page text is
            // given. A non-numeric page text leaves the cover page at 0.
            if (((Primitives.Selector)(this.hyoshiSelect)).SelectedValue != null && (int)((Primitives.Selector)(this.hyoshiSelect)).SelectedValue != -1 && !String.IsNullOrEmpty(selectPage))
            {
                hyoshiPrintPage = 0;
                int.TryParse(selectPage, out hyoshiPrintPage);
                // Only this branch awaits the cover data. Both DataTekiyoHyoshi and
                // hyoshiPrintPage are copied unchanged into the export parameters further down.
                DataTekiyoHyoshi = await this.createHyoshiInsatsuData();
            }
            else
            {
                DataTekiyoHyoshi = null;
            }

            //データ提供処理時
            var startTime = System.DateTime.Now;
            // GetDateteikyoInf returns the breakdowns, details and masters used for the build. The
            // time taken is appended to LapTimes, which this method only adds to and never clears.
            var data = await this.GetDateteikyoInf();
            var endTime = System.DateTime.Now;
            this.LapTimes = this.LapTimes + "２７．エクスポートデータ取得処理" + startTime.ToString() + "～" + endTime.ToString() + "\r\n";

            if (data == null)
            {
                // A null result shows warning WG010_007 and stops before any layout work. The
                // temporary-file fields keep their values from the previous run.
                MessageBox.Show(Message.WG010_007, String.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            /*Excel作成情報の設定*/
            DObjExcelCreate excelcreateSetValue;

            // mitperSei is the mstPrintSetei record added above. mitperExceTeikyo is the first
            // Excel-supply entry that passed the unit-price filter.
            var mitperSei = mitsumoriPrintSeteiData_prn.printsetei.FirstOrDefault();
            var mitperExceTeikyo = mitsumoriPrintSeteiData_prn.excelTeikyo.FirstOrDefault();
            //criatesetvalueの見積依頼書作成情報に関わる情報をDataオブジェクトに登録
            excelcreateSetValue = new DObjExcelCreate();
            // EXCEL_TEIKYO_NO is taken from the print setting's TEMPLATE_KBN, not from the
            // Excel-supply entry.
            excelcreateSetValue.EXCEL_TEIKYO_NO = mitperSei.TEMPLATE_KBN;
            excelcreateSetValue.SYSTEM_HYOJUN_FLG = mitperExceTeikyo.SYSTEM_HYOJUN_FLG;
            excelcreateSetValue.EXCEL_TEIKYO_NM = mitperExceTeikyo.EXCEL_TEIKYO_NM;
            excelcreateSetValue.TEIKYO_KEISHIKI_FLG = mitperExceTeikyo.TEIKYO_KEISHIKI_FLG;
            excelcreateSetValue.KEISANSHIKI_FLG = mitperExceTeikyo.KEISANSHIKI_FLG;

            //オプション26の場合、シート分割・排除を設定する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
            {
                // Only an explicit true counts as "split off". An unchecked toggle or a null
                // indeterminate state gives split mode 1.
                if (((Primitives.ToggleButton)this.bunkatsu_OFF).IsChecked == true)
                {
                    excelcreateSetValue.SHEET_BUNKATSU_KBN = 0;
                }
                else
                {
                    excelcreateSetValue.SHEET_BUNKATSU_KBN = 1;
                }
                // Exclusion is turned on only when the toggle is on and no in-house management
                // report is printed.
                if (((Primitives.ToggleButton)this.haijo_ON).IsChecked == true && this.mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG != true)
                {
                    excelcreateSetValue.HAIJO_FLG = true;
                }
                else
                {
                    excelcreateSetValue.HAIJO_FLG = false;
                }
            }
            else
            {
                // Options other than 26 always use sheet split mode 2. Option 26 uses 0 or 1 from
                // the split toggle.
                excelcreateSetValue.SHEET_BUNKATSU_KBN = 2;
            }
            excelcreateSetValue.MEISAI_LEVEL_KBN = 99;

            // The first-level page count and the page start row come from the first unfiltered
            // Excel-supply entry. The other row values come from the filtered entry.
            excelcreateSetValue.DAIICHI_KAISOU_PAGESU = this.mitsumoriPrintSeteiData.excelTeikyo.FirstOrDefault().DAIICHI_KAISOU_PAGESU;
            excelcreateSetValue.PAGE_KAISHI_GYO = this.mitsumoriPrintSeteiData.excelTeikyo.FirstOrDefault().PAGE_KAISHI_GYO;
            excelcreateSetValue.PAGE_SOGYO_SU = mitperExceTeikyo.PAGE_SOGYO_SU;
            excelcreateSetValue.MEISAI_KAISHI_GYO = mitperExceTeikyo.MEISAI_KAISHI_GYO;
            excelcreateSetValue.MEISAI_SOGYO_SU = mitperExceTeikyo.MEISAI_SOGYO_SU;
            // These fixed cell positions are defaults. The template tables near the end of this
            // method overwrite most of them.
            excelcreateSetValue.UCHIWAKE_TITLE_RETSU = 0;
            excelcreateSetValue.UCHIWAKE_TITLE_GYO = 0;
            excelcreateSetValue.HEADER_L_RETSU = 0;
            excelcreateSetValue.HEADER_L_GYO = 1;
            excelcreateSetValue.HEADER_M_RETSU = 2;
            excelcreateSetValue.HEADER_M_GYO = 1;
            excelcreateSetValue.HEADER_R_RETSU = 9;
            excelcreateSetValue.HEADER_R_GYO = 1;
            // The template tables below never write the company name or page number positions, so
            // the null values set here are what this method passes on for them.
            excelcreateSetValue.KAISYA_NM_RETSU = null;
            excelcreateSetValue.KAISYA_NM_GYO = null;
            excelcreateSetValue.OUT_KAISHA_NM = mitperExceTeikyo.OUT_KAISHA_NM;
            excelcreateSetValue.PAGENO_RETSU = null;
            excelcreateSetValue.PAGENO_GYO = null;
            excelcreateSetValue.FOOTER_L_RETSU = 0;
            // Footer rows start at 38, one row below the comment row at 37. Both kinds of row are
            // replaced by the template tables further down, in either branch.
            excelcreateSetValue.FOOTER_L_GYO = 38;
            excelcreateSetValue.FOOTER_M_RETSU = 2;
            excelcreateSetValue.FOOTER_M_GYO = 38;
            excelcreateSetValue.FOOTER_R_RETSU = 9;
            excelcreateSetValue.FOOTER_R_GYO = 38;
            excelcreateSetValue.UCHIWAKE_COMMENT_RETSU = 7;
            excelcreateSetValue.UCHIWAKE_COMMENT_GYO = 37;
            excelcreateSetValue.PAGE_RANGAI_KEI_RETSU = 8;
            excelcreateSetValue.PAGE_RANGAI_KEI_GYO = 20;
            excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_RETSU = 3;
            excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_GYO = 2;
            excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_RETSU = 6;
            excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_GYO = 0;

            //列の位置をアルファベットから数値に変更する
            var retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_KIGO + "1");
            // Appending "1" turns the column letters into a cell reference such as "C1" for
            // Alphabet2Point. Only the X coordinate is kept, and it is stored as a string.
            excelcreateSetValue.RETSU_KIGO = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_NM + "1");
            excelcreateSetValue.RETSU_NM = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_TEKIYO + "1");
            excelcreateSetValue.RETSU_TEKIYO = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_TANI + "1");
            excelcreateSetValue.RETSU_TANI = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_SU + "1");
            excelcreateSetValue.RETSU_SU = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_TANKA + "1");
            excelcreateSetValue.RETSU_TANKA = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_GAKU + "1");
            excelcreateSetValue.RETSU_GAKU = retsuPoint.X.ToString();
            retsuPoint = ExcelUtility.Alphabet2Point(mitperExceTeikyo.RETSU_BIKO + "1");
            excelcreateSetValue.RETSU_BIKO = retsuPoint.X.ToString();

            excelcreateSetValue.MITSUMORISHO_FLG = mitperExceTeikyo.MITSUMORISHO_FLG;

            excelcreateSetValue.SHOSHIKI_NO = mitperSei.SHOSHIKI_NO;
            excelcreateSetValue.SENTAKU_FLG = mitperSei.SENTAKU_FLG;
            excelcreateSetValue.SHOSHIKI_NM = mitperSei.SHOSHIKI_NM;
            excelcreateSetValue.TEMPLATE_KBN = mitperSei.TEMPLATE_KBN;
            // Many nullable flags are read with .Value, so the print settings must have them
            // filled in. A null one throws here.
            excelcreateSetValue.SHANAI_KANRI_CHOHYO_FLG = mitperSei.SHANAI_KANRI_CHOHYO_FLG.Value;
            excelcreateSetValue.MOTO_TEI_KBN = mitperSei.MOTO_TEI_KBN;
            // Chg_LineStyle converts the stored border kinds for the outer and inner lines before
            // they are handed to the Excel builder.
            excelcreateSetValue.SOTO_LINE_STYLE_KBN = this.Chg_LineStyle(mitperSei.SOTO_LINE_STYLE_KBN);
            excelcreateSetValue.UCHI_LINE_STYLE_KBN = this.Chg_LineStyle(mitperSei.UCHI_LINE_STYLE_KBN);
            excelcreateSetValue.KAGAMI_FONT_KBN = mitperSei.KAGAMI_FONT_KBN;
            excelcreateSetValue.YOUKOU_FONT_KBN = mitperSei.YOKO_FONT_KBN;


            excelcreateSetValue.OUCHI_TITLE = mitperSei.OUCHI_TITLE;
            excelcreateSetValue.OUCHI_TITLE_POS_KBN = mitperSei.OUCHI_TITLE_POS_KBN;
            excelcreateSetValue.UCHI_TITLE = mitperSei.UCHI_TITLE;
            excelcreateSetValue.UCHI_TITLE_POS_KBN = mitperSei.UCHI_TITLE_POS_KBN;
            excelcreateSetValue.BESSHI_TITLE = mitperSei.BESHI_TITLE;
            excelcreateSetValue.BESSHI_TITLE_POS_KBN = mitperSei.BESHI_TITLE_POS_KBN;
            excelcreateSetValue.SU_PRT_FLG = mitperSei.SU_PRT_FLG.Value;
            excelcreateSetValue.TANI_PRT_FLG = mitperSei.TANI_PRT_FLG.Value;
            excelcreateSetValue.TN_PRT_FLG = mitperSei.TN_PRT_FLG.Value;
            excelcreateSetValue.KG_PRT_FLG = mitperSei.KG_PRT_FLG.Value;
            excelcreateSetValue.BIKO_PRT_FLG = mitperSei.BIKO_PRT_FLG.Value;

            excelcreateSetValue.HEADER_TITLE = mitperSei.HEADER_TITLE;
            excelcreateSetValue.HEADER_TITLE_KBN = mitperSei.HEADER_TITLE_KBN;
            excelcreateSetValue.HEADER_TITLE_INJIPAGE_KBN = mitperSei.HEADER_TITLE_INJIPAGE_KBN;
            excelcreateSetValue.HEADER_PRT_KBN = mitperSei.HEADER_PRT_KBN;
            excelcreateSetValue.HEADER_PRT_POS_KBN = mitperSei.HEADER_PRT_POS_KBN;
            excelcreateSetValue.HEADER_HIZUKE_NM = mitperSei.HEADER_HIZUKE_NM;
            excelcreateSetValue.HEADER_HIZUKESHOSHIKI_KBN = mitperSei.HEADER_HIZUKESHOSHIKI_KBN;
            excelcreateSetValue.HEADER_KAISHA_NM = mitperSei.HEADER_KAISHA_NM;
            excelcreateSetValue.HEADER_FONT_KBN = mitperSei.HEADER_FONT_KBN;
            excelcreateSetValue.HEADER_IMAGE_BIN = mitperSei.HEADER_IMAGE_BIN;
            excelcreateSetValue.HEADER_IMAGE_POS_RT = mitperSei.HEADER_IMAGE_POS_RT;
            excelcreateSetValue.MEISHO_RETSU_NM = mitperSei.MEISHO_RETSU_NM;
            excelcreateSetValue.TEKIYO_RETSU_NM = mitperSei.TEKIYO_RETSU_NM;
            excelcreateSetValue.SU_RETSU_NM = mitperSei.SU_RETSU_NM;
            excelcreateSetValue.TANI_RETSU_NM = mitperSei.TANI_RETSU_NM;
            excelcreateSetValue.TN_RETSU_NM = mitperSei.TN_RETSU_NM;
            excelcreateSetValue.KG_RETSU_NM = mitperSei.KG_RETSU_NM;
            excelcreateSetValue.BIKO_RETSU_NM = mitperSei.BIKO_RETSU_NM;

            //備考列名を汎用名称から取得する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex && mstPrintSetei.TEMPLATE_KBN != 10 && mstPrintSetei.TEMPLATE_KBN != 9)
            {
                // For OPT_CODE.belsavex, except template kinds 9 and 10, the remark column title
                // is fetched fresh from general-name category 8785. It overrides the BIKO_RETSU_NM
                // copied from the settings just above.
                var hanyoNameList = HanyoNameUtility.GetHanyoNameList(await GetHanyoNameListAsync(new List<UdtHanyoNamePrm>() { new UdtHanyoNamePrm(8785) }), 8785, false);
                excelcreateSetValue.BIKO_RETSU_NM = hanyoNameList.FirstOrDefault().HANYO_NM;
            }

            excelcreateSetValue.SAGAKU_RETSU_NM = mitperSei.SAGAKU_RETSU_NM;
            excelcreateSetValue.TSUBO_TANKA_RETSU_NM = mitperSei.TSUBO_TANKA_RETSU_NM;
            excelcreateSetValue.COMMENT_1_RETSU_NM = mitperSei.COMMENT_1_RETSU_NM;
            excelcreateSetValue.COMMENT_2_RETSU_NM = mitperSei.COMMENT_2_RETSU_NM;

            excelcreateSetValue.RETSUMEI_FONT_KBN = mitperSei.RETSUMEI_FONT_KBN;
            excelcreateSetValue.OYA_FONT_KBN = mitperSei.OYA_FONT_KBN;
            excelcreateSetValue.COMMENT_FONT_KBN = mitperSei.COMMENT_FONT_KBN;
            excelcreateSetValue.MEI_FONT_KBN = mitperSei.MEI_FONT_KBN;
            excelcreateSetValue.KEI_FONT_KBN = mitperSei.KEI_FONT_KBN;


            excelcreateSetValue.UCHI_FOOTER_LEFT_INJI_KBN = mitperSei.UCHI_FOOTER_LEFT_INJI_KBN;
            excelcreateSetValue.UCHI_FOOTER_LEFT_DETAIL_KBN = mitperSei.UCHI_FOOTER_LEFT_DETAIL_KBN;
            excelcreateSetValue.UCHI_FOOTER_LEFT_MONGON = mitperSei.UCHI_FOOTER_LEFT_MONGON;

            excelcreateSetValue.UCHI_FOOTER_CENTER_INJI_KBN = mitperSei.UCHI_FOOTER_CENTER_INJI_KBN;
            excelcreateSetValue.UCHI_FOOTER_CENTER_DETAIL_KBN = mitperSei.UCHI_FOOTER_CENTER_DETAIL_KBN;
            excelcreateSetValue.UCHI_FOOTER_CENTER_MONGON = mitperSei.UCHI_FOOTER_CENTER_MONGON;

            excelcreateSetValue.UCHI_FOOTER_RIGHT_INJI_KBN = mitperSei.UCHI_FOOTER_RIGHT_INJI_KBN;
            excelcreateSetValue.UCHI_FOOTER_RIGHT_DETAIL_KBN = mitperSei.UCHI_FOOTER_RIGHT_DETAIL_KBN;
            excelcreateSetValue.UCHI_FOOTER_RIGHT_MONGON = mitperSei.UCHI_FOOTER_RIGHT_MONGON;

            excelcreateSetValue.UCHI_FOOTER_COMENT = mitperSei.UCHI_FOOTER_COMENT;
            excelcreateSetValue.FOOTER_FONT_KBN = mitperSei.FOOTER_FONT_KBN;
            excelcreateSetValue.UCHI_FOOTER_PAGETYPE_KBN = mitperSei.UCHI_FOOTER_PAGETYPE_KBN;

            excelcreateSetValue.UCHI_FOOTER_GAZO_BINARY = mitperSei.UCHI_FOOTER_GAZO_BINARY;
            excelcreateSetValue.UCHI_FOOTER_GAZO_ICHI = mitperSei.UCHI_FOOTER_GAZO_ICHI;
            excelcreateSetValue.PAGETYPE_KASENN_FLG = mitperSei.PAGETYPE_KASENN_FLG.Value;
            excelcreateSetValue.KJN_SUMENSEKI_KANZAN_FLG = mitperSei.KJN_SUMENSEKI_KANZAN_FLG.Value;
            excelcreateSetValue.KJN_MENSEKI_RENDO_KBN = mitperSei.KJN_MENSEKI_RENDO_KBN;
            excelcreateSetValue.KIJUN_SU = mitperSei.KIJUN_SU;
            excelcreateSetValue.KJN_SUTANI_KBN = mitperSei.KJN_SUTANI_KBN;
            excelcreateSetValue.KJN_SU_TANKA_INJI_FLG = mitperSei.KJN_SU_TANKA_INJI_FLG.Value;
            excelcreateSetValue.TANI_SU_INJIICHI_FLG = mitperSei.TANI_SU_INJIICHI_FLG;
            excelcreateSetValue.RETSU_TUKATANI_INJI_KBN = mitperSei.RETSU_TUKATANI_INJI_KBN;
            excelcreateSetValue.JYODAN_INJI_FLG = mitperSei.JODAN_INJI_FLG.Value;
            excelcreateSetValue.TEKIYO_JYOGE_INJI_FLG = mitperSei.TEKIYO_JOGE_INJI_FLG;
            excelcreateSetValue.TEKIYO_DOITSUPAGE_INJI_FLG = mitperSei.TEKIYO_DOITSUPAGE_INJI_FLG.Value;
            excelcreateSetValue.SU_ZEROGYO_INJI_FLG = mitperSei.SU_ZEROGYO_INJI_FLG.Value;
            excelcreateSetValue.TANKA_KG_KUGIRI_INJI_FLG = mitperSei.TANKA_KG_KUGIRI_INJI_FLG.Value;
            excelcreateSetValue.MAINASU_HYOJI_KBN = mitperSei.MAINASU_HYOJI_KBN;
            excelcreateSetValue.SHOSUIKA_ZERO_INJI_KBN = mitperSei.SHOSUIKA_ZERO_INJI_KBN;
            excelcreateSetValue.SU_SHOSU_INJI_FLG = mitperSei.SU_SHOSU_INJI_FLG.Value;

            excelcreateSetValue.RANGAI_PAGEKEI_INJI_FLG = mitperSei.RANGAI_PAGEKEI_INJI_FLG.Value;
            excelcreateSetValue.KEIGYO_TANKA_INJI_FLG = mitperSei.KEIGYO_TANKA_INJI_FLG.Value;
            excelcreateSetValue.KOSEIHI_INJI_FLG = mitperSei.KOSEIHI_INJI_FLG.Value;
            excelcreateSetValue.DAI1_BUKKEN_NM_KBN = mitperSei.DAI1_BUKEN_NM_KBN;
            excelcreateSetValue.NEBIKI_KOMOKU_NM = mitperSei.NEBIKI_KOMOKU_NM;
            excelcreateSetValue.UCHI_KIGO_INJI_KBN = mitperSei.UCHI_KIGO_INJI_KBN;
            excelcreateSetValue.OUCHI_TANIISSHIKI_INJI_FLG = mitperSei.OUCHI_TANIISHIKI_INJI_FLG.Value;
            excelcreateSetValue.OUCHI_KEIGYO_HYOGEN_KBN = mitperSei.OUCHI_KEIGYO_HYOGEN_KBN;
            excelcreateSetValue.OUCHI_TANI_DOJYOHYOGEN_KBN = mitperSei.OUCHI_TANI_DOJOHYOGEN_KBN;
            excelcreateSetValue.UCHI_ZERO_INJI_FLG = mitperSei.MEI_ZERO_INJI_FLG.Value;
            excelcreateSetValue.UCHI_KYOTSUKOUHI_INJI_FLG = mitperSei.UCHI_KYOTSUKOHI_INJI_FLG.Value;

            // Nonzero KBN values count as true. For example, 2 becomes true and 0 becomes false.
            excelcreateSetValue.UCHI_TANI_DOJYO_FLG = (mitperSei.UCHI_TANI_DOJO_KBN == 0) ? false : true;
            // The same zero test applies here. If the KBN is nullable, a null value also compares
            // unequal to 0 and so gives true.
            excelcreateSetValue.UCHI_TANIISSHIKI_INJI_FLG = (mitperSei.UCHI_TANIISHIKI_HYOGEN_KBN == 0) ? false : true;

            excelcreateSetValue.UCHI_KEIGYO_HYOGEN_KBN = mitperSei.UCHI_KEIGYO_HYOGEN_KBN;
            excelcreateSetValue.MEI_ZERO_INJI_FLG = mitperSei.MEI_ZERO_INJI_FLG.Value;
            excelcreateSetValue.MEI_KGTAISHOGAI_NM_INJI_KBN = mitperSei.MEI_KGTAISHOGAI_NM_INJI_KBN;
            excelcreateSetValue.MEI_NM_DOJYOHYOGEN_KBN = mitperSei.MEI_NM_DOJOHYOGEN_KBN;
            excelcreateSetValue.MEI_TEKIYO_DOJYOHYOGEN_KBN = mitperSei.MEI_TEKIYO_DOJOHYOGEN_KBN;
            excelcreateSetValue.MEI_BUI_DOJYOHYOGEN_KBN = mitperSei.MEI_BUI_DOJOHYOGEN_KBN;
            excelcreateSetValue.MEI_TANI_DOJYOHYOGEN_KBN = mitperSei.MEI_TANI_DOJOHYOGEN_KBN;
            excelcreateSetValue.MEI_BUI_INJI_FLG = mitperSei.MEI_BUI_INJI_FLG.Value;
            excelcreateSetValue.MEI_TANI_CENTERING_FLG = mitperSei.MEI_TANI_CENTERING_FLG.Value;

            // Example: MEI_TANIISHIKI_HYOGEN_KBN 0 gives false, and 1 or 3 gives true.
            excelcreateSetValue.MEI_TANIISSHIKI_INJI_FLG = (mitperSei.MEI_TANIISHIKI_HYOGEN_KBN == 0) ? false : true;

            excelcreateSetValue.MEI_KEIGYO_HYOGEN_KBN = mitperSei.MEI_KEIGYO_HYOGEN_KBN;
            excelcreateSetValue.SETSUBI_SEKO_INJI_KBN = mitperSei.SETSUBI_SEKO_INJI_KBN;
            excelcreateSetValue.SETSUBI_YOTO_INJI_KBN = mitperSei.SETSUBI_YOTO_INJI_KBN;
            excelcreateSetValue.KARAMEISAIGYO_INJI_FLG = mitperSei.KARAMEISAIGYO_INJI_FLG.Value;
            excelcreateSetValue.MEI_TITLE_JIGYOKUHAKU_FLG = mitperSei.MEI_TITLE_JIGYOKUHAKU_FLG.Value;
            excelcreateSetValue.MEI_SHOKEI_SEIGYO_KBN = mitperSei.MEI_SHOKEI_SEIGYO_KBN;
            // MEI_KEI_UCHIWAKE_MEISYO_INJI_FLG is fixed to false here, whatever the stored
            // settings hold.
            excelcreateSetValue.MEI_KEI_UCHIWAKE_MEISYO_INJI_FLG = false;

            // mitperIshiki is either the lazily filtered KBN 2 settings or the defaults from
            // category 2750. When both are empty, ISSHIKI_KONKYO_PRT_KBN is not set by this
            // method.
            if (mitperIshiki.Count() > 0)
            {
                excelcreateSetValue.ISSHIKI_KONKYO_PRT_KBN = mitsumoriPrintSeteiData_prn.printIshikiSetei.FirstOrDefault().ISHIKI_KONKYO_INJI_KBN;
            }
            excelcreateSetValue.BESSHIMEI_TANISU_INJI_FLG = mitperSei.BESHIMEI_TANISU_INJI_FLG.Value;
            excelcreateSetValue.KENCHIKU_BIKO_INJI_KBN = mitperSei.KENCHIKU_BIKO_INJI_KBN;
            excelcreateSetValue.SU_KEISANSHIKI_JYODAN_FLG = mitperSei.SU_KEISANSHIKI_JODAN_FLG.Value;
            excelcreateSetValue.SU_KEISANSHIKI_GEDAN_FLG = mitperSei.SU_KEISANSHIKI_GEDAN_FLG.Value;
            excelcreateSetValue.KAGAMI_TYPE_KBN = mitperSei.KAGAMI_TYPE_KBN;
            // Option 6 with combined data always outputs the cover and the summary sheet, whatever
            // the stored flags say.
            if(((App)(Application.Current)).OptionCode== ClientConstant.OPT_CODE.teldalix && pjbkFlg == true)
            {
                excelcreateSetValue.KAGAMI_OUTPUT_FLG = true;
            }
            else
            {
                excelcreateSetValue.KAGAMI_OUTPUT_FLG = mitperSei.KAGAMI_OUTPUT_FLG.Value;
            }
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix && pjbkFlg == true)
            {
                excelcreateSetValue.YOKOSHO_OUTPUT_FLG = true;
            }
            else
            {
                excelcreateSetValue.YOKOSHO_OUTPUT_FLG = mitperSei.YOKOSHO_OUTPUT_FLG.Value;
            }

            // The grand-breakdown sheet is output only when uchiwakeflg is set. Otherwise it is
            // false whatever the setting says.
            excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG = (this.uchiwakeflg == true) ? mitperSei.OUCHIWAKE_OUTPUT_FLG.Value : false;
            excelcreateSetValue.UCHIWAKE_OUTPUT_FLG = mitperSei.UCHIWAKE_OUTPUT_FLG.Value;
            excelcreateSetValue.MEISAI_OUTPUT_FLG = mitperSei.MEISAI_OUTPUT_FLG.Value;
            excelcreateSetValue.KAIMEISAI_OUTPUT_FLG = mitperSei.KAIMEISAI_OUTPUT_FLG.Value;
            // Second- and third-level details follow the sub-detail flag.
            excelcreateSetValue.NIJISANJMEISAI_OUTPUT_FLG = excelcreateSetValue.KAIMEISAI_OUTPUT_FLG;
            excelcreateSetValue.HYOSHI_INJI_KBN = mitperSei.HYOSHI_INJI_KBN;

            // Only range mode 2 uses the stored page range. Any other mode prints pages 1 to
            // int.MaxValue, which means all pages.
            if (mitperSei.KOBETSU_HANISHITEI_KBN != 2)
            {
                excelcreateSetValue.PAGESHITEI_KAISHI = 1;
                excelcreateSetValue.PAGESHITEI_SHURYO = int.MaxValue;
            }
            else
            {
                // Example: range mode 2 with a stored range of 3–5 passes 3 and 5. Range mode 1
                // passes 1 and int.MaxValue whatever range is stored.
                excelcreateSetValue.PAGESHITEI_KAISHI = mitperSei.PAGESHITEI_KAISHI;
                excelcreateSetValue.PAGESHITEI_SHURYO = mitperSei.PAGESHITEI_SHURYO;
            }
            excelcreateSetValue.PAGESHITEI_SENTO_INJI_FLG = mitperSei.PAGESHITEI_SENTO_INJI_FLG.Value;
            excelcreateSetValue.PAGESHITEI_HENKO_PAGE = mitperSei.PAGESHITEI_HENKO_PAGE;
            // && binds tighter than ||. The list is null, meaning no restriction, when "all" or
            // "by level" is chosen, or when "selected" is chosen with no utiwakeNo. In every other
            // case the selected tree is used.
            excelcreateSetValue.uchiwakeNoList = ((Primitives.ToggleButton)uchiwakePrtAll).IsChecked == true || ((Primitives.ToggleButton)uchiwakePrtKaisoShitei).IsChecked == true || ((Primitives.ToggleButton)this.uchiwakePrtShitei).IsChecked == true && this.utiwakeNo == null ? null : this.uchiwakeTree;
            // The by-level tree is passed only when the by-level toggle is true. Every other mode
            // sends null here.
            excelcreateSetValue.uchiwakeShiteiNoList = ((Primitives.ToggleButton)uchiwakePrtKaisoShitei).IsChecked == true ? this.uchiwakeTreeShitei : null;
            excelcreateSetValue.dataOffer = mitperSei.UCHI_SAISHUKEI_INJI_FLG.Value;

            excelcreateSetValue.totalComment = true;         //中見積表示へのコメント出力処理有無
            excelcreateSetValue.meisaiSyokei = true;         //中見積表示への数値データ出力処理有無
            excelcreateSetValue.detailComment = true;        //中見積表示へのコメント出力処理有無
            excelcreateSetValue.selectInequality = (int)0;   //出力対象の優先順位 0：「改層出力を行なうか」を優先 1：「見積書設定の出力フラグ」を優先
            excelcreateSetValue.printIshikiSetei = mitsumoriPrintSeteiData_prn.printIshikiSetei;
            excelcreateSetValue.printSeteiDetail = mitsumoriPrintSeteiData_prn.printSeteiDatail;
            excelcreateSetValue.printKaisoSetei = mitsumoriPrintSeteiData_prn.printKaisoSetei;
            excelcreateSetValue.UdtMstPrintBikoSetei = mitsumoriPrintSeteiData_prn.printBikoSetei;
            excelcreateSetValue.BIKO_PAGE_INJI_ICHI_KBN = mitperSei.BIKO_PAGE_INJI_ICHI_KBN;
            // TemplateFile is the file that passed the existence check. TemplateSheet is the first
            // kept template's name, which the tellador case below may shorten.
            excelcreateSetValue.TemplateFile = templateFileInfo;
            excelcreateSetValue.TemplateSheet = mitsumoriPrintSeteiData_prn.templateInf.FirstOrDefault().TEMPLATE_NM;

            //オプションによってシート名を変更する
            switch (((App)(Application.Current)).OptionCode)
            {
                case ClientConstant.OPT_CODE.tellador:
                    // Option 2 with template 9 or 10 cuts the sheet name after the first "）". For
                    // example, "A）B" becomes "A）". A name without "）" gives index 0 and stays
                    // unchanged.
                    if (mitsumoriPrintSeteiData_prn.templateInf.FirstOrDefault().TEMPLATE_KBN == 10 || mitsumoriPrintSeteiData_prn.templateInf.FirstOrDefault().TEMPLATE_KBN == 9)
                    {
                        string str = excelcreateSetValue.TemplateSheet;
                        string char1 = "）";
                        int i1 = str.IndexOf(char1) + 1;
                        if (i1 > 0)
                        {
                            string newStr = str.Substring(0, i1);
                            excelcreateSetValue.TemplateSheet = newStr;
                        }
                    }
                    break;
            }
            
            excelcreateSetValue.PdfFlag = pdfFlg;
            excelcreateSetValue.printSetei = mitsumoriPrintSeteiData_prn.printsetei;

            excelcreateSetValue.DISP_FLG = true;

            excelcreateSetValue.ioBukenSetei = this.ioBukenSetei;
            excelcreateSetValue.ioBukenSeteiDetail = this.ioBukenSeteiDetail;

            // The window's DPI scale is passed on so the Excel generation can allow for display
            // scaling.
            var dpi = ControlsUtility.GetDpiScaleFactor(this);
            excelcreateSetValue.customDpi = dpi.X;

            //提供単価(金額表示機能の処理が入っていない場合はfalse)
            excelcreateSetValue.TNKG_HYOJIKIRIKAE_FLG = false;

            //見積工事価格設定の項目をExcelファイル作成クラスに送る
            excelcreateSetValue.AMIKAKE_PRINT_FUSEN_FLG = this.ioBukenSetei.AMIKAKE_PRINT_FUSEN_FLG;

            //見積コメント設定の項目をExcelファイル作成クラスに送る
            excelcreateSetValue.AMIKAKE_PRINT_COMMENT_FLG = this.ioBukenSetei.AMIKAKE_PRINT_COMMENT_FLG;

            excelcreateSetValue.COMMENT_PRINT_FLG = this.ioBukenSetei.COMMENT_PRINT_FLG;

            //見積書作成設定の計表現を設定する
            excelcreateSetValue.DAIICHI_KAISOU_KEIHYOGEN_MEISYO = mitperSei.DAIICHI_KAISOU_KEIHYOGEN_MEISYO;
            excelcreateSetValue.DAIICHI_KAISOU_KEIHYOGEN_KIKAKU = mitperSei.DAIICHI_KAISOU_KEIHYOGEN_KIKAKU;
            excelcreateSetValue.DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO = mitperSei.DAINI_KAISOUIKOU_KEIHYOGEN_MEISYO;
            excelcreateSetValue.DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU = mitperSei.DAINI_KAISOUIKOU_KEIHYOGEN_KIKAKU;
            excelcreateSetValue.MEISAI_KAISOU_KEIHYOGEN_MEISYO = mitperSei.MEISAI_KAISOU_KEIHYOGEN_MEISYO;
            excelcreateSetValue.MEISAI_KAISOU_KEIHYOGEN_KIKAKU = mitperSei.MEISAI_KAISOU_KEIHYOGEN_KIKAKU;
            excelcreateSetValue.BESHI_KEIGYO_HYOGEN_KBN = mitperSei.BESHI_KEIGYO_HYOGEN_KBN;
            excelcreateSetValue.BESHI_KEIHYOGEN_MEISYO = mitperSei.BESHI_KEIHYOGEN_MEISYO;
            excelcreateSetValue.BESHI_KEIHYOGEN_KIKAKU = mitperSei.BESHI_KEIHYOGEN_KIKAKU;

            excelcreateSetValue.DAIICHI_KAISOU_BUKEN_MEISYO = mitperSei.DAIICHI_KAISOU_BUKEN_NAME;

            // Continuous page numbering at the front is only honoured in "by level" mode. Option 6
            // forces it on below.
            if (((Primitives.ToggleButton)this.uchiwakePrtKaisoShitei).IsChecked == true)
            {
                // The cast requires the toggle to hold true or false here. A null IsChecked would
                // throw InvalidOperationException.
                excelcreateSetValue.SENTO_INJI_TSUBAN_FLG = (bool)this.yokoPageTsuban.IsChecked;
            }
            else
            {
                excelcreateSetValue.SENTO_INJI_TSUBAN_FLG = false;
            }

            //オプション6設定
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.teldalix)
            {
                // For OPT_CODE.teldalix, continuous numbering at the front is switched on whatever
                // the by-level toggle chose above.
                excelcreateSetValue.SENTO_INJI_TSUBAN_FLG = true;
                //併記データ時
                if (pjbkFlg == true)
                {
                    // Combined data switches on every breakdown and detail level and removes any
                    // page range, so the whole quotation is built.
                    excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG = true;
                    excelcreateSetValue.UCHIWAKE_OUTPUT_FLG = true;
                    excelcreateSetValue.MEISAI_OUTPUT_FLG = true;
                    excelcreateSetValue.KAIMEISAI_OUTPUT_FLG = true;
                    excelcreateSetValue.NIJISANJMEISAI_OUTPUT_FLG = true;
                    //最後ﾍﾟｰｼﾞの指定
                    excelcreateSetValue.PAGESHITEI_KAISHI = 1;
                    excelcreateSetValue.PAGESHITEI_SHURYO = int.MaxValue;
                }
                //余分な見積書を作らない場合
                else
                {

                    // When printing starts after page 1, the cover and grand-breakdown sheets are
                    // skipped. The range then moves down by one because the cover page is gone.
                    // For example, pages 3–5 become 2–4.
                    if (excelcreateSetValue.PAGESHITEI_KAISHI > 1)
                    {
                        //見積書は出力しない
                        excelcreateSetValue.KAGAMI_OUTPUT_FLG = false;
                        excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG = false;
                        excelcreateSetValue.PAGESHITEI_KAISHI = excelcreateSetValue.PAGESHITEI_KAISHI + -1;
                        excelcreateSetValue.PAGESHITEI_SHURYO = excelcreateSetValue.PAGESHITEI_SHURYO + -1;
                    }
                    //表出力データがないとき
                    if (mitsumoriYokoData_prn.Count() == 0)
                    {
                        // Count() is called on mitsumoriYokoData_prn, so this path expects
                        // mitsumoriYokoInf to have been non-null. With no selected summary rows,
                        // the summary sheet is switched off.
                        excelcreateSetValue.YOKOSHO_OUTPUT_FLG = false;
                    }
                    //コメント写真データがない時
                    if (excelcreateSetValue.KAGAMI_OUTPUT_FLG == true || excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG == true )
                    {
                        // If either the cover or the grand breakdown is still on, both are
                        // switched on together. From here they are output or dropped as a pair.
                        excelcreateSetValue.KAGAMI_OUTPUT_FLG = true;
                        excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG = true;
                        if (data.UchiwakeInfRetList != null)
                        {
                            if (((Primitives.ToggleButton)this.uchiwakePrtShitei).IsChecked == true)
                            {
                                // In selected-breakdown mode the pair is dropped again when no
                                // breakdown carries the comment marker "コメント" or the photo marker
                                // "写真". With a null breakdown list or another mode, the pair stays
                                // on.
                                if (data.UchiwakeInfRetList.Where(r => r.UCHIWAKE_COMMENT == "コメント" || r.UCHIWAKE_COMMENT == "写真").FirstOrDefault() == null)
                                {
                                    excelcreateSetValue.KAGAMI_OUTPUT_FLG = false;
                                    excelcreateSetValue.OUCHIWAKE_OUTPUT_FLG = false;
                                }
                            }
                        }
                    }
                }
            }


            //初期値は当層ベースで集計しない
            excelcreateSetValue.SHOSHIKI_SETEI_KBN = 0;

            //直課時の開始番号はすべて1の状態
            this.getInitGroupCodeStart(ref excelcreateSetValue);

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ralvimex)
            {
                // Option 3 maps template kinds 1–3 to layout entry 0 and kind 10 to entry 9, so
                // they share layout table rows. All other kinds index the tables directly.
                int? templateKbn = mstPrintSetei.TEMPLATE_KBN;
                switch (templateKbn)
                {
                    case 1:
                    case 2:
                    case 3:
                        // Example: TEMPLATE_KBN 2 reads entry 0 of every layout table, and 10
                        // reads entry 9. Kind 5 matches no case and reads entry 5. A null kind
                        // throws at .Value below.
                        templateKbn = 0;
                        break;
                    case 10:
                        templateKbn = 9;
                        break;
                }


                // Column tables hold letters and go through Alphabet2Point. Row tables hold
                // numbers and are copied directly. Each table must have an entry at the chosen
                // index, or the lookup throws IndexOutOfRangeException.
                var wkHahyoUchiwakeTitleRetsu = ExcelUtility.Alphabet2Point(UCHIWAKE_TITLE_RETSU[templateKbn.Value] + "1");
                // A negative column from the letter conversion is stored as null, meaning the item
                // has no fixed column.
                excelcreateSetValue.UCHIWAKE_TITLE_RETSU = wkHahyoUchiwakeTitleRetsu.X >= 0 ? wkHahyoUchiwakeTitleRetsu.X : (int?)null;
                excelcreateSetValue.UCHIWAKE_TITLE_GYO = UCHIWAKE_TITLE_GYO[templateKbn.Value];

                var wkHeaderLRetsu = ExcelUtility.Alphabet2Point(HEADER_L_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.HEADER_L_RETSU = wkHeaderLRetsu.X >= 0 ? wkHeaderLRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_L_GYO = HEADER_L__GYO[templateKbn.Value];

                var wkHeaderMRetsu = ExcelUtility.Alphabet2Point(HEADER_M_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.HEADER_M_RETSU = wkHeaderMRetsu.X >= 0 ? wkHeaderMRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_M_GYO = HEADER_M_GYO[templateKbn.Value];

                var wkHeaderRRetsu = ExcelUtility.Alphabet2Point(HEADER_R_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.HEADER_R_RETSU = wkHeaderRRetsu.X >= 0 ? wkHeaderRRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_R_GYO = HEADER_R_GYO[templateKbn.Value];

                var wkFooterLRetsu = ExcelUtility.Alphabet2Point(FOOTER_L_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.FOOTER_L_RETSU = wkFooterLRetsu.X >= 0 ? wkFooterLRetsu.X : (int?)null;
                excelcreateSetValue.FOOTER_L_GYO = FOOTER_L__GYO[templateKbn.Value];

                // In this ralvimex path the middle and right footer rows come from their own
                // tables. In the other path, options 2 and 26 use one shared footer row instead.
                excelcreateSetValue.FOOTER_M_GYO = FOOTER_M_GYO[templateKbn.Value];

                excelcreateSetValue.FOOTER_R_GYO = FOOTER_R_GYO[templateKbn.Value];

                excelcreateSetValue.UCHIWAKE_COMMENT_GYO = UCHIWAKE_COMMENT_GYO[templateKbn.Value];

                excelcreateSetValue.PAGE_RANGAI_KEI_GYO = PAGE_RANGAI_KEI_GYO[templateKbn.Value];

                var wkFooterMRetsu = ExcelUtility.Alphabet2Point(FOOTER_M_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.FOOTER_M_RETSU = wkFooterMRetsu.X >= 0 ? wkFooterMRetsu.X : (int?)null;

                var wkFooterRRetsu = ExcelUtility.Alphabet2Point(this.FOOTER_R_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.FOOTER_R_RETSU = wkFooterRRetsu.X >= 0 ? wkFooterRRetsu.X : (int?)null;

                var wkUchiwakeCommentRetsu = ExcelUtility.Alphabet2Point(this.UCHIWAKE_COMMENT_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.UCHIWAKE_COMMENT_RETSU = wkUchiwakeCommentRetsu.X >= 0 ? wkUchiwakeCommentRetsu.X : (int?)null;

                var wkPageRangaiCeiRetsu = ExcelUtility.Alphabet2Point(PAGE_RANGAI_KEI_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.PAGE_RANGAI_KEI_RETSU = wkPageRangaiCeiRetsu.X >= 0 ? wkPageRangaiCeiRetsu.X : (int?)null;

                var wkShanaiKanriYokoChohyoRetsu = ExcelUtility.Alphabet2Point(SHANAI_KANRI_YOKO_CHOHYO_RETSU[templateKbn.Value] + "1");
                // Option 3 always puts the horizontal in-house report at column 3. The converted
                // value above is not used.
                excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_RETSU = 3;
                excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_GYO = SHANAI_KANRI_YOKO_CHOHYO_GYO[templateKbn.Value];

                var wkShanaiKanriCyuChohyoRetsu = ExcelUtility.Alphabet2Point(SHANAI_KANRI_TATE_CHOHYO_RETSU[templateKbn.Value] + "1");
                excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_RETSU = wkShanaiKanriCyuChohyoRetsu.X >= 0 ? wkShanaiKanriCyuChohyoRetsu.X : (int?)null;
                excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_GYO = SHANAI_KANRI_TATE_CHOHYO_GYO[templateKbn.Value];
            }
            else
            {
                // Other options index the tables with TEMPLATE_KBN directly. It must be non-null
                // and within the bounds of every table used below.
                var wkHahyoUchiwakeTitleRetsu = ExcelUtility.Alphabet2Point(UCHIWAKE_TITLE_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.UCHIWAKE_TITLE_RETSU = wkHahyoUchiwakeTitleRetsu.X >= 0 ? wkHahyoUchiwakeTitleRetsu.X : (int?)null;
                excelcreateSetValue.UCHIWAKE_TITLE_GYO = UCHIWAKE_TITLE_GYO[mitperSei.TEMPLATE_KBN.Value];

                var wkHeaderLRetsu = ExcelUtility.Alphabet2Point(HEADER_L_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.HEADER_L_RETSU = wkHeaderLRetsu.X >= 0 ? wkHeaderLRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_L_GYO = HEADER_L__GYO[mitperSei.TEMPLATE_KBN.Value];

                var wkHeaderMRetsu = ExcelUtility.Alphabet2Point(HEADER_M_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.HEADER_M_RETSU = wkHeaderMRetsu.X >= 0 ? wkHeaderMRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_M_GYO = HEADER_M_GYO[mitperSei.TEMPLATE_KBN.Value];

                var wkHeaderRRetsu = ExcelUtility.Alphabet2Point(HEADER_R_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.HEADER_R_RETSU = wkHeaderRRetsu.X >= 0 ? wkHeaderRRetsu.X : (int?)null;
                excelcreateSetValue.HEADER_R_GYO = HEADER_R_GYO[mitperSei.TEMPLATE_KBN.Value];

                var wkFooterLRetsu = ExcelUtility.Alphabet2Point(FOOTER_L_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.FOOTER_L_RETSU = wkFooterLRetsu.X >= 0 ? wkFooterLRetsu.X : (int?)null;

                // Only the row positions differ between options here. The column positions further
                // down use the same tables for every option.
                switch (((App)(Application.Current)).OptionCode)
                {
                    case ClientConstant.OPT_CODE.tellador:
                        // Option 2 uses one footer row for the left, middle and right footers. The
                        // comment row and the out-of-margin page-total row share another.
                        excelcreateSetValue.FOOTER_L_GYO = ZENNOMEX_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_M_GYO = ZENNOMEX_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_R_GYO = ZENNOMEX_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.UCHIWAKE_COMMENT_GYO = ZALRIRA_COMMENT_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.PAGE_RANGAI_KEI_GYO = ZALRIRA_COMMENT_GYO[mitperSei.TEMPLATE_KBN.Value];
                        break;
                    // Option 26 shares rows the same way as option 2, but from its own footer and
                    // comment tables.
                    case ClientConstant.OPT_CODE.norrovik:
                        excelcreateSetValue.FOOTER_L_GYO = DALRIVO_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_M_GYO = DALRIVO_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_R_GYO = DALRIVO_FOOTER_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.UCHIWAKE_COMMENT_GYO = DALRIVO__COMMENT_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.PAGE_RANGAI_KEI_GYO = DALRIVO__COMMENT_GYO[mitperSei.TEMPLATE_KBN.Value];
                        break;
                    // Every other option reads the general row tables, the same ones the ralvimex
                    // path uses with its remapped index.
                    default:
                        excelcreateSetValue.FOOTER_L_GYO = FOOTER_L__GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_M_GYO = FOOTER_M_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.FOOTER_R_GYO = FOOTER_R_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.UCHIWAKE_COMMENT_GYO = UCHIWAKE_COMMENT_GYO[mitperSei.TEMPLATE_KBN.Value];

                        excelcreateSetValue.PAGE_RANGAI_KEI_GYO = PAGE_RANGAI_KEI_GYO[mitperSei.TEMPLATE_KBN.Value];
                        break;
                }

                /*縦ｺｰﾄﾞの位置をアルファベットから数値に変更する*/
                var wkFooterMRetsu = ExcelUtility.Alphabet2Point(FOOTER_M_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.FOOTER_M_RETSU = wkFooterMRetsu.X >= 0 ? wkFooterMRetsu.X : (int?)null;

                var wkFooterRRetsu = ExcelUtility.Alphabet2Point(this.FOOTER_R_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.FOOTER_R_RETSU = wkFooterRRetsu.X >= 0 ? wkFooterRRetsu.X : (int?)null;

                var wkUchiwakeCommentRetsu = ExcelUtility.Alphabet2Point(this.UCHIWAKE_COMMENT_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.UCHIWAKE_COMMENT_RETSU = wkUchiwakeCommentRetsu.X >= 0 ? wkUchiwakeCommentRetsu.X : (int?)null;

                var wkPageRangaiCeiRetsu = ExcelUtility.Alphabet2Point(PAGE_RANGAI_KEI_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.PAGE_RANGAI_KEI_RETSU = wkPageRangaiCeiRetsu.X >= 0 ? wkPageRangaiCeiRetsu.X : (int?)null;

                var wkShanaiKanriYokoChohyoRetsu = ExcelUtility.Alphabet2Point(SHANAI_KANRI_YOKO_CHOHYO_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_RETSU = wkShanaiKanriYokoChohyoRetsu.X >= 0 ? wkShanaiKanriYokoChohyoRetsu.X : (int?)null;
                excelcreateSetValue.SHANAI_KANRI_YOKO_CHOHYO_GYO = SHANAI_KANRI_YOKO_CHOHYO_GYO[mitperSei.TEMPLATE_KBN.Value];

                var wkShanaiKanriCyuChohyoRetsu = ExcelUtility.Alphabet2Point(SHANAI_KANRI_TATE_CHOHYO_RETSU[mitperSei.TEMPLATE_KBN.Value] + "1");
                excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_RETSU = wkShanaiKanriCyuChohyoRetsu.X >= 0 ? wkShanaiKanriCyuChohyoRetsu.X : (int?)null;
                excelcreateSetValue.SHANAI_KANRI_TATE_CHOHYO_GYO = SHANAI_KANRI_TATE_CHOHYO_GYO[mitperSei.TEMPLATE_KBN.Value];
            }

            var startTime3 = System.DateTime.Now;
            // DObjExcelFileExport bundles the export data, the filled DObjExcelCreate, the cover
            // data and the masters into the single argument the builder takes.
            DObjExcelFileExport prmExcelExport = new DObjExcelFileExport();
            prmExcelExport.DatateikyoRet = data;
            prmExcelExport.ExcelCreateSetValue = excelcreateSetValue;
            prmExcelExport.ProjectBukenInf = this.ioProjectBukenInf;
            prmExcelExport.HanyoNameMaster = this.udtHanyoNameRet;
            prmExcelExport.UchiwakeKigoListRet = mitperKigo;
            prmExcelExport.DataTekiyoHyoshi = DataTekiyoHyoshi;
            prmExcelExport.HyoshiPrintPage = hyoshiPrintPage;
            prmExcelExport.BukenSetei = this.ioBukenSetei;
            // The same flag also skipped the cover refresh and the option 6 checks. A page-row run
            // therefore goes straight from the layout to the build.
            prmExcelExport.KaiPageRowGetFlg = this.kaiPageRowGetFlg;
            
            // For OPT_CODE.tellador the comment texts in the export data are rewritten in place
            // before the build. Other options pass them on as fetched.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
            {
                // Comments are split on CR LF only, so a lone LF stays inside a part.
                var array = new string[] { "\r\n" };
                foreach (UdtDatateikyoUchiwakeInfRet uchiwake in prmExcelExport.DatateikyoRet.UchiwakeInfRetList)
                {
                    if (String.IsNullOrEmpty(uchiwake.UCHIWAKE_COMMENT) == false)
                    {
                        //内訳コメント設定による数式の切捨て処理
                        var splitList = uchiwake.UCHIWAKE_COMMENT.Split(array, StringSplitOptions.None);

                        // A comment with two or more lines is rebuilt by commentConnectOdd from
                        // its parts. For example, "a\r\nb\r\nc" gives three parts. A single part
                        // is assigned back unchanged.
                        if (splitList.Count() > 1)
                        {
                            uchiwake.UCHIWAKE_COMMENT = this.commentConnectOdd(splitList);
                        }
                        else if (splitList.Count() == 1)
                        {
                            uchiwake.UCHIWAKE_COMMENT = splitList[0];
                        }
                        else
                        {
                            uchiwake.UCHIWAKE_COMMENT = null;
                        }
                    }

                    // The second breakdown comment goes through the same split and rebuild as the
                    // first.
                    if (String.IsNullOrEmpty(uchiwake.UCHIWAKE_COMMENT_2) == false)
                    {
                        //内訳コメント設定による数式の切捨て処理
                        var splitList = uchiwake.UCHIWAKE_COMMENT_2.Split(array, StringSplitOptions.None);

                        if (splitList.Count() > 1)
                        {
                            uchiwake.UCHIWAKE_COMMENT_2 = this.commentConnectOdd(splitList);
                        }
                        else if (splitList.Count() == 1)
                        {
                            uchiwake.UCHIWAKE_COMMENT_2 = splitList[0];
                        }
                        else
                        {
                            uchiwake.UCHIWAKE_COMMENT_2 = null;
                        }
                    }
                }

                // Detail comments follow the same rule as breakdown comments. Both lists are
                // enumerated directly, so neither may be null for this option.
                foreach (UdtDatateikyoMeisaiInfRet meisai in prmExcelExport.DatateikyoRet.MeisaiInfRetList)
                {
                    if (String.IsNullOrEmpty(meisai.MEISAI_COMMENT) == false)
                    {
                        //内訳コメント設定による数式の切捨て処理
                        var splitList = meisai.MEISAI_COMMENT.Split(array, StringSplitOptions.None);

                        if (splitList.Count() > 1)
                        {
                            meisai.MEISAI_COMMENT = this.commentConnectOdd(splitList);
                        }
                        else if (splitList.Count() == 1)
                        {
                            meisai.MEISAI_COMMENT = splitList[0];
                        }
                        else
                        {
                            meisai.MEISAI_COMMENT = null;
                        }
                    }

                    if (String.IsNullOrEmpty(meisai.MEISAI_COMMENT_2) == false)
                    {
                        //内訳コメント設定による数式の切捨て処理
                        var splitList = meisai.MEISAI_COMMENT_2.Split(array, StringSplitOptions.None);

                        if (splitList.Count() > 1)
                        {
                            meisai.MEISAI_COMMENT_2 = this.commentConnectOdd(splitList);
                        }
                        else if (splitList.Count() == 1)
                        {
                            meisai.MEISAI_COMMENT_2 = splitList[0];
                        }
                        else
                        {
                            meisai.MEISAI_COMMENT_2 = null;
                        }
                    }
                }
            }
            // Rounding details are loaded for every option before the workbook is built.
            prmExcelExport.DatateikyoRet.HasuKbnDetailList = await this.getHasuKbnDetail();

            // The selected summary rows, or null when there was no summary list, are passed on as
            // yokoshoChkInf.
            prmExcelExport.ExcelCreateSetValue.yokoshoChkInf = mitsumoriYokoData_prn;

            /*オプション6の場合は、マスタ情報を取得してエラーチェックを行う*/
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix && kaiPageRowGetFlg == false)
            {
                // Option 6 checks the data against the accounting-export rules. Any error opens
                // the error window and stops the preview.
                var wsKagamiYokosho = await this.GetKagamiYokoshoAsync(prmExcelExport.ProjectBukenInf);

                // When generation data exists, the item, category and sub-item masters are
                // reloaded for the first generation listed. Otherwise they keep what the export
                // data returned.
                var sedai = await this.GetSedaiAsync(18);
                if (sedai != null)
                {

                    //世代に合わせてマスタを取得しなおす
                    var udtMstShumokuList = await this.GetMstShumokuListAsync(sedai.FirstOrDefault().SEDAI_NO);
                    prmExcelExport.DatateikyoRet.MstShumokuList = udtMstShumokuList;

                    var udtMstKamokuList = await this.GetMstKamokuListAsync(sedai.FirstOrDefault().SEDAI_NO);
                    prmExcelExport.DatateikyoRet.MstKamokuList = udtMstKamokuList;

                    var udtMstSaimokuList = await this.GetMstSaimokuListAsync(sedai.FirstOrDefault().SEDAI_NO);
                    prmExcelExport.DatateikyoRet.MstSaimokuList = udtMstSaimokuList;
                }

                // The unit master is loaded for the property number. A null reply leaves
                // MstTaniList null through the ?. operator.
                var udtTaniMasterList = await this.GetTaniAsync(prmExcelExport.BukenSetei.BUKEN_NO);
                prmExcelExport.DatateikyoRet.MstTaniList = udtTaniMasterList?.ToList();

                // The full breakdown tree supplies the name paths quoted in the error entries
                // below.
                Z020_010_ExportItemTree exportItemTree = new Z020_010_ExportItemTree(prmExcelExport.ProjectBukenInf, null);
                var uchiwakeTreeRetAllList = await exportItemTree.setUchiwakeTreeRetAll();
                // Errors are collected into importErrorList and shown together at the end, so
                // every check still runs after the first one fails.
                Z006_LanranorCustomCommon lanranorCustomCommon = new Z006_LanranorCustomCommon();
                List<VmImportErrorList> importErrorList = new List<VmImportErrorList>();
                VmImportErrorList errorList = new VmImportErrorList();


                // At most two in-house entries may be selected for side-by-side output.
                if (this.mitsumoriShanaiInf.Where(r => r.selectflg == true).Count() > 2)
                {
                    errorList = new VmImportErrorList();
                    errorList.ItemName = Display.TXT_HEIKI;
                    errorList.ErrorMessage = "併記対象が3つ以上選択されています。";
                    importErrorList.Add(errorList);
                }

                // Only a non-null result from a check helper is added. The new VmImportErrorList
                // created just before each call is discarded when the result replaces it.
                errorList = new VmImportErrorList();
                errorList = lanranorCustomCommon.BizStrMaxByteChk(wsKagamiYokosho.mstKagami.KOJI_2_NM,
                    Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI,
                    Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.件名);

                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                errorList = new VmImportErrorList();
                // KEIYAKU_3 is checked here for date format only. An empty value is reported
                // separately as a required item.
                errorList = lanranorCustomCommon.BizDateTimeChk(wsKagamiYokosho.mstKagami.KEIYAKU_3,
                Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.予定期間_至);
                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                // The contract end date and the submission date are required. Each is checked for
                // format first and then for presence.
                if (String.IsNullOrEmpty(wsKagamiYokosho.mstKagami.KEIYAKU_3))
                {
                    errorList = new VmImportErrorList();
                    errorList.ItemName = Display.TXT_KAGAMI;
                    errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.予定期間_至.ToString();
                    errorList.ErrorMessage = errorList.UchiwakeNm + "は必須入力項目です。";
                    importErrorList.Add(errorList);
                }

                errorList = new VmImportErrorList();
                errorList = lanranorCustomCommon.BizDateTimeChk(wsKagamiYokosho.mstKagami.KEIYAKU_3,
                Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.見積提出予定日);
                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                if (String.IsNullOrEmpty(wsKagamiYokosho.mstKagami.TEISHUTSU_HIZUKE))
                {
                    errorList = new VmImportErrorList();
                    errorList.ItemName = Display.TXT_KAGAMI;
                    errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積提出予定日.ToString();
                    errorList.ErrorMessage = errorList.UchiwakeNm + "は必須入力項目です。";
                    importErrorList.Add(errorList);
                }

                // Unlike the helper checks, this entry is filled in here and added only when the
                // expiry equals the placeholder code.
                errorList = new VmImportErrorList();
                // An expiry value equal to the placeholder code counts as not entered.
                if (wsKagamiYokosho.mstKagami.YUKO_KIKAN == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_MITSUMORIYUKO_CD_OPCD6)
                {
                    errorList.ItemName = Display.TXT_KAGAMI;
                    errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積有効期間.ToString();
                    errorList.ErrorMessage = errorList.UchiwakeNm + "は必須入力項目です。";
                    importErrorList.Add(errorList);
                }

                //工事件名にはカンマを入力しない。
                errorList = new VmImportErrorList();
                errorList = lanranorCustomCommon.KojiNm_CommaChk(wsKagamiYokosho.mstKagami.KOJI_2_NM);
                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                errorList = new VmImportErrorList();
                // The property name and the addressee are checked against their own byte-length
                // limits, in the same way as the construction name above.
                errorList = lanranorCustomCommon.BizStrMaxByteChk(wsKagamiYokosho.mstKagami.KOJI_GAIYO_1,
                    Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_BUKENMEI,
                    Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件名称);

                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                errorList = new VmImportErrorList();
                errorList = lanranorCustomCommon.BizStrMaxByteChk(wsKagamiYokosho.mstKagami.TEISHUTSUSAKI_2,
                    Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_ATENA,
                    Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積書宛名);

                if (errorList != null)
                {
                    importErrorList.Add(errorList);
                }

                // Each breakdown detail row is checked for unit and digit length.
                // MOTO_TEI_KBN.Value requires every row to carry a kind, and a general name must
                // exist for that kind.
                foreach (UdtDatateikyoUchiwakeDetailRet uwDetail in prmExcelExport.DatateikyoRet.UchiwakeDetailRetList)
                {
                    string taniCd = uwDetail.TANI_CD;
                    string taniNm = uwDetail.TANI_NM;

                    var uchiwakeNo = uwDetail.UCHIWAKE_NO;
                    int mototeiKbn = uwDetail.MOTO_TEI_KBN.Value;
                    // The general-name lookup assumes every MOTO_TEI_KBN code exists.
                    // FirstOrDefault returning null would throw on .HANYO_NM.
                    var uchiwakeMototeiKbnNm = prmExcelExport.HanyoNameMaster.Where(r => r.HANYO_MEISHO_KBN == uwDetail.MOTO_TEI_KBN).FirstOrDefault().HANYO_NM;

                    // The attribute kind comes from the breakdown header with the same
                    // UCHIWAKE_NO, so every detail row needs such a header.
                    var uchiwakeZokuseiKbn = prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_ZOKUSEI_KBN;

                    // Breakdown attribute kinds 1–3 are skipped. Only ordinary rows get the unit
                    // and digit-length checks.
                    if (uchiwakeZokuseiKbn != 1 && uchiwakeZokuseiKbn != 2 && uchiwakeZokuseiKbn != 3)
                    {
                        errorList = new VmImportErrorList();
                        // BizTaniChk receives the unit master, the full tree, only the general
                        // names in the unit category, and both detail lists.
                        errorList = lanranorCustomCommon.BizTaniChk(taniCd, taniNm, uchiwakeNo, null, mototeiKbn, prmExcelExport.DatateikyoRet.MstTaniList,
                                                                    uchiwakeTreeRetAllList,
                                                                    prmExcelExport.HanyoNameMaster.Where(r => r.CATEGORY_NO == Z006_LanranorCustomCommon.LANRANOR_TANI_MASTER_SYUBETSU_CD)
                                                                    , prmExcelExport.DatateikyoRet.UchiwakeDetailRetList, prmExcelExport.DatateikyoRet.MeisaiDetailRetList);
                        if (errorList != null)
                        {
                            importErrorList.Add(errorList);
                        }

                        errorList = new VmImportErrorList();
                        decimal? uchiwakeSu = uwDetail.UCHIWAKE_SU;
                        // Quantity keeps fewer integer digits than the field length, because the
                        // decimal places are subtracted first.
                        int uchiwakeSuDigits = Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_SU
                                      - Z006_LanranorCustomCommon.LANRANOR_SHOSU_KETA_CHOSEI_SU;
                        if (uchiwakeSu != null
                            && uchiwakeSu != 0)
                        {
                            // The integer digit count comes from Log10 of the truncated absolute
                            // value. For example, 12345.6 gives Log10 4.09, so 4+1 = 5 digits.
                            // Zero and null are skipped before this.
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)uchiwakeSu));

                            // Example: if the field length were 10 and the decimal adjustment 3,
                            // the limit would be 7 digits. 1234567.5 would then pass and 12345678
                            // would fail.
                            if (((Int64)Math.Log10(cntIntValue) + 1) > uchiwakeSuDigits)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = uwDetail.UCHIWAKE_NM;
                                errorList.ErrorMessage = uchiwakeMototeiKbnNm
                                                        + "数量が" + uchiwakeSuDigits + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }

                        errorList = new VmImportErrorList();
                        Decimal? uchiwakeTn = uwDetail.UCHIWAKE_TN;
                        if (uchiwakeTn != null
                            && uchiwakeTn != 0)
                        {
                            // Unit price is checked against LANRANOR_MAX_LENGTH_TN in full, with
                            // no decimal-place deduction.
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)uchiwakeTn));

                            if (((Int64)Math.Log10(cntIntValue) + 1) > Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = uwDetail.UCHIWAKE_NM;
                                errorList.ErrorMessage = uchiwakeMototeiKbnNm
                                                        + "単価が" + Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }

                        errorList = new VmImportErrorList();
                        Decimal? uchiwakeKg = uwDetail.UCHIWAKE_KG;
                        if (uchiwakeKg != null
                            && uchiwakeKg != 0)
                        {
                            // Amounts are checked against LANRANOR_MAX_LENGTH_KG in the same way,
                            // and the message names the amount.
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)uchiwakeKg));

                            if (((Int64)Math.Log10(cntIntValue) + 1) > Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = uwDetail.UCHIWAKE_NM;
                                errorList.ErrorMessage = uchiwakeMototeiKbnNm
                                                        + "金額が" + Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }
                    }

                }

                // Detail rows repeat the breakdown checks. Their error entries name the parent
                // breakdown found through MeisaiInfRetList.
                foreach (UdtDatateikyoMeisaiDetailRet meisaiDetail in prmExcelExport.DatateikyoRet.MeisaiDetailRetList)
                {
                    string taniCd = meisaiDetail.TANI_CD;
                    string taniNm = meisaiDetail.TANI_NM;
                    // A detail row takes its breakdown number from its parent detail header. Every
                    // detail row needs a matching MEISAI_NO there.
                    var uchiwakeNo = prmExcelExport.DatateikyoRet.MeisaiInfRetList.Where(r => r.MEISAI_NO == meisaiDetail.MEISAI_NO).FirstOrDefault().UCHIWAKE_NO;
                    var meisaiNo = meisaiDetail.MEISAI_NO;
                    int mototeiKbn = meisaiDetail.MOTO_TEI_KBN.Value;

                    var meisaiMototeiKbnNm = prmExcelExport.HanyoNameMaster.Where(r => r.HANYO_MEISHO_KBN == meisaiDetail.MOTO_TEI_KBN).FirstOrDefault().HANYO_NM;

                    var meisaiZokuseiKbn = prmExcelExport.DatateikyoRet.MeisaiInfRetList.Where(r => r.MEISAI_NO == meisaiNo).FirstOrDefault().MEISAI_ZOKUSEI_KBN;

                    if (meisaiZokuseiKbn != 1 && meisaiZokuseiKbn != 2 && meisaiZokuseiKbn != 3)
                    {
                        errorList = new VmImportErrorList();
                        errorList = lanranorCustomCommon.BizTaniChk(taniCd, taniNm, uchiwakeNo, meisaiNo, mototeiKbn, prmExcelExport.DatateikyoRet.MstTaniList,
                                                                    uchiwakeTreeRetAllList,
                                                                    prmExcelExport.HanyoNameMaster.Where(r => r.CATEGORY_NO == Z006_LanranorCustomCommon.LANRANOR_TANI_MASTER_SYUBETSU_CD)
                                                                    , prmExcelExport.DatateikyoRet.UchiwakeDetailRetList, prmExcelExport.DatateikyoRet.MeisaiDetailRetList);
                        if (errorList != null)
                        {
                            importErrorList.Add(errorList);
                        }

                        errorList = new VmImportErrorList();
                        decimal? meisaiSu = meisaiDetail.MEISAI_SU;
                        int meisaiSuDigits = Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_SU
                                      - Z006_LanranorCustomCommon.LANRANOR_SHOSU_KETA_CHOSEI_SU;
                        if (meisaiSu != null
                            && meisaiSu != 0)
                        {
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)meisaiSu));

                            if (((Int64)Math.Log10(cntIntValue) + 1) > meisaiSuDigits)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = meisaiDetail.MEISAI_NM;
                                errorList.ErrorMessage = meisaiMototeiKbnNm
                                                        + "数量が" + meisaiSuDigits + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }

                        errorList = new VmImportErrorList();
                        Decimal? meiaiTn = meisaiDetail.MEISAI_TN;
                        if (meiaiTn != null
                            && meiaiTn != 0)
                        {
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)meiaiTn));

                            if (((Int64)Math.Log10(cntIntValue) + 1) > Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = meisaiDetail.MEISAI_NM;
                                errorList.ErrorMessage = meisaiMototeiKbnNm
                                                        + "単価が" + Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }

                        errorList = new VmImportErrorList();
                        Decimal? meisaiKg = meisaiDetail.MEISAI_KG;
                        if (meisaiKg != null
                            && meisaiKg != 0)
                        {
                            Int64 cntIntValue = (Int64)Math.Truncate((double)Math.Abs((decimal)meisaiKg));

                            if (((Int64)Math.Log10(cntIntValue) + 1) > Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG)
                            {
                                errorList.UchiwakeNo = uchiwakeNo;
                                errorList.UchiwakeNm = uchiwakeTreeRetAllList.Where(r => r.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.MeisaiNm = meisaiDetail.MEISAI_NM;
                                errorList.ErrorMessage = meisaiMototeiKbnNm
                                                        + "金額が" + Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG + "桁を超えています。";
                                importErrorList.Add(errorList);
                            }
                        }
                    }

                }

                //改層指定で対象が指定されていない場合、または全内訳出力の場合に細目のチェックを行う
                if ((((Primitives.ToggleButton)uchiwakePrtKaisoShitei).IsChecked == true && this.uchiwakeTreeShitei.Where(r => r.UCHIWAKE_NO != null).Count() < 1)
                    || ((Primitives.ToggleButton)uchiwakePrtAll).IsChecked == true)
                {
                    var shokeihiShumokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SHUMOKU_CD_OPCD6;
                    var shokeihiShumokuNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SHUMOKU_NM_OPCD6;
                    var shokeihiKamokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_KAMOKU_CD_OPCD6;
                    var shokeihiKamokuNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_KAMOKU_NM_OPCD6;
                    var shokeihiSaimokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6;
                    string saimoku_nm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                    // BizGetSaimokuUdt searches the sub-item master by the search-name constant,
                    // which is separate from the display-name constant used in messages.
                    UdtMstSaimoku udtShokeihiSaimoku = lanranorCustomCommon.BizGetSaimokuUdt(Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6, prmExcelExport.DatateikyoRet.MstSaimokuList);

                    // If the expense sub-item is missing from the master, the constant codes and
                    // names are used and an error is recorded.
                    if (udtShokeihiSaimoku != null)
                    {
                        shokeihiSaimokuCd = udtShokeihiSaimoku.SAIMOKU_CD;
                        saimoku_nm = udtShokeihiSaimoku.SAIMOKU_NM;
                        shokeihiShumokuCd = udtShokeihiSaimoku.SHUMOKU_CD;

                        // The item and category names are looked up by code in the masters, which
                        // were reloaded per generation when that data existed. Both codes must be
                        // present there.
                        shokeihiShumokuNm = prmExcelExport.DatateikyoRet.MstShumokuList
                                            .Where(r => r.SHUMOKU_CD == shokeihiShumokuCd)
                                            .FirstOrDefault().SHUMOKU_NM;

                        shokeihiKamokuCd = udtShokeihiSaimoku.KAMOKU_CD;
                        shokeihiKamokuNm = prmExcelExport.DatateikyoRet.MstKamokuList
                                            .Where(r => r.KAMOKU_CD == udtShokeihiSaimoku.KAMOKU_CD)
                                            .FirstOrDefault().KAMOKU_NM;
                    }
                    else
                    {
                        //エラーメッセージ
                        errorList = new VmImportErrorList();
                        errorList.ItemName = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6;
                        errorList.ErrorMessage = "細目マスターに" + Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が設定されていません。";
                        importErrorList.Add(errorList);
                    }

                    // A missing discount sub-item only falls back to the constants. Unlike the
                    // expense case, no error is recorded for it here.
                    var nebikiSaimokuCd = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SAIMOKU_CD_OPCD6;
                    var nebikiSaimokuNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SAIMOKU_NM_OPCD6;
                    var udtNebikiSaimoku = lanranorCustomCommon.BizGetSaimokuUdt(Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6, prmExcelExport.DatateikyoRet.MstSaimokuList);

                    if (udtNebikiSaimoku != null)
                    {
                        nebikiSaimokuCd = udtNebikiSaimoku.SAIMOKU_CD;
                        nebikiSaimokuNm = udtNebikiSaimoku.SAIMOKU_NM;
                    }

                    // The expense sub-item must appear in the multiplier details with more rows
                    // than there are rows with no sub-item code. Equal counts are treated as
                    // missing.
                    if (prmExcelExport.DatateikyoRet.BaisuMeisaiList == null || prmExcelExport.DatateikyoRet.BaisuMeisaiList.Where(r => r.SAIMOKU_CD == shokeihiSaimokuCd).Count() < 1)
                    {
                        //エラーメッセージ
                        errorList = new VmImportErrorList();
                        errorList.ItemName = Display.TXT_UCHIWAKE;
                        errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                        errorList.MessageID = shokeihiSaimokuCd;
                        errorList.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                                    + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm);
                        importErrorList.Add(errorList);
                    }
                    else if (prmExcelExport.DatateikyoRet.BaisuMeisaiList.Where(r => r.SAIMOKU_CD == shokeihiSaimokuCd).Count() ==
                        prmExcelExport.DatateikyoRet.BaisuMeisaiList.Where(r => r.SAIMOKU_CD == null).Count())
                    {
                        //エラーメッセージ
                        errorList = new VmImportErrorList();
                        // Example: three multiplier rows with the expense code and three with no
                        // code count as missing. Four with the code against three without pass.
                        errorList.ItemName = Display.TXT_UCHIWAKE;
                        errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                        errorList.MessageID = shokeihiSaimokuCd;
                        errorList.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                                    + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm);
                        importErrorList.Add(errorList);
                    }

                    // With no expense breakdown, the "not entered" error is added only when other
                    // errors exist and that message is not already in the list.
                    if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList == null || prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == shokeihiSaimokuCd).Count() < 1)
                    {
                        // importErrorList is never null here. The Count test means this error is
                        // raised only when something else has already failed.
                        if (importErrorList != null && importErrorList.Count > 0)
                        {
                            if(importErrorList.Where(r => r.ErrorMessage ==
                                          Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                           + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm)
                                        ).Count() < 1)
                            {
                                //エラーメッセージ
                                errorList = new VmImportErrorList();
                                errorList.ItemName = Display.TXT_UCHIWAKE;
                                errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                                errorList.MessageID = shokeihiSaimokuCd;
                                errorList.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                                            + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm);
                                importErrorList.Add(errorList);
                            }
                        }
                    }
                    else
                    {
                        // When the expense breakdown does exist, any "not entered" error added
                        // earlier is removed. The equal-count rule is then applied to the
                        // breakdowns.
                        if (importErrorList != null && importErrorList.Count > 0)
                        {
                            if (importErrorList.Where(r => r.ErrorMessage ==
                                          Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                        + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm)
                                        ).Count() > 0)
                            {
                                importErrorList.RemoveAll(r => r.ErrorMessage ==
                                          Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                        + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm));
                            }
                        }
                        // The same equal-count rule applies. For example, two expense breakdowns
                        // and two breakdowns with no sub-item code give the error.
                        if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == shokeihiSaimokuCd).Count() ==
                            prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == null).Count())
                        {
                            //エラーメッセージ
                            errorList = new VmImportErrorList();
                            errorList.ItemName = Display.TXT_UCHIWAKE;
                            errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                            errorList.MessageID = shokeihiSaimokuCd;
                            errorList.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。"
                                                        + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, saimoku_nm);
                            importErrorList.Add(errorList);
                        }
                    }
                    //排他判定

                    if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList != null)
                    {
                        // The discount sub-item must appear exactly once among the breakdowns. Two
                        // or more, or none, gives an error.
                        if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == nebikiSaimokuCd).Count() > 1)
                        {
                            //エラーメッセージ
                            errorList = new VmImportErrorList();
                            errorList.ItemName = Display.TXT_NEBIKI_HYOSHI;
                            errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6;
                            errorList.ErrorMessage = "大内訳に" + Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6 + "が2つ以上入力されています。";
                            importErrorList.Add(errorList);
                        }
                        //存在判定

                        if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == nebikiSaimokuCd).Count() < 1)
                        {
                            //エラーメッセージ
                            errorList = new VmImportErrorList();
                            errorList.ItemName = Display.TXT_NEBIKI_HYOSHI;
                            errorList.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6;
                            errorList.MessageID = nebikiSaimokuCd;
                            errorList.ErrorMessage = "大内訳に" + Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6 + "が設定されていません。"
                                                        + String.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, nebikiSaimokuNm);
                            importErrorList.Add(errorList);
                        }
                        //値引金額判定
                        if (prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == nebikiSaimokuCd).Count() == 1)
                        {
                            // The first detail row with the discount breakdown's UCHIWAKE_NO is
                            // used for the amount check.
                            var udtNebiki = prmExcelExport.DatateikyoRet.UchiwakeInfRetList.Where(r => r.SAIMOKU_CD == nebikiSaimokuCd).FirstOrDefault();
                            var udtNebikiDetail = prmExcelExport.DatateikyoRet.UchiwakeDetailRetList.Where(r => r.UCHIWAKE_NO == udtNebiki.UCHIWAKE_NO).FirstOrDefault();
                            // With exactly one discount breakdown, its amount must be zero or
                            // empty. A missing detail row counts as zero.
                            decimal? nebikiGaku = new Decimal(0);
                            if (udtNebikiDetail != null)
                            {
                                nebikiGaku = udtNebikiDetail.UCHIWAKE_KG;
                            }
                            // Example: UCHIWAKE_KG 0 or null passes, while 500 or -500 gives an
                            // error.
                            if (nebikiGaku != 0 && nebikiGaku != null)
                            {
                                //エラーメッセージ
                                errorList = new VmImportErrorList();
                                errorList.ItemName = Display.TXT_NEBIKI_HYOSHI;
                                errorList.ErrorMessage = "作業原価に値引金額が設定されています。";
                                importErrorList.Add(errorList);
                            }
                        }
                    }
                }

                // Any collected error stops the preview after the modal error list is shown.
                if (importErrorList.Count() > 0)
                {
                    // ShowDialog blocks until the user closes the error list. The method then
                    // returns false without building anything.
                    H000_030_ErrorCheckWindow errorCheckWindow = new H000_030_ErrorCheckWindow(importErrorList);
                    errorCheckWindow.ShowDialog();
                    return false;
                }
            }


            /* パフォーマンスチューニングのため、工事価格取得処理を追加
                見積に合わせて再度、価格項目を取得する。
            */
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.alvelor)
            {
                // Option 10 fetches the construction prices again just before building, so the
                // workbook uses current totals.
                prmExcelExport.DatateikyoRet.KagamiKgList = await this.UpdateKingakuAsync();
            }
            // The builder receives the parameters plus the breakdown flag and the full tree, both
            // copied from this window.
            H040_ExcelFileExport mitsuExcelFileExport = new H040_ExcelFileExport(prmExcelExport); //見積書Excelデータ作成クラスのインスタンスを生成
            mitsuExcelFileExport.uchiwakeflg = this.uchiwakeflg;
            mitsuExcelFileExport.allUchiwakeTree = this.allUchiwakeTree;
            var endTime3 = System.DateTime.Now;
            this.LapTimes = this.LapTimes + "H040_ExcelFileExportのインスタンスを生成する" + startTime3.ToString() + "～" + endTime3.ToString() + "\r\n";

            var startTime4 = System.DateTime.Now;
            // A failed build shows the file output error and returns false. Temporary-file fields
            // keep their earlier values.
            if (mitsuExcelFileExport.CreateExcelFile() == false)
            {
                //ファイルの出力に失敗しましたを出力
                MessageBox.Show(Message.EZ999_007, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (this.kaiPageRowGetFlg == true)
            {
                // In page-row mode, the page information is kept for the caller, and the
                // out-of-margin page count is reduced by one.
                this.KaiPageInfList = mitsuExcelFileExport.KaiPageInfList;
                // Example: a builder rangaiPage of 5 is stored as 4.
                this.RangaiPage = mitsuExcelFileExport.rangaiPage - 1;
            }
            //テンプファイル完成時間
            var endTime5 = System.DateTime.Now;
            this.LapTimes = this.LapTimes + "Excelファイル作成処理" + startTime4.ToString() + "～" + endTime5.ToString() + "\r\n";

            // These fields are set only after a successful build. The cover workbook's directory
            // was stored earlier in tempDirectoryKagamiYokoSho.
            this.tempDirectory = mitsuExcelFileExport.TempDirectory;  //テンポラリディレクトリ情報
            this.chukanFileInfo = mitsuExcelFileExport.TempFile;      //テンポラリディレクトクリ名

            //オプションによってExcelファイルを再計算する
            switch (((App)(Application.Current)).OptionCode)
            {
                // Option 6 always recalculates the intermediate workbook. Option 10 recalculates
                // it only for cover type 2 with templates 6–8.
                case ClientConstant.OPT_CODE.teldalix:

                    // RecalcExcelFile works on the intermediate file. It is skipped when the
                    // builder returned no TempFile.
                    if (this.chukanFileInfo != null && !ExcelUtility.RecalcExcelFile(this.chukanFileInfo))
                    {
                        // The book is not marked to recalculate on open, so a failed recalculation
                        // is a failed output.
                        MessageBox.Show(Message.EZ999_007, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    break;
                case ClientConstant.OPT_CODE.alvelor:

                    if (this.chukanFileInfo != null)
                    {
                        // Example: cover type 2 with template 7 is recalculated. Type 2 with
                        // template 5, or type 1 with template 7, is not.
                        if (excelcreateSetValue.KAGAMI_TYPE_KBN == 2 && (excelcreateSetValue.TEMPLATE_KBN == 6 || excelcreateSetValue.TEMPLATE_KBN == 7 || excelcreateSetValue.TEMPLATE_KBN == 8))
                        {
                            if (!ExcelUtility.RecalcExcelFile(this.chukanFileInfo))
                            {
                                MessageBox.Show(Message.EZ999_007, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                return false;
                            }
                        }
                    }

                    break;
            }

            // On success, tempDirectory and chukanFileInfo point at the new intermediate workbook
            // for the caller.
            return true;
        }
    }
}
