// Out of the build: E015_010_UchiwakeMeisaiKensaku members of another product's search (SearchVm condition lists,
// FormatUtil/VConvert, the aratan/yosan/tyoutatu/ayumi rate panels, Msg/cStatAlerMsg). Nothing in the program calls
// searchMeisai, the only caller of searchUchiMei; the program searches through GetUchiwakeSearchListAsync/
// GetMeisaiSearchListAsync (.GetUchiwakeSearchListAsync).
// setComboAsync (DataAccessUtility.GetKyotsuuBukenData, SearchVm) repeats getHanyoNameListAsync
// (.GetHanyoNameListAsync), which fills the same combos (chikanHohoList ...) from the server; firstShow (.FirstShow) calls that one.
// getUchiwakeInfData/getMeisaiInfData (SearchVm.SelectWhere*) repeat GetUchiwakeSearchListAsync/
// GetMeisaiSearchListAsync (.GetUchiwakeSearchListAsync), which Search (.Search) and SearchButton_Click (.SearchButtonClick) call in their place.
// getHanyoNameListAsync (SearchVm.GetHanyoNameAsync) and another getHanyoNameListAsync(kbnMeiList)
// (ClientUtility.CreateUri, WSHANYOMEISHO) repeat getHanyoNameListAsync(kbnMeiList) of .GetHanyoNameListAsync, which
// asks Z010_HanyoName.svc/GetHanyoNameList. GetBuiCd (geneDA) repeats getMasterKbn (.GetHanyoNameListAsync), which the
// detail search (.ReplaceSearch) calls; getSedaiKanriDetailMaster (DBCommonFunction) repeats
// GetMstSedaiKanriDetailList (.SetTankaJido); getMeisaiKaiInfo/checkMitsumoriKai here repeat those of .GetKaiInfo.
using BRATEFEN.Utility;
using BRATEFEN;
using GC_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows;
using System;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// 内訳検索処理
        /// </summary>
        /// <param name="ResMsgFlg"></param>
        /// <returns></returns>
        async Task<bool> searchMeisai(bool ResMsgFlg)
        {
            // ret keeps this initial true when the NO_UPDATE case skips the search, so an
            // unchanged search with existing results still ends in success.
            bool? ret = true;
            // If chkSearchNum reports false, the method returns before the estimate is saved or
            // any result is cleared.
            if (!chkSearchNum())
            {
                return false;
            }
            // These four values collect at most one dialog, shown after the switch; an empty
            // messageStr means no dialog is shown and the call counts as a success.
            String messageStr = string.Empty;
            String captionStr = string.Empty;
            MessageBoxButton button = MessageBoxButton.OK;
            MessageBoxImage icon = MessageBoxImage.None;
            
            // TAISHO_KAISO 0 selects the branch that checks uchiSearchRet for earlier hits; any
            // other value checks meiSearchRet. Apart from that list, the two branches do the same
            // steps.
            if (this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                // The estimate is saved (or left unchanged) before searching, and the
                // UPDATE_RESULT returned decides whether a new search is needed.
                switch (await MitPanel.UpdateMitsumori(false))
                {
                    // After a save, the search always runs again, because earlier hits may no
                    // longer match the saved data.
                    case UPDATE_RESULT.UPDATE:
                        ret = await searchUchiMei();
                        if (ret == null)
                        {
                            // Earlier hits are cleared so that stale rows are not left on screen
                            // next to the "nothing searched" message.
                            this.searchKekaClear();
                            // When ResMsgFlg is false, no message is set, so the method goes on to
                            // reset JokenChangeFlg and return true even though the results were
                            // cleared.
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Information;
                            }
                        }
                        else if (ret == false)
                        {
                            // On a failed search the results are also cleared; with ResMsgFlg the
                            // caption is DLG_SEARCH_ERROR and the icon is Hand instead of
                            // Information.
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Hand;
                            }
                        }
                        break;
                    // Cancel or error from UpdateMitsumori returns false at once: no search runs,
                    // no dialog appears, and JokenChangeFlg keeps its value.
                    case UPDATE_RESULT.CANCEL:
                    case UPDATE_RESULT.ERROR:
                        return false;
                    case UPDATE_RESULT.NO_UPDATE:
                        // Without a save, the search is repeated only if there are no earlier hits
                        // or the conditions changed; for example, with 5 earlier hits and
                        // JokenChangeFlg false, nothing is searched and true is returned.
                        if (uchiSearchRet.Count() == 0 || JokenChangeFlg == true)
                        {
                            ret = await searchUchiMei();
                            if (ret == null)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Information;
                                }
                            }
                            else if (ret == false)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Hand;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Same save-then-search sequence as above, for the case where TAISHO_KAISO is not
                // 0.
                switch (await MitPanel.UpdateMitsumori(false))
                {
                    case UPDATE_RESULT.UPDATE:
                        ret = await searchUchiMei();
                        if (ret == null)
                        {
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Information;
                            }
                        }
                        else if (ret == false)
                        {
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Hand;
                            }
                        }
                        break;
                    case UPDATE_RESULT.CANCEL:
                    case UPDATE_RESULT.ERROR:
                        return false;
                    case UPDATE_RESULT.NO_UPDATE:
                        // This branch reads meiSearchRet rather than uchiSearchRet to decide
                        // whether earlier hits exist.
                        if (meiSearchRet.Count() == 0 || JokenChangeFlg == true)
                        {
                            ret = await searchUchiMei();
                            if (ret == null)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Information;
                                }
                            }
                            else if (ret == false)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Hand;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // A dialog is shown only when one of the null or false cases set a message.
            // JokenChangeFlg then stays set, so the next call searches again instead of reusing
            // results.
            if (String.IsNullOrEmpty(messageStr) == false)
            {
                MessageBox.Show(messageStr, captionStr, button, icon);
                return false;
            }

            // The flag is reset only on the success path, which lets a later NO_UPDATE call with
            // existing hits skip the search.
            this.JokenChangeFlg = false;
            return true;
        }

        /// <summary>
        /// 内訳検索実行 
        /// </summary>
        async Task<bool?> searchUchiMei()
        {
            #region 検索文字列の無いチェック

            // An empty first search string ends the method before any condition is written; the
            // caller maps the null result to the EE015_002 information dialog.
            if (string.IsNullOrEmpty(kensakuMojiretsu1C.Text))
            {
                this.cStatAlerMsg(genresult.uchiMeiKensaku);
                UpdateLayout();
                return null;                    //Null
            }

            #endregion
            
            // Forces a layout pass before the check boxes and panels below are read.
            UpdateLayout();

            #region 内訳検索条件作成

            // All conditions below are written into the object returned by base.mPanel.MeisaiInfo,
            // and that same object is then passed to GetUchiwakeInfAsync.
            UdtIOMeisaiInf motoTeiList = base.mPanel.MeisaiInfo;

            // result adds up the return values of the mei*Search helpers for user codes 2 to 5,
            // name and summary. If none of those boxes is checked, it stays 0 and the method
            // returns null without searching.
            int result = 0;

            #region 部分コードチェックボックス

            #region 区画コード１

            // An unchecked box writes the neutral "0" for a string code or empty for text; a
            // checked box leaves whatever value the field already holds.
            if (kuGakuC.IsChecked == false)
                motoTeiList.KUKAKU_CD_1_TXT_UchSaKensaku = "0";

            #endregion

            #region ユーザーコード１

            // user3C is tested twice: unchecked resets both the from-number and USER_CODE3_TXT,
            // checked adds meiUserCd3Search's return to result. USER_CODE3_FROM_NO_UchSaKensaku is
            // assigned again later from SearchVm.MeisaiInf.
            if (user3C.IsChecked == false)
                motoTeiList.USER_CODE3_FROM_NO_UchSaKensaku = "0";
            if (user3C.IsChecked == false)
                motoTeiList.USER_CODE3_TXT = string.Empty;
            else
                result += this.meiUserCd3Search(motoTeiList);

            #endregion

            #region ユーザーコード２

            // As with user code 3, USER_CODE2_FROM_NO_UchSaKensaku is overwritten later from
            // SearchVm.MeisaiInf.USER_CODE2_FROM_NO, so only USER_CODE2_TXT and result keep this
            // step's effect.
            if (user2C.IsChecked == false)
                motoTeiList.USER_CODE2_FROM_NO_UchSaKensaku = "0";
            if (user2C.IsChecked == false)
                motoTeiList.USER_CODE2_TXT = string.Empty;
            else
                result += this.meiUserCd2Search(motoTeiList);

            #endregion

            #region 数量

            // The double literal is cast to decimal? and gives 0. SURYO_FROM_UchSaKensaku is
            // assigned again from SearchVm.MeisaiInf.SURYO_FROM further down, and that later value
            // is the one searched.
            if (suryouC.IsChecked == false) motoTeiList.SURYO_FROM_UchSaKensaku = (Decimal?)0.000;

            #endregion

            #region 見積単位

            if (taniC.IsChecked == false) motoTeiList.MITSUMORI_TANI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 見積単価

            // MITSUMORI_TANKA_FROM_UchSaKensaku is assigned again in the numeric range section, so
            // this reset does not reach the search.
            if (tankaC.IsChecked == false) motoTeiList.MITSUMORI_TANKA_FROM_UchSaKensaku = (Decimal?)0.00;

            #endregion

            #region 見積金額

            // The same applies to MITSUMORI_KINGAKU_FROM_UchSaKensaku, which is later taken from
            // SearchVm.MeisaiInf.MITSUMORI_KINGAKU_FROM.
            if (kingakuC.IsChecked == false) motoTeiList.MITSUMORI_KINGAKU_FROM_UchSaKensaku = (Decimal?)0.00;

            #endregion

            #region 区画コード４

            // user4C controls both division code 4 and USER_CODE4_TXT; when checked,
            // meiUserCd4Search's count is added to result.
            if (user4C.IsChecked == false)
                motoTeiList.KUKAKU_CD_4_TXT_UchSaKensaku = "0";
            if (user4C.IsChecked == false)
                motoTeiList.USER_CODE4_TXT = string.Empty;
            else
                result += this.meiUserCd4Search(motoTeiList);

            #endregion

            #region 区画コード５

            // user5C works the same way for division code 5 and USER_CODE5_TXT.
            if (user5C.IsChecked == false)
                motoTeiList.KUKAKU_CD_5_TXT_UchSaKensaku = "0";
            if (user5C.IsChecked == false)
                motoTeiList.USER_CODE5_TXT = string.Empty;
            else
                result += this.meiUserCd5Search(motoTeiList);

            #endregion

            #region 名称

            // A checked name box adds meiMeishoCdSearch's count to result; an unchecked one clears
            // MEISHO_CD.
            if (hinmeiC.IsChecked == false) motoTeiList.MEISHO_CD = string.Empty;
            else result += this.meiMeishoCdSearch(motoTeiList);

            #endregion

            #region 摘要

            // Likewise for the summary: tekiyoC either clears TEKIYO_CD or adds
            // meiTekiyoCdSearch's count to result.
            if (tekiyoC.IsChecked == false) motoTeiList.TEKIYO_CD = string.Empty;
            else result += this.meiTekiyoCdSearch(motoTeiList);

            #endregion

            #region 区画コード３

            if (kjC.IsChecked == false) motoTeiList.KUKAKU_CD_3_TXT_UchSaKensaku = "0";

            #endregion

            #region ファイル名

            if (fileMeiC.IsChecked == false) motoTeiList.MEISAI_FILE_NAME = string.Empty;

            #endregion

            #region 掲載ページ番号

            if (keisaiPlabC.IsChecked == false) motoTeiList.PAGE_NO_UchSaKensaku = "0";

            #endregion

            #region 拡張区分

            // COMPLETE_KBN_UchSaKensaku is set from VConvert.ToString(0) on every call; no check
            // box is consulted.
            motoTeiList.COMPLETE_KBN_UchSaKensaku = VConvert.ToString(0);

            #endregion

            #region 手配先Ｇ

            if (tehaiGC.IsChecked == false) motoTeiList.TEHAISAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 発注先Ｇ

            if (hachuGC.IsChecked == false) motoTeiList.HACCYU_SAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 発注書

            if (hacchsyoC.IsChecked == false) motoTeiList.HACCYUSHO_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 入荷先

            if (nyuukaC.IsChecked == false) motoTeiList.NYUKASAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 請求先

            if (seikyuusakiC.IsChecked == false) motoTeiList.SEIKYUSAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 掲載明細番号

            if (meisaiC.IsChecked == false) motoTeiList.MEISAI_NO_UchSaKensaku = "0";

            #endregion

            #region 制作指定展開０

            if (zouBufuC.IsChecked == false) motoTeiList.YOBI0_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開１

            if (koumuB1C.IsChecked == false) motoTeiList.YOBI1_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開２

            if (koumuB2C.IsChecked == false) motoTeiList.YOBI2_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開３

            if (koumuB3C.IsChecked == false) motoTeiList.YOBI3_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開４

            if (koumuB4C.IsChecked == false) motoTeiList.YOBI4_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開５

            if (koumuB5C.IsChecked == false) motoTeiList.YOBI5_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開６

            if (koumuB6C.IsChecked == false) motoTeiList.YOBI6_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開７

            if (koumuB7C.IsChecked == false) motoTeiList.YOBI7_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開８

            if (koumuB8C.IsChecked == false) motoTeiList.YOBI8_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 制作指定展開９

            if (koumuB9C.IsChecked == false) motoTeiList.YOBI9_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 備考

            if (bikoC.IsChecked == false) motoTeiList.BIKO_TXT = string.Empty;

            #endregion

            #region 調達先(会社連絡帳用)

            if (TyoutatsuC.IsChecked == false) motoTeiList.TYOTATSUSAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 区画コード38

            if (kukakuC38.IsChecked == false) motoTeiList.KUKAKU_CD_38_TXT_UchSaKensaku = "0";
            #endregion

            #region 区画コード39

            // Division codes 39 and 40 are reset on every call, unlike their neighbours, which
            // depend on kukakuC38, kukakuC41 and so on.
            motoTeiList.KUKAKU_CD_39_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード40

            motoTeiList.KUKAKU_CD_40_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード41

            if (kukakuC41.IsChecked == false) motoTeiList.KUKAKU_CD_41_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード43

            if (kukakuC43.IsChecked == false) motoTeiList.KUKAKU_CD_43_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード44

            if (kukakuC44.IsChecked == false) motoTeiList.KUKAKU_CD_44_TXT_UchSaKensaku = "0";

            #endregion

            #region 区画コード45-47

            // Each of codes 45, 46 and 47 has its own box and is reset independently.
            if (kukakuC45.IsChecked == false) motoTeiList.KUKAKU_CD_45_TXT_UchSaKensaku = "0";
            if (kukakuC46.IsChecked == false) motoTeiList.KUKAKU_CD_46_TXT_UchSaKensaku = "0";
            if (kukakuC47.IsChecked == false) motoTeiList.KUKAKU_CD_47_TXT_UchSaKensaku = "0";

            #endregion

            #region 取引先

            if (torihikisakiC.IsChecked == false) motoTeiList.TORIHIKISAKI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 商談状態

            if (syouC.IsChecked == false) motoTeiList.SYODAN_STATUS_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 掲載ページ

            if (keisaiGC.IsChecked == false) motoTeiList.KEISAI1_CD_UchSaKensaku = VConvert.ToString(0);
            
            #endregion

            #region 自社商品

            if (jisyaC.IsChecked == false) motoTeiList.JISHA_FLG_UchSaKensaku = string.Empty;

            #endregion

            #region 注文区分

            if (tyuumonC.IsChecked == false) motoTeiList.CHUMON_KBN_UchSaKensaku = string.Empty;

            #endregion

            #region 指定見積単位

            if (sitTaniC.IsChecked == false) motoTeiList.AITE_TANI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 見積金額算出区分

            // KINGAKU_KEISAN_KBN_UchSaKensaku is numeric, so its neutral value is 0 rather than an
            // empty string.
            if (mitKinC.IsChecked == false) motoTeiList.KINGAKU_KEISAN_KBN_UchSaKensaku = 0;

            #endregion

            #region アラ単価・率

            // A rate panel is read only when its object exists and its box is checked. Inside it,
            // the price option wins over the rate option (else-if), and if neither is selected
            // nothing is written.
            if (aratanClate != null && aratanC.IsChecked == true)
            {
                if (aratanClate.aratanTanka.IsChecked == true) //単価指定
                {
                    // The text is trimmed before use, and the price is parsed with
                    // VConvert.ToDecimal. ARA_TANKA_FROM_UchSaKensaku is overwritten later from
                    // SearchVm.MeisaiInf.ARA_TANKA_FROM.
                    motoTeiList.ARA_TANI_CD_UchSaKensaku = aratanClate.aratanTani.Text.Trim();
                    motoTeiList.ARA_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(aratanClate.aratanMemoriI.Text.Trim());
                }
                else if (aratanClate.aratanRate.IsChecked == true) //率指定
                {
                    // ARA_RATITU_FROM_UchSaKensaku is also replaced later by
                    // SearchVm.MeisaiInf.ARA_RATITU_FROM.
                    motoTeiList.ARA_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(aratanClate.aratanMemoriR.Text.Trim());
                }
            }

            #endregion

            #region 予算単価・率

            if (yosanClate != null && yosanC.IsChecked == true)
            {
                if (yosanClate.yosanTanka.IsChecked == true) //予算
                {
                    motoTeiList.YOSAN_TANI_CD_UchSaKensaku = yosanClate.yosanTani.Text.Trim();
                    // YOSAN_TANKA_FROM_UchSaKensaku, and YOSAN_RATITU_FROM_UchSaKensaku below, are
                    // both assigned again from SearchVm.MeisaiInf in the numeric range section.
                    motoTeiList.YOSAN_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(yosanClate.yosanTankaI.Text.Trim());
                }
                else if (yosanClate.yosanRate.IsChecked == true) //率指定
                {
                    motoTeiList.YOSAN_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(yosanClate.yosanRateR.Text.Trim());
                }
            }


            #endregion

            #region 調達価格・率

            if (tyoutatuClate != null && tyoutatuC.IsChecked == true)
            {
                if (tyoutatuClate.tyotatuKnk.IsChecked == true) //金額指定
                {
                    motoTeiList.CHOTATSU_KINGAKU_TANI_CD_UchSaKensaku = tyoutatuClate.tyotatuTani.Text.Trim();
                    // CHOTATSU_KINGAKU_FROM_UchSaKensaku is later replaced by
                    // SearchVm.MeisaiInf.CHOTATSU_KINGAKU_FROM.
                    motoTeiList.CHOTATSU_KINGAKU_FROM_UchSaKensaku = VConvert.ToDecimal(tyoutatuClate.tyotatuI.Text.Trim());
                }
                else if (tyoutatuClate.tyotatuRate.IsChecked == true) //率指定
                {
                    // CHOUTATSU_RATITU_FROM_UchSaKensaku is not among the fields reassigned later,
                    // so this panel value reaches the search.
                    motoTeiList.CHOUTATSU_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(tyoutatuClate.tyotatuR.Text.Trim());
                }
            }

            #endregion

            #region 歩掛単価・率

            if (ayumiClate != null && ayumiC.IsChecked == true)
            {
                if (ayumiClate.ayumiTanka.IsChecked == true)//金額指定
                {
                    motoTeiList.AYUMI_TANI_CD_UchSaKensaku = ayumiClate.ayumiTaniC.Text.Trim();
                    // AYUMI_TANKA_FROM_UchSaKensaku, and AYUMI_RATITU_FROM_UchSaKensaku below, are
                    // overwritten later from SearchVm.MeisaiInf.
                    motoTeiList.AYUMI_TANKA_FROM_UchSaKensaku = VConvert.ToDecimal(ayumiClate.ayumiTankaI.Text.Trim());
                }
                else if (ayumiClate.ayumiRate.IsChecked == true)//率指定
                {
                    motoTeiList.AYUMI_RATITU_FROM_UchSaKensaku = VConvert.ToDecimal(ayumiClate.ayumiRateR.Text.Trim());
                }
            }

            #endregion

            #region 日付

            // The chained assignment stores DateTime.Now in
            // base.SearchVm.ConditionInf.UriageYmdFrom as well, so an unchecked date box also
            // changes the view model's condition.
            if (syutsuC.IsChecked == false) motoTeiList.URIAGE_DATE_FROM_UchSaKensaku = base.SearchVm.ConditionInf.UriageYmdFrom = DateTime.Now;

            #endregion

            #region 地区

            // PREFECTURE_CD_UchSaKensaku is distinct from the PREFECTURE_CD_FROM/TO range copied
            // later, which is not affected by chikuC.
            if (chikuC.IsChecked == false) motoTeiList.PREFECTURE_CD_UchSaKensaku = "0";

            #endregion

            #region 分類

            if (bunruiC.IsChecked == false) motoTeiList.BUNRUI_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 商品

            if (sinpinC.IsChecked == false) motoTeiList.SHOHIN_CD_UchSaKensaku = string.Empty;

            #endregion

            #region 表示順

            // GYOJUN_UchSaKensaku takes a short, hence the cast on the literal 0.
            if (gyoujyunC.IsChecked == false) motoTeiList.GYOJUN_UchSaKensaku = (short)0;

            #endregion

            #endregion

            #region 検索コード検索範囲

            #region 日付区分

            // From here on, values are copied from base.SearchVm.MeisaiInf on every call, whatever
            // the check boxes above say.
            motoTeiList.PRINT_YEAR_MONTH_TXT = base.SearchVm.MeisaiInf.PRINT_YEAR_MONTH_TXT;

            #endregion

            #region 見積日

            // Each from/to date pair goes through FormatUtil.ToDateTime with the same true
            // argument, one call per bound.
            motoTeiList.MITSUMORI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.MITSUMORI_YMD_FROM, true);
            motoTeiList.MITSUMORI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.MITSUMORI_YMD_TO, true);

            #endregion

            #region 受渡日

            motoTeiList.UKEWATASHI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.UKEWATASHI_YMD_FROM, true);
            motoTeiList.UKEWATASHI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.UKEWATASHI_YMD_TO, true);

            #endregion

            #region 調達日

            motoTeiList.CHOTATSU_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.CHOTATSU_YMD_FROM, true);
            motoTeiList.CHOTATSU_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.CHOTATSU_YMD_TO, true);

            #endregion

            #region 納品日

            motoTeiList.NOHIN_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.NOHIN_YMD_FROM, true);
            motoTeiList.NOHIN_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.NOHIN_YMD_TO, true);

            #endregion

            #region 仕入日

            motoTeiList.SHIIRE_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.SHIIRE_YMD_FROM, true);
            motoTeiList.SHIIRE_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.SHIIRE_YMD_TO, true);

            #endregion

            #region 発注日

            motoTeiList.HACCHU_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.HACCHU_YMD_FROM, true);
            motoTeiList.HACCHU_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.HACCHU_YMD_TO, true);

            #endregion

            #region 掲載予定日

            motoTeiList.KEISAI_YOTEI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YOTEI_YMD_FROM, true);
            motoTeiList.KEISAI_YOTEI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YOTEI_YMD_TO, true);

            #endregion

            #region 掲載実績日

            motoTeiList.KEISAI_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YMD_FROM, true);
            motoTeiList.KEISAI_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.KEISAI_YMD_TO, true);

            #endregion

            #region 発行日

            motoTeiList.PRINT_YMD_FROM = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.PRINT_YMD_FROM, true);
            motoTeiList.PRINT_YMD_TO = FormatUtil.ToDateTime(base.SearchVm.MeisaiInf.PRINT_YMD_TO, true);

            #endregion

            #region 部分コード

            #region ユーザコード１

            // User code 1 has no check box, so its number and branch-number ranges are always
            // taken from SearchVm.MeisaiInf.
            motoTeiList.USER_CODE1_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_FROM_NO;
            motoTeiList.USER_CODE1_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_TO_NO;
            motoTeiList.USER_CODE1_EDA_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_EDA_FROM_NO;
            motoTeiList.USER_CODE1_EDA_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE1_EDA_TO_NO;

            #endregion

            #region ユーザコード２

            // These assignments replace the USER_CODE2 and USER_CODE3 from-numbers that were reset
            // to "0" when their boxes were unchecked.
            motoTeiList.USER_CODE2_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE2_FROM_NO;
            motoTeiList.USER_CODE2_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE2_TO_NO;

            #endregion

            #region ユーザコード３

            motoTeiList.USER_CODE3_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE3_FROM_NO;
            motoTeiList.USER_CODE3_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE3_TO_NO;

            #endregion

            #region ユーザコード４

            motoTeiList.USER_CODE4_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE4_FROM_NO;
            motoTeiList.USER_CODE4_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE4_TO_NO;

            #endregion

            #region ユーザコード５

            motoTeiList.USER_CODE5_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE5_FROM_NO;
            motoTeiList.USER_CODE5_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.USER_CODE5_TO_NO;

            #endregion

            #endregion

            #region 数値系

            #region 数量

            // This later assignment decides the quantity lower bound that is searched, replacing
            // the reset applied when suryouC is unchecked.
            motoTeiList.SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.SURYO_FROM;
            motoTeiList.SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.SURYO_TO;

            #endregion

            #region 見積数量

            motoTeiList.MITSUMORI_SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_SURYO_FROM;
            motoTeiList.MITSUMORI_SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_SURYO_TO;

            #endregion

            #region 見積掛率

            motoTeiList.MITSUMORI_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KAKERITSU_FROM;
            motoTeiList.MITSUMORI_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KAKERITSU_TO;

            #endregion

            #region 見積単価

            // Both bounds replace any value set in the check box section, so the unit-price box
            // only affects other fields.
            motoTeiList.MITSUMORI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_TANKA_FROM;
            motoTeiList.MITSUMORI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_TANKA_TO;

            #endregion

            #region 見積金額

            motoTeiList.MITSUMORI_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KINGAKU_FROM;
            motoTeiList.MITSUMORI_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_KINGAKU_TO;

            #endregion

            #region 指定見積単価

            motoTeiList.AITE_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_TANKA_FROM;
            motoTeiList.AITE_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_TANKA_TO;

            #endregion

            #region 指定見積掛率

            motoTeiList.AITE_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KAKERITSU_FROM;
            motoTeiList.AITE_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KAKERITSU_TO;

            #endregion

            #region 指定見積金額

            motoTeiList.AITE_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KINGAKU_FROM;
            motoTeiList.AITE_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AITE_KINGAKU_TO;

            #endregion

            #region 調達数量

            motoTeiList.CHOTATSU_SURYO_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_SURYO_FROM;
            motoTeiList.CHOTATSU_SURYO_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_SURYO_TO;

            #endregion

            #region 調達単価

            motoTeiList.CHOTATSU_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_TANKA_FROM;
            motoTeiList.CHOTATSU_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_TANKA_TO;

            #endregion

            #region 調達掛率

            motoTeiList.CHOTATSU_KAKERITSU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KAKERITSU_FROM;
            motoTeiList.CHOTATSU_KAKERITSU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KAKERITSU_TO;

            #endregion

            #region 調達金額

            // This replaces the procurement amount written from the tyoutatuClate panel;
            // procurement rate keeps the panel value.
            motoTeiList.CHOTATSU_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KINGAKU_FROM;
            motoTeiList.CHOTATSU_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.CHOTATSU_KINGAKU_TO;

            #endregion

            #region 予算単価

            // This replaces the budget price and rate written from the yosanClate panel.
            motoTeiList.YOSAN_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_TANKA_FROM;
            motoTeiList.YOSAN_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_TANKA_TO;

            #endregion

            #region 予算率

            motoTeiList.YOSAN_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_RATITU_FROM;
            motoTeiList.YOSAN_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_RATITU_TO;

            #endregion

            #region 見積原価

            motoTeiList.MITSUMORI_GENKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_GENKA_FROM;
            motoTeiList.MITSUMORI_GENKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.MITSUMORI_GENKA_TO;

            #endregion

            #region 原価率

            motoTeiList.GENKA_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_RATITU_FROM;
            motoTeiList.GENKA_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_RATITU_TO;

            #endregion

            #region 原価経費

            motoTeiList.GENKA_KEIHI_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_FROM;
            motoTeiList.GENKA_KEIHI_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_TO;

            #endregion

            #region 原価経費率

            motoTeiList.GENKA_KEIHI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_RATITU_FROM;
            motoTeiList.GENKA_KEIHI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.GENKA_KEIHI_RATITU_TO;

            #endregion

            #region 歩掛標準単価

            motoTeiList.AYUMI_HYOJUN_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_HYOJUN_TANKA_FROM;
            motoTeiList.AYUMI_HYOJUN_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_HYOJUN_TANKA_TO;

            #endregion

            #region 歩掛単価

            // This replaces the labour-rate price and rate taken from the ayumiClate panel.
            motoTeiList.AYUMI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_TANKA_FROM;
            motoTeiList.AYUMI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_TANKA_TO;

            #endregion

            #region 歩掛率

            motoTeiList.AYUMI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_RATITU_FROM;
            motoTeiList.AYUMI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_RATITU_TO;

            #endregion

            #region 歩掛経費単価

            motoTeiList.AYUMI_KEIHI_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_TANKA_FROM;
            motoTeiList.AYUMI_KEIHI_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_TANKA_TO;

            #endregion

            #region 歩掛経費率

            motoTeiList.AYUMI_KEIHI_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_RATITU_FROM;
            motoTeiList.AYUMI_KEIHI_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.AYUMI_KEIHI_RATITU_TO;

            #endregion

            #region 予算金額

            motoTeiList.YOSAN_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_KINGAKU_FROM;
            motoTeiList.YOSAN_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.YOSAN_KINGAKU_TO;

            #endregion

            #region 売上単価

            motoTeiList.URIAGE_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_TANKA_FROM;
            motoTeiList.URIAGE_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_TANKA_TO;

            #endregion

            #region 売上金額

            motoTeiList.URIAGE_KINGAKU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_KINGAKU_FROM;
            motoTeiList.URIAGE_KINGAKU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.URIAGE_KINGAKU_TO;

            #endregion

            #region アラ金額

            motoTeiList.ARAKIN_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARAKIN_FROM;
            motoTeiList.ARAKIN_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARAKIN_TO;

            #endregion

            #region アラ単価

            // This replaces the rough price and rate taken from the aratanClate panel.
            motoTeiList.ARA_TANKA_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_TANKA_FROM;
            motoTeiList.ARA_TANKA_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_TANKA_TO;

            #endregion

            #region アラ率

            motoTeiList.ARA_RATITU_FROM_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_RATITU_FROM;
            motoTeiList.ARA_RATITU_TO_UchSaKensaku = base.SearchVm.MeisaiInf.ARA_RATITU_TO;

            #endregion

            #endregion

            #region 地域

            motoTeiList.PREFECTURE_CD_FROM = base.SearchVm.MeisaiInf.PREFECTURE_CD_FROM;
            motoTeiList.PREFECTURE_CD_TO = base.SearchVm.MeisaiInf.PREFECTURE_CD_TO;

            #endregion

            #region 分類

            motoTeiList.BUNRUI_CD_FROM = base.SearchVm.MeisaiInf.BUNRUI_CD_FROM;
            motoTeiList.BUNRUI_CD_TO = base.SearchVm.MeisaiInf.BUNRUI_CD_TO;

            #endregion

            #region 商品

            // The product range is copied regardless of sinpinC, which only resets
            // SHOHIN_CD_UchSaKensaku.
            motoTeiList.SHOHIN_CD_FROM_NO_UchSaKensaku = base.SearchVm.MeisaiInf.SHOHIN_CD_FROM_NO;
            motoTeiList.SHOHIN_CD_TO_NO_UchSaKensaku = base.SearchVm.MeisaiInf.SHOHIN_CD_TO_NO;

            #endregion

            #endregion

            #region 内訳検索

            // result 0 means none of the counted code, name or summary searches contributed. The
            // same status message as for an empty search string is used, and null is returned.
            if (result == 0)
            {
                this.cStatAlerMsg(genresult.uchiMeiKensaku);
                UpdateLayout();
                return null;                    //Null
            }
            else
            {
                // 検索処理
                int resultData = await base.SearchVm.GetUchiwakeInfAsync(motoTeiList, base.mPanel.BukenInfo);

                // 正常終了、該当データ無しの場合
                if (resultData == 1)
                {
                    // Only code 1 copies ConditionInf.ResultList into base.ResultList; with code
                    // 0, base.ResultList keeps its earlier value.
                    base.ResultList = base.SearchVm.ConditionInf.ResultList;
                    // 明細の場合は画面Synch
                    base.isScrSynch.IsChecked = true;
                    return true;                    //True
                }
                else if (resultData == 0)
                {
                    // No hits still returns true, so the caller shows no dialog and resets
                    // JokenChangeFlg.
                    this.cStatAlerMsg(genresult.nullUchiMeiKensaku);
                    return true;                    //True
                }
                else
                {
                    // Any other code, such as -1, raises the E0000 alert and returns null, which
                    // the caller turns into the EE015_002 information dialog when ResMsgFlg is
                    // set.
                    this.cAlertMsg(Msg.GetMsg().E0000);
                    return null;                    //Null
                }
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// 現在のコンボボックスに部分コード搭載するメソッド
        /// </summary>
        async Task<bool> setComboAsync(int? bukenNo)
        {
            // GetKyotsuuBukenData is called synchronously. A null or empty result returns false
            // before either combo box or the search defaults are set.
            var result = new BRATEFEN.Utility.DataAccessUtility().GetKyotsuuBukenData(bukenNo);
            if (result == null || result.Value.IsNullOrEmpty())
            {
                return false;
            }

            // 非全角等の設定
            List<HANYO_KBN> hKbnItems = new List<HANYO_KBN>
            {
                new HANYO_KBN(){ Display = "カタカナ", Value = (int)ChikanHoho.Zenkaku_Katakana},
                new HANYO_KBN(){ Display = "ひらがな", Value = (int)ChikanHoho.Zenkaku},
                new HANYO_KBN(){ Display = "カナ（半角）", Value = (int)ChikanHoho.Hankaku_Katakana},
                new HANYO_KBN(){ Display = "英数字（半角）", Value = (int)ChikanHoho.Hankaku}
            };

            // Each entry shows its value and key joined by ":"; for example, key "A" with value 12
            // is shown as "12:A" and selects 12.
            this.bukenNoC.ItemsSource = result.Value
                .Select(x => new HANYO_KBN { Display = x.Value.ToString() + ":" + x.Key, Value = x.Value }).ToList();
            // chikanHohoList offers four methods in the order 5, 3, 4, 2; ChikanHoho.Sakujo (0)
            // and Kuhaku (1) are not in this list.
            this.chikanHohoList.ItemsSource = hKbnItems;

            // コード検索のための初期設定
            base.SearchVm.YmdkbnInit();
            // This is assigned after YmdkbnInit, so the date kind set here is the one this method
            // leaves in place.
            base.SearchVm.MeisaiInf.KY_TNK_YMD_KBN = (int)YmdKbn.MitsumoriUkewatashiD;

            // 科目ユーザーコードを非表示
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBS_KAIZEN)
            {
                // The grid is hidden only for KBS_KAIZEN; for other option codes its visibility is
                // not changed here.
                this.userCodeGrid2.Visibility = Visibility.Collapsed;
            }

            return true;
        }

        /// <summary>
        /// 内訳情報データー処理のメソッド
        /// </summary>
        async Task<bool?> getUchiwakeInfData(IEnumerable<UdtKeyBukenUchiwakePrm> uPrm)
        {
            // The rows are selected for the business unit of the current BukenInfo, and the call's
            // outcome is not checked.
            await base.SearchVm.SelectWhereUchiwakeListAsync(uPrm, base.mPanel.BukenInfo.JIGYOUBU_CD);

            // ResultList is read from SearchVm after the await, so it holds whatever
            // SelectWhereUchiwakeListAsync left there; the method always returns true.
            base.ResultList = base.SearchVm.ConditionInf.ResultList;

            // 明細の場合は画面Synch
            base.isScrSynch.IsChecked = true;

            return true;
        }

        /// <summary>
        /// 明細情報データー処理のメソッド
        /// </summary>
        async Task<bool?> getMeisaiInfData(IEnumerable<UdtKeyMeisaiInfPrm> mPrm)
        {
            // Same flow as the uchiwake version, using SelectWhereMeisaiInfListAsync and the same
            // JIGYOUBU_CD.
            await base.SearchVm.SelectWhereMeisaiInfListAsync(mPrm, base.mPanel.BukenInfo.JIGYOUBU_CD);

            base.ResultList = base.SearchVm.ConditionInf.ResultList;

            // 明細の場合は画面Synch
            base.isScrSynch.IsChecked = true;

            return true;
        }

        /// <summary>
        /// 汎用名称リストを取得
        /// </summary>
        async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // The names are not returned by this call; they are read from SearchVm.HanyoNameList
            // after it completes.
            await base.SearchVm.GetHanyoNameAsync(kbnMeiList);

            // ウィンドウタイトルの部分コードを設定する
            this.Title = "コード検索 - " + base.SearchVm.MeisaiInf.BUKEN_NO;

            // The window title is set from SearchVm.MeisaiInf.BUKEN_NO before the list is
            // returned.
            return base.SearchVm.HanyoNameList;
        }

        /// <summary>
        /// Posts kbnMeiList to the WSHANYOMEISHO GETHANYONAMELIST service and turns the reply into
        /// an array of UdtHanyoNameRet.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // The using block disposes the client only after the response body has been read and
            // deserialized.
            using (var client = new K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient())
            {
                var uri = ClientUtility.CreateUri(ClientParameterUtility.GetServiceUrl(WebServiceName.WSHANYOMEISHO, MethodName.GETHANYONAMELIST));

                // The request body is JSON, while the reply is parsed as XML further down.
                string sendData = CommonUtility.SerializeJson(new WsHanyoMeisho(kbnMeiList));

                // 通信
                HttpResponseMessage response = await client.PostXmlAsync(uri, sendData);

                // nullチェック
                if (response.Content == null
                    || response.Content.ToString() == string.Empty)
                {
                    // A null Content, or one whose ToString is empty, gives null instead of an
                    // empty array, so callers must handle null.
                    return null;
                }

                // Stringに
                string jsonObj = await response.Content.ReadAsStringAsync();

                // XML形式のReturnObjectが送られてくるはずなのでDeserialize
                return CommonUtility.DeserializeXmlNotNull<UdtHanyoNameRet[]>(jsonObj);
            }
        }

        /// <summary>
        /// 部位コードの汎用コード化を取得する
        /// </summary>
        public async Task<string> GetBuiCd(string buiNm)
        {
            // Reads the code list of type BUI; Find returns the first item whose FLD_ITEM_TXT
            // equals buiNm exactly (ordinal string ==).
            var list = await geneDA.DataReadAsync(CMTR01Definition.TYPE_CODE.BUI);
            var item = list.Find(c => c.ItemField.FLD_ITEM_TXT == buiNm);
            if (item != null)
                return item.HeaderField.FLD_CODE;

            // When no name matches, an empty string is returned rather than null.
            return "";
        }

        /// <summary>
        /// 世代管理明細マスターデータを取得する
        /// </summary>
        /// <returns>世代管理明細マスターデータ</returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            // Task.Run keeps the synchronous GetMtSedaiKanriDetailData call off the UI thread, and
            // ConfigureAwait(true) resumes on the calling context.
            return await Task.Run(() =>
            {
                return DBCommonFunction.GetMtSedaiKanriDetailData();
            }).ConfigureAwait(true);
        }

        /// <summary>
        /// Xmlから若番判定情報を取得
        /// </summary>
        /// <param name="infList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> getMeisaiKaiInfo(IEnumerable<UdtIOMeisaiInf> infList)
        {
            #region 入力項目リスト作成

            // 若番判定に必要な項目のリスト作成
            var selectProNameList = new List<string>
            {
                "#MITSUMORI_SNO",
                "#KAI_NO",
                "#UCHIWAKEMEISAI_KBN",
                "#KAI_KBN",
                "#UCHIWAKEMEISAI_ID"
            };

            // #から始まるのを除去
            selectProNameList =
                selectProNameList.Select(s => s.Replace("#", "")).ToList();

            // entity生成時に設定される内訳明細KBNを除去（引数で渡した場合、この値を使うため）
            var fInfList = new List<UdtIOMeisaiInf>();
            // The passed-in items themselves get UCHIWAKEMEISAI_KBN set to null, so callers see
            // the change after this method returns.
            foreach (var inf in infList)
            {
                inf.UCHIWAKEMEISAI_KBN = null;
                fInfList.Add(inf);
            }

            #endregion

            // クライアント⇒サーバー　若番判定
            var response = await ClientUtility.PostAsyncToObj<IEnumerable<UdtUchiwakemeisaiKaiJugde>>(KarnUrl.CheckMeisaiKai, fInfList, selectProNameList);
            // Sends fInfList together with the five property names, stripped of '#'. A null
            // response, HasError, or a null RetValue all give null, so callers cannot tell these
            // cases apart.
            if (response == null || response.HasError == true || response.RetValue == null)
                return null;

            // サーバー判定結果を返す
            return response.RetValue;
        }

        /// <summary>
        /// 若番判定チェック項目
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> checkMitsumoriKai(IEnumerable<UdtUchiwakemeisaiKaiJugde> info)
        {
            // 最大若番を求める
            decimal maxValue = 1;
            if (info.Count() > 0)
                maxValue = info.Max(a => a.KAI_NO);

            // リターンを返す
            return info;
        }
    }
}
