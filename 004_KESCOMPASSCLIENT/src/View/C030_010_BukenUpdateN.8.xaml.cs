using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using Microsoft.Win32;
using System.Windows.Forms;
using BRATEFEN;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid;
using System.Data.SqlClient;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT_LIB;



namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow, System.Windows.Markup.IComponentConnector
    {

        #region ADD 20250414 一括改修対応 Start
        /// <summary>
        /// WPF calls this once for each named or event-bearing element while the window's XAML
        /// loads. It stores the element in its field and attaches the element's handlers. Each
        /// connectionId stays paired with one element in the markup, so adding, removing or
        /// reordering elements there means renumbering these cases to match.
        /// </summary>
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            // Every case casts target straight to the field's type. If the markup element's type
            // changes, the cast throws InvalidCastException during load rather than leaving the
            // field null.
            switch (connectionId)
            {
                // Case 1 is the window itself. Loaded and Closing are hooked here because the
                // markup doesn't hold them as fields.
                case 1:
                    ((C030_010_BukenUpdateN)target).Loaded += new System.Windows.RoutedEventHandler(KXamRibbonWindow_Loaded);
                    ((C030_010_BukenUpdateN)target).Closing += new System.ComponentModel.CancelEventHandler(KXamRibbonWindow_Closing);
                    break;
                case 2:
                    // The grids (bukenUpdate, bukenInf1 to bukenInf7) only get stored. No handlers
                    // go on them, so key and focus handling stays on the tab control, the number
                    // boxes and the navigation buttons.
                    this.bukenUpdate = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 3:
                    // The tab control is the only element with three handlers: tab switching,
                    // Tab-key focus movement and GotFocus. setFocus_KeyDown is shared with the
                    // previous and next buttons, so a change to it affects all three.
                    this.kojiGaiyo = ((SYMETEC_CLIENT_CUSTOM.KTabControl)(target));
                    // 工事概要Tabのタブ切替
                    ((System.Windows.Controls.Primitives.Selector)(this.kojiGaiyo)).SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.kojiGaiyo_SelectionChanged);
                    // Tab押下時のFucus移動用
                    ((System.Windows.UIElement)(this.kojiGaiyo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    // Focusイベント(Prg990CからToはこのイベントで行う)
                    ((System.Windows.UIElement)(this.kojiGaiyo)).GotFocus += new System.Windows.RoutedEventHandler(this.kojiGaiyo_GotFocus);
                    break;
                case 4:
                    // Each TabItem opens a block of ids for the controls on that tab, in this
                    // order: 4 outline, 216 second outline, 497 and 687 structure quantities, 788
                    // buildings, 912 payment terms and comments, 932 other data.
                    this.kojiGaiyo1Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 5:
                    this.bukenInf1 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 6:
                    this.kojiName1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 7:
                    this.writekojiName1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 8:
                    this.writePjName1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 9:
                    this.kojiName2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 10:
                    this.writekojiName2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 11:
                    this.kojiShurui = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 12:
                    this.selectKojiShurui = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 13:
                    this.kozohoshiki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 14:
                    this.selectkozohoshiki = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 15:
                    this.kozo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 16:
                    this.selectKozo = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 17:
                    this.kozo2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 18:
                    this.selectKozo2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 19:
                    this.kozo3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 20:
                    this.selectKozo3 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 21:
                    this.shuyoYoto = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 22:
                    this.selectShuyoYoto1 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 23:
                    // Only some KNumTextBox fields get intTextBox_KeyDown, such as counts, years,
                    // months, days, amounts and unit prices. Area, height and span boxes are
                    // stored without it, so a box that needs this key handling has to be added
                    // here by hand.
                    this.writeshuyoYotoSuryo1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 24:
                    this.selectShuyoYotoTani1 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 25:
                    this.selectShuyoYoto2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 26:
                    this.writeshuyoYotoSuryo2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 27:
                    this.selectShuyoYotoTani2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 28:
                    this.selectShuyoYoto3 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 29:
                    this.writeshuyoYotoSuryo3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo3)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 30:
                    this.selectShuyoYotoTani3 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 31:
                    this.kaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 32:
                    this.chikaKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 33:
                    this.writeChikaKaisu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChikaKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 34:
                    this.chikafKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 35:
                    this.chijoKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 36:
                    this.writeChijoKaisu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChijoKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 37:
                    this.chijofKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 38:
                    this.phKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 39:
                    this.writePHKaisu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writePHKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 40:
                    this.phfKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 41:
                    this.hoteiNobeMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 42:
                    // Each area comes as a label, an m2 box, an m2 unit label, a tsubo box and a
                    // tsubo unit label, on five consecutive ids. For example, ids 42 to 45 are the
                    // floor-area pair and 47 to 50 are the basement pair.
                    this.writeHoteiNobeMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 43:
                    this.nobeYukaM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 44:
                    this.writeHoteiNobeMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 45:
                    this.nobeYukaTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 46:
                    this.chikaMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 47:
                    this.writeChikaMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 48:
                    this.chikaM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 49:
                    this.writeChikaMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 50:
                    this.chikaTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 51:
                    this.kenchikuMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 52:
                    this.writeKenchikuMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 53:
                    this.kenchikuM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 54:
                    this.writKenchikuTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 55:
                    this.kenchikuTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 56:
                    this.senyuMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 57:
                    this.writeSenyuMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 58:
                    this.senyuM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 59:
                    this.writeSenyuMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 60:
                    this.senyuTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 61:
                    this.shikichiMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 62:
                    this.writeShikichiMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 63:
                    this.shikichiM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 64:
                    this.writeShikichiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 65:
                    this.shikichiTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 66:
                    this.nokidaka = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 67:
                    this.writenokidakaM = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 68:
                    this.nokidakaM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 69:
                    this.kaidaka = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 70:
                    // writeKaidaka is a KTextBox, not a KNumTextBox like the nearby height fields,
                    // so its cast has to stay KTextBox.
                    this.writeKaidaka = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 71:
                    this.kaidakaM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 72:
                    this.sekeiJimusho = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 73:
                    this.selectSekeiJimusho = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 74:
                    this.kigyoSaki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 75:
                    this.selectKigyoSaki = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 76:
                    this.kojiBasho = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 77:
                    this.writeKojiBasho = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 78:
                    this.kojiKikan = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 79:
                    this.selectKojiStatus = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 80:
                    // The construction-period date parts use their own year, month and day box
                    // types. Each still gets intTextBox_KeyDown, once for the start date (80 to
                    // 84) and once for the end date (88 to 92).
                    this.writeKojiKikanNen1 = ((SYMETEC_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 81:
                    this.kojiKikanNen1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 82:
                    this.writeKojiKikanTsuki1 = ((SYMETEC_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 83:
                    this.kojiKikanTsuki1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 84:
                    this.writeKojiKikanNichi1 = ((SYMETEC_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 85:
                    this.selectNichi1Status = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 86:
                    this.kojiKikan2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 87:
                    this.selectkojiKikan2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 88:
                    this.writeKojiKikanNen2 = ((SYMETEC_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 89:
                    this.kojiKikanNen2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 90:
                    this.writeKojiKikanTsuki2 = ((SYMETEC_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 91:
                    this.kojiKikanTsuki2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 92:
                    this.writeKojiKikanNichi2 = ((SYMETEC_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 93:
                    this.selectNichi2Status = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 94:
                    this.kojiKikan3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 95:
                    this.writeKikan = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 96:
                    this.kojiKikan4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 97:
                    this.kuiKoji = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 98:
                    this.selectKuiKoji = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 99:
                    this.selectKuiHyogen = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 100:
                    this.writeKuiHukasa1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 101:
                    this.kuiHukasa1M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 102:
                    this.kuiHukasaLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 103:
                    this.writeKuiHukasa2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 104:
                    this.kuiHukasa2M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 105:
                    this.writeKuiKei1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 106:
                    this.kuiKei1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 107:
                    this.kuiKeiLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 108:
                    this.writeKuiKei2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 109:
                    this.kuiKei2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 110:
                    this.writeKuiHonsu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKuiHonsu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 111:
                    this.kuiHonsu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 112:
                    this.tokushuKoji1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 113:
                    this.writeTokushuKoji1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 114:
                    this.tokushuKoji2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 115:
                    this.writeTokushuKoji2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 116:
                    this.yaneLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 117:
                    this.writeYane = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 118:
                    this.gaihekiLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 119:
                    this.writeGaiheki = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 120:
                    this.shiyoLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 121:
                    this.writeShiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 122:
                    this.seiGaisanKubn = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 123:
                    this.selectSeiGaisanKubun = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 124:
                    this.sakuseibi = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 125:
                    this.writeSakuseibi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 126:
                    this.bukenNo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 127:
                    this.writeBukenNo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeBukenNo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 128:
                    this.shishaName = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 129:
                    this.selectShishaName = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 130:
                    this.shitenName = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 131:
                    this.selectShitenName = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 132:
                    this.eigyoTantoHon = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 133:
                    this.writeeigyoTantoHon = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 134:
                    this.eigyoTantoShi = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 135:
                    this.writeeigyoTantoShi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 136:
                    this.teishutsu_nyusatsu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 137:
                    this.selectteishutsu_nyusatsu = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 138:
                    this.teishutsuNichiji = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 139:
                    this.writeTeishutsuNichiji = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 140:
                    this.writeTeishutsuNichiji2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 141:
                    this.kanminKubun = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 142:
                    this.selectKanminKubun = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 143:
                    this.sekisanTanto = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 144:
                    this.selectSekisanTanto = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 145:
                    this.ousatsuKeitai = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 146:
                    this.selectOusatsuKeitai = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 147:
                    this.juchuHoshiki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 148:
                    this.selectJuchuHoshiki = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 149:
                    this.writeJuchuHoshiki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 150:
                    this.juchuHoshiki2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 151:
                    this.jvMember = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 152:
                    this.writeJvMember = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 153:
                    this.nyusatsuMember = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 154:
                    this.writeNyusatsuMember = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 155:
                    this.sekoYukaMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 156:
                    this.writesekoYukaMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 157:
                    this.sekoYukaM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 158:
                    this.writesekoYukaMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 159:
                    this.sekoYukaTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 160:
                    this.yukoMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 161:
                    this.writeYukoMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 162:
                    this.yukoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 163:
                    this.yukoRitsu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 164:
                    this.writeYukoRitsu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 165:
                    this.yukoRitsuPer = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 166:
                    this.kenchikuYoseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 167:
                    this.writeKenchikuYosekiM3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 168:
                    this.kenchikuYosekiM3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 169:
                    this.tojoRitsu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 170:
                    this.writeTojoRitsu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 171:
                    this.kaitaiMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 172:
                    this.writeKaitaiMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 173:
                    this.kaitaiM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 174:
                    this.writeKaitaiMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 175:
                    this.kaitaiTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 176:
                    this.kaishuMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 177:
                    this.writeKaishuMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 178:
                    this.kaishuM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 179:
                    this.writeKaishuMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 180:
                    this.kaishuTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 181:
                    this.chushajoMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 182:
                    this.writeChushajoM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 183:
                    this.chushajoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 184:
                    this.writeChushajoTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 185:
                    this.chushajoTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 186:
                    this.harikanKetayuki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 187:
                    this.writeHarikan = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 188:
                    this.harikanM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 189:
                    this.hariKetaKakeru = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 190:
                    this.writeKetayuki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 191:
                    this.ketayukiM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 192:
                    this.jigyoShutai = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 193:
                    this.writeJigyoShutai = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 194:
                    this.tenanto = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 195:
                    this.writeTenanto = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 196:
                    this.bikoLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 197:
                    this.writeBiko = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 198:
                    // The spare heading and content pairs are numbered in layout order, not by
                    // suffix: 1, 4, 7, 2, 5, 8, 3, 6, 9. So id 200 is Midashi4, not Midashi2.
                    this.writeYobiMidashi1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 199:
                    this.writeYobiNaiyo1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 200:
                    this.writeYobiMidashi4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 201:
                    this.writeYobiNaiyo4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 202:
                    this.writeYobiMidashi7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 203:
                    this.writeYobiNaiyo7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 204:
                    this.writeYobiMidashi2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 205:
                    this.writeYobiNaiyo2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 206:
                    this.writeYobiMidashi5 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 207:
                    this.writeYobiNaiyo5 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 208:
                    this.writeYobiMidashi8 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 209:
                    this.writeYobiNaiyo8 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 210:
                    this.writeYobiMidashi3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 211:
                    this.writeYobiNaiyo3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 212:
                    this.writeYobiMidashi6 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 213:
                    this.writeYobiNaiyo6 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 214:
                    this.writeYobiMidashi9 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 215:
                    this.writeYobiNaiyo9 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 216:
                    // The second outline tab repeats many first-tab fields under Tab2 names with
                    // their own fields and ids. Both sets are separate controls, and wiring one
                    // doesn't wire the other.
                    this.kojiGaiyo2Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 217:
                    this.bukenInf2 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 218:
                    this.shishaNameTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 219:
                    this.selectShishaNameTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 220:
                    this.shitenNameTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 221:
                    this.selectShitenNameTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 222:
                    this.kojiName1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 223:
                    this.writekojiName1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 224:
                    this.writePjName1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 225:
                    this.kojiName2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 226:
                    this.writekojiName2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 227:
                    this.kojiShuruiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 228:
                    this.selectKojiShuruiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 229:
                    this.kozohoshikiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 230:
                    this.selectkozohoshikiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 231:
                    this.kozoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 232:
                    this.selectKozoTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 233:
                    this.kozo2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 234:
                    this.selectKozo2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 235:
                    this.kozo3Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 236:
                    this.selectKozo3Tab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 237:
                    this.shuyoYotoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 238:
                    this.selectShuyoYoto1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 239:
                    this.kaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 240:
                    this.chikaKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 241:
                    this.writeChikaKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChikaKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 242:
                    this.chikafKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 243:
                    this.chijoKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 244:
                    this.writeChijoKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChijoKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 245:
                    this.chijofKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 246:
                    this.phKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 247:
                    this.writePHKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writePHKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 248:
                    this.phfKaisuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 249:
                    this.nobeYukaAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 250:
                    this.writeNobeYukaAllM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 251:
                    this.nobeYukaAllM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 252:
                    this.writeNobeYukaAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 253:
                    this.nobeYukaAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 254:
                    this.oohisashi = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 255:
                    this.writeOohisashiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 256:
                    this.oohisashiM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 257:
                    this.writeOohisashiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 258:
                    this.oohisashiTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 259:
                    this.nobeYukaSoko = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 260:
                    this.writeNobeYukaSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 261:
                    this.nobeYukaSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 262:
                    this.writeNobeYukaSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 263:
                    this.nobeYukaSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 264:
                    this.sekoMensekiAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 265:
                    this.writeSekoMensekiAllM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 266:
                    this.sekoMensekiAllM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 267:
                    this.writeSekoMensekiAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 268:
                    this.sekoMensekiAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 269:
                    this.kenchikuMensekiAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 270:
                    this.writeKenchikuMensekiAllM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 271:
                    this.kenchikuMensekiAllM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 272:
                    this.writeKenchikuMensekiAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 273:
                    this.kenchikuMensekiAllTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 274:
                    this.sekoMensekiSoko = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 275:
                    this.writeSekoMensekiSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 276:
                    this.sekoMensekiSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 277:
                    this.writeSekoMensekiSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 278:
                    this.sekoMensekiSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 279:
                    this.kenchikuMensekiSoko = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 280:
                    this.writeKenchikuMensekiSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 281:
                    this.kenchikuMensekiSokoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 282:
                    this.writeKenchikuMensekiSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 283:
                    this.kenchikuMensekiSokoTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 284:
                    this.chikaMensekiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 285:
                    this.writeChikaMensekiTab2M2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 286:
                    this.chikaMensekiTab2M2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 287:
                    this.writeChikaMensekiTab2Tsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 288:
                    this.chikaMensekiTab2Tsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 289:
                    this.sekeiKanri = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 290:
                    this.writeSekeiKanri = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 291:
                    this.slope = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 292:
                    this.writeSlopeM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 293:
                    this.slopeM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 294:
                    this.writeSlopeTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 295:
                    this.slopeTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 296:
                    this.kigyosakiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 297:
                    this.selectKigyosakiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 298:
                    this.kenchikuMensekiramp = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 299:
                    this.writeKenchikuMensekirampM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 300:
                    this.kenchikuMensekirampM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 301:
                    this.writeKenchikuMensekirampTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 302:
                    this.kenchikuMensekirampTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 303:
                    this.kojibashoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 304:
                    this.writeKojibashoTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 305:
                    this.shikichiMensekiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 306:
                    this.writeShikichiMensekiTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 307:
                    this.shikichiMensekiTab2M2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 308:
                    this.writeShikichiMensekiTab2Tsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 309:
                    this.shikichiMensekiTab2Tsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 310:
                    this.kojiKikanTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 311:
                    this.selectKojiStatusTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 312:
                    this.writeKojiKikanNen1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 313:
                    this.kojiKikanNen1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 314:
                    this.writeKojiKikanTsuki1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 315:
                    this.kojiKikanTsuki1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 316:
                    this.writeKojiKikanNichi1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 317:
                    this.selectNichi1StatusTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 318:
                    this.kojiKikan2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 319:
                    this.selectkojiKikan2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 320:
                    this.writeKojiKikanNen2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 321:
                    this.kojiKikanNen2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 322:
                    this.writeKojiKikanTsuki2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 323:
                    this.kojiKikanTsuki2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 324:
                    this.writeKojiKikanNichi2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 325:
                    this.selectNichi2StatusTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 326:
                    this.kojiKikan3Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 327:
                    this.writeKikanTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 328:
                    this.kojiKikan4Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 329:
                    this.kuiKojiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 330:
                    this.selectKuiKojiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 331:
                    this.selectKuiHyogenTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 332:
                    this.writeKuiHukasa1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 333:
                    this.kuiHukasa1MTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 334:
                    this.kuiHukasaLabelTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 335:
                    this.writeKuiHukasa2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 336:
                    this.kuiHukasa2MTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 337:
                    this.writeKuiKei1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 338:
                    this.kuiKei1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 339:
                    this.kuiKeiLabelTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 340:
                    this.writeKuiKei2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 341:
                    this.kuiKei2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 342:
                    this.writeKuiHonsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKuiHonsuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 343:
                    this.kuiHonsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 344:
                    this.tokushuKojiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 345:
                    this.writeTokushuKojiTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 346:
                    this.yaneTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 347:
                    this.writeyaneTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 348:
                    this.gaihekiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 349:
                    this.writeGaihekiTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 350:
                    this.seiGaisanKubnTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 351:
                    this.selectSeiGaisanKubunTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 352:
                    this.sakuseibiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 353:
                    this.writeSakuseibiTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 354:
                    this.bukenNoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 355:
                    this.writeBukenNoTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeBukenNoTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 356:
                    this.teishutsu_nyusatsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 357:
                    this.selectteishutsu_nyusatsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 358:
                    this.teishutsuNichijiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 359:
                    this.writeTeishutsuNichijiTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 360:
                    this.writeTeishutsuNichiji2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 361:
                    this.eigyoTantoHonTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 362:
                    this.writeeigyoTantoHonTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 363:
                    this.eigyoTantoShiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 364:
                    this.writeeigyoTantoShiTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 365:
                    this.sekisanTantoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 366:
                    this.selectSekisanTantoTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 367:
                    this.ousatsuKeitaiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 368:
                    // The field name selectOuatsuKeitaiTab2 differs in spelling from
                    // selectOusatsuKeitai on the first tab. Code that looks up either field must
                    // use the spelling exactly as it is here.
                    this.selectOuatsuKeitaiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 369:
                    this.juchuHoshikiTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 370:
                    this.selectJuchuHoshikiTab2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 371:
                    this.writeJuchuHoshikiTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 372:
                    this.juchuHoshiki2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 373:
                    this.jvMemberTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 374:
                    this.writeJvMemberTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 375:
                    this.nyusatsuMemberTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 376:
                    this.writeNyusatsuMemberTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 377:
                    this.gaikoMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 378:
                    this.writegaikoMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 379:
                    this.gaikoMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 380:
                    this.writegaikoMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 381:
                    this.gaikoMensekiTsubo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 382:
                    this.kashiYukaMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 383:
                    this.writeKashiYukaMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 384:
                    this.kashiYukaMensekiM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 385:
                    this.yukoRitsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 386:
                    this.writeYukoRitsuTab2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 387:
                    this.yukoRitsuPerTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 388:
                    this.jimusho_Benjo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 389:
                    this.writeJimusho_BenjoM2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 390:
                    this.jimusho_BenjoM2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 391:
                    this.jimu_Soko = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 392:
                    this.writeJimu_Soko = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 393:
                    this.jimu_SokoPerTab = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 394:
                    this.shokoki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 395:
                    this.writeShokoki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeShokoki)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 396:
                    this.shokokiTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 397:
                    this.joshayo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 398:
                    this.writeJoshayo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeJoshayo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 399:
                    this.joshayoTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 400:
                    this.suichokuhanso = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 401:
                    this.writeSuichokuhanso = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSuichokuhanso)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 402:
                    this.suichokuhansoTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 403:
                    this.hariShita = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 404:
                    this.writehariShitaMaxM = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 405:
                    this.hariShitaMaxM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 406:
                    this.harishitaMin = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 407:
                    this.writeharishitaMin = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 408:
                    this.harishitaMinM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 409:
                    this.nokidakaTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 410:
                    this.writeNokidakaTab2M = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 411:
                    this.nokidakaTab2M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 412:
                    this.kaidakaTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 413:
                    this.writeKaidakaTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 414:
                    this.kaidakaTab2M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 415:
                    this.kijunSpan = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 416:
                    this.writeKijunSpanM = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 417:
                    this.kijunSpanM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 418:
                    this.kijunSpan2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 419:
                    this.writeKijunSpan2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 420:
                    this.kijunSpan2M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 421:
                    this.saidaiSpan = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 422:
                    this.writeSaidaiSpanM = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 423:
                    this.saidaiSpanM = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 424:
                    this.saidaiSpan2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 425:
                    this.writeSaidaiSpan2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 426:
                    this.saidaiSpan2M = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 427:
                    this.rampLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 428:
                    this.writeRamp = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRamp)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 429:
                    this.rampTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 430:
                    this.rampKozoLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 431:
                    this.writeRampKozo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 432:
                    this.rampKaisuLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 433:
                    this.writeRampKaisu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRampKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 434:
                    this.slopeLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 435:
                    this.writeSlope = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSlope)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 436:
                    this.slopeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 437:
                    this.slopeKozoLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 438:
                    this.writeSlopeKozo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 439:
                    this.slopeKaisuLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 440:
                    this.writeSlopeKaisu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSlopeKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 441:
                    this.okujoChusha = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 442:
                    this.selectOkujoChusha = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 443:
                    this.ogataLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 444:
                    this.writOgata = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writOgata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 445:
                    this.ogataTaniLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 446:
                    this.chugataLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 447:
                    this.writeChugata = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChugata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 448:
                    this.chugataTaniLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 449:
                    this.kogataLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 450:
                    this.writeKogata = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKogata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 451:
                    this.kogataTaniLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 452:
                    this.surabuKeishiki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 453:
                    this.selectSurabuKeishiki1 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 454:
                    this.selectSurabuKeishiki2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 455:
                    this.writeSurabuKeishiki3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 456:
                    this.bikoTab2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 457:
                    this.writeBikoTab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 458:
                    this.majikiriShiyo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 459:
                    this.majikiriShiyo1G = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 460:
                    this.writeMajikiriShiyo1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 461:
                    this.majikiriShiyo2500N = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 462:
                    this.writeMajikiriShiyo2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 463:
                    this.yukaKaju = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 464:
                    this.writeYukaKajuKai = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 465:
                    this.kaiSokoYukaKaju1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 466:
                    this.writeKaiSokoYukaKaju1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 467:
                    this.kaiSokoYukaTani1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 468:
                    this.writeYukaKajuKai2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 469:
                    this.kaiSokoYukaKaju2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 470:
                    this.writekaiSokoYukaKaju2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 471:
                    this.kaiSokoYukaTani2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 472:
                    this.writeYukaKajuKai3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 473:
                    this.kaiSokoYukaKaju3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 474:
                    this.writeKaiSokoYukaKaju3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 475:
                    this.kaiSokoYukaTani3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 476:
                    this.sharoYukaKaju = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 477:
                    this.writeSharoYukaKaju = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 478:
                    this.sharoYukaKajuTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 479:
                    // The second tab's spare pairs run in plain order 1 to 9 (ids 479 to 496),
                    // unlike the first tab's interleaved order.
                    this.writeYobiMidashi1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 480:
                    this.writeYobiNaiyo1Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 481:
                    this.writeYobiMidashi2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 482:
                    this.writeYobiNaiyo2Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 483:
                    this.writeYobiMidashi3Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 484:
                    this.writeYobiNaiyo3Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 485:
                    this.writeYobiMidashi4Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 486:
                    this.writeYobiNaiyo4Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 487:
                    this.writeYobiMidashi5Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 488:
                    this.writeYobiNaiyo5Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 489:
                    this.writeYobiMidashi6Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 490:
                    this.writeYobiNaiyo6Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 491:
                    this.writeYobiMidashi7Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 492:
                    this.writeYobiNaiyo7Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 493:
                    this.writeYobiMidashi8Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 494:
                    this.writeYobiNaiyo8Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 495:
                    this.writeYobiMidashi9Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 496:
                    this.writeYobiNaiyo9Tab2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 497:
                    // The structure tab lays out each material as a quantity, a per-floor-area
                    // value and a per-concrete value, each followed by its unit. Concrete itself
                    // has no per-concrete value, so it takes 5 ids where formwork and rebar take
                    // 7.
                    this.kutai1Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 498:
                    this.bukenInf3 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 499:
                    this.keisanMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 500:
                    this.writeKeisanMenseki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 501:
                    this.keisanMensekiTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 502:
                    this.chikaMensekiTab3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 503:
                    this.writeChikaMensekiTab3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 504:
                    this.chikaMensekiTab3Tani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 505:
                    this.chijoMenseki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 506:
                    this.writeChijoMenseki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 507:
                    this.chijoMensekiTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 508:
                    this.writeYobiMensekiTitle = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 509:
                    this.writeYobiMenseki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 510:
                    this.writeYobiMensekiTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 511:
                    this.negiriAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 512:
                    this.writeNegiriAll = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 513:
                    this.negiriAllTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 514:
                    this.concreteAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 515:
                    this.writeConcreteAll = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 516:
                    this.concreteAllTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 517:
                    this.writeConcreteAllNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 518:
                    this.concreteAllNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 519:
                    this.katawakuAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 520:
                    this.writeKatawakuAll = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 521:
                    this.katawakuAllTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 522:
                    this.writeKatawakuAllNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 523:
                    this.katawakuAllNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 524:
                    this.writeKatawakuAllCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 525:
                    this.katawakuAllConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 526:
                    this.tekinAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 527:
                    this.writeTekinAll = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 528:
                    this.tekinAllTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 529:
                    this.writeTekinAllNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 530:
                    this.tekinAllNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 531:
                    this.writeTekinAllCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 532:
                    this.tekinAllConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 533:
                    this.tekotsuAll = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 534:
                    this.writeTekotsuAll = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 535:
                    this.tekotsuAllTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 536:
                    this.writeTekotsuAllNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 537:
                    this.TekotsuAllNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 538:
                    this.writeTekotsuAllCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 539:
                    this.tekotsuAllConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 540:
                    this.concreteChika = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 541:
                    this.writeConcreteChika = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 542:
                    this.concreteChikaTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 543:
                    this.writeConcreteChikaNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 544:
                    this.concreteChikaNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 545:
                    this.katawakuChika = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 546:
                    this.writeKatawakuChika = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 547:
                    this.katawakuChikaTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 548:
                    this.writeKatawakuChikaNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 549:
                    this.katawakuChikaNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 550:
                    this.writeKatawakuChikaCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 551:
                    this.katawakuChikaConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 552:
                    this.tekinChika = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 553:
                    this.writeTekinChika = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 554:
                    this.tekinChikaTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 555:
                    this.writeTekinChikaNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 556:
                    this.tekinChikaNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 557:
                    this.writeTekinChikaCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 558:
                    this.tekinChikaConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 559:
                    // The steel-frame rows use an editable title and editable unit boxes
                    // (KTextBox) instead of fixed labels, so their unit fields are typed KTextBox.
                    this.wirteTekotsuChikaTitle = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 560:
                    this.writeTekotsuChika = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 561:
                    this.writeTekotsuChikaTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 562:
                    this.writeTekotsuChikaNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 563:
                    this.writeTekotsuChikaNobeTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 564:
                    this.writeTekotsuChikaCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 565:
                    this.writetekotsuChikaConTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 566:
                    this.concreteChijo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 567:
                    this.writeConcreteChijo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 568:
                    this.concreteChijoTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 569:
                    this.writeConcreteChijoNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 570:
                    this.concreteChijoNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 571:
                    this.katawakuChijo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 572:
                    this.writeKatawakuChijo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 573:
                    this.katawakuChijoTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 574:
                    this.writeKatawakuChijoNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 575:
                    this.katawakuChijoNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 576:
                    this.writeKatawakuChijoCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 577:
                    this.katawakuChijoConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 578:
                    this.tekinChijo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 579:
                    this.writeTekinChijo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 580:
                    this.tekinChijoTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 581:
                    this.writeTekinChijoNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 582:
                    this.tekinChijoNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 583:
                    this.writeTekinChijoCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 584:
                    this.tekinChijoConTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 585:
                    this.wirteTekotsuChijoTitle = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 586:
                    this.writeTekotsuChijo = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 587:
                    this.tekotsuChijoTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 588:
                    this.writeTekotsuChijoNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 589:
                    this.TekotsuChijoNobeTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 590:
                    this.writeTekotsuChijoCon = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 591:
                    this.tekotsuChijoConTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 592:
                    this.kutai1All = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 593:
                    this.kutai1Chika = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 594:
                    this.kutai1Chijo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 595:
                    this.suryoTitle = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 596:
                    this.nobeTitle = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 597:
                    this.concreteTitle = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 598:
                    this.kenchikuNobe = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 599:
                    this.writeKenchikuNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 600:
                    this.kenchikuNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 601:
                    this.setsubiNobe = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 602:
                    this.writeSetsubiNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 603:
                    this.setsubiNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 604:
                    this.hakenNobe = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 605:
                    this.writeHakenNobe = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 606:
                    this.hakenNobeTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 607:
                    this.writeYobiMidashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 608:
                    this.writeYobiSuchi = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 609:
                    this.writeYobiTani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 610:
                    this.komoku1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 611:
                    this.tanka1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 612:
                    this.komoku2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 613:
                    this.tanka2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 614:
                    this.concreteKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 615:
                    this.writeConcreteKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 616:
                    this.writeConcreteTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeConcreteTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 617:
                    this.writeConcreteKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 618:
                    this.writeConcreteTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeConcreteTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 619:
                    this.katawakuKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 620:
                    this.writeKatawakuKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 621:
                    this.writeKatawakuTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKatawakuTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 622:
                    this.writeKatawakuKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 623:
                    this.writeKatawakuTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKatawakuTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 624:
                    this.tekinKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 625:
                    this.writeTekinKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 626:
                    this.writeTekinTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekinTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 627:
                    this.writeTekinKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 628:
                    this.writeTekinTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekinTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 629:
                    this.tekotsuKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 630:
                    this.writeTekotsuKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 631:
                    this.writeTekotsuTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekotsuTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 632:
                    this.writeTekotsuKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 633:
                    this.writeTekotsuTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekotsuTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 634:
                    this.yamadomeKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 635:
                    this.writeYamadomeKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 636:
                    this.writeYamadomeTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYamadomeTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 637:
                    this.writeYamadomeKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 638:
                    this.writeYamadomeTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYamadomeTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 639:
                    this.tateguKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 640:
                    this.writeTateguKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 641:
                    // The fitting unit prices (641 and 643) and the spare fitting entries (654 to
                    // 665) get no integer key handler, unlike the other unit-price boxes around
                    // them.
                    this.writeTateguTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 642:
                    this.writeTateguKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 643:
                    this.writeTateguTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 644:
                    this.gaihekiKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 645:
                    this.writeGaihekiKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 646:
                    this.writeGaihekiTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeGaihekiTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 647:
                    this.writeGaihekiKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 648:
                    this.writeGaihekiTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeGaihekiTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 649:
                    this.yaneKomoku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 650:
                    this.writeYaneKomoku1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 651:
                    this.writeYaneTanka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYaneTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 652:
                    this.writeYaneKomoku2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 653:
                    this.writeYaneTanka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYaneTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 654:
                    this.writeTateguYobi1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 655:
                    this.writeTateguYobi1Komoku = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 656:
                    this.writeTateguYobi1Tanka = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 657:
                    this.writeTateguYobi2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 658:
                    this.writeTateguYobi2Komoku = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 659:
                    this.writeTateguYobi2Tanka = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    // The four spare fitting rows each take three text boxes: name, item and unit
                    // price. Row n starts at 654 + 3*(n-1), so row 4 begins at 663.
                    break;
                case 660:
                    this.writeTateguYobi3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 661:
                    this.writeTateguYobi3Komoku = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 662:
                    this.writeTateguYobi3Tanka = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 663:
                    this.writeTateguYobi4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 664:
                    this.writeTateguYobi4Komoku = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 665:
                    this.writeTateguYobi4Tanka = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 666:
                    this.mokuhyoRieki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 667:
                    this.writeMokuhyoRieki = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeMokuhyoRieki)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 668:
                    this.mokuhyoRiekiTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 669:
                    this.mokuhyoRiekiRitsu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 670:
                    this.writeMokuhyoRiekiRitsu = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 671:
                    this.mokuhyoRiekiRitsuTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 672:
                    this.writeYobi1Midashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 673:
                    this.writeYobi1Naiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 674:
                    this.writeYobi1Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 675:
                    this.writeYobi2Midashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 676:
                    this.writeYobi2Naiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 677:
                    this.writeYobi2Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 678:
                    this.writeYobi3Midashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 679:
                    this.writeYobi3Naiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 680:
                    this.writeYobi3Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 681:
                    this.writeYobi4Midashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 682:
                    this.writeYobi4Naiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 683:
                    this.writeYobi4Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 684:
                    this.writeYobi5Midashi = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 685:
                    this.writeYobi5Naiyo = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 686:
                    this.writeYobi5Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 687:
                    this.kutai2Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 688:
                    // The second structure tab mirrors the first with Tab4 names and ids 688 to
                    // 787. Its layout is kept separate, so edits to one tab are not carried over
                    // to the other.
                    this.bukenInf4 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 689:
                    this.keisanMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 690:
                    this.writeKeisanMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 691:
                    this.keisanMensekiTab4Tani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 692:
                    this.chikaMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 693:
                    this.writeChikaMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 694:
                    this.chikaMensekiTab4Tani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 695:
                    this.chijoMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 696:
                    this.writeChijoMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 697:
                    this.chijoMensekiTab4Tani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 698:
                    this.writeYobiMensekiTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 699:
                    this.writeYobiMensekiTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 700:
                    this.writeYobiMensekiTab4Tani = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 701:
                    this.kutai1AllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 702:
                    this.kutai1ChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 703:
                    this.kutai1ChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 704:
                    this.suryoTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 705:
                    this.nobeTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 706:
                    this.concreteTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 707:
                    this.negiriAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 708:
                    this.writeNegiriAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 709:
                    this.negiriAllTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 710:
                    this.concreteAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 711:
                    this.writeConcreteAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 712:
                    this.concreteAllTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 713:
                    this.writeConcreteAllNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 714:
                    this.concreteAllNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 715:
                    this.katawakuAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 716:
                    this.writeKatawakuAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 717:
                    this.katawakuAllTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 718:
                    this.writeKatawakuAllNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 719:
                    this.katawakuAllNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 720:
                    this.writeKatawakuAllConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 721:
                    this.katawakuAllConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 722:
                    this.tekinAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 723:
                    this.writeTekinAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 724:
                    this.tekinAllTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 725:
                    this.writeTekinAllNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 726:
                    this.tekinAllNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 727:
                    this.writeTekinAllConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 728:
                    this.tekinAllConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 729:
                    this.tekotsuAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 730:
                    this.writeTekotsuAllTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 731:
                    this.tekotsuAllTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 732:
                    this.writeTekotsuAllNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 733:
                    this.TekotsuAllNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 734:
                    this.writeTekotsuAllConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 735:
                    this.tekotsuAllConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 736:
                    this.concreteChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 737:
                    this.writeConcreteChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 738:
                    this.concreteChikaTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 739:
                    this.writeConcreteChikaNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 740:
                    this.concreteChikaNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 741:
                    this.katawakuChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 742:
                    this.writeKatawakuChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 743:
                    this.katawakuChikaTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 744:
                    this.writeKatawakuChikaNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 745:
                    this.katawakuChikaNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 746:
                    this.writeKatawakuChikaConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 747:
                    this.katawakuChikaConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 748:
                    this.tekinChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 749:
                    this.writeTekinChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 750:
                    this.tekinChikaTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 751:
                    this.writeTekinChikaNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 752:
                    this.tekinChikaNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 753:
                    this.writeTekinChikaConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 754:
                    this.tekinChikaConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 755:
                    this.wirteTekotsuChikaTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 756:
                    this.writeTekotsuChikaTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 757:
                    this.tekotsuChikaTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 758:
                    this.writeTekotsuChikaNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 759:
                    this.TekotsuChikaNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 760:
                    this.writeTekotsuChikaConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 761:
                    this.tekotsuChikaConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 762:
                    this.concreteChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 763:
                    this.writeConcreteChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 764:
                    this.concreteChijoTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 765:
                    this.writeConcreteChijoNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 766:
                    this.concreteChijoNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 767:
                    this.katawakuChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 768:
                    this.writeKatawakuChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 769:
                    this.katawakuChijoTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 770:
                    this.writeKatawakuChijoNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 771:
                    this.katawakuChijoNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 772:
                    this.writeKatawakuChijoConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 773:
                    this.katawakuChijoConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 774:
                    this.tekinChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 775:
                    this.writeTekinChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 776:
                    this.tekinChijoTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 777:
                    this.writeTekinChijoNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 778:
                    this.tekinChijoNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 779:
                    this.writeTekinChijoConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 780:
                    this.tekinChijoConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 781:
                    this.wirteTekotsuChijoTitleTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 782:
                    this.writeTekotsuChijoTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 783:
                    this.tekotsuChijoTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 784:
                    this.writeTekotsuChijoNobeTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 785:
                    this.TekotsuChijoNobeTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 786:
                    this.writeTekotsuChijoConTab4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 787:
                    this.tekotsuChijoConTaniTab4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 788:
                    // The buildings tab starts with the multi-building check box and column header
                    // labels (790 to 801), followed by ten rows of 11 controls each.
                    this.toTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 789:
                    this.bukenInf5 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 790:
                    this.taTouFlag = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 791:
                    this.chkTato = ((SYMETEC_CLIENT_CUSTOM.KCheckBox)(target));
                    break;
                case 792:
                    this.touName = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 793:
                    this.touYoto = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 794:
                    this.touKozo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 795:
                    this.touKaisu = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 796:
                    this.touNobeyuka = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 797:
                    this.touKenchiku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 798:
                    this.touSeko = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 799:
                    this.touKuiShiyo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 800:
                    this.writeYobi1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 801:
                    this.writeYobi2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 802:
                    // Each building row runs number label, name, use, structure, floors, total
                    // floor area, building area, construction area, pile spec and two spare boxes.
                    // Row n starts at 802 + 11*(n-1), so row 10 starts at 901 and ends at 911.
                    this.touNo1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 803:
                    this.writeTouName1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 804:
                    this.selectTouYoto1 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 805:
                    this.writeTouKozo1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 806:
                    // Building floor counts are plain KTextBox and take no integer key handler,
                    // unlike the floor-count boxes on the outline tabs.
                    this.writeTouKaisu1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 807:
                    this.writeTouNobeyuka1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 808:
                    this.writeTouKenchiku1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 809:
                    this.writeTouSeko1 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 810:
                    this.selectTouKuiShiyo1 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 811:
                    this.writeYobi11 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 812:
                    this.writeYobi21 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 813:
                    this.touNo2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 814:
                    this.writeTouName2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 815:
                    this.selectTouYoto2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 816:
                    this.writeTouKozo2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 817:
                    this.writeTouKaisu2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 818:
                    this.writeTouNobeyuka2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 819:
                    this.writeTouKenchiku2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 820:
                    this.writeTouSeko2 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 821:
                    this.selectTouKuiShiyo2 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 822:
                    this.writeYobi12 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 823:
                    this.writeYobi22 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 824:
                    this.touNo3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 825:
                    this.writeTouName3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 826:
                    this.selectTouYoto3 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 827:
                    this.writeTouKozo3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 828:
                    this.writeTouKaisu3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 829:
                    this.writeTouNobeyuka3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 830:
                    this.writeTouKenchiku3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 831:
                    this.writeTouSeko3 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 832:
                    this.selectTouKuiShiyo3 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 833:
                    this.writeYobi13 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 834:
                    this.writeYobi23 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 835:
                    this.touNo4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 836:
                    this.writeTouName4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 837:
                    this.selectTouYoto4 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 838:
                    this.writeTouKozo4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 839:
                    this.writeTouKaisu4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 840:
                    this.writeTouNobeyuka4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 841:
                    this.writeTouKenchiku4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 842:
                    this.writeTouSeko4 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 843:
                    this.selectTouKuiShiyo4 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 844:
                    this.writeYobi14 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 845:
                    this.writeYobi24 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 846:
                    this.touNo5 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 847:
                    this.writeTouName5 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 848:
                    this.selectTouYoto5 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 849:
                    this.writeTouKozo5 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 850:
                    this.writeTouKaisu5 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 851:
                    this.writeTouNobeyuka5 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 852:
                    this.writeTouKenchiku5 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 853:
                    this.writeTouSeko5 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 854:
                    this.selectTouKuiShiyo5 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 855:
                    this.writeYobi15 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 856:
                    this.writeYobi25 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 857:
                    this.touNo6 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 858:
                    this.writeTouName6 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 859:
                    this.selectTouYoto6 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 860:
                    this.writeTouKozo6 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 861:
                    this.writeTouKaisu6 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 862:
                    this.writeTouNobeyuka6 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 863:
                    this.writeTouKenchiku6 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 864:
                    this.writeTouSeko6 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 865:
                    this.selectTouKuiShiyo6 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 866:
                    this.writeYobi16 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 867:
                    this.writeYobi26 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 868:
                    this.touNo7 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 869:
                    this.writeTouName7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 870:
                    this.selectTouYoto7 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 871:
                    this.writeTouKozo7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 872:
                    this.writeTouKaisu7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 873:
                    this.writeTouNobeyuka7 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 874:
                    this.writeTouKenchiku7 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 875:
                    this.writeTouSeko7 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 876:
                    this.selectTouKuiShiyo7 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 877:
                    this.writeYobi17 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 878:
                    this.writeYobi27 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 879:
                    this.touNo8 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 880:
                    this.writeTouName8 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 881:
                    this.selectTouYoto8 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 882:
                    this.writeTouKozo8 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 883:
                    this.writeTouKaisu8 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 884:
                    this.writeTouNobeyuka8 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 885:
                    this.writeTouKenchiku8 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 886:
                    this.writeTouSeko8 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 887:
                    this.selectTouKuiShiyo8 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 888:
                    this.writeYobi18 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 889:
                    this.writeYobi28 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 890:
                    this.touNo9 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 891:
                    this.writeTouName9 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 892:
                    this.selectTouYoto9 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 893:
                    this.writeTouKozo9 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 894:
                    this.writeTouKaisu9 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 895:
                    this.writeTouNobeyuka9 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 896:
                    this.writeTouKenchiku9 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 897:
                    this.writeTouSeko9 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 898:
                    this.selectTouKuiShiyo9 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 899:
                    this.writeYobi19 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 900:
                    this.writeYobi29 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 901:
                    this.touNo10 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 902:
                    this.writeTouName10 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 903:
                    this.selectTouYoto10 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 904:
                    this.writeTouKozo10 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 905:
                    this.writeTouKaisu10 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 906:
                    this.writeTouNobeyuka10 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 907:
                    this.writeTouKenchiku10 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 908:
                    this.writeTouSeko10 = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 909:
                    this.selectTouKuiShiyo10 = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 910:
                    this.writeYobi110 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 911:
                    this.writeYobi210 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 912:
                    this.shiharai_beto_commentTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 913:
                    this.bukenInf6 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 914:
                    this.shiharaiJoken = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 915:
                    this.sonecSokatsuyo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 916:
                    // The payment-terms, separate-works and remarks boxes on this tab are
                    // KEsTextBox from a different control library. Their casts must keep that
                    // type.
                    this.writeShiahraiJoken = ((K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox)(target));
                    break;
                case 917:
                    // The two master-reference buttons each open a lookup for the text box just
                    // before them: mstSansho for payment terms and mstSansho2 for separate works.
                    this.mstSansho = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    // 支払条件Mst参照ボタン
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.mstSansho)).Click += new System.Windows.RoutedEventHandler(this.mstSansho_Click);
                    break;
                case 918:
                    this.betoKoji = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 919:
                    this.writeBetoKoji = ((K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox)(target));
                    break;
                case 920:
                    this.mstSansho2 = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    // 別途工事Mst参照ボタン
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.mstSansho2)).Click += new System.Windows.RoutedEventHandler(this.mstSansho2_Click);
                    break;
                case 921:
                    this.betLabel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 922:
                    this.comment1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 923:
                    this.writeComment1 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 924:
                    this.comment2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 925:
                    this.writeComment2 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 926:
                    this.comment3 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 927:
                    this.writeComment3 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 928:
                    this.comment4 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 929:
                    this.writeComment4 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 930:
                    this.bikoTab6 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 931:
                    this.writeBikoTab6 = ((K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox)(target));
                    break;
                case 932:
                    this.sonotaTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 933:
                    this.bukenInf7 = ((SYMETEC_CLIENT_CUSTOM.KGrid)(target));
                    break;
                case 934:
                    this.bukenCode = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 935:
                    this.writeBukenCode = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 936:
                    this.writePjCode = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 937:
                    this.mitsumoriKi = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 938:
                    this.selectMitsumoriki = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 939:
                    this.kenchikuchi = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 940:
                    this.selectKenchikuchi = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 941:
                    this.sekeiKubun = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 942:
                    this.selectSekeiKubun = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 943:
                    this.keteiKubun = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 944:
                    this.selectKeteiKubun = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 945:
                    this.hukugoTanka = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 946:
                    this.selectHukugoTanka = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 947:
                    this.gaibuGrade = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 948:
                    this.selectGaibuGrade = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 949:
                    this.naibuGrade = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 950:
                    this.selectNaibuGrade = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 951:
                    this.setsubiKoji = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 952:
                    this.selectSetsubiKoji = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 953:
                    this.yoteiKakaku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 954:
                    this.writeYoteiKakaku = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYoteiKakaku)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 955:
                    this.yoteiKakakuTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 956:
                    this.chosaKijun = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 957:
                    this.writeChosaKijun = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChosaKijun)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 958:
                    this.chosaKijunTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 959:
                    this.saiteiSeigen = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 960:
                    this.writeSaiteiSeigen = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSaiteiSeigen)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 961:
                    this.saiteiSeigenTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 962:
                    this.rakusatsuGyosha = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 963:
                    this.writeRakusatsuGyosha = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 964:
                    this.rakusatsuKingaku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 965:
                    this.writeRakusatsuKingaku = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRakusatsuKingaku)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 966:
                    this.rakusatsuKingakuTani = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 967:
                    this.updateDT = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 968:
                    this.writeUpdateDT = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 969:
                    // These spare fields are named writo... rather than write..., and the names
                    // are used as written.
                    this.writoYobi1MidashiTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 970:
                    this.writoYobi1NaiyoTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 971:
                    this.writoYobi2MidashiTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 972:
                    this.writoYobi2NaiyoTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 973:
                    this.writoYobi3MidashiTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 974:
                    this.writoYobi3NaiyoTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 975:
                    this.writoYobi4MidashiTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 976:
                    this.writoYobi4NaiyoTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 977:
                    this.writoYobi5MidashiTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 978:
                    this.writoYobi5NaiyoTab7 = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 979:
                    this.masterSedai = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 980:
                    this.selectMasterSedai = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 981:
                    this.tantosha = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 982:
                    this.satei = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 983:
                    this.selectTantosha = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 984:
                    this.yamadomeKeikaku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 985:
                    this.selectYamadomeKeikaku = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 986:
                    this.kasetsuKeikaku = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 987:
                    this.selectKasetsuKeikaku = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 988:
                    this.denki = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 989:
                    this.selectDenki = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 990:
                    this.eisei = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 991:
                    this.selectEisei = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 992:
                    this.kucho = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 993:
                    this.selectKucho = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 994:
                    this.sonota = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 995:
                    this.selectSonota = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 996:
                    // Previous and next also get setFocus_KeyDown, so Tab-key focus movement works
                    // from the buttons as well as from the tab control.
                    this.previous = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.previous)).Click += new System.Windows.RoutedEventHandler(this.previous_Click);
                    ((System.Windows.UIElement)(this.previous)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    break;
                case 997:
                    this.next = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.next)).Click += new System.Windows.RoutedEventHandler(this.next_Click);
                    ((System.Windows.UIElement)(this.next)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    break;
                case 998:
                    // Save and close get only a Click handler. Keyboard focus handling from these
                    // buttons is left to the default behaviour.
                    this.save = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.save)).Click += new System.Windows.RoutedEventHandler(this.save_Click);
                    break;
                case 999:
                    this.close = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.close)).Click += new System.Windows.RoutedEventHandler(this.close_Click);
                    break;
                default:
                    // Any id with no case, including one added in the markup without a matching
                    // case here, sets _contentLoaded, and no field or handler gets attached for
                    // that element.
                    this._contentLoaded = true;
                    break;
            }
        }
        #endregion ADD 20250414 一括改修対応 Start
    }
}
