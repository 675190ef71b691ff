/*
 * Switches this window's input controls on or off together and hands out the object held in
 * bukenInfGaiyo. SetEnabled writes one flag to the IsEnabled property of each listed text field,
 * selector, button and checkbox. A caller can lock the form with SetEnabled(false) and unlock it
 * with SetEnabled(). One extra control follows the flag only when the application's option code
 * matches a specific constant. GetRegistedBukenInfAfterReg does not copy or build anything; it
 * returns whatever the partial class's other code last stored in the field.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class C030_010_BukenUpdate : KXamRibbonWindow
	{
		/// <summary>
		/// Returns the field's current reference, so the caller sees later changes to that object,
		/// and gets null if nothing has been assigned yet.
		/// </summary>
		public UdtBukenInf GetRegistedBukenInfAfterReg()
		{
			return bukenInfGaiyo;
		}

		/// <summary>
		/// The default of true means a call with no argument re-enables everything. Because each
		/// control gets the same value, there is no partial state: after a call, every listed
		/// control matches isEnabled. A control added to the window stays enabled during a lock
		/// unless a line is added here.
		/// </summary>
		private void SetEnabled(bool isEnabled = true)
		{
			editUser.IsEnabled = isEnabled;
			koki.IsEnabled = isEnabled;
			selectBukenTanto.IsEnabled = isEnabled;
			selectChakoHi.IsEnabled = isEnabled;
			selectDenki.IsEnabled = isEnabled;
			selectEisei.IsEnabled = isEnabled;
			selectGaibuGrade.IsEnabled = isEnabled;
			selectHatyuNushi.IsEnabled = isEnabled;
			selectKenchiku.IsEnabled = isEnabled;
			selectKensetsuchi.IsEnabled = isEnabled;
			selectKeteiKubun.IsEnabled = isEnabled;
			selectKojiKubun.IsEnabled = isEnabled;
			selectKucho.IsEnabled = isEnabled;
			selectKuiSyubetsu.IsEnabled = isEnabled;
			selectMasterSedai.IsEnabled = isEnabled;
			selectMitsumoriki.IsEnabled = isEnabled;
			selectNaibuGrade.IsEnabled = isEnabled;
			selectOther.IsEnabled = isEnabled;
			selectSekeiJimusyo.IsEnabled = isEnabled;
			selectSekeikubun.IsEnabled = isEnabled;
			selectShiten.IsEnabled = isEnabled;
			selectSyunkoHi.IsEnabled = isEnabled;
			selectTeiKakeMaster.IsEnabled = isEnabled;
			writeNengapi1.IsEnabled = isEnabled;
			writeNengapi2.IsEnabled = isEnabled;
			writeNengapi3.IsEnabled = isEnabled;
			writeNengapi4.IsEnabled = isEnabled;
			writeChakoHi.IsEnabled = isEnabled;
			writeSyunkoHi.IsEnabled = isEnabled;
			writeChakoTsuki.IsEnabled = isEnabled;
			writeKojiKikanTsuki.IsEnabled = isEnabled;
			writeSyunkoTsuki.IsEnabled = isEnabled;
			writeOther.IsEnabled = isEnabled;
			writeBukenNumber.IsEnabled = isEnabled;
			writeBukenTanto.IsEnabled = isEnabled;
			writeDenki.IsEnabled = isEnabled;
			writeEisei.IsEnabled = isEnabled;
			writeKenchiku.IsEnabled = isEnabled;
			writeKojiBasyo.IsEnabled = isEnabled;
			writeKucho.IsEnabled = isEnabled;
			writePjName1.IsEnabled = isEnabled;
			writeProjectNumber.IsEnabled = isEnabled;
			writekojiName1.IsEnabled = isEnabled;
			writekojiName2.IsEnabled = isEnabled;
			writeChakoNen.IsEnabled = isEnabled;
			writeKojiKikanNen.IsEnabled = isEnabled;
			writeSyunkoNen.IsEnabled = isEnabled;
			bSanSai.IsEnabled = isEnabled;
			bSuchiSan.IsEnabled = isEnabled;
			// The ok button is in the list, so SetEnabled(false) also blocks confirming the form
			// until the controls are enabled again.
			ok.IsEnabled = isEnabled;
			taBukenSearch.IsEnabled = isEnabled;
			checkTatoFlag.IsEnabled = isEnabled;
			selectJutyuHoshiki.IsEnabled = isEnabled;
			selectJutyuKeishiki.IsEnabled = isEnabled;
			selectJvKubun.IsEnabled = isEnabled;
			selectKanminKubun.IsEnabled = isEnabled;
			selectKozu1.IsEnabled = isEnabled;
			selectKozu2.IsEnabled = isEnabled;
			selectKozu3.IsEnabled = isEnabled;
			selectSetsubiKoji.IsEnabled = isEnabled;
			selectTatemonoYotoFuku1.IsEnabled = isEnabled;
			selectTatemonoYotoFuku2.IsEnabled = isEnabled;
			selectTatemonoYotoSyu.IsEnabled = isEnabled;
			selectTokuteiFuku1.IsEnabled = isEnabled;
			selectTokuteiFuku2.IsEnabled = isEnabled;
			selectTokuteiSyu.IsEnabled = isEnabled;
			selectkojiSyubetsu.IsEnabled = isEnabled;
			writeTatemonoYotoSyu.IsEnabled = isEnabled;
			ioSetsbuGenka.IsEnabled = isEnabled;
			writeChijo.IsEnabled = isEnabled;
			writeChika.IsEnabled = isEnabled;
			writeHoNobeyukaMenseki.IsEnabled = isEnabled;
			writeJuko.IsEnabled = isEnabled;
			writeKaiko.IsEnabled = isEnabled;
			writeKenchikuMenseki.IsEnabled = isEnabled;
			writeMune.IsEnabled = isEnabled;
			writeNobeyoseki.IsEnabled = isEnabled;
			writeNokidaka.IsEnabled = isEnabled;
			writePh.IsEnabled = isEnabled;
			writeSeNobeyukaMenseki.IsEnabled = isEnabled;
			writeShikichiMenseki.IsEnabled = isEnabled;
			writeTatemonoYotoFuku1.IsEnabled = isEnabled;
			writeTatemonoYotoFuku2.IsEnabled = isEnabled;
			writeTokuteiFuku1Shisu.IsEnabled = isEnabled;
			writeTokuteiShisuFuku2.IsEnabled = isEnabled;
			writeTokuteiSyuShisu.IsEnabled = isEnabled;
			selectFukugoTanka1.IsEnabled = isEnabled;
			selectFukugoTanka2.IsEnabled = isEnabled;
			writeComment1.IsEnabled = isEnabled;
			writeComment2.IsEnabled = isEnabled;
			writeComment3.IsEnabled = isEnabled;
			writeComment4.IsEnabled = isEnabled;
			writeHoNobeyukaMensekiTubo.IsEnabled = isEnabled;
			writeKenchikuMensekiTubo.IsEnabled = isEnabled;
			writeKyodoKigyo.IsEnabled = isEnabled;
			writeSeNobeyukaMensekiTubo.IsEnabled = isEnabled;
			writeShikichiMensekiTubo.IsEnabled = isEnabled;
			// The date field is switched with the rest, so it cannot be edited while other fields
			// are locked.
			writeUpdateDT.IsEnabled = isEnabled;
			writeBeko.IsEnabled = isEnabled;
			// Application.Current is cast to App to read OptionCode. With any other option code,
			// editUser_Brinetro is never touched here and keeps whatever state it had before the
			// call.
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.IKTK_KOBETSU_KEIJYOU)
			{
				// Under that option code this control is locked and unlocked together with
				// editUser and the other fields.
				editUser_Brinetro.IsEnabled = isEnabled;
			}
		}
	}
}
