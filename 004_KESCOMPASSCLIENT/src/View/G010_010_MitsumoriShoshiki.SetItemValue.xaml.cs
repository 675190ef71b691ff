/*
 * Fills the value lists and grid cell types of this window before it is used. SetItemValue
 * requests name lists for a fixed set of category codes in one awaited call and keeps the result
 * in the udtHanyoNameRet field. It then takes a per-category slice of that result for the
 * ItemsSource of each combo box. It also gives cell types to two spread grids and picks print
 * template sources by the application's option code. When mstSeteiFlg is false, it loads the
 * hyoshi list for bukenNo and binds it to hyoshiPrt; the method reads mstSeteiFlg,
 * ioBukenSeteiDetail, misumoriPrintSeteiData and bukenNo but does not set them.
 */
using System;
using System.Linq;
using System.Windows;
using Infragistics.Windows.Ribbon;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Data;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_010_MitsumoriShoshiki.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_010_MitsumoriShoshiki : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メソッド
        /// <summary>
        /// 画面の項目の初期セット
        /// </summary>
        private async Task<bool> SetItemValue()
        {
            //値リスト用フィールドに設定値をセットする
            //項目の値の読み込み
            List<UdtHanyoNamePrm> hanyoNamePrm = new List<UdtHanyoNamePrm>();
            // Each entry names one category code to request. The lookups below take only
            // udtHanyoNameRet as their source, so a control bound to another category code needs
            // that code added to this list as well.
            hanyoNamePrm.Add(new UdtHanyoNamePrm(1));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2520));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2540));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2510));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2580));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2550));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2560));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2570));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2590));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2600));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2610));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2620));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2630));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2640));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2780));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2790));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2650));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2660));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(8230));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2680));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2730));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2700));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2710));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2720));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2740));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2770));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2760));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2750));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2690));
            hanyoNamePrm.Add(new UdtHanyoNamePrm(2870));

            // One awaited round trip returns all requested categories together. The result goes
            // into a field rather than a local, so it stays on the instance after this method
            // returns.
            udtHanyoNameRet = await this.GetHanyoNameList(hanyoNamePrm);

            // A null result ends setup with false before any control or grid is touched.
            if (udtHanyoNameRet == null)
            {
                return false;
            }

            // Every binding up to the end of this block runs under one catch that discards the
            // exception. A throw at any step leaves that control and all later ones in the block
            // without a list, while the method still goes on to the grid setup below.
            try
            {
                /*見積書（円・千円）*/
                IEnumerable<UdtHanyoNameRet> mitsumoriShoshikiHanyoName =
                BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    1);

                // When mstSeteiFlg is false, the category 1 names are first passed with
                // ioBukenSeteiDetail to ReplaceHanyoNameList before binding. When it is true, the
                // lookup result is bound as returned.
                if (mstSeteiFlg == false)
                {
                    // 汎用名称、表示桁数名称
                    HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(mitsumoriShoshikiHanyoName, ioBukenSeteiDetail);
                }

                // The sequence is bound directly, so the control shows the category 1 names after
                // any replacement done just above.
                mitsumoriShoshiki.ItemsSource = mitsumoriShoshikiHanyoName;

                /*型明細*/
                IEnumerable<UdtHanyoNameRet> keisenOutIenumRet =
                    BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                       2520, true);

                keisenOutType.ItemsSource = keisenOutIenumRet;

                // keisenOutType and keisenInType each get their own lookup of category 2520, with
                // true passed, rather than one shared sequence.
                IEnumerable<UdtHanyoNameRet> keisenInIenumRet =
                    BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                        2520, true);

                keisenInType.ItemsSource = keisenInIenumRet;

                /*内訳フォント*/
                IEnumerable<UdtHanyoNameRet> oUchiwakePointIenumRet =
                   BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                       2540);

                oUchiwakePoint.ItemsSource = oUchiwakePointIenumRet;

                IEnumerable<UdtHanyoNameRet> uchiwakePointIenumRet =
                    BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                        2540);

                uchiwakePoint.ItemsSource = uchiwakePointIenumRet;

                /*見積書設定*/
                IEnumerable<UdtHanyoNameRet> kagamiTypeIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2510);

                kagamiType.ItemsSource = kagamiTypeIenumRet;

                /*鏡*/
                List<UdtHanyoNameRet> kagamiFontList = new List<UdtHanyoNameRet>();
                // A blank first entry is put ahead of the category 2580 names, so kagamiFont
                // offers an empty choice; its HANYO_MEISHO_KBN is null and HANYO_NM is empty. The
                // other controls bound to 2580 in this block get no such entry.
                kagamiFontList.Add(new UdtHanyoNameRet()
                {
                    CATEGORY_NO = 2580,
                    HANYO_MEISHO_KBN = null,
                    HEADER_FLG = false,
                    HANYO_NM = "",
                    DISP_NO = 0
                });
                foreach (UdtHanyoNameRet hanyoNameRet in
                    BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet, 2580))
                {
                    kagamiFontList.Add(hanyoNameRet);
                }
                kagamiFont.ItemsSource = kagamiFontList;

                /*横書*/
                IEnumerable<UdtHanyoNameRet> yokoshoFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                yokoshoFont.ItemsSource = yokoshoFontIenumRet;

                /*印刷時に表示する明細*/
                IEnumerable<UdtHanyoNameRet> hyoshiPrtIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2580);
                // hyoshiPrt is bound to the 2580 names here, but the last step of the method sets
                // its ItemsSource again to hyoshiList, and that later value is the one that stays.
                hyoshiPrt.ItemsSource = hyoshiPrtIenumRet;

                /*表題項目*/
                IEnumerable<UdtHanyoNameRet> headTitleIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2550);
                headTitle.ItemsSource = headTitleIenumRet;

                /*日付会社項目*/
                IEnumerable<UdtHanyoNameRet> dateSyameiIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2560);

                List<UdtHanyoNameRet> dateSyameiRet = new List<UdtHanyoNameRet>();
                // The placeholder here is a default-constructed UdtHanyoNameRet, unlike the
                // kagamiFont one whose fields are set explicitly, so its fields hold the type's
                // defaults.
                dateSyameiRet.Add(new UdtHanyoNameRet());
                foreach (UdtHanyoNameRet hanyoNameRet in dateSyameiIenumRet)
                {
                    dateSyameiRet.Add(hanyoNameRet);
                }

                dateSyamei.ItemsSource = dateSyameiRet;

                /*内訳項目*/
                IEnumerable<UdtHanyoNameRet> uchiInjiIchiIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2540);
                uchiInjiIchi.ItemsSource = uchiInjiIchiIenumRet;

                /*日付*/
                IEnumerable<UdtHanyoNameRet> dateSetIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2570);
                dateSet.ItemsSource = dateSetIenumRet;

                /*表題*/
                IEnumerable<UdtHanyoNameRet> headFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                headFont.ItemsSource = headFontIenumRet;

                /*見出し*/
                IEnumerable<UdtHanyoNameRet> colNameFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                colNameFont.ItemsSource = colNameFontIenumRet;

                /*内訳*/
                IEnumerable<UdtHanyoNameRet> coUchiwakeFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                coUchiwakeFont.ItemsSource = coUchiwakeFontIenumRet;

                /*コメント*/
                IEnumerable<UdtHanyoNameRet> commentFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2580);
                commentFont.ItemsSource = commentFontIenumRet;

                /*明細*/
                IEnumerable<UdtHanyoNameRet> meisaiFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2580);
                meisaiFont.ItemsSource = meisaiFontIenumRet;

                /*次項目*/
                IEnumerable<UdtHanyoNameRet> keiFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                keiFont.ItemsSource = keiFontIenumRet;

                /*小計左*/
                IEnumerable<UdtHanyoNameRet> leftFooterIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2590, true);
                // leftFooter, midFooter and rightFooter each receive a separate lookup of category
                // 2590 with true passed, so none of them shares a sequence object with another.
                leftFooter.ItemsSource = leftFooterIenumRet;

                /*小計中*/
                IEnumerable<UdtHanyoNameRet> midFooterIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2590, true);
                midFooter.ItemsSource = midFooterIenumRet;

                /*小計右*/
                IEnumerable<UdtHanyoNameRet> rightFooterIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2590, true);
                rightFooter.ItemsSource = rightFooterIenumRet;

                /*コードフォント*/
                IEnumerable<UdtHanyoNameRet> footerFontIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                    2580);
                footerFont.ItemsSource = footerFontIenumRet;

                /*改ページ→見積書*/
                IEnumerable<UdtHanyoNameRet> kaipageIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2620);
                pageType.ItemsSource = kaipageIenumRet;

                /*連動*/
                IEnumerable<UdtHanyoNameRet> rendoSelectIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2630);
                rendoSelect.ItemsSource = rendoSelectIenumRet;

                /*単位*/
                IEnumerable<UdtHanyoNameRet> taniIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2640);
                tani.ItemsSource = taniIenumRet;

                /*使用中の単位*/
                IEnumerable<UdtHanyoNameRet> tsukaTaniIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2780);
                tsukaTaniPrt.ItemsSource = tsukaTaniIenumRet;

                /*減表示*/
                IEnumerable<UdtHanyoNameRet> minusDispIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2790);
                minusDisp.ItemsSource = minusDispIenumRet;

                /*0円以下*/
                IEnumerable<UdtHanyoNameRet> syosuZeroIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2650, true);
                syosuZeroPrt.ItemsSource = syosuZeroIenumRet;

                /*見積書の番地種別区分*/
                GcSpreadGrid uchSp = (GcSpreadGrid)this.uchiwakeKigoSp;
                // Column 1 of uchiwakeKigoSp becomes a combo box over bangoTypeMst, where cells
                // show BANGO_TITLE_NM and store BANGO_TYPE_KBN as the selected value.
                ComboBoxCellType cmbTypeuch = new ComboBoxCellType();
                cmbTypeuch.ItemsSource = misumoriPrintSeteiData.bangoTypeMst;
                cmbTypeuch.ContentPath = "BANGO_TITLE_NM";
                cmbTypeuch.SelectedValuePath = "BANGO_TYPE_KBN";
                uchSp.Columns[1].CellType = cmbTypeuch;

                /*撮取単位*/
                IEnumerable<UdtHanyoNameRet> dai1KaisoBukkenNmIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                   2660);
                dai1KaisoBukkenNmPrt.ItemsSource = dai1KaisoBukkenNmIenumRet;

                IEnumerable<UdtHanyoNameRet> dai1OdojoHosokuNameIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2690);
                okeiHyogenType.ItemsSource = dai1OdojoHosokuNameIenumRet;

                IEnumerable<UdtHanyoNameRet> dai1OdojoTaniSuIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2680);
                oDojoTani.ItemsSource = dai1OdojoTaniSuIenumRet;
                // oDojoTani and udojoTani each get their own lookup of 2680. mDojoName,
                // mDojoTekiyo and mDojoTani below use the same category through further separate
                // lookups.
                IEnumerable<UdtHanyoNameRet> udojoTaniIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2680);
                udojoTani.ItemsSource = udojoTaniIenumRet;

                IEnumerable<UdtHanyoNameRet> dai1ShohizeiSuIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2730);
                ukeiHyogenType.ItemsSource = dai1ShohizeiSuIenumRet;

                /*消費税*/
                IEnumerable<UdtHanyoNameRet> dai1ShohizeiIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2700);
                mSikyuhinPrt.ItemsSource = dai1ShohizeiIenumRet;

                /*表現方法*/
                IEnumerable<UdtHanyoNameRet> dai1OdojoShiyoJiki1IenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2730);
                // mkeiHyogenType and bkeiHyogenType share one sequence object, whereas
                // ukeiHyogenType above got its own lookup of the same category 2730.
                mkeiHyogenType.ItemsSource = dai1OdojoShiyoJiki1IenumRet;
                bkeiHyogenType.ItemsSource = dai1OdojoShiyoJiki1IenumRet;

                IEnumerable<UdtHanyoNameRet> dai1KeisanTaishoIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2740);
                mSubTotalAfter.ItemsSource = dai1KeisanTaishoIenumRet;

                /*項目置換（項目名）*/
                IEnumerable<UdtHanyoNameRet> busName = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2680);
                mDojoName.ItemsSource = busName;

                /*項目置換（摘要）*/
                IEnumerable<UdtHanyoNameRet> busTekiyo = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2680);
                mDojoTekiyo.ItemsSource = busTekiyo;

                /*項目置換（仕様）*/
                IEnumerable<UdtHanyoNameRet> busBui = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2710);
                mDojoBui.ItemsSource = busBui;

                /*項目置換（単位）*/
                IEnumerable<UdtHanyoNameRet> busTani = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2680);
                mDojoTani.ItemsSource = busTani;

                /*備考欄の建値の表示*/
                IEnumerable<UdtHanyoNameRet> bikoKentikuIenumRet = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(udtHanyoNameRet,
                2770);
                bikoKentiku.ItemsSource = bikoKentikuIenumRet;

                // Only under the ESCOMPASS_WITH_BUSHIN option code do the four H controls get
                // lists. They reuse the sequence objects already bound to mDojoName, mDojoTekiyo,
                // mDojoBui and mDojoTani instead of new lookups.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_WITH_BUSHIN)
                {
                    mDojoNameH.ItemsSource = busName;
                    mDojoTekiyoH.ItemsSource = busTekiyo;
                    mDojoBuiH.ItemsSource = busBui;
                    mDojoTaniH.ItemsSource = busTani;
                }
            }
            catch (Exception)
            {
            }

            // The grid setup from here on lies outside the try block, so an exception raised here
            // reaches the caller.
            GcSpreadGrid spSet = (GcSpreadGrid)this.syosikiSettei;
            SelectRadioList _SelectRadioList = new SelectRadioList();
            RadioGroupCellType s = new RadioGroupCellType();
            // Column 0 of syosikiSettei becomes a radio group over a new SelectRadioList, which
            // shows each item's Caption and stores its Selected value.
            s.ItemsSource = _SelectRadioList;
            s.SelectedValuePath = "Selected";
            s.DisplayMemberPath = "Caption";
            spSet.Columns[0].CellType = s;

            ComboBoxCellType cmbType = new ComboBoxCellType();
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_ONLY)
            {
                List<UdtMstPrintTemplate> _list = new List<UdtMstPrintTemplate>();
                foreach (UdtMstPrintTemplate prn in misumoriPrintSeteiData.templateInf)
                {
                    // Under the ESCOMPASS_ONLY option code, the loop collects into _list the
                    // templates whose TEMPLATE_KBN is 6, 7, 8 or 9. For example, templates of
                    // kinds 3, 6 and 9 leave two entries.
                    if (prn.TEMPLATE_KBN == 6 ||
                        prn.TEMPLATE_KBN == 7 ||
                        prn.TEMPLATE_KBN == 8 ||
                        prn.TEMPLATE_KBN == 9)
                    {
                        _list.Add(prn);
                    }
                }
                cmbType.ItemsSource = _list;
            }
            else
            {
                // For any other option code, mstPrintSeteiList is taken from
                // misumoriPrintSeteiData.printsetei; the ESCOMPASS_ONLY branch leaves that field
                // unchanged.
                mstPrintSeteiList = misumoriPrintSeteiData.printsetei;
            }

            cmbType.ItemsSource = misumoriPrintSeteiData.templateInf;
            // Column 2 of syosikiSettei gets the combo box cell type built above.
            spSet.Columns[2].CellType = cmbType;

            /*改ページ→見出し・表題*/
            List<UdtHanyoNameRet> hyoshiList = new List<UdtHanyoNameRet>();
            // The hyoshi list is loaded only when mstSeteiFlg is false. Otherwise hyoshiList stays
            // empty, and hyoshiPrt ends with no entries at all.
            if (mstSeteiFlg == false)
            {
                //一覧取得
                IEnumerable<UdtIOHyoshiList> rethyoshi = await GetHyoshiList(bukenNo.Value);

                // A null result from GetHyoshiList becomes an empty sequence, so the loop adds
                // nothing and the list holds only the blank entry.
                ioHyoshiList = rethyoshi ?? Enumerable.Empty<UdtIOHyoshiList>();

                //一覧画面表示
                hyoshiList.Add(new UdtHanyoNameRet());
                // The blank first entry just added gets -1 as its key instead of the default the
                // type would give it.
                hyoshiList.FirstOrDefault().HANYO_MEISHO_KBN = -1;
                // Select pairs each item with its zero-based position i, so the display text can
                // number rows starting from 1.
                foreach (var v in ioHyoshiList.Select((v, i) => new { v, i }))
                {
                    UdtHanyoNameRet Name = new UdtHanyoNameRet();
                    // The key stored for each row is HYOSHI_NO's Value cast to int.
                    Name.HANYO_MEISHO_KBN = (int)v.v.HYOSHI_NO.Value;
                    // The text joins the row number and KAIHANTEI_FLG, each padded to two digits,
                    // then HYOSHI_NM, separated by spaces. For the first item with KAIHANTEI_FLG 1
                    // and HYOSHI_NM ABC, the text is "01 01 ABC"; the twelfth item would start
                    // with "12".
                    Name.HANYO_NM = String.Format("{0:D2}", v.i + 1) + " " + String.Format("{0:D2}", v.v.KAIHANTEI_FLG) + " " + v.v.HYOSHI_NM;
                    hyoshiList.Add(Name);
                }

            }
            // This assignment replaces the 2580 list bound to hyoshiPrt inside the try block.
            hyoshiPrt.ItemsSource = hyoshiList;
            // True is returned whenever the name lookup was non-null, whether or not every binding
            // in the try block completed.
            return true;
        }
        #endregion メソッド
    }
}
