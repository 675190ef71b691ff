/*
 * Copies, deletes and refreshes print format settings held in misumoriPrintSeteiData, keeping its
 * header list (printsetei) and the detail, kaiso, biko and ishiki lists in step by SHOSHIKI_NO. A
 * copy takes the number in kariMitsumoriNo, which is then decremented so each copy gets its own
 * number. A delete marks a header whose number is above -1 as DATA_DEL, drops one at -1 or below
 * outright, and removes the format's rows from the other lists in both cases. Both handlers
 * rebuild mstPrintSeteiList without DATA_DEL rows and select a format through choiceShosikiSettei.
 * The range handler enables and checks the layout checkboxes, then applies overrides for in-house
 * formats and the application's option code.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class G010_010_MitsumoriShoshiki : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region コピーをクリック
        private void copy_Click(object sender, RoutedEventArgs e)
        {
            keep_SentakuMitsumoriNo();
            // When choiceShoshikiNo is null or matches no header, FirstOrDefault gives null and
            // the copy starts from a blank UdtMstPrintSetei.
            var IsShoshikiSettei = CommonUtility.DeepCopy(misumoriPrintSeteiData.printsetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo).FirstOrDefault());
            
            if (IsShoshikiSettei == null)
            {
                IsShoshikiSettei = new UdtMstPrintSetei();
            }

            // The copy is tagged DATA_INS and takes kariMitsumoriNo as its number. delete_Click
            // removes a format numbered -1 or below outright rather than marking it.
            IsShoshikiSettei.UPDATE_CD = DATA_INS;
            IsShoshikiSettei.SHOSHIKI_NO = kariMitsumoriNo;

            if (IsShoshikiSettei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // SHOSHIKI_NO is rewritten on the items DeepCopy returns before they are appended,
                // so the copied rows point at the new number.
                var printDeatilList = CommonUtility.DeepCopy(misumoriPrintSeteiData.printSeteiDatail.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo));
                // The collection is turned into a list, extended and assigned back, so the
                // property ends up holding the longer list.
                var list = misumoriPrintSeteiData.printSeteiDatail.ToList();

                foreach (var items in printDeatilList)
                {
                    items.SHOSHIKI_NO = kariMitsumoriNo;
                    list.Add(items);
                }

                misumoriPrintSeteiData.printSeteiDatail = list;
            }

            // The kaiso, biko and ishiki rows are copied whatever the flag is. Zero matches leave
            // each list unchanged.
            var printKaisoList = CommonUtility.DeepCopy(misumoriPrintSeteiData.printKaisoSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo));
            {
                var list = misumoriPrintSeteiData.printKaisoSetei.ToList();
                foreach (var items in printKaisoList)
                {
                    items.SHOSHIKI_NO = kariMitsumoriNo;
                    list.Add(items);
                }
                misumoriPrintSeteiData.printKaisoSetei = list;
            }
            var printBikoList = CommonUtility.DeepCopy(misumoriPrintSeteiData.printBikoSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo));
            {
                var list = misumoriPrintSeteiData.printBikoSetei.ToList();
                foreach (var items in printBikoList)
                {
                    items.SHOSHIKI_NO = kariMitsumoriNo;
                    list.Add(items);
                }
                misumoriPrintSeteiData.printBikoSetei = list;
            }
            var printIshikiList = CommonUtility.DeepCopy(misumoriPrintSeteiData.printIshikiSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo));
            {
                var list = misumoriPrintSeteiData.printIshikiSetei.ToList();
                foreach (var items in printIshikiList)
                {
                    items.SHOSHIKI_NO = kariMitsumoriNo;
                    list.Add(items);
                }
                misumoriPrintSeteiData.printIshikiSetei = list;
            }

            // The header is appended only after its rows, so every list holds the new number when
            // the header list is reassigned.
            var IsShoshikiSetei = misumoriPrintSeteiData.printsetei.ToList();
            IsShoshikiSetei.Add(IsShoshikiSettei);
            misumoriPrintSeteiData.printsetei = IsShoshikiSetei;

            // The selection flag is cleared on every header, including the new copy and any marked
            // DATA_DEL.
            foreach (var items in misumoriPrintSeteiData.printsetei)
            {
                items.SENTAKU_FLG = false;
            }

            this.mstPrintSeteiList = misumoriPrintSeteiData.printsetei.Where(x => x.UPDATE_CD != DATA_DEL);
            // The new copy becomes the chosen format before the counter moves on.
            this.choiceShosikiSettei(this.kariMitsumoriNo);
            // If kariMitsumoriNo is -1, this copy is -1 and the next copy becomes -2, so numbers
            // of unsaved copies never repeat.
            this.kariMitsumoriNo--;
        }
        #endregion

        #region 削除をクリック
        /// <summary>
        /// 帳票設定データ削除を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delete_Click(object sender, RoutedEventArgs e)
        {
            // The dialog defaults to No, so closing it or pressing Enter cancels the delete.
            if (MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.QG010_102, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.No)
            {
                return;
            }

            var v = misumoriPrintSeteiData.printsetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo).FirstOrDefault();
            // After the last format is deleted no format is chosen, so there is nothing to delete.
            if (v == null)
            {
                return;
            }

            #region 帳票設定
            // データ削除
            if (this.choiceShoshikiNo > -1)
            {
                v.UPDATE_CD = DATA_DEL;
            }
            else
            {
                // A header at -1 or below is removed outright. v still holds it, so its flag can
                // be read below.
                var list = misumoriPrintSeteiData.printsetei.ToList();
                list.RemoveAll(s => s.SHOSHIKI_NO == choiceShoshikiNo);
                misumoriPrintSeteiData.printsetei = list;
            }
            #endregion

            #region  帳票設定詳細
            // Detail rows are removed for in-house formats whether the header was marked or
            // removed.
            if (v.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // Where reads the collection held by the property at this moment. RemoveAll works
                // on the separate list from ToList, so removals do not change the sequence being
                // walked.
                var delList = misumoriPrintSeteiData.printSeteiDatail.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo);
                var list = misumoriPrintSeteiData.printSeteiDatail.ToList();
                foreach (var items in delList)
                {
                    // Every list entry equal under == to a matched row is removed. The list is
                    // assigned back once the loop ends.
                    list.RemoveAll(s => s == items);
                }
                misumoriPrintSeteiData.printSeteiDatail = list;
            }
            #endregion

            #region 階層設定
            // The kaiso, biko and ishiki rows of the format are removed the same way, with no flag
            // check.
            var printKaisoList = misumoriPrintSeteiData.printKaisoSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo);
            {
                var list = misumoriPrintSeteiData.printKaisoSetei.ToList();
                foreach (var items in printKaisoList)
                {
                    list.RemoveAll(s => s == items);
                }
                misumoriPrintSeteiData.printKaisoSetei = list;
            }
            #endregion

            #region 備考設定
            var printBikoList = misumoriPrintSeteiData.printBikoSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo);
            {
                var list = misumoriPrintSeteiData.printBikoSetei.ToList();
                foreach (var items in printBikoList)
                {
                    list.RemoveAll(s => s == items);
                }
                misumoriPrintSeteiData.printBikoSetei = list;
            }
            #endregion

            #region 一式設定
            var printIshikiList = misumoriPrintSeteiData.printIshikiSetei.Where(x => x.SHOSHIKI_NO == choiceShoshikiNo);
            {
                var list = misumoriPrintSeteiData.printIshikiSetei.ToList();
                foreach (var items in printIshikiList)
                {
                    list.RemoveAll(s => s == items);
                }
                misumoriPrintSeteiData.printIshikiSetei = list;
            }
            #endregion

            // Headers marked DATA_DEL are left out, so the selector shows only live formats.
            var printSeteiList = misumoriPrintSeteiData.printsetei.Where(x => x.UPDATE_CD != DATA_DEL);
            this.mstPrintSeteiList= printSeteiList;

            // The deleted format keeps no rows: the list is set while the change handler is detached.
            this.syosikiSettei.SelectionChanged -= this.syosikiSettei_SelectionChanged;
            this.syosikiSettei.ItemsSource = mstPrintSeteiList;
            this.syosikiSettei.SelectionChanged += this.syosikiSettei_SelectionChanged;
            
            // The choice is cleared first, so it stays null when no live format remains.
            this.choiceShoshikiNo = null;

            // If every format has been deleted, FirstOrDefault returns null and no format is chosen.
            var firstSetei = this.mstPrintSeteiList.FirstOrDefault();
            if (firstSetei != null)
            {
                // The first remaining format becomes the chosen one.
                choiceShosikiSettei(firstSetei.SHOSHIKI_NO);
            }
        }
        #endregion

        #region 個別範囲 選択変更
        /// <summary>
        /// 個別範囲で全てまたはページ範囲指定が選択されたら帳票構成のチェックをすべてONしてdisableにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kobetsuHaniSitei_CheckChanged(object sender, RoutedEventArgs e)
        {
            // For all-range or page-range printing, all six layout checkboxes are forced on and
            // locked.
            if (this.kobetsuHaniAll.IsChecked == true || this.pageHaniSitei.IsChecked == true)
            {
                this.kagamiPrt.IsChecked = true;
                this.kagamiPrt.IsEnabled = false;
                this.yokoPrt.IsChecked = true;
                this.yokoPrt.IsEnabled = false;

                this.oUchiwake.IsChecked = true;
                this.oUchiwake.IsEnabled = false;
                this.uchiwake.IsChecked = true;
                this.uchiwake.IsEnabled = false;
                this.meisai.IsChecked = true;
                this.meisai.IsEnabled = false;
                this.bessiMeisai.IsChecked = true;
                this.bessiMeisai.IsEnabled = false;
            }
            else if(this.kobetsuHaniSitei.IsChecked == true)
            {
                // For individual range, the six checkboxes are unlocked and keep whatever checked
                // state they had.
                this.kagamiPrt.IsEnabled = true;
                this.yokoPrt.IsEnabled = true;
                this.oUchiwake.IsEnabled = true;
                this.uchiwake.IsEnabled = true;
                this.meisai.IsEnabled = true;
                this.bessiMeisai.IsEnabled = true;
            }

            // 社内管理帳票
            if (mstPrintSetei.SHANAI_KANRI_CHOHYO_FLG == true)
            {
                // For an in-house format, kagamiPrt and yokoPrt end up off and locked whichever
                // range is chosen, overriding the steps above.
                this.kagamiPrt.IsChecked = false;
                this.kagamiPrt.IsEnabled = false;
                this.yokoPrt.IsChecked = false;
                this.yokoPrt.IsEnabled = false;
            }

            if (this.pageHaniSitei.IsChecked == true)
            {
                this.prtPageSetG.IsEnabled = true;
            }

            if (this.kobetsuHaniAll.IsChecked == true || this.kobetsuHaniSitei.IsChecked == true)
            {
                this.prtPageSetG.IsEnabled = false;
            }

            // The option code is applied last, so it overrides the range and in-house settings.
            // Other option codes change nothing here.
            switch (((App)Application.Current).OptionCode)
            {
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.GC_DRASATOR_ESC:
                    this.kagamiPrt.IsChecked = false;
                    this.kagamiPrt.IsEnabled = false;
                    this.yokoPrt.IsChecked = false;
                    this.yokoPrt.IsEnabled = false;
                    break;
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.GARNOREX:
                    // GARNOREX locks only kagamiPrt, and yokoPrt keeps the state set above.
                    this.kagamiPrt.IsChecked = false;
                    this.kagamiPrt.IsEnabled = false;
                    break;
            }
        }
        #endregion

    }
}
