/*
 * Fills in the captions of this search window's labelled controls, its title, buttons and group
 * headers, from the shared display resources in one top-down pass. A few captions are built with
 * string.Format, which inserts a configurable project or building wording from
 * CaptionChangeUtility into the resource text. The running App's OptionCode decides whether four
 * captions are replaced by fixed text. It also decides whether an option-specific method is called
 * at the end, after the captions are finished.
 */
using System.Windows;

using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// C090_010_ProjectBukenKensaku.xaml の相互作用ロジック
	/// </summary>
	public partial class C090_010_ProjectBukenKensaku : KXamRibbonWindow
	{
		/// <summary>
		/// 画面タイトルを設定します。
		/// </summary>
		public override void setWindowText()
		{
			// The title comes from the windowTitle field rather than from the display resources,
			// so it shows whatever that field holds when this method runs.
			this.Title = this.windowTitle;
			this.detail.Header = Resource.Display.BTN_DETAIL;
			this.clear.Content = Resource.Display.BTN_CLEAR;
			this.ok.Content = Resource.Display.BTN_OK;
			this.cancel.Content = Resource.Display.BTN_CANCEL;

			this.inputItems1.Header = Resource.Display.TXT_INPUT_ITEM1;
			// TXT_PROJECT_NAME is used as a format string whose {0} receives the project wording.
			// If the resource had no placeholder, the wording would simply not appear; a
			// placeholder above {0} would make string.Format throw FormatException.
			this.dProjectNm.Content = string.Format(Resource.Display.TXT_PROJECT_NAME, CaptionChangeUtility.PJ_BUKEN_txt_Project);
			// 専用オプションの場合：「見積名称」を表示する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
			{
				// Overrides the formatted project caption just set, so for BRINETRO the
				// CaptionChangeUtility project wording is not shown on this label; the literal
				// text is not taken from the display resources.
				this.dProjectNm.Content = "見積名称 (プロジェクト)";
			}
			// The default caption is assigned first and the BRINETRO check follows, so the
			// override wins. Reversing these two steps would leave the resource text showing for
			// that option.
			this.dBukenNm.Content = Resource.Display.TXT_KOJI_NAME;
			// 専用オプションの場合：「見積名称」を表示する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
			{
				// Replaces TXT_KOJI_NAME for BRINETRO only; this literal is fixed Japanese text
				// and is not taken from the display resources like the default.
				this.dBukenNm.Content = "見積名称 (物件)";
			}
			// Unlike the project-name label, this formatted project-code caption has no BRINETRO
			// override, so it keeps the CaptionChangeUtility wording under every option code.
			this.dProjectCode.Content = string.Format(Resource.Display.TXT_PROJECT_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Project);
			this.dShitenCd.Content = Resource.Display.TXT_HON_SHITEN;
			this.dMitsumoriKbn.Content = Resource.Display.TXT_MITSUMORIKI;
			// Formats with the building wording PJ_BUKEN_txt_Buken instead of the project wording,
			// so changing either CaptionChangeUtility value relabels a different set of captions.
			this.dMitumoriCode.Content = string.Format(Resource.Display.TXT_BUKEN_CODE, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
			this.dKojibasho.Content = Resource.Display.TXT_KOJI_BASHO;
			this.dChakoNengapi.Content = Resource.Display.TXT_CHAKO_NENGAPI;
			// The from and to halves of this date range each get their own year and month unit
			// labels, with a tilde between them. The same TXT_NEN and TXT_GETSU resources serve
			// both ends.
			this.nenChakoNengapiFrom.Content = Resource.Display.TXT_NEN;
			this.getsuChakoNengapiFrom.Content = Resource.Display.TXT_GETSU;
			this.tildeChakoNengapi.Content = Resource.Display.TXT_TILDE;
			this.nenChakoNengapiTo.Content = Resource.Display.TXT_NEN;
			this.getsuChakoNengapiTo.Content = Resource.Display.TXT_GETSU;
			// Same from–tilde–to layout as the row above, repeated for this second date range.
			this.dSyunkoNengapi.Content = Resource.Display.TXT_SYUNKO_NENGAPI;
			this.nenSyunkoNengapiFrom.Content = Resource.Display.TXT_NEN;
			this.getsuSyunkoNengapiFrom.Content = Resource.Display.TXT_GETSU;
			this.tildeSyunkoNengapi.Content = Resource.Display.TXT_TILDE;
			this.nenSyunkoNengapiTo.Content = Resource.Display.TXT_NEN;
			this.getsuSyunkoNengapiTo.Content = Resource.Display.TXT_GETSU;
			// Set to the resource text here and overwritten just below under BRINETRO, following
			// the same default-then-override order as the name labels.
			this.dComment.Content = Resource.Display.TXT_COMMENT;
			// 専用オプションの場合：「工事名称(プロジェクト)」を表示する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
			{
				// The comment field is relabelled as the project construction name for BRINETRO;
				// only the caption changes here, not what the field holds.
				this.dComment.Content = "工事名称 (プロジェクト)";
			}
			this.dRemarks.Content = Resource.Display.TXT_REMARKS;
			// The default is again assigned before the option check so that the literal
			// replacement takes effect.
			this.dHachuNushi.Content = Resource.Display.TXT_HACHU_NUSHI;
			// 専用オプションの場合：「施主」を表示する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
			{
				// Replaces the orderer caption with a literal for BRINETRO only; every other
				// option code keeps TXT_HACHU_NUSHI.
				this.dHachuNushi.Content = "施主";
			}
			this.dSekeiJimushoMei.Content = Resource.Display.TXT_SEKEI_JIMUSHO_MEI;
			// This caption is formatted with the building wording, the same value used by the
			// dMitumoriCode caption above, not the project wording.
			this.dProjectTantosya.Content = string.Format(Resource.Display.TXT_BUKEN_TANTOSHA, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
			this.dMitsumoriTantosya.Content = Resource.Display.TXT_MITSUMORI_TANTOSYA;
			// These five captions are set one after another with no option check, so they read the
			// same under every option code.
			this.dConstruction.Content = Resource.Display.TXT_KENCHIKU;
			this.dElectricity.Content = Resource.Display.TXT_DENKI;
			this.dAirCtrl.Content = Resource.Display.TXT_KUCHO;
			this.dHygiene.Content = Resource.Display.TXT_EISEI;
			this.dOther.Content = Resource.Display.TXT_OTHER;
			this.dConstructionAddress.Content = Resource.Display.TXT_KENSETSUCHI;
			this.dWorkKind.Content = Resource.Display.TXT_KOJI_KUBUN;
			this.dPlanKind.Content = Resource.Display.TXT_SEKEI_KUBUN;
			this.dDecisionKind.Content = Resource.Display.TXT_KETEI_KUBUN;
			// The second and third group headers use the DETAIL_ITEM resources, while the first
			// header uses TXT_INPUT_ITEM1.
			this.inputItems2.Header = Resource.Display.TXT_DETAIL_ITEM2;
			this.dWorkTerm.Content = Resource.Display.TXT_KOJI_KIKAN;
			this.yearWorkTermF.Content = Resource.Display.TXT_NEN;
			// The term rows use TXT_KAGETSU for their month unit, a different resource from the
			// TXT_GETSU used by the date ranges above.
			this.monthTermWorkTermF.Content = Resource.Display.TXT_KAGETSU;
			this.tildeWorkTermF.Content = Resource.Display.TXT_TILDE;
			this.yearWorkTermT.Content = Resource.Display.TXT_NEN;
			this.monthTermWorkTermT.Content = Resource.Display.TXT_KAGETSU;
			// A general date caption is followed by four numbered date rows. Each row has its own
			// numbered resource and a tilde between its two ends.
			this.dCostomDate.Content = Resource.Display.TXT_NENGAPI;
			this.dCostomDate1.Content = Resource.Display.TXT_NENGAPI_1;
			this.tildeCostomDate1.Content = Resource.Display.TXT_TILDE;
			this.dCostomDate2.Content = Resource.Display.TXT_NENGAPI_2;
			this.tildeCostomDate2.Content = Resource.Display.TXT_TILDE;
			this.dCostomDate3.Content = Resource.Display.TXT_NENGAPI_3;
			this.tildeCostomDate3.Content = Resource.Display.TXT_TILDE;
			this.dCostomDate4.Content = Resource.Display.TXT_NENGAPI_4;
			this.tildeCostomDate4.Content = Resource.Display.TXT_TILDE;
			this.dDeepFoundation.Content = Resource.Display.TXT_KUIKOHO_SYUBETSU;
			this.dOutGlade.Content = Resource.Display.TXT_OUTSIDE_GRADE;
			this.dInGlade.Content = Resource.Display.TXT_INSIDE_GRADE;
			this.dMasterGeneration.Content = Resource.Display.TXT_MASTER_SEDAI;
			this.dCalcKind.Content = Resource.Display.TXT_SEIGAI_KBN;
			this.dOrderSystem.Content = Resource.Display.TXT_JUTYU_HOSHIKI;
			this.dOrderForm.Content = Resource.Display.TXT_JUTYU_KEISHIKI;
			this.dPriceKind.Content = Resource.Display.TXT_FUKUGO_TANKA;
			// The two choices under the price-kind caption each get their own caption, TXT_TANITSU
			// and TXT_FUKUGO.
			this.ioFukugoTanitsuFlag.Content = Resource.Display.TXT_TANITSU;
			this.ioFukugoFukugoFlag.Content = Resource.Display.TXT_FUKUGO;
			this.dOfficeAndPeopleKind.Content = Resource.Display.TXT_KANMIN_KUBUN;
			this.dFacilitiesWork.Content = Resource.Display.TXT_SETSUBI_KOJI;
			this.dJVKind.Content = Resource.Display.TXT_JV_KUBUN;
			this.dCompanyGroupName.Content = Resource.Display.TXT_KYODO_KIGYO;
			this.dUsageOfBuliding.Content = Resource.Display.TXT_TATEMONO_YOTO;
			this.dBulidingFactor.Content = Resource.Display.TXT_TOKUTEI_MEI;
			this.dBulidingFactorNum.Content = Resource.Display.TXT_KINOU_NUM;
			this.tildeBulidingFactorNum.Content = Resource.Display.TXT_TILDE;
			this.dStructure.Content = Resource.Display.TXT_KOUZO;
			this.inputItems3.Header = Resource.Display.TXT_DETAIL_ITEM3;
			// Each floor row here (dUnderFloorNum, dOverFloorNum and dPHFloorNum) gets a tilde for
			// its range and the floor unit TXT_KAI after it.
			this.dFloorNum.Content = Resource.Display.TXT_KAISU;
			this.dUnderFloorNum.Content = Resource.Display.TXT_CHIKA;
			this.tildeUnderFloorNum.Content = Resource.Display.TXT_TILDE;
			this.floorUnderFloorNum.Content = Resource.Display.TXT_KAI;
			this.dOverFloorNum.Content = Resource.Display.TXT_CHIJO;
			this.tildeOverFloorNum.Content = Resource.Display.TXT_TILDE;
			this.floorOverFloorNum.Content = Resource.Display.TXT_KAI;
			this.dPHFloorNum.Content = Resource.Display.TXT_PH;
			this.tildePHFloorNum.Content = Resource.Display.TXT_TILDE;
			this.floorPHFloorNum.Content = Resource.Display.TXT_KAI;
			this.dPluralFlag.Content = Resource.Display.TXT_TATO_FLAG;
			this.dBulidingNum.Content = Resource.Display.TXT_MUNESU;
			this.tildeBulidingNum.Content = Resource.Display.TXT_TILDE;
			this.dFamilyNum.Content = Resource.Display.TXT_ZYUKOSU;
			this.tildeFamilyNum.Content = Resource.Display.TXT_TILDE;
			// These height rows end in the TXT_METER unit, while the area rows below use
			// TXT_HEIHO_METER instead.
			this.dAverageHigh.Content = Resource.Display.TXT_HEIKIN_KAIKO;
			this.tildeAverageHigh.Content = Resource.Display.TXT_TILDE;
			this.meterAverageHigh.Content = Resource.Display.TXT_METER;
			this.dNokidaka.Content = Resource.Display.TXT_NOKIDAKA;
			this.tildeNokidaka.Content = Resource.Display.TXT_TILDE;
			this.meterNokidaka.Content = Resource.Display.TXT_METER;
			this.dShikitiMenseki.Content = Resource.Display.TXT_SHIKICHI_MENSEKI;
			this.tildeShikitiMenseki.Content = Resource.Display.TXT_TILDE;
			this.hehoMeterShikitiMenseki.Content = Resource.Display.TXT_HEIHO_METER;
			this.dKenchikuMenseki.Content = Resource.Display.TXT_KENCHIKU_MENSEKI;
			this.tildeKenchikuMenseki.Content = Resource.Display.TXT_TILDE;
			this.hehoMeterKenchikuMenseki.Content = Resource.Display.TXT_HEIHO_METER;
			this.dNobeyukaMenseki.Content = Resource.Display.TXT_HO_NOBEYUKA_MENSEKI;
			this.tildeNobeyukaMenseki.Content = Resource.Display.TXT_TILDE;
			this.hehoMeterNobeyukaMenseki.Content = Resource.Display.TXT_HEIHO_METER;
			this.dSekoMenseki.Content = Resource.Display.TXT_SE_NOBEYUKA_MENSEKI;
			this.tildeSekoMenseki.Content = Resource.Display.TXT_TILDE;
			this.hehoMeterSekoMenseki.Content = Resource.Display.TXT_HEIHO_METER;
			this.dNobeYoseki.Content = Resource.Display.TXT_NOBE_YOSEKI;
			this.tildeNobeYoseki.Content = Resource.Display.TXT_TILDE;
			// This row uses its own unit resource, TXT_RIPO_METER, rather than either of the meter
			// units above.
			this.repoMeterNobeYoseki.Content = Resource.Display.TXT_RIPO_METER;
			// The dCreateDt and dUpdateDt rows get only a tilde between their two ends and no unit
			// label after them.
			this.dCreateDt.Content = Resource.Display.TXT_TOROKU_DATE;
			this.tildeCreateDt.Content = Resource.Display.TXT_TILDE;
			this.dUpdateDt.Content = Resource.Display.TXT_KOUSHIN_DATE;
			this.tildeUpdateDt.Content = Resource.Display.TXT_TILDE;
			// Every amount row from here to the end follows the same pattern: a caption, a tilde
			// for the range and TXT_YEN as the unit.
			this.dMotoMitsumoriKg.Content = Resource.Display.TXT_MOTO_KG;
			this.tildeMotoMitsumoriKg.Content = Resource.Display.TXT_TILDE;
			this.yenMotoMitsumoriKg.Content = Resource.Display.TXT_YEN;
			this.dTeiMitsumoriKg.Content = Resource.Display.TXT_TEI_KG;
			this.tildeTeiMitsumoriKg.Content = Resource.Display.TXT_TILDE;
			this.yenTeiMitsumoriKg.Content = Resource.Display.TXT_YEN;
			this.dMotoTuboTanka.Content = Resource.Display.TXT_TSUBO_TANKA;
			this.tildeMotoTuboTanka.Content = Resource.Display.TXT_TILDE;
			this.yenMotoTuboTanka.Content = Resource.Display.TXT_YEN;
			this.dTeiTuboTanka.Content = Resource.Display.TXT_TSUBO_TANKA_TEISHUTSU;
			this.tildeTeiTuboTanka.Content = Resource.Display.TXT_TILDE;
			this.yenTeiTuboTanka.Content = Resource.Display.TXT_YEN;
			// The last two amount captions come from the ZEI_KOMI resources, which are separate
			// from the KG resources used for the first two amount rows.
			this.dMotoSogokei.Content = Resource.Display.TXT_MOTO_KG_ZEI_KOMI;
			this.tildeMotoSogokei.Content = Resource.Display.TXT_TILDE;
			this.yenMotoSogokei.Content = Resource.Display.TXT_YEN;
			this.dTeiSogokei.Content = Resource.Display.TXT_TEI_KG_ZEI_KOMI;
			this.tildeTeiSogokei.Content = Resource.Display.TXT_TILDE;
			// This is the last default caption. SYLERO and BRINETRO are then tested in separate if
			// statements against the same OptionCode, so each method runs only when OptionCode
			// equals its own constant, and under any other code neither runs.
			this.yenTeiSogokei.Content = Resource.Display.TXT_YEN;

			// 専用オプション時は、専用のレイアウトに変更する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SYLERO)
			{
				// Runs only after every caption above has been set, so whatever Syleromode
				// changes in the layout is not undone by the default resource text in this method.
				Syleromode();
			}

			// 専用オプション時は、専用の処理を使用する
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.BRINETRO)
			{
				// Runs last, after the BRINETRO-specific captions have already been applied above,
				// so brinetroMode sees the final wording and any change it makes to a label is the
				// one that stays.
				brinetroMode();
			}
		}

	}

}
