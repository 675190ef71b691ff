/*
 * Builds the option lists for this comparison screen's combo boxes from the web service result
 * held in retData, and then binds each combo box to its list. Most lists are cut out of the single
 * retData.HanyoNameList by HanyoNameUtility.GetHanyoNameList, with a different numeric code for
 * each list. The branch, generation, submission-rate and user lists come straight from their own
 * retData collections. Each list is first stored on viewModel and then assigned as a control's
 * ItemsSource, and several controls share one list instance. The method needs viewModel to be set
 * before it is called, and it does nothing when retData has not been loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        private VmGaiyoBunsekiHikaku viewModel { get; set; }

        /// <summary>
        /// MWebサービス戻り値
        /// </summary>
        private WsGaiyoBunsekiHikaku retData { get; set; }

        /// <summary>
        /// 画面に表示するコンボボックの初期データを作成します
        /// </summary>
        private void createCombData()
        {
            // With no web service result there is nothing to build, so every view model list stays
            // as it was and no combo box gets an ItemsSource from this method.
            if (retData== null)
            {
                return;
            }

            //見積区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.MitsumorikiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 4140, false));

            //着工年月日表記区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.ChakoNengapiHyogenKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 330, false));

            //完成年月日表記区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KanseiNengapiHyogenKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 350, false));

            //建築主区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KenchikunushiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 4160, false));

            //設計事務所区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.Sekei_jimushoKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 920, false));

            //建築地区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KenchikuchiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8080, false));

            //工事種別区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KojiShubetsuKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8090, false));

            //設計区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.SekeiKbnListNm, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 910, false));

            //作業状況
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.SagyojokyoKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8100, false));

            //杭工種別
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KuikoShubetsuKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8110, false));

            //外部グレード
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.GaibuGradeKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8120, false));

            //内部グレード
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.NaibuGradeKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8130, false));

            //精概算
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.SeigaisanKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8140, false));

            //入札方式
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.NyusatsuHoshikiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8150, false));

            //入札形式
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.NyusatsuKeishikiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8160, false));

            //官民区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KanminKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8170, false));

            //設備工事区分
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.SetsubiKojiKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8210, false));

            //JV
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.jvKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 300, false));

            //建物用途
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.TatemonoYotoKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 440, false));

            //機能
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KinoKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 490, false));

            //構造
            viewModel.AddRange<UdtHanyoNameRet>(viewModel.KozoKbnList, HanyoNameUtility.GetHanyoNameList(retData.HanyoNameList, 8200, false));

            //支店
            viewModel.AddRange<UdtReadShitenListRet>(viewModel.ShitenList, retData.ShitenList);

            // This keeps only the generation rows whose DELETE_FLG is false and orders them by
            // DISP_NO. For example, rows with (DISP_NO 2, not deleted), (DISP_NO 1, deleted) and
            // (DISP_NO 3, not deleted) give a two-item list ordered 2, 3. retData.SedaiKanriList
            // must be non-null here, because Where is called on it directly.
            viewModel.MasterGenerationComboData = retData.SedaiKanriList.Where(x => x.DELETE_FLG == false).OrderBy(y => y.DISP_NO).ToList();

            // This is the full generation list with no delete filter. The list is cleared and
            // refilled further down before ioSedaiKanriNo is bound, so the control does not show
            // these entries.
            viewModel.AddRange<UdtMstSedaiKanri>(viewModel.SedaiKanriList, retData.SedaiKanriList);    //世代管理番号ComboData

            // The submission-rate generation entries come from retData.TeiKakeritsuList and are
            // later bound to ioTeishutsuKakeritsuNo.
            viewModel.AddRange<UdtSedaiRet>(viewModel.TeiKakeritsuSedaiList, retData.TeiKakeritsuList); //提出係数ComboData

            // This one user list is the source for all eight staff combo boxes bound at the end.
            viewModel.AddRange<UdtReadUserListRet>(viewModel.UserList, retData.UserList);  // 担当者ComboData

            /** コンボボックスに値をセットする　ここから　**/
            ioMitsumoriKbn.ItemsSource = viewModel.MitsumorikiKbnList;
            // The From and To controls for start date notation are given the same collection
            // instance, so both always offer identical choices.
            ioChakouHyogenFrom.ItemsSource = viewModel.ChakoNengapiHyogenKbnList;
            ioChakouHyogenTo.ItemsSource = viewModel.ChakoNengapiHyogenKbnList;
            // The completion date notation pair shares one collection in the same way as the start
            // date pair above.
            ioKanseiHyogenFrom.ItemsSource = viewModel.KanseiNengapiHyogenKbnList;
            ioKanseiHyogenTo.ItemsSource = viewModel.KanseiNengapiHyogenKbnList;
            ioKenchikunushiNw.ItemsSource = viewModel.KenchikunushiKbnList;
            ioSekeiJimushoNm.ItemsSource = viewModel.Sekei_jimushoKbnList;
            ioKenchikuchi.ItemsSource = viewModel.KenchikuchiKbnList;
            ioKojiShubetsu.ItemsSource = viewModel.KojiShubetsuKbnList;
            ioSekeiKbn.ItemsSource = viewModel.SekeiKbnListNm;
            ioSagyojoho.ItemsSource = viewModel.SagyojokyoKbnList;
            ioKuikoSyubetsu.ItemsSource = viewModel.KuikoShubetsuKbnList;
            ioGaibuGrade.ItemsSource = viewModel.GaibuGradeKbnList;
            ioNaibuGrade.ItemsSource = viewModel.NaibuGradeKbnList;
            ioSeigaisan.ItemsSource = viewModel.SeigaisanKbnList;
            ioNyusatsuHoshiki.ItemsSource = viewModel.NyusatsuHoshikiKbnList;
            ioNyusatsuKeishiki.ItemsSource = viewModel.NyusatsuKeishikiKbnList;
            ioKanminKbn.ItemsSource = viewModel.KanminKbnList;
            ioSetsubiKoji.ItemsSource = viewModel.SetsubiKojiKbnList;
            ioJVKbn.ItemsSource = viewModel.jvKbnList;

            // Building use, function and structure are bound after the general category boxes.
            // Their lists were filled from their own codes above.
            ioTatemonoYoto.ItemsSource = viewModel.TatemonoYotoKbnList;
            ioKinou.ItemsSource = viewModel.KinoKbnList;
            // All three structure combo boxes point at the single KozoKbnList instance rather than
            // at separate copies.
            ioKozo1.ItemsSource = viewModel.KozoKbnList;
            ioKozo2.ItemsSource = viewModel.KozoKbnList;
            ioKozo3.ItemsSource = viewModel.KozoKbnList;

            // The branch combo is bound to the ShitenList taken directly from the service result,
            // not to a HanyoNameList subset.
            ioShitenCd.ItemsSource = viewModel.ShitenList;

            // 世代管理をクリアしてから画面に表示する
            viewModel.SedaiKanriList.Clear();
            // Clearing first makes sure the list holds only the result of QueryComboData, not the
            // unfiltered rows added earlier. The query is driven by the current search conditions'
            // SHITEN_CD and MITSUMORIKI_KBN, so the generations shown depend on the branch and
            // estimate category already set when this method runs.
            viewModel.AddRange<UdtMstSedaiKanri>(viewModel.SedaiKanriList, viewModel.QueryComboData(viewModel.SearchConditions.SHITEN_CD, viewModel.SearchConditions.MITSUMORIKI_KBN)); //世代管理

            // The control is bound to the same collection instance that was just cleared and
            // refilled, so any later refill of viewModel.SedaiKanriList is done against this bound
            // list.
            ioSedaiKanriNo.ItemsSource = viewModel.SedaiKanriList;
            ioTeishutsuKakeritsuNo.ItemsSource = viewModel.TeiKakeritsuSedaiList;

            // Project staff 1 to 3 and the building, electrical, air-conditioning, sanitary and
            // other staff boxes all share viewModel.UserList, so they offer the same people.
            ioProjectTanto1.ItemsSource = viewModel.UserList;
            ioProjectTanto2.ItemsSource = viewModel.UserList;
            ioProjectTanto3.ItemsSource = viewModel.UserList;
            ioKenchikuTanto.ItemsSource = viewModel.UserList;
            ioDenkiTanto.ItemsSource = viewModel.UserList;
            ioKuchouTanto.ItemsSource = viewModel.UserList;
            ioEiseiTanto.ItemsSource = viewModel.UserList;
            ioSonotaTanto.ItemsSource = viewModel.UserList;

            /**　コンボボックスに値をセットする　ここまで　**/
        }
    }
}
