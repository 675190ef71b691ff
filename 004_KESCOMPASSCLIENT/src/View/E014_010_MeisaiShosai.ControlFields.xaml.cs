/*
 * Holds, as internal fields of the partial window class E014_010_MeisaiShosai (derived from
 * E000_MitWindow), references to the controls of its detail screen: five tab pages with their
 * group boxes, labels, text and numeric boxes, combo boxes, radio buttons, buttons and one spread
 * grid with its columns. No member here runs code. Nothing in this part assigns a field, so each
 * reference keeps the default null until another part of the class sets it, and member access
 * through one before then throws NullReferenceException. Because the fields are internal, any code
 * in the same assembly can reach these controls, not only the window itself.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DataPresenter;
using K_BH_CLIUSTOM;
using K_BH_CLIUSTOM.BaseForm;
using K_BH_COMMON.Utility;
using K_BH_LibraryWrapper;
using K_ESCOMPASS_CLIENT.Control;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.ViewModel;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT.BaseForm;
using SYMETEC_CLIENT.MVVM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON.Utility;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.Ipc;
using K_ESCOMPASS_COMMON_LIB.DataObject.Sql.TMKJNM05;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.CodeDom;
using System.Windows.Controls.Primitives;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using Infragistics.Windows.Editors;
using Infragistics.Windows.Editors.Events;
using K_BH_COMMON.DataObject.Session;
using GrapeCity.Windows.SpreadGrid.Calculations;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        /// <summary>
        /// The header is a KGrid, a label and two KTextBox fields whose names differ only in the
        /// 1/2 suffix; they are independent fields, so writing one leaves the other unchanged.
        /// </summary>
        internal KGrid meisaiShosaiGrid;
        internal KLabel baseMeisaiNM;
        internal KTextBox meisaiNameHeaderTxt1;
        internal KTextBox meisaiNameHeaderTxt2;
        /// <summary>
        /// First of five TabItem fields (the others are zenpan, etcTab, gaibuTorikomiTab and
        /// codeListTab). Fields follow the order in which they are declared, but a field's position
        /// in this list proves nothing about which tab or group holds the control; only the visual
        /// tree decides that.
        /// </summary>
        internal TabItem ishikiShosaiTab;
        internal KGroupBox zenpanGroup;
        internal KLabel sozaiKikiLabel;
        internal KComboBox sozaiKikiList;
        internal KGrid meishoBunruiStack;
        internal KLabel meishoBunrui;
        /// <summary>
        /// The selector button is declared next to a code box and a name box; the two boxes are
        /// separate fields, so code that fills the code must also fill the name itself to keep them
        /// matching.
        /// </summary>
        internal KButton meishoBunruiSelect;
        internal KTextBox meishoBunruiCode;
        internal KTextBox meishoBunruiName;
        internal KGroupBox tsugiteSetsubiGroup;
        internal KLabel yotoKubunLabel1;
        /// <summary>
        /// Several rows here pair a KComboBox with a companion box (yotoKubunList1 with
        /// yotoKubunTxt, sekoKubunList1 with sekoKubunTxt, yakanKubunList with yakanKubunTxt).
        /// yakanKubunTxt alone is a KNumTextBox and is followed by a percent label, while the other
        /// companions are plain KTextBox.
        /// </summary>
        internal KComboBox yotoKubunList1;
        internal KTextBox yotoKubunTxt;
        internal KLabel uchibariKubunLabel1;
        internal KComboBox uchibariKubunAri;
        internal KLabel sekoKubunLabel1;
        internal KComboBox sekoKubunList1;
        internal KTextBox sekoKubunTxt;
        internal KLabel yakanKubunLabel1;
        internal KComboBox yakanKubunList;
        internal KNumTextBox yakanKubunTxt;
        internal KLabel yakanKubunPercent;
        internal KLabel danNetsuLabel;
        /// <summary>
        /// The rows starting with danNetsu and with toso have the same shape: two text boxes, a
        /// unit combo and a unit-price box. The unit-price box differs by type, though:
        /// danNetsuTankaTxt is a KNumTextBox, but tosoTankaTxt is a KTextBox, so code that handles
        /// both prices alike must allow for the two control types.
        /// </summary>
        internal KTextBox danNetsuTxt1;
        internal KTextBox danNetsuTxt2;
        internal KLabel danNetsuTaniLabel;
        internal KComboBox danNetsuTaniList;
        internal KLabel danNetsuTankaLabel;
        internal KNumTextBox danNetsuTankaTxt;
        internal KLabel tosoLabel;
        internal KTextBox tosoTxt1;
        internal KTextBox tosoTxt2;
        internal KLabel tosoTaniLabel;
        internal KComboBox tosoTaniList;
        internal KLabel tosoTankaLabel;
        internal KTextBox tosoTankaTxt;
        internal KGroupBox kohiSelect;
        /// <summary>
        /// One of three KComboBox fields named meisaiGroup1, meisaiGroup2 and meisaiGroup3; each is
        /// declared just after a different KGroupBox (motoGroup, teiGroup and kohiSelect).
        /// </summary>
        internal KComboBox meisaiGroup3;
        internal KGroupBox kosuGroup;
        /// <summary>
        /// The spread grid has six Column fields: kohiMeisho, kosushubetsu, bugakari, kosukei,
        /// romuTanka and kohikingaku. Only the first two have a cell-type field, each declared
        /// right after its column: a TextCellType for kohiMeisho and a ComboBoxCellType for
        /// kosushubetsu.
        /// </summary>
        internal KSpreadGrid kohiSpread;
        /// <summary>
        /// The SpreadGrid types are written with their full namespace, so adding, removing or
        /// reordering using directives cannot change which type these fields bind to.
        /// </summary>
        internal GrapeCity.Windows.SpreadGrid.Column kohiMeisho;
        internal GrapeCity.Windows.SpreadGrid.TextCellType kohiNameList1;
        internal GrapeCity.Windows.SpreadGrid.Column kosushubetsu;
        internal GrapeCity.Windows.SpreadGrid.ComboBoxCellType kosuShubetsuList1;
        internal GrapeCity.Windows.SpreadGrid.Column bugakari;
        internal GrapeCity.Windows.SpreadGrid.Column kosukei;
        internal GrapeCity.Windows.SpreadGrid.Column romuTanka;
        internal GrapeCity.Windows.SpreadGrid.Column kohikingaku;
        internal KLabel sekeiSuryo;
        /// <summary>
        /// Both totals beside the grid (writeSekeiSuryo and writeKohiGokei) are KNumTextBox fields;
        /// nothing in this part links them to the grid's cells.
        /// </summary>
        internal KNumTextBox writeSekeiSuryo;
        internal KLabel kohiGokei;
        internal KNumTextBox writeKohiGokei;
        internal KGrid ishikiGroup;
        /// <summary>
        /// This block uses standard WPF types (ListBox, StackPanel, Label) rather than the
        /// K-prefixed controls, so only the members of those framework classes can be used on these
        /// six labels and two list boxes.
        /// </summary>
        internal ListBox listLabel;
        internal StackPanel stack;
        internal Label ikatsuNM;
        internal Label motoDataKin;
        internal Label ishikiNM;
        internal Label ishikiKakeritu;
        internal Label ishikiKin;
        internal Label hukugo;
        internal ListBox ishikimonoList;
        internal KLabel caseHukugoLabel;
        internal KLabel teshutsuTankaLabel;
        /// <summary>
        /// The four KNumTextBox fields are declared in the order first box, equal label, second
        /// box, plus label, third box, plus label, fourth box. As fields they are independent, so
        /// setting one box changes none of the others.
        /// </summary>
        internal KNumTextBox hukugoTeishutsuTxt;
        internal KLabel equalLabel;
        internal KLabel tanitsuTankaLabel;
        internal KNumTextBox hukugotanitsuTankaTxt;
        internal KLabel plusLabel1;
        internal KLabel kohiSumLabel;
        internal KNumTextBox hukugokohiSumTxt;
        internal KLabel plusLabel2;
        internal KLabel setsubiSumLabel;
        internal KNumTextBox hukugosetsubiSumTxt;
        internal TabItem zenpan;
        internal KLabel meisaiZokusei;
        internal KComboBox meisaiZokuseiList;
        internal KLabel meisaishubetsu;
        internal KComboBox meisaishubetsuList;
        internal KLabel keiLevel;
        internal KComboBox keiLevelList;
        internal KLabel shumoku;
        internal KComboBox shumokuList;
        /// <summary>
        /// Three rows pair a KComboBox with a KTextBox holding a code: shumokuList with shumokuCD1,
        /// kamokuList with kamokuCD and saimokuList with saimokuCD. The label linqCD is followed by
        /// kikiKigo1Txt1 and has no combo.
        /// </summary>
        internal KTextBox shumokuCD1;
        internal KLabel kamoku;
        internal KComboBox kamokuList;
        internal KTextBox kamokuCD;
        internal KLabel linqCD;
        internal KTextBox kikiKigo1Txt1;
        internal KLabel saimoku;
        internal KComboBox saimokuList;
        internal KTextBox saimokuCD;
        /// <summary>
        /// motoGroup and teiGroup each head a set of 60 fields with the same types in the same
        /// order, one set suffixed 1 and the other 2. A change made to one set, such as a new
        /// control, usually has to be mirrored in the other so that code treating the two alike
        /// keeps working.
        /// </summary>
        internal KGroupBox motoGroup;
        internal KComboBox meisaiGroup1;
        internal KLabel kigo1;
        /// <summary>
        /// The text box in set 1 is writeKigo with no suffix, while set 2 uses writeKigo2, so
        /// searching for the "1" suffix misses this field.
        /// </summary>
        internal KTextBox writeKigo;
        internal KLabel haijyoUmu1;
        /// <summary>
        /// The two KRadioButton fields in each set (haijyo1/notHaijyo1, haijyo2/notHaijyo2) are
        /// separate fields; which one is checked has to be read from both.
        /// </summary>
        internal KRadioButton haijyo1;
        internal KRadioButton notHaijyo1;
        internal KLabel meisho1;
        /// <summary>
        /// Name, summary and remarks in both sets are KEsTextBox rather than KTextBox.
        /// </summary>
        internal KEsTextBox writeMeisho1;
        internal KLabel tekiyo1;
        internal KEsTextBox writeTekiyo1;
        internal KLabel biko1;
        internal KEsTextBox writeBiko1;
        internal KGroupBox taniSuryo1;
        internal KLabel tani1;
        internal KComboBox selectTani1;
        internal KTextBox readTaniCD1;
        internal KLabel suryo1;
        internal KNumTextBox writeSuryo1;
        internal KLabel meisaiSuryoKbn1;
        /// <summary>
        /// Each quantity-kind combo is followed by three KStackPanel fields (kubunSuMototei,
        /// kubunSuKeisan, kubunSuSekei), each grouping its own boxes and labels. Each price-kind
        /// combo is followed by four (kubunKgTeika, kubunKgMototei, kgKubunKeisan, kingaiKg).
        /// </summary>
        internal KComboBox selectMeisaiSuryoKbn1;
        internal KStackPanel kubunSuMototei1;
        internal KComboBox mototeiSu1;
        internal KLabel suryoKakeruKigo1;
        internal KNumTextBox teiSuryoTxt1;
        internal KLabel suryoPercent1;
        internal KStackPanel kubunSuKeisan1;
        internal KLabel suryoKeisanShiki1;
        /// <summary>
        /// The formula rows hold a KTextBox and a KButton, the same shape used again for
        /// writeKgKeisanshiki1 and kgKeisanHanei1; the formula itself is text, not a numeric box.
        /// </summary>
        internal KTextBox writeSuryoKeisanshiki1;
        internal KButton suKeisanHanei1;
        internal KStackPanel kubunSuSekei1;
        internal KNumTextBox sekeiSuryoTxt1;
        internal KLabel hokyuKakeruKigo1;
        internal KLabel hokyuritsu1;
        internal KNumTextBox hokyutitsuTxt1;
        internal KLabel hokyuritsuPercent1;
        internal KGroupBox tankaKingaku1;
        internal KLabel tanka1;
        internal KNumTextBox writeTanka1;
        internal KLabel kingaku1;
        internal KNumTextBox writeKingaku1;
        internal KLabel meisaiTankaKbn1;
        internal KComboBox meisaiTankaKbnList1;
        internal KStackPanel kubunKgTeika1;
        internal KNumTextBox teikaTxt1;
        internal KLabel teikaKakeruKigo1;
        internal KNumTextBox kakeritusuTxt1;
        internal KLabel teikaPercent1;
        internal KStackPanel kubunKgMototei1;
        internal KComboBox mototeiKg1;
        internal KLabel kingakuKakeruKigo1;
        internal KNumTextBox teiKingakuTxt1;
        internal KLabel kingakuPercent1;
        internal KStackPanel kgKubunKeisan1;
        internal KLabel kgKeisanShiki1;
        internal KTextBox writeKgKeisanshiki1;
        internal KButton kgKeisanHanei1;
        internal KStackPanel kingaiKg1;
        internal KComboBox kingakuTaishogaiList1;
        internal KLabel kosuKeisu1;
        internal KNumTextBox writeKosuKeisau1;
        internal KGroupBox teiGroup;
        internal KComboBox meisaiGroup2;
        internal KLabel kigo2;
        internal KTextBox writeKigo2;
        internal KLabel haijyoUmu2;
        internal KRadioButton haijyo2;
        internal KRadioButton notHaijyo2;
        internal KLabel meisho2;
        internal KEsTextBox writeMeisho2;
        internal KLabel tekiyo2;
        internal KEsTextBox writeTekiyo2;
        internal KLabel biko2;
        internal KEsTextBox writeBiko2;
        internal KGroupBox taniSuryo2;
        internal KLabel tani2;
        internal KComboBox selectTani2;
        internal KTextBox readTaniCD2;
        internal KLabel suryo2;
        internal KNumTextBox writeSuryo2;
        internal KLabel meisaiSuryoKbn2;
        internal KComboBox selectMeisaiSuryoKbn2;
        internal KStackPanel kubunSuMototei2;
        internal KComboBox mototeiSu2;
        internal KLabel suryoKakeruKigo2;
        internal KNumTextBox teiSuryoTxt2;
        internal KLabel suryoPercent2;
        internal KStackPanel kubunSuKeisan2;
        internal KLabel suryoKeisanShiki2;
        internal KTextBox writeSuryoKeisanshiki2;
        internal KButton suKeisanHanei2;
        internal KStackPanel kubunSuSekei2;
        internal KNumTextBox sekeiSuryoTxt2;
        internal KLabel hokyuKakeruKigo2;
        internal KLabel hokyuritsu2;
        internal KNumTextBox hokyutitsuTxt2;
        internal KLabel hokyuritsuPercent2;
        internal KGroupBox tankaKingaku2;
        internal KLabel tanka2;
        internal KNumTextBox writeTanka2;
        internal KLabel kingaku2;
        internal KNumTextBox writeKingaku2;
        internal KLabel meisaiTankaKbn2;
        internal KComboBox meisaiTankaKbnList2;
        internal KStackPanel kubunKgTeika2;
        internal KNumTextBox teikaTxt2;
        internal KLabel teikaKakeruKigo2;
        internal KNumTextBox kakeritusuTxt2;
        internal KLabel teikaPercent2;
        internal KStackPanel kubunKgMototei2;
        internal KComboBox mototeiKg2;
        internal KLabel kingakuKakeruKigo2;
        internal KNumTextBox teiKingakuTxt2;
        internal KLabel kingakuPercent2;
        internal KStackPanel kgKubunKeisan2;
        internal KLabel kgKeisanShiki2;
        internal KTextBox writeKgKeisanshiki2;
        internal KButton kgKeisanHanei2;
        internal KStackPanel kingaiKg2;
        internal KComboBox kingakuTaishogaiList2;
        internal KLabel kosuKeisu2;
        internal KNumTextBox writeKosuKeisau2;
        internal KLabel makerName;
        internal KComboBox makerNameList;
        /// <summary>
        /// The maker row has both a KComboBox and a KTextBox. The two rate boxes after it
        /// (writetTeiTeikaKakeritsu, writetMotoTeikaKakeritsu) are KNumTextBox fields, each
        /// followed by a percent label.
        /// </summary>
        internal KTextBox writeMakerName;
        internal KLabel teiTeikaKakeritsu;
        internal KNumTextBox writetTeiTeikaKakeritsu;
        internal KLabel percent3;
        internal KLabel motoTeikaKakeritsu;
        internal KNumTextBox writetMotoTeikaKakeritsu;
        internal KLabel percent5;
        internal KGroupBox kikiHanyuGroup;
        internal KLabel kikiJyuryo;
        internal KNumTextBox writetKikiHanyu;
        internal KLabel hanyuTon;
        internal KLabel hanyuTanka;
        internal KNumTextBox writeHanyuTanka;
        internal KLabel hanyuKosu;
        internal KNumTextBox writeHanyuKosu;
        internal KGroupBox zairyoSunpoGroup;
        /// <summary>
        /// Three KNumTextBox fields declared with two multiply labels between them; they are stored
        /// separately, and no product of them is held in this part.
        /// </summary>
        internal KNumTextBox writetZairyo1;
        internal KLabel zairyoKakeru1;
        internal KNumTextBox writetZairyo2;
        internal KLabel zairyoKakeru2;
        internal KNumTextBox writetZairyo3;
        internal KGroupBox kisoGroup;
        internal KLabel kisoType;
        internal KComboBox kisoTypeList;
        internal KLabel kisoTanka;
        internal KNumTextBox writeKisoTanka;
        internal KLabel kisoKasho;
        internal KNumTextBox writeKisoKasho;
        internal KLabel kisoSunpo;
        internal KLabel kisoWidth;
        /// <summary>
        /// Width, length and height are three KNumTextBox fields declared with two multiply labels,
        /// and writeKisoTaiseki is a fourth, separate box. Setting one of the three does not update
        /// it.
        /// </summary>
        internal KNumTextBox writeKisoW;
        internal KLabel kisoKakeru1;
        internal KLabel kisoL;
        internal KNumTextBox writeKisoL;
        internal KLabel kisoKakeru2;
        internal KLabel kisoH;
        internal KNumTextBox writeKisoH;
        internal KLabel kisoTaiseki;
        internal KNumTextBox writeKisoTaiseki;
        internal KLabel tenJoKaiko;
        internal KNumTextBox writeTenjoKaiko;
        internal KLabel haikanJuryo;
        internal KNumTextBox writeHaikanJyuryo;
        internal KLabel kokei;
        internal KNumTextBox writeKokei;
        /// <summary>
        /// Fourth of the five TabItem fields.
        /// </summary>
        internal TabItem etcTab;
        internal KGroupBox meisaiCommentGroup;
        internal KLabel meisaiShiwakeLabel;
        internal KTextBox writeMeisaiShiwake1;
        internal KTextBox writeMeisaiShiwake2;
        internal KLabel comment1Color;
        /// <summary>
        /// Each comment row has a colour label, a select button, a clear button and a KEsTextBox;
        /// the clear button is a field apart from the text box it sits next to.
        /// </summary>
        internal KButton comment1;
        internal KButton comment1Clear;
        internal KEsTextBox writeComent1;
        internal KLabel comment2Color;
        internal KButton comment2;
        internal KButton comment2Clear;
        internal KEsTextBox writeComent2;
        internal KGroupBox suchiGroup;
        internal KLabel number1;
        /// <summary>
        /// Five numbered rows each pair a KNumTextBox with a KTextBox; the fourth row's numeric box
        /// is nsumber4Txt1.
        /// </summary>
        internal KNumTextBox number1Txt1;
        internal KTextBox number1Txt2;
        internal KLabel number2;
        internal KNumTextBox number2Txt1;
        internal KTextBox number2Txt2;
        internal KLabel number3;
        internal KNumTextBox number3Txt1;
        internal KTextBox number3Txt2;
        internal KLabel number4;
        internal KNumTextBox nsumber4Txt1;
        internal KTextBox number4Txt2;
        internal KLabel number5;
        internal KNumTextBox number5Txt1;
        internal KTextBox number5Txt2;
        internal KGroupBox suryoKetasuGroup;
        /// <summary>
        /// Four KRadioButton fields make up this group (seisuR, shosuIka1, shosuIka2, shosuIka3).
        /// Reading the chosen option means checking each of the four.
        /// </summary>
        internal KRadioButton seisuR;
        internal KRadioButton shosuIka1;
        internal KRadioButton shosuIka2;
        internal KRadioButton shosuIka3;
        internal KGroupBox tankaHasuGroup;
        internal KComboBox ketasuList;
        internal KGroupBox kaiInfoGroup;
        internal KLabel keisokuSuryoLabel;
        internal KNumTextBox writeKeisokuSuryo;
        internal KLabel taniLabel1;
        internal KComboBox taniList;
        internal KGroupBox ChotatsuGroup;
        /// <summary>
        /// Both selector rows here (Chotatsu and teishutsu) have the same three parts: button, code
        /// box and name box. The Chotatsu fields start with a capital letter, unlike the rest.
        /// </summary>
        internal KButton ChotatsuSelect;
        internal KTextBox ChotatsuCd;
        internal KTextBox ChotatsuNm;
        internal KGroupBox teishutsuGroup;
        internal KButton teishutsuSelect;
        internal KTextBox teishutsuCd;
        internal KTextBox teishutsuNm;
        internal KLabel finalUpdateTimeLabel;
        /// <summary>
        /// finalUpdateTimeTxt1 is a KTextBox, not a date control, so whatever it shows is held as
        /// text.
        /// </summary>
        internal KTextBox finalUpdateTimeTxt1;
        /// <summary>
        /// In this tab only gaibuSuryo, gaibuTanka and gaibuKingaku are KNumTextBox fields; the
        /// other input fields are KTextBox or KEsTextBox.
        /// </summary>
        internal TabItem gaibuTorikomiTab;
        internal KGrid gaibuGrid;
        internal KGroupBox gaibuGroup;
        internal KLabel gaibuShuruiLabel;
        internal KTextBox gaibuShurui;
        internal KLabel gaibuCodeLabel;
        internal KTextBox gaibucode;
        internal KLabel gaibuKigoLabel;
        internal KTextBox gaibuKigo;
        internal KLabel gaibuMeishoLabel;
        internal KEsTextBox gaibuMeisho;
        internal KLabel gaibuTekiyoLabel;
        internal KEsTextBox gaibuTekiyo;
        internal KLabel gaibuBikoLabel;
        internal KEsTextBox gaibuBiko;
        internal KGroupBox gaibuTaniSuryoGroup;
        internal KLabel gaibuTaniLabel;
        internal KTextBox gaibuTani;
        internal KLabel gaibuSuryoLabel;
        internal KNumTextBox gaibuSuryo;
        internal KGroupBox gaibuTaniKingakuGroup;
        internal KLabel gaibuTankaLabel;
        internal KNumTextBox gaibuTanka;
        internal KLabel gaibuKingakuLabel;
        internal KNumTextBox gaibuKingaku;
        /// <summary>
        /// Every input field in this tab is a KTextBox, including code and numeric-looking entries,
        /// so values read from them are strings.
        /// </summary>
        internal TabItem codeListTab;
        internal KGroupBox codeInputGroup;
        internal KLabel codeUchiwakeNameLabel;
        internal KTextBox codeUchiwakeNameTxt1;
        internal KTextBox codeUchiwakeNameTxt2;
        internal KLabel meishoBunruiLabel2;
        internal KTextBox writeMeishoBunrui1;
        internal KTextBox writeMeishoBunrui2;
        internal KLabel meisaiNoLabel2;
        internal KTextBox writeMeisaiNo;
        internal KLabel chotatsuBunruiCode2;
        internal KTextBox writeChotatsuBunruiCode1;
        internal KTextBox writeChotatsuBunruiCode2;
        internal KLabel meishoCode2;
        internal KTextBox writeMeishoCode1;
        internal KTextBox writeMeishoCode2;
        internal KLabel teiKakeritsuCode2;
        internal KTextBox writeTeiKakeritsuCode2;
        internal KTextBox writeTeiKakeritsuCode3;
        internal KLabel tekiyoTankaCode2;
        internal KTextBox writeTekiyoTankaCode1;
        internal KLabel buiLabel3;
        internal KTextBox buiCode;
        internal KTextBox buiMeisho;
        internal KLabel shumokuLabel3;
        internal KTextBox shumokuCode;
        internal KTextBox shumokuMeisho;
        internal KLabel uchibariKubunLabel3;
        internal KTextBox uchibariKubunTxt3;
        internal KTextBox uchibariKubunTxt4;
        internal KLabel standardKamokuLabel3;
        internal KTextBox standardKamokuTxt3;
        internal KTextBox standardKamokuTxt4;
        internal KLabel yakanKubunLabel3;
        internal KTextBox yakanKubunTxt3;
        internal KTextBox yakanKubunTxt4;
        internal KLabel standardSaimokuLabel3;
        internal KTextBox standardSaimokuTxt3;
        internal KTextBox standardSaimokuTxt4;
        internal KLabel honkansanSuchiLabel3;
        internal KTextBox honkansanSuchiTxt3;
        internal KLabel yotoKubunLabel3;
        internal KTextBox yotoKubunTxt3;
        internal KTextBox yotoKubunTxt4;
        internal KLabel gyakuSunpoLabel3;
        internal KTextBox gyakuSunpoTxt3;
        internal KLabel sekoKubunLabel3;
        internal KTextBox sekoKubunTxt3;
        internal KTextBox sekoKubunTxt4;
        /// <summary>
        /// The five KButton fields at the end (maeMeisai, ushiroMeisai, update, ok, close) are
        /// declared after all the tabs and in no group box.
        /// </summary>
        internal KButton maeMeisai;
        internal KButton ushiroMeisai;
        internal KButton update;
        internal KButton ok;
        internal KButton close;
    }
}
