/*
 * Sets the captions of a comparison window's title, buttons and search-condition labels from
 * Display resource strings, and builds the project/buken search request object for the web
 * service. setWindowText picks the title from printGraphFlg, so that flag must already hold its
 * final value when the method runs. Several labels come from Display templates formatted with
 * project or buken captions from CaptionChangeUtility. setSearchJoken builds a
 * WsSearchProjectBuken from its arguments, the person-in-charge block returned by getjitantoInf
 * and the narrowing conditions held in viewModel.SearchConditions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;


using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較に対するインタラクション ロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        #region 画面制御

        /// <summary>
        /// 表示文言を設定
        /// </summary>
        public override void setWindowText()
        {
            // The comparison-output caption is the default title. It is assigned first so that the
            // graph branch below can overwrite it.
            this.Title = Display.BTN_OUTPUT_GAIYO_BUNSEKI_COMPARE;
            // Only an exact true replaces the title. Because printGraphFlg is read here, changing
            // it after this method runs leaves the title as it was, unless the method is called
            // again.
            if (printGraphFlg == true)
            {
                // Graph mode shows the graph-output caption instead of the comparison caption.
                // Whichever caption is assigned last is the one that shows.
                this.Title = Display.BTN_OUTPUT_GRAPH;
            }

            // The buttons and ribbon items get their captions here. Both ok and xrbSearch show the
            // search caption, so the window offers two controls labelled as search.
            detail.Header = Display.BTN_DETAIL;
            clear.Content = Display.BTN_CLEAR;
            ok.Content = Display.BTN_SEARCH;
            cancel.Content = Display.BTN_CLOSE;
            xrbSearch.Content = Display.BTN_SEARCH;
            xrbOutputSelect.Content = Display.BTN_OUTPUT;
            xrbOutputAll.Content = Display.BTN_OUTPUT_ALL;
            preview.Content = Display.BTN_PREVIEW;
            // The display-column pattern label is set along with the buttons, before the
            // search-condition groups below.
            dispColPattern.Content = Display.TXT_HYOJI_RETSU_PATTERN;
            
            //{0}検索条件
            inputItems1.Header = Display.TXT_INPUT_ITEM1;  

            //{0}名称
            dProjectNm.Content = string.Format(Display.TXT_PROJECT_NAME,CaptionChangeUtility.PJ_BUKEN_txt_Project);
            
            //工事名称
            dBukenNm.Content = Display.TXT_KOJI_NAME;

            //{0}CD
            dProjectCode.Content = string.Format(Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project);

            //本支店
            dShitenCd.Content = Display.TXT_HON_SHITEN;

            //見積区分
            dMitsumoriKbn.Content = Display.TXT_MITSUMORIKI;

            //{0}No.
            dMitumoriCode.Content = string.Format(Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            
            //工事場所
            dKojibasho.Content = Display.TXT_KOJI_BASHO;

            //着工年月日
            dChakoNengapi.Content = Display.TXT_CHAKO_NENGAPI;
            // The start-date range is labelled as year and month for both ends. Its from and to
            // halves are separated by the tilde label.
            nenChakoNengapiFrom.Content = Display.TXT_NEN;
            // The month unit after the from year.
            getsuChakoNengapiFrom.Content = Display.TXT_GETSU;
            tildeChakoNengapi.Content = Display.TXT_TILDE;
            // The to half repeats the same year and month units as the from half, so the two ends
            // read alike.
            nenChakoNengapiTo.Content = Display.TXT_NEN;
            getsuChakoNengapiTo.Content = Display.TXT_GETSU;
            
            //竣工年月日
            dSyunkoNengapi.Content = Display.TXT_SYUNKO_NENGAPI;
            // The completion-date range uses the same year, month and tilde layout as the
            // start-date range above.
            nenSyunkoNengapiFrom.Content = Display.TXT_NEN;
            getsuSyunkoNengapiFrom.Content = Display.TXT_GETSU;
            tildeSyunkoNengapi.Content = Display.TXT_TILDE;
            nenSyunkoNengapiTo.Content = Display.TXT_NEN;
            getsuSyunkoNengapiTo.Content = Display.TXT_GETSU;

            //備考
            dComment.Content = Display.TXT_COMMENT;
            
            //摘要
            dRemarks.Content = Display.TXT_REMARKS;

            //発注者 
            dHachuNushi.Content = Display.TXT_HACHU_NUSHI;

            //設計事務所名 
            dSekeiJimushoMei.Content = Display.TXT_SEKEI_JIMUSHO_MEI;
            
            //{0}担当者
            dProjectTantosya.Content = string.Format(Display.TXT_BUKEN_TANTOSHA, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //TXT_MITSUMORI_TANTOSYA
            dMitsumoriTantosya.Content = Display.TXT_MITSUMORI_TANTOSYA;

            //TXT_KENCHIKU
            dConstruction.Content = Display.TXT_KENCHIKU;

            //TXT_DENKI
            dElectricity.Content = Display.TXT_DENKI;

            //TXT_KUCHO
            dAirCtrl.Content = Display.TXT_KUCHO;

            //TXT_EISEI
            dHygiene.Content = Display.TXT_EISEI;

            //TXT_OTHER
            dOther.Content = Display.TXT_OTHER;

            //TXT_KENSETSUCHI
            dConstructionAddress.Content = Display.TXT_KENSETSUCHI;

            //工事区分
            dWorkKind.Content = Display.TXT_KOJI_KUBUN;

            //設計区分
            dPlanKind.Content = Display.TXT_SEKEI_KUBUN;

            //決定区分
            dDecisionKind.Content = Display.TXT_KETEI_KUBUN;

            //明細条件[工事分析資料]
            inputItems2.Header = Display.TXT_DETAIL_ITEM2;

            //工事期間
            dWorkTerm.Content = Display.TXT_KOJI_KIKAN;
            // The work-term range uses TXT_KAGETSU rather than TXT_GETSU as its second unit. It
            // therefore uses a different month caption from the two date ranges above.
            yearWorkTermF.Content = Display.TXT_NEN;
            monthTermWorkTermF.Content = Display.TXT_KAGETSU;
            tildeWorkTermF.Content = Display.TXT_TILDE;
            // The to end of the work term repeats the from end's year and TXT_KAGETSU units.
            yearWorkTermT.Content = Display.TXT_NEN;
            monthTermWorkTermT.Content = Display.TXT_KAGETSU;
            
            //単価日
            dCostomDate.Content = Display.TXT_NENGAPI;
            // The unit-price date has four numbered date captions, each followed by its own tilde
            // label, so each numbered row is shown as a range.
            dCostomDate1.Content = Display.TXT_NENGAPI_1;
            tildeCostomDate1.Content = Display.TXT_TILDE;
            dCostomDate2.Content = Display.TXT_NENGAPI_2;
            tildeCostomDate2.Content = Display.TXT_TILDE;
            dCostomDate3.Content = Display.TXT_NENGAPI_3;
            tildeCostomDate3.Content = Display.TXT_TILDE;
            // The fourth numbered unit-price date and its tilde close this group.
            dCostomDate4.Content = Display.TXT_NENGAPI_4;
            tildeCostomDate4.Content = Display.TXT_TILDE;

            //TXT_KUIKOHO_SYUBETSU
            dDeepFoundation.Content = Display.TXT_KUIKOHO_SYUBETSU;

            //外部グレード
            dOutGlade.Content = Display.TXT_OUTSIDE_GRADE;
            
            //内部グレード
            dInGlade.Content = Display.TXT_INSIDE_GRADE;
            
            //マスター世代
            dMasterGeneration.Content = Display.TXT_MASTER_SEDAI;
            
            //精緻区分 
            dCalcKind.Content = Display.TXT_SEIGAI_KBN;

            //受注方式
            dOrderSystem.Content = Display.TXT_JUTYU_HOSHIKI;

            //受注形式 
            dOrderForm.Content = Display.TXT_JUTYU_KEISHIKI;
            
            //複合単価区分
            dPriceKind.Content = Display.TXT_FUKUGO_TANKA;
            // The compound unit-price row shows two choices, a single caption and a compound
            // caption, each as the content of its own control.
            ioFukugoTanitsuFlag.Content = Display.TXT_TANITSU;
            ioFukugoFukugoFlag.Content = Display.TXT_FUKUGO;
            
            
            //官民区分
            dOfficeAndPeopleKind.Content = Display.TXT_KANMIN_KUBUN;
            
            //設備工事 
            dFacilitiesWork.Content = Display.TXT_SETSUBI_KOJI;

            //JV区分 
            dJVKind.Content = Display.TXT_JV_KUBUN;
            
            //共同企業体名
            dCompanyGroupName.Content = Display.TXT_KYODO_KIGYO;
            
            //建物用途
            dUsageOfBuliding.Content = Display.TXT_TATEMONO_YOTO;
            
            //特定名称
            dBulidingFactor.Content = Display.TXT_TOKUTEI_MEI;
            
            //工期日数
            dBulidingFactorNum.Content = Display.TXT_KINOU_NUM;
            // The building-factor number range has only a tilde label and no unit caption after
            // it.
            tildeBulidingFactorNum.Content = Display.TXT_TILDE;

            //TXT_KOUZO
            dStructure.Content = Display.TXT_KOUZO;

            //想定世代 or 逐次係数乗算世代
            dTeishutsuMasterGeneration.Content = (App.Current.OptionCode == ClientConstant.OPT_CODE.DEFAULT) ? Display.TXT_YOSO_SEDAI_NM : Display.TXT_TEI_KAKERITSU_SEDAI_NM;

            //補足検索条件
            inputItems3.Header = Display.TXT_DETAIL_ITEM3;

            // 階数
            dFloorNum.Content = Display.TXT_KAISU;

            // 地下階数
            dUnderFloorNum.Content = Display.TXT_CHIKA;
            // The underground floor range ends with the floor unit, like the above-ground and PH
            // ranges that follow.
            tildeUnderFloorNum.Content = Display.TXT_TILDE;
            floorUnderFloorNum.Content = Display.TXT_KAI;

            // 地上階数
            dOverFloorNum.Content = Display.TXT_CHIJO;
            // Above-ground floors reuse the same tilde and floor-unit captions.
            tildeOverFloorNum.Content = Display.TXT_TILDE;
            floorOverFloorNum.Content = Display.TXT_KAI;

            // PH階数
            dPHFloorNum.Content = Display.TXT_PH;
            // PH floors keep the same tilde and floor-unit layout.
            tildePHFloorNum.Content = Display.TXT_TILDE;
            floorPHFloorNum.Content = Display.TXT_KAI;

            // 多棟フラグ
            dPluralFlag.Content = Display.TXT_TATO_FLAG;

            // 棟数
            dBulidingNum.Content = Display.TXT_MUNESU;
            // The building count range has a tilde but no unit caption.
            tildeBulidingNum.Content = Display.TXT_TILDE;

            // 住戸数
            dFamilyNum.Content = Display.TXT_ZYUKOSU;
            // The dwelling-unit count range likewise shows only a tilde.
            tildeFamilyNum.Content = Display.TXT_TILDE;

            // 平均高さ
            dAverageHigh.Content = Display.TXT_HEIKIN_KAIKO;
            // The average height range is given metres as its unit.
            tildeAverageHigh.Content = Display.TXT_TILDE;
            meterAverageHigh.Content = Display.TXT_METER;

            // 軒高
            dNokidaka.Content = Display.TXT_NOKIDAKA;
            // The eave height range also uses the metre caption.
            tildeNokidaka.Content = Display.TXT_TILDE;
            meterNokidaka.Content = Display.TXT_METER;

            // 敷地面積
            dShikitiMenseki.Content = Display.TXT_SHIKICHI_MENSEKI;
            // Site area is the first of four area ranges that use the square-metre unit.
            tildeShikitiMenseki.Content = Display.TXT_TILDE;
            hehoMeterShikitiMenseki.Content = Display.TXT_HEIHO_METER;

            // 建築面積
            dKenchikuMenseki.Content = Display.TXT_KENCHIKU_MENSEKI;
            tildeKenchikuMenseki.Content = Display.TXT_TILDE;
            hehoMeterKenchikuMenseki.Content = Display.TXT_HEIHO_METER;

            // のべ床面積
            dNobeyukaMenseki.Content = Display.TXT_HO_NOBEYUKA_MENSEKI;
            // Total floor area uses the square-metre unit, like the site and building areas.
            tildeNobeyukaMenseki.Content = Display.TXT_TILDE;
            hehoMeterNobeyukaMenseki.Content = Display.TXT_HEIHO_METER;

            // せこみ面積
            dSekoMenseki.Content = Display.TXT_SE_NOBEYUKA_MENSEKI;
            // The built-in area range also ends with the square-metre unit.
            tildeSekoMenseki.Content = Display.TXT_TILDE;
            hehoMeterSekoMenseki.Content = Display.TXT_HEIHO_METER;

            // のべ床容積
            dNobeYoseki.Content = Display.TXT_NOBE_YOSEKI;
            // The total volume range uses the cubic-metre caption instead of square metres.
            tildeNobeYoseki.Content = Display.TXT_TILDE;
            repoMeterNobeYoseki.Content = Display.TXT_RIPO_METER;

            // 登録年月日
            dCreateDt.Content = Display.TXT_TOROKU_DATE;
            // The registration date range has only a tilde and no unit labels.
            tildeCreateDt.Content = Display.TXT_TILDE;

            // 更新年月日
            dUpdateDt.Content = Display.TXT_KOUSHIN_DATE;
            // The update date range likewise has only a tilde.
            tildeUpdateDt.Content = Display.TXT_TILDE;

            // 元通知書金額
            dMotoMitsumoriKg.Content = Display.TXT_MOTO_KG;
            // The original notice amount range is followed by the yen unit. The four amount groups
            // after it share this tilde-plus-yen layout.
            tildeMotoMitsumoriKg.Content = Display.TXT_TILDE;
            yenMotoMitsumoriKg.Content = Display.TXT_YEN;

            // 提示通知書金額
            dTeiMitsumoriKg.Content = Display.TXT_TEI_KG;
            tildeTeiMitsumoriKg.Content = Display.TXT_TILDE;
            yenTeiMitsumoriKg.Content = Display.TXT_YEN;

            //元坪単価
            dMotoTuboTanka.Content = Display.TXT_TSUBO_TANKA;
            // The original tsubo unit price range uses the yen unit.
            tildeMotoTuboTanka.Content = Display.TXT_TILDE;
            yenMotoTuboTanka.Content = Display.TXT_YEN;

            //提示坪単価
            dTeiTuboTanka.Content = Display.TXT_TSUBO_TANKA_TEISHUTSU;
            // The presented tsubo unit price range mirrors the original one.
            tildeTeiTuboTanka.Content = Display.TXT_TILDE;
            yenTeiTuboTanka.Content = Display.TXT_YEN;

            //元合計金額(消費税込)
            dMotoSogokei.Content = Display.TXT_MOTO_KG_ZEI_KOMI;
            // The original total including consumption tax uses the tilde and yen captions.
            tildeMotoSogokei.Content = Display.TXT_TILDE;
            yenMotoSogokei.Content = Display.TXT_YEN;

            //提示合計金額(消費税込)
            dTeiSogokei.Content = Display.TXT_TEI_KG_ZEI_KOMI;
            // The presented total including tax closes the amount groups with the same layout.
            tildeTeiSogokei.Content = Display.TXT_TILDE;
            yenTeiSogokei.Content = Display.TXT_YEN;
        }

        /// <summary>
        /// 検索情報を取得
        /// </summary>
        /// <param name="yokyuKbn"></param>
        /// <param name="projectNo"></param>
        /// <param name="MODE"></param>
        /// <returns></returns>
        private WsSearchProjectBuken setSearchJoken(EsCommonConstant.YOKYU_KBN yokyuKbn, int? projectNo, bool? searchFlg, EsCommonConstant.BUKENLOAD_MODE MODE = 0)
        {
            // A new request object is created on each call, so requests built by separate calls do
            // not share this top-level instance.
            WsSearchProjectBuken webInputInfo = new WsSearchProjectBuken();

            webInputInfo.YokyuKbn = yokyuKbn;
            // The project number is passed through as given, and a null projectNo stays null in
            // the request.
            webInputInfo.ProjectNo = projectNo;
            // The person-in-charge block comes from getjitantoInf. There every login ID is null,
            // so this part of the request names no login ID.
            webInputInfo.BukenJiTantosha = getjitantoInf();
            // The narrowing conditions are whatever viewModel.SearchConditions holds at the time
            // of the call. The view model must therefore be filled in before this method runs.
            webInputInfo.BukenNarrow = this.viewModel.SearchConditions;
            // BukenSearch gets its own fresh UdtSearchBukenPrm. It is a separate instance from the
            // one placed in BukenJiTantosha, even though both have the same type.
            webInputInfo.BukenSearch = new UdtSearchBukenPrm();
            webInputInfo.SearchFlg = false;
            webInputInfo.BukenLoadMode = EsCommonConstant.BUKENLOAD_MODE.DEFAULT;
            webInputInfo.YokyuKbn = EsCommonConstant.YOKYU_KBN.DEFAULT;

            return webInputInfo;
        }

        /// <summary>
        /// 自物件リスト取得時の担当者でないログインIDを取得
        /// </summary>
        /// <returns></returns>
        private UdtSearchBukenPrm getjitantoInf()
        {
            // The object initializer sets all six person-in-charge login IDs to null: the first
            // project contact and the building, electrical, sanitary, air-conditioning and other
            // contacts.
            UdtSearchBukenPrm Inf = new UdtSearchBukenPrm()
            {
                PROJECT_TANTO_LOGIN_ID_1 = null, // プロジェクト担当一次担当者ログインID
                KENCHIKU_TANTO_LOGIN_ID = null,  // 建築担当者ログインID
                DENKI_TANTO_LOGIN_ID = null,     // 電気担当者ログインID
                EISEI_TANTO_LOGIN_ID = null,     // 衛生担当者ログインID
                KUCHO_TANTO_LOGIN_ID = null,     // 空調担当者ログインID
                SONOTA_TANTO_LOGIN_ID = null     // その他担当者ログインID
            };

            // A new instance is returned on each call, so a caller that changes the result does
            // not affect what later calls return.
            return Inf;
        }

        #endregion
    }
}
