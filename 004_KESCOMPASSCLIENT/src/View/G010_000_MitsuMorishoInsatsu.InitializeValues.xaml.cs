/*
 * Sets up the estimate print-settings window from loaded print-setting data, and updates it when
 * the user picks another form. InitializeValues copies the first cover record and builds the page
 * list with every entry selected. It picks default radio buttons by option code, then works out a
 * form number, passes it to Proc_syosikiSentaku and sets the form combo box, which can raise
 * syosikiSentaku_SelectionChanged. For Bc3Code the layout index is set again afterwards, so the
 * value from IsTeiBuken_DALRIVO is the one that stays.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System.Threading.Tasks;
using static K_ESCOMPASS_CLIENT.Model.H040_ExcelFileExport;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_000_MitsuMorishoInsatsu : KXamRibbonWindow
    {

        /// <summary>
        /// Reads mitsumoriPrintSeteiData, mstPrintSetei, utiwakeNo, pjbkFlg and printTemp, so these
        /// must be loaded before it runs.
        /// </summary>
        private void InitializeValues()
        {
            choiceShoshikiNo = null;

            // 鏡
            this.mstKagami = CommonUtility.DeepCopy(mitsumoriPrintSeteiData.kagamiInf.FirstOrDefault());

            // 表紙
            this.mitsumoriYokoInf = mitsumoriPrintSeteiData.yokoshoInf.Select(x => new VmMitsumoriYokoInf()
            {
                selectflg = true,
                bukkenNo = x.BUKEN_NO,
                pageNo = x.PAGE_NO,
                title = x.YOKOSHO_TITLE,
                printflg = x.YOKOSHO_TITLE_PRT_FLG
            }).ToArray();

            // 見積書タイトル
            this.kagamiTitle.DataContext = mstKagami;

            // 表紙ページ印刷設定
            this.yokoPagePrt.ItemsSource = mitsumoriYokoInf;

            // RunDALRIVOCode and HVac start with the specified-pages option (yokoPrtShitei), and
            // every other option starts with all pages.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.RunDALRIVOCode)
            {
                yokoPrtShitei.IsChecked = true;
            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.HVac)
            {
                yokoPrtShitei.IsChecked = true;
            }
            else
            {
                yokoPrtAll.IsChecked = true;
            }

            // 印刷可能な見積書様式.
            var shoshikiNo = mitsumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).Select(x => x.SHOSHIKI_NO).FirstOrDefault();

            // For RunDALRIVOCode with pjbkFlg set, printTemp replaces the form marked SENTAKU_FLG
            // in the stored settings.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.RunDALRIVOCode && pjbkFlg)
            {
                shoshikiNo = (int)printTemp;
            }

            // For this option the form number comes only from IsTeiBuken_DALRIVO (6 when true, 5
            // when false) and ignores the stored selection and printTemp.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.Bc3Code)
            {
                dalrivo_common = new DALRIVO_common();

                if (dalrivo_common.IsTeiBuken_DALRIVO(ioProjectBukenInf.MITSUMORICODE_TXT))
                {
                    shoshikiNo = 6;
                }
                else
                {
                    shoshikiNo = 5;
                }

                // Takes the sheet-split flag from the Excel-provision row whose EXCEL_TEIKYO_NO
                // equals the form number just chosen, which is 5 or 6.
                var bunkatsuflg = mitsumoriPrintSeteiData.excelTeikyo.Where(x => x.EXCEL_TEIKYO_NO == shoshikiNo).FirstOrDefault().SHEET_BUNKATSU_FLG;

                // The flag is a nullable bool, so only true turns splitting on; both null and
                // false select bunkatsu_OFF.
                if (bunkatsuflg == true && bunkatsuflg != null)
                {
                    bunkatsu_ON.IsChecked = true;
                    bunkatsu_OFF.IsChecked = false;
                }
                else
                {
                    bunkatsu_ON.IsChecked = false;
                    bunkatsu_OFF.IsChecked = true;
                }
            }

            // Applies the form before the combo box is set. Setting SelectedValue next may raise
            // SelectionChanged, which parses the value and calls Proc_syosikiSentaku again.
            Proc_syosikiSentaku(shoshikiNo);
            syosikiSentaku.SelectedValue = shoshikiNo;

            // This runs after the form is selected so it overrides any layout index the
            // SelectionChanged handler set: index 1 when IsTeiBuken_DALRIVO is true, otherwise 0.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.Bc3Code)
            {
                // Uses the same IsTeiBuken_DALRIVO test as the form choice above, so a true result
                // pairs form 6 with index 1 and a false result pairs form 5 with index 0.
                if (dalrivo_common.IsTeiBuken_DALRIVO(ioProjectBukenInf.MITSUMORICODE_TXT))
                {
                    mitsumoriShoshiki.SelectedIndex = 1;
                }
                else
                {
                    mitsumoriShoshiki.SelectedIndex = 0;
                }
            }

            // 内訳印刷設定                                                
            if (mstPrintSetei.UCHIWAKE_HANISHITEI_KBN == 2)
            {
                // A UCHIWAKE_HANISHITEI_KBN of 2 selects printing by hierarchy and skips the
                // utiwakeNo check. Any other value lets utiwakeNo decide between all and
                // specified.
                uchiwakePrtKaisoShitei.IsChecked = true;
            }
            else
            {
                if (utiwakeNo == null)
                {
                    // 全て
                    uchiwakePrtAll.IsChecked = true;
                    // In the all case both breakdown selectors are disabled and uchiwakeflg is
                    // set. The specified case enables the selectors and leaves uchiwakeflg as it
                    // was.
                    this.uchiwakeSelect.IsEnabled = false;
                    this.uchiwakeKaisoSelect.IsEnabled = false;
                    uchiwakeflg = true;
                }
                else
                {
                    // 指定
                    uchiwakePrtShitei.IsChecked = true;
                    this.uchiwakeSelect.IsEnabled = true;
                    this.uchiwakeKaisoSelect.IsEnabled = true;
                }
            }

            // The page-selection label and field are hidden for every option, while hyoshiSelect
            // is hidden only for the ESTShopCat system type.
            this.hyoshiSelectPageLbl.Visibility = System.Windows.Visibility.Collapsed;
            this.hyoshiSelectPage.Visibility = System.Windows.Visibility.Collapsed;

            if (App.Current.SystemType == (int)ClientConstant.SystemType.ESTShopCat)
            {
                this.hyoshiSelectLbl.Visibility = System.Windows.Visibility.Collapsed;
                this.hyoshiSelect.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.RunDALRIVOCode)
            {
                // A negative SelectedIndex means the combo box holds no entry for the form number,
                // so the cover type falls back to index 1.
                if (this.syosikiSentaku.SelectedIndex < 0)
                {
                    kagamiType.SelectedIndex = 1;
                }
                else
                {
                    // Otherwise the index is DAI1_BUKEN_NM_KBN of the printsetei row with the same
                    // form number. For example, a value of 0 selects the first cover type.
                    kagamiType.SelectedIndex = mitsumoriPrintSeteiData.printsetei.Where(x => x.SHOSHIKI_NO == shoshikiNo).FirstOrDefault().DAI1_BUKEN_NM_KBN.Value;
                }
                pageInjiSeteiG.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            else if (App.Current.OptionCode == ClientConstant.OPT_CODE.HVac)
            {
                // Only the HVac option binds this settings panel to KagamiSetei_Priroza.
                insatsuSetei_priroza.DataContext = KagamiSetei_Priroza;
                return;
            }
        }

        /// <summary>
        /// 見積書選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syosikiSentaku_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // If the selected value does not parse as an integer, id stays 0 and
            // Proc_syosikiSentaku receives 0.
            int id = 0;
            if (this.syosikiSentaku.SelectedValue != null)
            {
                int.TryParse(this.syosikiSentaku.SelectedValue.ToString(), out id);
                Proc_syosikiSentaku(id);
          
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.Bc3Code)
                {
                    // For Bc3Code, forms 7, 6 and 4 map to layout index 1, and forms 3 and 5 map
                    // to index 0. Any other number leaves the current index as it is. Choosing
                    // form 4, for example, sets index 1.
                    if ((int)this.syosikiSentaku.SelectedValue == 7) //工事帳票様式（本室リニューアル工事
                    {
                        mitsumoriShoshiki.SelectedIndex = 1;
                    }
                    else if ((int)this.syosikiSentaku.SelectedValue == 6 || (int)this.syosikiSentaku.SelectedValue == 4)
                    {
                        mitsumoriShoshiki.SelectedIndex = 1;
                    }
                    else if ((int)this.syosikiSentaku.SelectedValue == 3 || (int)this.syosikiSentaku.SelectedValue == 5)
                    {
                        mitsumoriShoshiki.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // 印刷可能な見積書様式.
                int? shoshikiNo = mitsumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).Select(x => x.SHOSHIKI_NO).FirstOrDefault();
                // With nothing selected, the form falls back to the first printsetei row marked
                // SENTAKU_FLG, or to the default value when no row is marked.
                Proc_syosikiSentaku(shoshikiNo);
            }
        }
    }
}
