/*
 * Loads an estimate's cover data and its horizontal pages from services into the shared fields
 * mstKagami, mstYoko and mstYokoDetail. It pads the horizontal pages up to five, and it sets which
 * controls are enabled, hidden or moved in the grid, with extra rules for the JALVOTRO and PRIROZA
 * option codes. It then derives the tax and the grand total from the construction amount.
 * getKagamiYokoInfoAsync must succeed before create5Row, calcTax, calcMitsumori or setKingakuRan
 * run, since they all read mstKagami. The tax is always computed before the total, which reads the
 * tax string.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Markup;
    using GrapeCity.Windows.SpreadGrid;
    using System.Windows.Controls;
    using SYMETEC_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB;
    using SYMETEC_COMMON_LIB.Utility;

    using SYMETEC_COMMON_LIB;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using System.Windows.Threading;
    using System.Threading.Tasks;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using BRATEFEN;


    /// <summary>
    /// 表示鏡・横書調整画面
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        #region 内部関数(非同期)



        /// <summary>
        /// Adds nothing to getHanyoNameMstDataAsync: the list of parameters goes straight through,
        /// and its result comes back unchanged, null included.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // 汎用名称格納用
            IEnumerable<UdtHanyoNameRet> hanyoNameRetList = null;

            hanyoNameRetList = await getHanyoNameMstDataAsync(hanyoNameList);
            return hanyoNameRetList;
        }

        /// <summary>
        /// 鏡横書を取得する処理を行います
        /// </summary>
        /// <returns>鏡横書を取得するコマンド</returns>
        private async Task<bool> getKagamiYokoInfoAsync()
        {
            // Adds a line break only when earlier diagnostics are already stored, so the first
            // call does not start the message with an empty line.
            kagamiErrorMessage += kagamiErrorMessage.Length == 0 ? "" : "\r\n";

            #region 鏡横データ取得

            // サービスを呼び出す
            var result = await getMstDataAsync();

            // Records whether the service call returned anything. The lines after this add a count
            // for the cover object, which is 0 or 1 because it is a single object, and the page
            // count or "null".
            kagamiErrorMessage += "wsResult　｜　正常？ = " + (result == null ? "false" : "true") + "\r\n";
            if (result != null)
            {
                kagamiErrorMessage += "kagamiLst　｜　DataCount = " + (result.mstKagami == null ? "0" : "1") + "\r\n";
                kagamiErrorMessage += "yokoshoLst　｜　DataCount = " + (result.mstYoko == null ? "null" : result.mstYoko.Count.ToString()) + "\r\n";
            }

            // On failure, the diagnostics gathered so far are thrown away and replaced with one
            // user-facing message. The caller sees false and none of the shared fields are
            // touched.
            if (result == null)
            {
                kagamiErrorMessage = "";
                kagamiErrorMessage += "本情報の取得に失敗しました。";

                return false;
            }

            #region データ編纂

            // データ存在チェック
            // ※【鏡・横書調整】
            mstKagami = CommonUtility.DeepCopy(result.mstKagami);
            // The pages are wrapped in a new ObservableCollection so that create5Row can append
            // pages and rebind the grid to this collection.
            mstYoko = new ObservableCollection<UdtMstYoko>(result.mstYoko);
            #endregion

            #endregion

            #region 予め登録されている空データ取得

            // 取得して鏡横書情報の明細を設定する
            mstYokoDetail = new List<UdtMstYokoDetail>(result.mstYokoDetail);

            #endregion

            kagamiErrorMessage += "";

            // Reaching here means mstKagami, mstYoko and mstYokoDetail have all been replaced by
            // this result, so later calls work on the freshly loaded data.
            return true;
        }

        //送信
        private async Task<bool> getMitsumoriPrintSeteiData()
        {
            // 見積書印刷設定を取得する
            if (!await setMitsumoriPrintSeteiAsync())
            {
                // A failure in loading the print settings is passed up as false so the caller can
                // stop. The method gives no message of its own.
                return false;
            }

            return true;
        }

        #endregion

        #region 内部関数

        /// <summary>
        /// 不足している横書ページを作成します。
        /// </summary>
        void create5Row(Int32 rowCount)
        {
            {
                // Creates the pages from rowCount+1 through 5. For example, rowCount 3 adds pages
                // 4 and 5, and rowCount 5 or more adds none. In every case the collection is still
                // re-sorted and rebound.
                for (Int32 i = rowCount + 1; i <= 5; i++)
                {
                    //事故条の作成
                    var tmpYoko = new UdtMstYoko();
                    // Reads BUKEN_NO from mstKagami, so the cover must already be loaded. Each new
                    // page starts with its title print flag off.
                    tmpYoko.BUKEN_NO = this.mstKagami.BUKEN_NO;
                    tmpYoko.PAGE_NO = i;
                    tmpYoko.YOKOSHO_TITLE_PRT_FLG = false;

                    // Each new page gets DETAIL_LINE_COUNT blank detail rows, numbered 1 through
                    // DETAIL_LINE_COUNT in DISP_NO and tagged with the page's number, so later
                    // editing finds a full set of rows.
                    for (Int32 j = 1; j <= DETAIL_LINE_COUNT; j++)
                    {
                        var tmpDetailPrint = new UdtMstYokoDetail();
                        tmpDetailPrint.PAGE_NO = tmpYoko.PAGE_NO;
                        tmpDetailPrint.BUKEN_NO = tmpYoko.BUKEN_NO;
                        tmpDetailPrint.DISP_NO = j;
                        mstYokoDetail.Add(tmpDetailPrint);
                    }
                    mstYoko.Add(tmpYoko);
                }

                // Sorting builds a new collection object, so the grid is pointed at it on the next
                // line. Otherwise the grid would keep showing the old, unsorted instance.
                mstYoko = new ObservableCollection<UdtMstYoko>(
                    mstYoko.OrderBy(item => item.PAGE_NO));

                ((GcSpreadGrid)yokoshoTitle).ItemsSource = this.mstYoko;
            }
        }

        /// <summary>
        /// 鏡テンプレを取得する処理を行います
        /// </summary>
        /// <returns>鏡テンプレを取得するコマンド</returns>
        private async Task<WsKagamiYokosho> getMstDataHinagataAsync()
        {
            // サービスを呼び出す（物件を指定しない鏡横書）
            var result = await getDefaultMstDataAsync();

            // A null result from the service is passed on unchanged, so the caller must check for
            // null itself.
            if (result == null)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Thin pass-through to getBukenSeteiDetailAsync.
        /// </summary>
        private async Task<IEnumerable<UdtIOBukenSeteiDetail>> GetBukenSeteiDetail()
        {
            return await getBukenSeteiDetailAsync();
        }

        #region Set

        /// <summary>
        /// 画面表示の設定を行います。
        /// </summary>
        private void setDispState()
        {
            // With no project record loaded, every tax, amount and input control is disabled,
            // including the PRIROZA copies.
            if (this.ioProjectBukenInf == null)
            {
                this.writeShohiZeiRitsu.IsEnabled = false;
                this.writeShohiZeiRitsu_priroza.IsEnabled = false;
                this.zeiKeisan.IsEnabled = false;
                this.zeiKeisan_priroza.IsEnabled = false;
                this.zeiClear.IsEnabled = false;
                this.zeiClear_priroza.IsEnabled = false;
                this.selectMotoTeiKbn.IsEnabled = false;
                this.selectMotoTeiKbn_priroza.IsEnabled = false;
                this.hanei.IsEnabled = false;
                this.writeMitsumori.IsEnabled = false;
                this.writeMitsumori_priroza.IsEnabled = false;
                this.writeKoji.IsEnabled = false;
                this.writeKoji_priroza.IsEnabled = false;
                this.writeShohizei.IsEnabled = false;
                this.writeShohizei_priroza.IsEnabled = false;
            }
            else
            {
                // Only some controls are re-enabled here. The three amount inputs are left to
                // setKingakuRan, which decides from the manual-input flag whether they can be
                // edited.
                this.writeShohiZeiRitsu.IsEnabled = true;
                this.writeShohiZeiRitsu_priroza.IsEnabled = true;
                this.zeiKeisan.IsEnabled = true;
                this.zeiClear.IsEnabled = true;
                this.selectMotoTeiKbn.IsEnabled = true;
                this.selectMotoTeiKbn_priroza.IsEnabled = true;
                this.hanei.IsEnabled = true;

                // Passing true tells setKingaku that this is the initial load and not a button
                // press.
                setKingakuRan(true);
            }
        }

        /// <summary>
        /// 画面表示の設定を行います。※ＡＳＧ用
        /// </summary>
        private void setDispState_JALVOTRO()
        {
            //■３所属床位置固定する
            mitsumoriNoBox.Visibility = Visibility.Hidden;//見積番号
            // For JALVOTRO, the contractor, conditions and outline fields are hidden but still
            // occupy their space in the layout.
            writeMitsumoriNoBox.Visibility = Visibility.Hidden;//見積番号
            // Hidden keeps the layout space, so the rows set below stay in fixed positions
            // whatever these fields held.
            selectUkeoiSha.Visibility = Visibility.Hidden;//請負者

            ukeoiSha1.Visibility = Visibility.Hidden;
            ukeoiSha2.Visibility = Visibility.Hidden;
            ukeoiSha3.Visibility = Visibility.Hidden;
            ukeoiSha4.Visibility = Visibility.Hidden;
            ukeoiSha5.Visibility = Visibility.Hidden;
            kojiName3.Visibility = Visibility.Hidden;
            shiharaiJoken1.Visibility = Visibility.Hidden;
            shiharaiJoken2.Visibility = Visibility.Hidden;
            shiharaiJoken3.Visibility = Visibility.Hidden;
            kojiGaiyo1.Visibility = Visibility.Hidden;
            kojiGaiyo2.Visibility = Visibility.Hidden;
            kojiGaiyo3.Visibility = Visibility.Hidden;
            kojiGaiyo4.Visibility = Visibility.Hidden;
            kojiGaiyo5.Visibility = Visibility.Hidden;
            kojiGaiyo6.Visibility = Visibility.Hidden;
            koki1.Visibility = Visibility.Hidden;
            koki2.Visibility = Visibility.Hidden;
            koki3.Visibility = Visibility.Hidden;
            koki4.Visibility = Visibility.Hidden;
            koki5.Visibility = Visibility.Hidden;
            keiyaku1.Visibility = Visibility.Hidden;
            keiyaku2.Visibility = Visibility.Hidden;
            keiyaku3.Visibility = Visibility.Hidden;
            keiyaku4.Visibility = Visibility.Hidden;
            keiyaku5.Visibility = Visibility.Hidden;
            mitsumoriJoken1.Visibility = Visibility.Hidden;
            mitsumoriJoken2.Visibility = Visibility.Hidden;
            mitsumoriJoken3.Visibility = Visibility.Hidden;
            mitsumoriJoken4.Visibility = Visibility.Hidden;
            mitsumoriJoken5.Visibility = Visibility.Hidden;
            mitsumoriJoken6.Visibility = Visibility.Hidden;
            mitsumoriJoken7.Visibility = Visibility.Hidden;
            mitsumoriJoken8.Visibility = Visibility.Hidden;
            mitsumoriJoken9.Visibility = Visibility.Hidden;
            mitsumoriJoken10.Visibility = Visibility.Hidden;
            mitsumoriJoken11.Visibility = Visibility.Hidden;

            //■鏡部分の一部固定する
            this.writeKagamiTitlebox.SetValue(Grid.RowProperty, 1);

            // The second submit-to line, its honorific and its underline share row 6. Only their
            // rows change here, so each keeps the column given in the markup.
            this.writeTeishutsuSaki1box.SetValue(Grid.RowProperty, 5);
            this.writeTeishutsuSaki2box.SetValue(Grid.RowProperty, 6);
            this.writeTeishutsuSakiDonobox.SetValue(Grid.RowProperty, 6);
            this.writeTeishutsuSakikasenbox.SetValue(Grid.RowProperty, 6);

            // The estimate, construction and tax amount rows all use the same columns: label in 1,
            // underline in 4, amount in 5 and symbol in 7. This lines the three amounts up
            // vertically.
            this.writeMitsumoriNamebox.SetValue(Grid.RowProperty, 10);
            this.writeMitsumoribox.SetValue(Grid.RowProperty, 10);
            this.writeMitsumorikasenbox.SetValue(Grid.RowProperty, 10);
            this.mitsumoriKigobox.SetValue(Grid.RowProperty, 10);

            this.writeMitsumoriNamebox.SetValue(Grid.ColumnProperty, 1);
            this.writeMitsumoribox.SetValue(Grid.ColumnProperty, 5);
            this.writeMitsumorikasenbox.SetValue(Grid.ColumnProperty, 4);
            this.mitsumoriKigobox.SetValue(Grid.ColumnProperty, 7);

            this.writeKojiNamebox.SetValue(Grid.RowProperty, 11);
            this.writeKojibox.SetValue(Grid.RowProperty, 11);
            this.kojiKigobox.SetValue(Grid.RowProperty, 11);
            this.kojiunderlinebox.SetValue(Grid.RowProperty, 11);

            this.writeKojiNamebox.SetValue(Grid.ColumnProperty, 1);
            this.writeKojibox.SetValue(Grid.ColumnProperty, 5);
            this.kojiKigobox.SetValue(Grid.ColumnProperty, 7);
            this.kojiunderlinebox.SetValue(Grid.ColumnProperty, 4);

            // The tax row uses a named constant where the rows above use literal row numbers.
            this.writeShohizeiNamebox.SetValue(Grid.RowProperty, TEISHUTSU_MAXCELL_X_OPCD_6);
            this.writeShohizeibox.SetValue(Grid.RowProperty, TEISHUTSU_MAXCELL_X_OPCD_6);
            this.shohizeiKigobox.SetValue(Grid.RowProperty, TEISHUTSU_MAXCELL_X_OPCD_6);
            this.shohizeiunderlinebox.SetValue(Grid.RowProperty, TEISHUTSU_MAXCELL_X_OPCD_6);

            this.writeShohizeiNamebox.SetValue(Grid.ColumnProperty, 1);
            this.writeShohizeibox.SetValue(Grid.ColumnProperty, 5);
            this.shohizeiKigobox.SetValue(Grid.ColumnProperty, 7);
            this.shohizeiunderlinebox.SetValue(Grid.ColumnProperty, 4);

            // The two construction-name boxes sit side by side on row 13. The first covers columns
            // 1 to 3 and the second starts at column 4 and spans 6, so they meet without overlap.
            // Their widths are set to match.
            this.kojiName1box.SetValue(Grid.RowProperty, 13);
            this.kojiName1box.SetValue(Grid.ColumnProperty, 1);
            this.kojiName1box.SetValue(Grid.ColumnSpanProperty, 3);
            kojiName1.Width = 269;

            this.kojiName2box.SetValue(Grid.RowProperty, 13);
            this.kojiName2box.SetValue(Grid.ColumnProperty, 4);
            this.kojiName2box.SetValue(Grid.ColumnSpanProperty, 6);
            kojiName2.Width = 537;


            this.shohizeiari.Visibility = Visibility.Visible;
            this.shohizeinashi.Visibility = Visibility.Visible;
            // The tax radio buttons are shown with JALVOTRO-specific labels from the Display
            // resources.
            this.shohizeiari.Content = Display.TXT_SHOHIZEIARI_JALVOTRO;
            this.shohizeinashi.Content = Display.TXT_SHOHIZEINASHI_JALVOTRO;
            // For JALVOTRO, "no tax" starts checked, so calcTax clears the tax until the user picks
            // "with tax".
            this.shohizeinashi.IsChecked = true;

            // The validity-period label covers columns 4 and 5 on row 16, and its value box on the
            // same row starts right after it at column 6.
            this.writeYukoKikanNamebox.SetValue(Grid.RowProperty, 16);
            this.writeYukoKikanNamebox.SetValue(Grid.ColumnProperty, 4);
            this.writeYukoKikanNamebox.SetValue(Grid.ColumnSpanProperty, 2);
            writeYukoKikanName.Width = 179;

            this.writeYukoKikanbox.SetValue(Grid.RowProperty, 16);
            this.writeYukoKikanbox.SetValue(Grid.ColumnProperty, 6);

            // Shows the fixed conditions text used by this option.
            this.jokinotoori.Visibility = Visibility.Visible;
            this.jokinotoori.Content = Display.TXT_JOUKINOTOORI_JALVOTRO;

            this.writeTeishutsuHizukebox.SetValue(Grid.RowProperty, 18);
            this.writeTeishutsuHizukebox.SetValue(Grid.ColumnProperty, 5);
        }
        /// <summary>
        /// 建築設定を取得して返します
        /// </summary>
        private async Task<UdtIOBukenSetei> getBukenSeteiAsync()
        {
            // Thin pass-through to getBukenSettei.
            return await getBukenSettei();
        }


        /// <summary>
        /// 鏡金額情報を取得して返します
        /// </summary>
        private async Task<IEnumerable<UdtKagamiKingakuRet>> getKojiKakakuAsync()
        {
            // Returns whatever getKingakuData yields, null included.
            IEnumerable<UdtKagamiKingakuRet> ret = null;
            ret = await getKingakuData();

            return ret;
        }

        /// <summary>
        /// 物件情報を取得して返します
        /// </summary>
        private async Task<UdtBukenInf> getBukenInfAsync(UdtIOProjectBukenInf ioPjBkInf)
        {
            // Passes the project record to getBukenInf and returns its result.
            return await getBukenInf(ioPjBkInf);
        }

        #endregion

        #region AutoFixValue

        /// <summary>
        /// 消費税额を計算して設定する。
        /// </summary>
        private void calcTax()
        {
            // A tax is only meaningful when there is both an amount and a rate. If either is
            // missing, any earlier tax is cleared rather than left stale.
            if (this.mstKagami.KOJI_KG == null
                || this.ioBukenSetei.SHOHIZEI_RT == null)
            {
                this.mstKagami.SHOHIZEI_KG = null;
                return;
            }

            // The option code can suppress tax altogether. For JALVOTRO this happens when the "no
            // tax" radio is checked, and for PRIROZA when the shared flag is off. Every other
            // option code goes straight on to the calculation.
            switch (((App)Application.Current).OptionCode)
            {
                // The radio is compared with true because IsChecked is a nullable bool. A null
                // state does not suppress the tax.
                case ClientConstant.OPT_CODE.JALVOTRO:
                    if (this.shohizeinashi.IsChecked == true)
                    {
                        this.mstKagami.SHOHIZEI_KG = null;
                        return;
                    }
                    break;
                case ClientConstant.OPT_CODE.PRIROZA:
                    if (!KagamiSetei_Priroza.shohizeiFLG_priroza)
                    {
                        this.mstKagami.SHOHIZEI_KG = null;
                        return;
                    }
                    break;
            }

            // Both operands are non-null at this point, so the null fallback never takes effect.
            // The rate is multiplied directly, with no scaling.
            decimal Value = (this.mstKagami.KOJI_KG * this.ioBukenSetei.SHOHIZEI_RT) ?? default(decimal);
            // The rounding mode comes from the project settings. For example, if the product is
            // 100000.5, mode 0 (ceiling) gives 100001, mode 1 (truncate) gives 100000 and mode 2
            // (round away from zero) gives 100001. Any other mode leaves SHOHIZEI_KG as it was.
            switch (this.ioBukenSetei.SHOHIZEI_MARUME_KBN)
            {
                case 0:
                    // The tax is stored as text, so calcMitsumori has to parse it back.
                    this.mstKagami.SHOHIZEI_KG = Math.Ceiling(Value).ToString();
                    break;
                case 1:
                    this.mstKagami.SHOHIZEI_KG = Math.Truncate(Value).ToString();
                    break;
                case 2:
                    this.mstKagami.SHOHIZEI_KG = Math.Round(Value, MidpointRounding.AwayFromZero).ToString();
                    break;
            }
        }

        /// <summary>
        /// 見積もり合計を算出する
        /// </summary>
        private void calcMitsumori()
        {
            // Builds the total from whichever parts exist. With both parts missing there is
            // nothing to add, so the total is cleared.
            if (this.mstKagami.KOJI_KG == null
                && this.mstKagami.SHOHIZEI_KG == null)
            {
                this.mstKagami.MITSUMORI_KG = null;
                return;
            }

            if (this.mstKagami.KOJI_KG != null
                && this.mstKagami.SHOHIZEI_KG == null)
            {
                // Without a tax, the total is just the construction amount. For example, 100000
                // gives 100000.
                this.mstKagami.MITSUMORI_KG = this.mstKagami.KOJI_KG;
                return;
            }

            if (this.mstKagami.KOJI_KG == null
                && this.mstKagami.SHOHIZEI_KG != null)
            {
                decimal d;
                // A tax with no construction amount becomes the total only if its text parses as a
                // decimal. Otherwise the total is cleared.
                if (decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out d))
                {
                    this.mstKagami.MITSUMORI_KG = d;
                }
                else
                {
                    this.mstKagami.MITSUMORI_KG = null;
                }
                return;
            }

            decimal deciShohizei;
            // When both parts exist, unparseable tax text counts as zero instead of clearing the
            // total. For example, KOJI_KG 100000 with tax "10000" gives 110000, and with tax "abc"
            // gives 100000.
            if (!decimal.TryParse(this.mstKagami.SHOHIZEI_KG, out deciShohizei))
            {
                deciShohizei = 0;
            }

            this.mstKagami.MITSUMORI_KG = this.mstKagami.KOJI_KG + deciShohizei;
        }

        #endregion

        #endregion

        #region Event



        #region 税計算

        // 税関連の操作部分はKagamiSetei_Priroza.cs処理を参照してください
        /// <summary>
        /// 「税計算」ボタン
        /// </summary>
        private void zeiKeisan_Click(object sender, RoutedEventArgs e)
        {
            // The click handler only forwards to the shared routine, so the same steps can run
            // without a click event.
            zeiKeisan_Clickrun();
        }

        private void zeiKeisan_Clickrun()
        {
                // The order matters: calcMitsumori reads the SHOHIZEI_KG text that calcTax has
                // just written.
                calcTax();
                calcMitsumori();
        }

        /// <summary>
        /// 「ｸﾘｱ」ボタン
        /// </summary>
        private void zeiClear_Click(object sender, RoutedEventArgs e)
        {
            // The click handler only forwards to the shared routine, so the same steps can run
            // without a click event.
            zeiClear_Clickrun();
        }

        private void zeiClear_Clickrun()
        {
                // Clearing the tax first and then recomputing leaves the total equal to the
                // construction amount, or empty if there is none.
                this.mstKagami.SHOHIZEI_KG = null;
                calcMitsumori();
        }
        #endregion

        #region 入力ＯＮ・ＯＦＦ

        /// <summary>
        /// 「入力ＯＮ・ＯＦＦ」ボタン
        /// </summary>
        private void writeKingaku_Click(object sender, RoutedEventArgs e)
        {
            // Without a project record, pressing the button changes nothing, which matches the
            // disabled state set by setDispState.
            if (this.ioProjectBukenInf != null)
            {
                setKingakuRan(false);
            }
        }

        /// <summary>
        /// Calls setKingaku directly whatever the manual-input flag says. This differs from
        /// setKingakuRan, which calls it only in automatic mode.
        /// </summary>
        private void hanei_Click(object sender, RoutedEventArgs e)
        {
            setKingaku(false);
        }


        /// <summary>
        /// 金額欄入力有無を制御する。
        /// </summary>
        private void setKingakuRan(bool isLoading)
        {
            // In automatic mode the three amount boxes are locked and setKingaku fills them. In
            // manual mode they are unlocked and left as typed.
            if (this.mstKagami.KG_TENYURYOKU_FLG == false)
            {
                //KG_TENYURYOKU_FLG=falseは自動計算
                writeMitsumori.IsEnabled = false;//入力ＯＮ・ＯＦＦ：入力ＯＮ
                writeKoji.IsEnabled = false;//入力ＯＮ・ＯＦＦ：入力ＯＮ
                writeShohizei.IsEnabled = false;//入力ＯＮ・ＯＦＦ：入力ＯＮ
                // isLoading is true only when called from setDispState, and false from the input
                // button.
                setKingaku(isLoading);
            }
            else
            {
                //KG_TENYURYOKU_FLG=trueは特例見積
                writeMitsumori.IsEnabled = true;//入力ＯＮ・ＯＦＦ：入力ＯＦＦ
                writeKoji.IsEnabled = true;//入力ＯＮ・ＯＦＦ：入力ＯＦＦ
                writeShohizei.IsEnabled = true;//入力ＯＮ・ＯＦＦ：入力ＯＦＦ
            }

            // This JALVOTRO block runs after the general block and overrides the enabled state it
            // set. With "no tax" checked, the tax field and the tax-calculate button are always
            // disabled, even in manual mode. Only Clear stays enabled.
            switch (((App)Application.Current).OptionCode)
            {
                // With "with tax" selected, the two buttons are swapped: calculate on, clear off.
                // The tax box is unlocked only in manual mode, and in automatic mode it keeps the
                // disabled state set above.
                case ClientConstant.OPT_CODE.JALVOTRO:
                    if (this.shohizeinashi.IsChecked == true)
                    {
                        this.writeShohizei.IsEnabled = false;//消費税額、「税計算」、「クリア」ボタン非活性
                        this.zeiKeisan.IsEnabled = false;//税計算ボタン
                        this.zeiClear.IsEnabled = true;//クリアボタン
                    }
                    else
                    {
                        this.zeiKeisan.IsEnabled = true;//税計算ボタン
                        this.zeiClear.IsEnabled = false;//クリアボタン
                        if (mstKagami.KG_TENYURYOKU_FLG == true)
                        {
                            this.writeShohizei.IsEnabled = true;//ASGは特例、消費税額「税計算」ボタン、クリアボタン
                        }
                    }
                    break;
                // Other option codes keep the enabled states set by the general block.
                default:
                    break;
            }
        }

        #endregion

        #endregion

    }
}
