/*
 * Binds each named element of the markup of a seven-tab record-editing window to its field and
 * attaches its event handlers, through one switch on the connection id that WPF passes while the
 * markup loads. The ids run in layout order, in one block per tab, with each TabItem followed by
 * that tab's KGrid and then its labels, inputs and unit labels, so simple arithmetic within a
 * block maps ids to fields. Few handlers are attached here: tab switching and focus on the tab
 * control, intTextBox_KeyDown on chosen number boxes, the two lookup buttons and the four bottom
 * buttons. Both System.Windows.Forms and System.Windows.Controls are imported, so names such as
 * Button or TextBox would be ambiguous; Connect avoids that by writing every type with its full
 * namespace.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IG_CLIENT_CUSTOM;
using IG_CLIENT_LIB;
using IG_CLIENT_LIB.common.utility.utility;
using IG_COMMON_LIB;
using IG_COMMON_LIB.common.define;
using KYOEI_CLIENT_CUSTOM;
using BRATEFEN.model.entity;
using BRATEFEN.model.kakushi;
using BRATEFEN.util.definition;
using BRATEFEN.util.function;
using BRATEFEN.util.kakushi;
using BRATEFEN.util.kakushi.control;
using BRATEFEN.util.kakushi.util;
using BRATEFEN.util.logger;
using KYOEI_COMMON_LIB.define;
using KYOEI_COMMON_LIB.util.common;
using KYOEI_COMMON_LIB.util.entity;
using Microsoft.Win32;
using System.Windows.Forms;
using BRATEFEN;
using K_COLLECTION_COMMON_LIB.Tanto_Bukken;
using KYOEI_COMMON_LIB.util.proxy;
using BRATEFEN.controller.sql;
using KYOEI_CLIENT_CUSTOM.kbl.model;
using BRATEFEN.util.kbl;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.util;
using K_ESCOMPASS_COMMON_LIB.util;
using K_ESCOMPASS_CLIENT_CUSTOM;
using BRATEFEN.util.hide;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.ColumnFilter;
using GrapeCity.Windows.SpreadGrid.SummaryItem;
using GrapeCity.Windows.SpreadGrid.Excel;
using GrapeCity.Windows.SpreadGrid.Input;
using System.Data.SqlClient;
using Excel =ExcelCreator.Xlsx.Creator;
using System.Windows.Controls.Primitives;
using BRATEFEN.ribbon;
using K_COLLECTION_COMMON_LIB.Kasetsu;
using BRATEFEN.report.common;
using K_ESCOMPASS_CLIENT_LIB;
using BRATEFEN.bean.enums;
using K_BH_COMMON_LIB.model.prg5700.sekisan.kyoei.common.logic;
using K_BH_COMMON_LIB.api;
using BRATEFEN.util.control;



namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow, System.Windows.Markup.IComponentConnector
    {

        #region IComponentConnector.Connect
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
                // Case 1 has no field to fill. For the root element WPF passes the window instance
                // itself, so the casts there reach this window and attach Loaded and Closing to
                // it. From id 2 on, each case stores its element in a field before any handler
                // line runs, so a handler line can cast the field it has just set.
                case 2:
                    // The grids (bukenUpdate, bukenInf1 to bukenInf7) only get stored. No handlers
                    // go on them, so key and focus handling stays on the tab control, the number
                    // boxes and the navigation buttons.
                    this.bukenUpdate = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // The handler lines cast the field to the base type that declares the event
                // (Selector, UIElement or ButtonBase) before using +=. That way the subscription
                // always reaches that base event, even if a custom control type declares its own
                // member with the same name.
                case 3:
                    // The tab control is the only element with three handlers: tab switching,
                    // Tab-key focus movement and GotFocus. setFocus_KeyDown is shared with the
                    // previous and next buttons, so a change to it affects all three.
                    this.kojiGaiyo = ((KYOEI_CLIENT_CUSTOM.KTabControl)(target));
                    // 工事概要Tabのタブ切替
                    ((System.Windows.Controls.Primitives.Selector)(this.kojiGaiyo)).SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.kojiGaiyo_SelectionChanged);
                    // Tab押下時のFucus移動用
                    ((System.Windows.UIElement)(this.kojiGaiyo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    // Focusイベント(Prg990CからToはこのイベントで行う)
                    ((System.Windows.UIElement)(this.kojiGaiyo)).GotFocus += new System.Windows.RoutedEventHandler(this.kojiGaiyo_GotFocus);
                    break;
                // Across every tab the same four input types recur: captions are KLabel, free text
                // is KTextBox, numbers are KNumTextBox and fixed choices are KComboBox. The field
                // prefix (write, select or none) usually matches the type, but not always, so
                // check the cast before relying on a prefix.
                case 4:
                    // Each TabItem opens a block of ids for the controls on that tab, in this
                    // order: 4 outline, 216 second outline, 497 and 687 structure quantities, 788
                    // buildings, 912 payment terms and comments, 932 other data.
                    this.kojiGaiyo1Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                // Each tab's KGrid comes on the id right after its TabItem: bukenInf1 at 5,
                // bukenInf2 at 217, bukenInf3 at 498, bukenInf4 at 688, bukenInf5 at 789,
                // bukenInf6 at 913 and bukenInf7 at 933. Adding an element between a TabItem and
                // its grid in the markup would break that pairing.
                case 5:
                    this.bukenInf1 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // The first rows pair a caption with its input on the next id. kojiName1 (6)
                // captions writekojiName1 (7), and kojiName2 (9) captions writekojiName2 (10).
                // writePjName1 (8) has no caption of its own and sits between the two pairs, which
                // is why the second caption is at 9 and not 8.
                case 6:
                    this.kojiName1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 7:
                    this.writekojiName1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 8:
                    this.writePjName1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 9:
                    this.kojiName2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 10:
                    this.writekojiName2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Ids 11 to 20 are five caption and combo box pairs with the caption on the odd
                // id: kojiShurui, kozohoshiki, kozo, kozo2 and kozo3. None of these combo boxes
                // gets a handler here, so this method wires no reaction to a change of selection
                // on them.
                case 11:
                    this.kojiShurui = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 12:
                    this.selectKojiShurui = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 13:
                    this.kozohoshiki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 14:
                    this.selectkozohoshiki = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 15:
                    this.kozo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 16:
                    this.selectKozo = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 17:
                    this.kozo2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 18:
                    this.selectKozo2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 19:
                    this.kozo3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 20:
                    this.selectKozo3 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Main use takes the caption shuyoYoto (21) and then three rows of use combo box,
                // quantity box and unit combo box. Row n starts at 22 + 3*(n-1), so row 3 is 28 to
                // 30. Only the three quantity boxes (23, 26, 29) get intTextBox_KeyDown; the use
                // and unit combo boxes get nothing.
                case 21:
                    this.shuyoYoto = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 22:
                    this.selectShuyoYoto1 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 23:
                    // Only some KNumTextBox fields get intTextBox_KeyDown, such as counts, years,
                    // months, days, amounts and unit prices. Area, height and span boxes are
                    // stored without it, so a box that needs this key handling has to be added
                    // here by hand.
                    this.writeshuyoYotoSuryo1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 24:
                    this.selectShuyoYotoTani1 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 25:
                    this.selectShuyoYoto2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 26:
                    this.writeshuyoYotoSuryo2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 27:
                    this.selectShuyoYotoTani2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 28:
                    this.selectShuyoYoto3 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 29:
                    this.writeshuyoYotoSuryo3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeshuyoYotoSuryo3)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 30:
                    this.selectShuyoYotoTani3 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Floor counts take the heading label kaisu (31) and then three groups, each a
                // caption label, a number box with intTextBox_KeyDown and a trailing unit label:
                // basement at 32 to 34, above ground at 35 to 37 and penthouse at 38 to 40. Each
                // group's caption id is 3 more than the one before.
                case 31:
                    this.kaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 32:
                    this.chikaKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 33:
                    this.writeChikaKaisu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChikaKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 34:
                    this.chikafKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 35:
                    this.chijoKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 36:
                    this.writeChijoKaisu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChijoKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 37:
                    this.chijofKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 38:
                    this.phKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 39:
                    this.writePHKaisu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writePHKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 40:
                    this.phfKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 41:
                    this.hoteiNobeMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 42:
                    // Each area comes as a label, an m2 box, an m2 unit label, a tsubo box and a
                    // tsubo unit label, on five consecutive ids. For example, ids 42 to 45 are the
                    // floor-area pair and 47 to 50 are the basement pair.
                    this.writeHoteiNobeMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 43:
                    this.nobeYukaM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 44:
                    this.writeHoteiNobeMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 45:
                    this.nobeYukaTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The five-id area shape continues with its caption id stepping by 5: basement
                // area at 46 to 50, kenchikuMenseki at 51 to 55, senyuMenseki at 56 to 60 and
                // shikichiMenseki at 61 to 65. So from hoteiNobeMenseki at 41, the k-th area block
                // starts at 41 + 5*(k-1).
                case 46:
                    this.chikaMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 47:
                    this.writeChikaMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 48:
                    this.chikaM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 49:
                    this.writeChikaMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 50:
                    this.chikaTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 51:
                    this.kenchikuMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 52:
                    this.writeKenchikuMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 53:
                    this.kenchikuM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The tsubo box here is named writKenchikuTsubo, without the e of the neighbouring
                // write... fields, while its m2 partner at 52 is writeKenchikuMensekiM2. Code must
                // use each name exactly as spelled here.
                case 54:
                    this.writKenchikuTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 55:
                    this.kenchikuTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 56:
                    this.senyuMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 57:
                    this.writeSenyuMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 58:
                    this.senyuM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 59:
                    this.writeSenyuMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 60:
                    this.senyuTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 61:
                    this.shikichiMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 62:
                    this.writeShikichiMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 63:
                    this.shikichiM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 64:
                    this.writeShikichiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 65:
                    this.shikichiTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Heights take three ids each and have no tsubo box: nokidaka, writenokidakaM
                // (with a lower-case n) and nokidakaM at 66 to 68, then kaidaka, writeKaidaka and
                // kaidakaM at 69 to 71.
                case 66:
                    this.nokidaka = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 67:
                    this.writenokidakaM = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 68:
                    this.nokidakaM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 69:
                    this.kaidaka = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 70:
                    // writeKaidaka is a KTextBox, not a KNumTextBox like the nearby height fields,
                    // so its cast has to stay KTextBox.
                    this.writeKaidaka = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 71:
                    this.kaidakaM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 72 to 75 are two more caption and combo box pairs, sekeiJimusho and
                // kigyoSaki. The kojiBasho pair after them (76, 77) uses a KTextBox, so that value
                // is typed freely rather than picked from a list.
                case 72:
                    this.sekeiJimusho = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 73:
                    this.selectSekeiJimusho = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 74:
                    this.kigyoSaki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 75:
                    this.selectKigyoSaki = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 76:
                    this.kojiBasho = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 77:
                    this.writeKojiBasho = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // The construction-period block runs from 78 to 96. It holds a status combo (79);
                // the start date's year, month and day boxes with unit labels after year and month
                // (80 to 84); a combo after the day box instead of a unit label (85); a second
                // caption and combo (86, 87); the end date in the same shape (88 to 93); and
                // writeKikan (95) between the labels kojiKikan3 and kojiKikan4 (94, 96).
                case 78:
                    this.kojiKikan = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 79:
                    this.selectKojiStatus = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 80:
                    // The construction-period date parts use their own year, month and day box
                    // types. Each still gets intTextBox_KeyDown, once for the start date (80 to
                    // 84) and once for the end date (88 to 92).
                    this.writeKojiKikanNen1 = ((KYOEI_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 81:
                    this.kojiKikanNen1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 82:
                    this.writeKojiKikanTsuki1 = ((KYOEI_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 83:
                    this.kojiKikanTsuki1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 84:
                    this.writeKojiKikanNichi1 = ((KYOEI_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 85:
                    this.selectNichi1Status = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 86:
                    this.kojiKikan2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 87:
                    this.selectkojiKikan2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 88:
                    this.writeKojiKikanNen2 = ((KYOEI_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 89:
                    this.kojiKikanNen2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 90:
                    this.writeKojiKikanTsuki2 = ((KYOEI_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 91:
                    this.kojiKikanTsuki2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 92:
                    this.writeKojiKikanNichi2 = ((KYOEI_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 93:
                    this.selectNichi2Status = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 94:
                    this.kojiKikan3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // writeKikan (95) is a KNumTextBox like the date parts before it but gets no
                // intTextBox_KeyDown. Its second-tab copy writeKikanTab2 (327) is wired the same
                // way.
                case 95:
                    this.writeKikan = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 96:
                    this.kojiKikan4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Pile work runs from 97 to 111: the caption and selectKuiKoji (97, 98), a second
                // combo selectKuiHyogen (99), two Hukasa boxes (100, 103) and two Kei boxes (105,
                // 108), each followed by its unit label, with kuiHukasaLabel (102) and kuiKeiLabel
                // (107) between each pair. Only writeKuiHonsu (110) of these number boxes gets
                // intTextBox_KeyDown.
                case 97:
                    this.kuiKoji = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 98:
                    this.selectKuiKoji = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 99:
                    this.selectKuiHyogen = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 100:
                    this.writeKuiHukasa1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 101:
                    this.kuiHukasa1M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 102:
                    this.kuiHukasaLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 103:
                    this.writeKuiHukasa2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 104:
                    this.kuiHukasa2M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 105:
                    this.writeKuiKei1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 106:
                    this.kuiKei1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 107:
                    this.kuiKeiLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 108:
                    this.writeKuiKei2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 109:
                    this.kuiKei2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 110:
                    this.writeKuiHonsu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKuiHonsu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 111:
                    this.kuiHonsu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 112 to 121 are five caption and KTextBox pairs: tokushuKoji1, tokushuKoji2,
                // yaneLabel, gaihekiLabel and shiyoLabel, each captioning the write... box on the
                // next id. The captions from 116 on end in Label, unlike the earlier ones.
                case 112:
                    this.tokushuKoji1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 113:
                    this.writeTokushuKoji1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 114:
                    this.tokushuKoji2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 115:
                    this.writeTokushuKoji2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 116:
                    this.yaneLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 117:
                    this.writeYane = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 118:
                    this.gaihekiLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 119:
                    this.writeGaiheki = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 120:
                    this.shiyoLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 121:
                    this.writeShiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // The caption is spelled seiGaisanKubn while its combo box on the next id is
                // selectSeiGaisanKubun. The two names differ by one letter, and each must be used
                // as written.
                case 122:
                    this.seiGaisanKubn = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 123:
                    this.selectSeiGaisanKubun = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // sakuseibi (124, 125) pairs a caption with a KTextBox, so this date is typed as
                // text, unlike the typed year, month and day boxes at 80 to 92. bukenNo (126, 127)
                // pairs a caption with a number box that does get intTextBox_KeyDown.
                case 124:
                    this.sakuseibi = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 125:
                    this.writeSakuseibi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 126:
                    this.bukenNo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 127:
                    this.writeBukenNo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeBukenNo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                // Branch names (128 to 131) are caption and combo box pairs, so they are chosen
                // from lists. The two sales contacts that follow (132 to 135) are caption and
                // KTextBox pairs, so they take free text.
                case 128:
                    this.shishaName = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 129:
                    this.selectShishaName = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 130:
                    this.shitenName = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 131:
                    this.selectShitenName = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 132:
                    this.eigyoTantoHon = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 133:
                    this.writeeigyoTantoHon = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 134:
                    this.eigyoTantoShi = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 135:
                    this.writeeigyoTantoShi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // teishutsu_nyusatsu (136, 137) is a caption and combo box pair. The submission
                // date and time after it use one caption (138) over two KTextBox fields (139,
                // 140), so the second box has no caption id of its own.
                case 136:
                    this.teishutsu_nyusatsu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 137:
                    this.selectteishutsu_nyusatsu = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 138:
                    this.teishutsuNichiji = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 139:
                    this.writeTeishutsuNichiji = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 140:
                    this.writeTeishutsuNichiji2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Ids 141 to 146 are three caption and combo box pairs: kanminKubun, sekisanTanto
                // and ousatsuKeitai. The last two reappear on the second tab at 365 to 368, but
                // kanminKubun has no second-tab copy.
                case 141:
                    this.kanminKubun = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 142:
                    this.selectKanminKubun = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 143:
                    this.sekisanTanto = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 144:
                    this.selectSekisanTanto = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 145:
                    this.ousatsuKeitai = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 146:
                    this.selectOusatsuKeitai = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Order method pairs a combo box (148) with a number box (149) and the trailing
                // label juchuHoshiki2 (150). The number box gets no intTextBox_KeyDown.
                case 147:
                    this.juchuHoshiki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 148:
                    this.selectJuchuHoshiki = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 149:
                    this.writeJuchuHoshiki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 150:
                    this.juchuHoshiki2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // jvMember and nyusatsuMember (151 to 154) are caption and KTextBox pairs. Their
                // second-tab copies sit 222 ids later, at 373 to 376.
                case 151:
                    this.jvMember = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 152:
                    this.writeJvMember = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 153:
                    this.nyusatsuMember = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 154:
                    this.writeNyusatsuMember = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // sekoYukaMenseki (155 to 159) goes back to the five-id m2 and tsubo shape. Its
                // input boxes are spelled with a lower-case s after write (writesekoYukaMensekiM2,
                // writesekoYukaMensekiTsubo).
                case 155:
                    this.sekoYukaMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 156:
                    this.writesekoYukaMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 157:
                    this.sekoYukaM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 158:
                    this.writesekoYukaMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 159:
                    this.sekoYukaTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Not every measure has the tsubo pair. yukoMenseki (160 to 162) has only an m2
                // box and unit label; yukoRitsu (163 to 165) is a caption, a number box and the
                // yukoRitsuPer label; and kenchikuYoseki (166 to 168) has a single box with the
                // unit label kenchikuYosekiM3.
                case 160:
                    this.yukoMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 161:
                    this.writeYukoMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 162:
                    this.yukoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 163:
                    this.yukoRitsu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 164:
                    this.writeYukoRitsu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 165:
                    this.yukoRitsuPer = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 166:
                    this.kenchikuYoseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 167:
                    this.writeKenchikuYosekiM3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 168:
                    this.kenchikuYosekiM3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // writeTojoRitsu (170) is followed straight away by the next caption,
                // kaitaiMenseki (171). So this ratio has no unit label id of its own, unlike
                // yukoRitsu at 163 to 165.
                case 169:
                    this.tojoRitsu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 170:
                    this.writeTojoRitsu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                // Ids 171 to 185 are three five-id area blocks: kaitai, kaishu and chushajo,
                // starting at 171, 176 and 181. The chushajo boxes are named writeChushajoM2 and
                // writeChushajoTsubo, without the Menseki that the other two blocks carry.
                case 171:
                    this.kaitaiMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 172:
                    this.writeKaitaiMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 173:
                    this.kaitaiM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 174:
                    this.writeKaitaiMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 175:
                    this.kaitaiTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 176:
                    this.kaishuMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 177:
                    this.writeKaishuMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 178:
                    this.kaishuM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 179:
                    this.writeKaishuMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 180:
                    this.kaishuTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 181:
                    this.chushajoMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 182:
                    this.writeChushajoM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 183:
                    this.chushajoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 184:
                    this.writeChushajoTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 185:
                    this.chushajoTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 186 to 191 hold two lengths joined by the hariKetaKakeru label (189):
                // writeHarikan with the unit label harikanM (187, 188), and writeKetayuki with
                // ketayukiM (190, 191). The caption harikanKetayuki (186) covers both.
                case 186:
                    this.harikanKetayuki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 187:
                    this.writeHarikan = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 188:
                    this.harikanM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 189:
                    this.hariKetaKakeru = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 190:
                    this.writeKetayuki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 191:
                    this.ketayukiM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 192 to 197 are three caption and KTextBox pairs: jigyoShutai, tenanto and
                // bikoLabel with writeBiko. writeBiko is a different field from writeBikoTab2
                // (457) and writeBikoTab6 (931) on other tabs, and writeBikoTab6 is a KEsTextBox.
                case 192:
                    this.jigyoShutai = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 193:
                    this.writeJigyoShutai = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 194:
                    this.tenanto = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 195:
                    this.writeTenanto = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 196:
                    this.bikoLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 197:
                    this.writeBiko = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 198:
                    // The spare heading and content pairs are numbered in layout order, not by
                    // suffix: 1, 4, 7, 2, 5, 8, 3, 6, 9. So id 200 is Midashi4, not Midashi2.
                    this.writeYobiMidashi1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 199:
                    this.writeYobiNaiyo1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 200:
                    this.writeYobiMidashi4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 201:
                    this.writeYobiNaiyo4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 202:
                    this.writeYobiMidashi7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 203:
                    this.writeYobiNaiyo7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Worked through the layout order, ids 198 and 199 hold pair 1, 200 and 201 pair
                // 4, 202 and 203 pair 7, and 204 and 205 here pair 2. A pair's first id is 198 +
                // 2*k, where k counts its place in the order 1, 4, 7, 2, 5, 8, 3, 6, 9 from zero,
                // so pair 9 is at 214.
                case 204:
                    this.writeYobiMidashi2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 205:
                    this.writeYobiNaiyo2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 206:
                    this.writeYobiMidashi5 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 207:
                    this.writeYobiNaiyo5 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 208:
                    this.writeYobiMidashi8 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 209:
                    this.writeYobiNaiyo8 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 210:
                    this.writeYobiMidashi3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 211:
                    this.writeYobiNaiyo3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 212:
                    this.writeYobiMidashi6 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 213:
                    this.writeYobiNaiyo6 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 214:
                    this.writeYobiMidashi9 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 215:
                    this.writeYobiNaiyo9 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 216:
                    // The second outline tab repeats many first-tab fields under Tab2 names with
                    // their own fields and ids. Both sets are separate controls, and wiring one
                    // doesn't wire the other.
                    this.kojiGaiyo2Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 217:
                    this.bukenInf2 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // The second tab opens with the branch fields at 218 to 221, ahead of the work
                // names, while the first tab has them at 128 to 131 after the site and period
                // rows. Each tab's ids follow its own layout, so matching fields across the tabs
                // have no common offset here.
                case 218:
                    this.shishaNameTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 219:
                    this.selectShishaNameTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 220:
                    this.shitenNameTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 221:
                    this.selectShitenNameTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Ids 222 to 238 repeat 6 to 22 in the same order with an offset of 216. For
                // example, writekojiName1Tab2 is 223 = 7 + 216 and selectShuyoYoto1Tab2 is 238 =
                // 22 + 216. Main use stops after the first combo box, so the second tab has no
                // quantity or unit boxes for it.
                case 222:
                    this.kojiName1Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 223:
                    this.writekojiName1Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 224:
                    this.writePjName1Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 225:
                    this.kojiName2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 226:
                    this.writekojiName2Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 227:
                    this.kojiShuruiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 228:
                    this.selectKojiShuruiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 229:
                    this.kozohoshikiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 230:
                    this.selectkozohoshikiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 231:
                    this.kozoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 232:
                    this.selectKozoTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 233:
                    this.kozo2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 234:
                    this.selectKozo2Tab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 235:
                    this.kozo3Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 236:
                    this.selectKozo3Tab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 237:
                    this.shuyoYotoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 238:
                    this.selectShuyoYoto1Tab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // The floor-count groups mirror 31 to 40 with an offset of 208 (kaisuTab2 239 = 31
                // + 208). The three number boxes (241, 244, 247) keep the first tab's
                // intTextBox_KeyDown wiring.
                case 239:
                    this.kaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 240:
                    this.chikaKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 241:
                    this.writeChikaKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChikaKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 242:
                    this.chikafKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 243:
                    this.chijoKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 244:
                    this.writeChijoKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChijoKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 245:
                    this.chijofKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 246:
                    this.phKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 247:
                    this.writePHKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writePHKaisuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 248:
                    this.phfKaisuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // From 249 the second tab adds measures the first tab lacks, each in the five-id
                // shape: nobeYukaAll (249), oohisashi (254), nobeYukaSoko (259), sekoMensekiAll
                // (264), kenchikuMensekiAll (269), sekoMensekiSoko (274), kenchikuMensekiSoko
                // (279) and chikaMensekiTab2 (284). The caption id steps by 5, so the next block
                // would start at 289, where sekeiKanri breaks the pattern.
                case 249:
                    this.nobeYukaAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 250:
                    this.writeNobeYukaAllM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 251:
                    this.nobeYukaAllM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 252:
                    this.writeNobeYukaAllTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 253:
                    this.nobeYukaAllTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 254:
                    this.oohisashi = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 255:
                    this.writeOohisashiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 256:
                    this.oohisashiM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 257:
                    this.writeOohisashiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 258:
                    this.oohisashiTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 259:
                    this.nobeYukaSoko = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 260:
                    this.writeNobeYukaSokoM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 261:
                    this.nobeYukaSokoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 262:
                    this.writeNobeYukaSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 263:
                    this.nobeYukaSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 264:
                    this.sekoMensekiAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 265:
                    this.writeSekoMensekiAllM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 266:
                    this.sekoMensekiAllM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 267:
                    this.writeSekoMensekiAllTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 268:
                    this.sekoMensekiAllTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 269:
                    this.kenchikuMensekiAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 270:
                    this.writeKenchikuMensekiAllM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 271:
                    this.kenchikuMensekiAllM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 272:
                    this.writeKenchikuMensekiAllTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 273:
                    this.kenchikuMensekiAllTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 274:
                    this.sekoMensekiSoko = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 275:
                    this.writeSekoMensekiSokoM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 276:
                    this.sekoMensekiSokoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 277:
                    this.writeSekoMensekiSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 278:
                    this.sekoMensekiSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 279:
                    this.kenchikuMensekiSoko = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 280:
                    this.writeKenchikuMensekiSokoM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 281:
                    this.kenchikuMensekiSokoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 282:
                    this.writeKenchikuMensekiSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 283:
                    this.kenchikuMensekiSokoTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 284:
                    this.chikaMensekiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 285:
                    this.writeChikaMensekiTab2M2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 286:
                    this.chikaMensekiTab2M2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 287:
                    this.writeChikaMensekiTab2Tsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 288:
                    this.chikaMensekiTab2Tsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // writeSekeiKanri (290) is a KComboBox despite its write prefix, so code treating
                // it as a text box would fail its cast. Its caption sekeiKanri (289) is a
                // second-tab field with no first-tab copy.
                case 289:
                    this.sekeiKanri = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 290:
                    this.writeSekeiKanri = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // slope (291 to 295) and kenchikuMensekiramp (298 to 302) follow the five-id area
                // shape, split by the kigyosakiTab2 pair (296, 297). The slope caption at 291 is a
                // different field from slopeLabel (434) and writeSlope (435) further down.
                case 291:
                    this.slope = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 292:
                    this.writeSlopeM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 293:
                    this.slopeM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 294:
                    this.writeSlopeTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 295:
                    this.slopeTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // kigyosakiTab2 and selectKigyosakiTab2 have a lower-case s where the first tab's
                // kigyoSaki and selectKigyoSaki have an upper-case S. C# names are case-sensitive,
                // so each must be written exactly as it appears.
                case 296:
                    this.kigyosakiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 297:
                    this.selectKigyosakiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 298:
                    this.kenchikuMensekiramp = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 299:
                    this.writeKenchikuMensekirampM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 300:
                    this.kenchikuMensekirampM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 301:
                    this.writeKenchikuMensekirampTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 302:
                    this.kenchikuMensekirampTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // kojibashoTab2 and writeKojibashoTab2 have a lower-case b where the first tab's
                // kojiBasho and writeKojiBasho have an upper-case B. Both input boxes are
                // KTextBox.
                case 303:
                    this.kojibashoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 304:
                    this.writeKojibashoTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Here the m2 box is writeShikichiMensekiTab2 with no M2 suffix, while the unit
                // label after it is shikichiMensekiTab2M2 and the tsubo box is
                // writeShikichiMensekiTab2Tsubo. The ids still follow the usual five-id shape, 305
                // to 309.
                case 305:
                    this.shikichiMensekiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 306:
                    this.writeShikichiMensekiTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 307:
                    this.shikichiMensekiTab2M2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 308:
                    this.writeShikichiMensekiTab2Tsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 309:
                    this.shikichiMensekiTab2Tsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The second tab's construction period (310 to 328) mirrors 78 to 96 id for id
                // with an offset of 232. For example, writeKojiKikanNen1 at 80 matches
                // writeKojiKikanNen1Tab2 at 312, and the day status combos sit at 317 and 325.
                case 310:
                    this.kojiKikanTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 311:
                    this.selectKojiStatusTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 312:
                    this.writeKojiKikanNen1Tab2 = ((KYOEI_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 313:
                    this.kojiKikanNen1Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 314:
                    this.writeKojiKikanTsuki1Tab2 = ((KYOEI_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 315:
                    this.kojiKikanTsuki1Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 316:
                    this.writeKojiKikanNichi1Tab2 = ((KYOEI_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi1Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 317:
                    this.selectNichi1StatusTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 318:
                    this.kojiKikan2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 319:
                    this.selectkojiKikan2Tab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 320:
                    this.writeKojiKikanNen2Tab2 = ((KYOEI_CLIENT_CUSTOM.KYearTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNen2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 321:
                    this.kojiKikanNen2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 322:
                    this.writeKojiKikanTsuki2Tab2 = ((KYOEI_CLIENT_CUSTOM.KMonthTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanTsuki2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 323:
                    this.kojiKikanTsuki2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 324:
                    this.writeKojiKikanNichi2Tab2 = ((KYOEI_CLIENT_CUSTOM.KDayTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKojiKikanNichi2Tab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 325:
                    this.selectNichi2StatusTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 326:
                    this.kojiKikan3Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 327:
                    this.writeKikanTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 328:
                    this.kojiKikan4Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Pile work at 329 to 343 mirrors 97 to 111 with the same offset of 232. Again
                // only writeKuiHonsuTab2 (342 = 110 + 232) gets intTextBox_KeyDown.
                case 329:
                    this.kuiKojiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 330:
                    this.selectKuiKojiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 331:
                    this.selectKuiHyogenTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 332:
                    this.writeKuiHukasa1Tab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 333:
                    this.kuiHukasa1MTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 334:
                    this.kuiHukasaLabelTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 335:
                    this.writeKuiHukasa2Tab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 336:
                    this.kuiHukasa2MTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 337:
                    this.writeKuiKei1Tab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 338:
                    this.kuiKei1Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 339:
                    this.kuiKeiLabelTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 340:
                    this.writeKuiKei2Tab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 341:
                    this.kuiKei2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 342:
                    this.writeKuiHonsuTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKuiHonsuTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 343:
                    this.kuiHonsuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The second tab has one special-works pair (344, 345) with no number suffix,
                // where the first tab has tokushuKoji1 and tokushuKoji2. It also has no copy of
                // the shiyo pair.
                case 344:
                    this.tokushuKojiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 345:
                    this.writeTokushuKojiTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // yaneTab2 and gaihekiTab2 (346, 348) correspond to yaneLabel and gaihekiLabel on
                // the first tab. writeyaneTab2 (347) has a lower-case y where writeYane has an
                // upper-case Y.
                case 346:
                    this.yaneTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 347:
                    this.writeyaneTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 348:
                    this.gaihekiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 349:
                    this.writeGaihekiTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Ids 350 to 355 mirror 122 to 127 with an offset of 228. seiGaisanKubnTab2 keeps
                // its first-tab caption's Kubn spelling, and writeBukenNoTab2 (355 = 127 + 228)
                // gets intTextBox_KeyDown like writeBukenNo.
                case 350:
                    this.seiGaisanKubnTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 351:
                    this.selectSeiGaisanKubunTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 352:
                    this.sakuseibiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 353:
                    this.writeSakuseibiTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 354:
                    this.bukenNoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 355:
                    this.writeBukenNoTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeBukenNoTab2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                // On this tab the submission fields (356 to 360) come before the sales contacts
                // (361 to 364), the reverse of the first tab, where contacts are 132 to 135 and
                // submission is 136 to 140. The input types are unchanged: a combo box and two
                // KTextBox for submission and KTextBox for contacts.
                case 356:
                    this.teishutsu_nyusatsuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 357:
                    this.selectteishutsu_nyusatsuTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 358:
                    this.teishutsuNichijiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 359:
                    this.writeTeishutsuNichijiTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 360:
                    this.writeTeishutsuNichiji2Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 361:
                    this.eigyoTantoHonTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 362:
                    this.writeeigyoTantoHonTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 363:
                    this.eigyoTantoShiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 364:
                    this.writeeigyoTantoShiTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // sekisanTantoTab2 and ousatsuKeitaiTab2 (365, 367) caption the combo boxes at 366
                // and 368, matching 143 to 146. juchuHoshikiTab2 (369 to 372) then keeps the first
                // tab's shape of combo box, number box without a key handler and trailing label.
                case 365:
                    this.sekisanTantoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 366:
                    this.selectSekisanTantoTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 367:
                    this.ousatsuKeitaiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 368:
                    // The field name selectOuatsuKeitaiTab2 differs in spelling from
                    // selectOusatsuKeitai on the first tab. Code that looks up either field must
                    // use the spelling exactly as it is here.
                    this.selectOuatsuKeitaiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 369:
                    this.juchuHoshikiTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 370:
                    this.selectJuchuHoshikiTab2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 371:
                    this.writeJuchuHoshikiTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 372:
                    this.juchuHoshiki2Tab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 373:
                    this.jvMemberTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 374:
                    this.writeJvMemberTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 375:
                    this.nyusatsuMemberTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 376:
                    this.writeNyusatsuMemberTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // gaikoMenseki (377 to 381) is a five-id area block whose boxes start with a
                // lower-case g (writegaikoMensekiM2). kashiYukaMenseki (382 to 384) has only the
                // m2 box and its unit label.
                case 377:
                    this.gaikoMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 378:
                    this.writegaikoMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 379:
                    this.gaikoMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 380:
                    this.writegaikoMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 381:
                    this.gaikoMensekiTsubo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 382:
                    this.kashiYukaMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 383:
                    this.writeKashiYukaMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 384:
                    this.kashiYukaMensekiM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // yukoRitsuTab2 (385 to 387) mirrors 163 to 165. jimusho_Benjo (388 to 390) has an
                // m2 box and unit label, and jimu_Soko (391 to 393) a number box and the
                // jimu_SokoPerTab label. None of these number boxes gets intTextBox_KeyDown.
                case 385:
                    this.yukoRitsuTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 386:
                    this.writeYukoRitsuTab2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 387:
                    this.yukoRitsuPerTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 388:
                    this.jimusho_Benjo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 389:
                    this.writeJimusho_BenjoM2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 390:
                    this.jimusho_BenjoM2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 391:
                    this.jimu_Soko = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 392:
                    this.writeJimu_Soko = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 393:
                    this.jimu_SokoPerTab = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 394 to 402 are three counts, shokoki, joshayo and suichokuhanso, each a
                // caption, a number box and a unit label. All three number boxes (395, 398, 401)
                // get intTextBox_KeyDown, unlike the area boxes before them.
                case 394:
                    this.shokoki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 395:
                    this.writeShokoki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeShokoki)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 396:
                    this.shokokiTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 397:
                    this.joshayo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 398:
                    this.writeJoshayo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeJoshayo)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 399:
                    this.joshayoTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 400:
                    this.suichokuhanso = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 401:
                    this.writeSuichokuhanso = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSuichokuhanso)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 402:
                    this.suichokuhansoTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 403 to 426 are eight caption, number box and unit label triples for heights
                // and spans, caption at 403 + 3*(k-1). None gets intTextBox_KeyDown. The fourth
                // triple's input writeKaidakaTab2 (413) is a KTextBox, like writeKaidaka on the
                // first tab.
                case 403:
                    this.hariShita = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 404:
                    this.writehariShitaMaxM = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 405:
                    this.hariShitaMaxM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 406:
                    this.harishitaMin = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 407:
                    this.writeharishitaMin = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 408:
                    this.harishitaMinM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 409:
                    this.nokidakaTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 410:
                    this.writeNokidakaTab2M = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 411:
                    this.nokidakaTab2M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 412:
                    this.kaidakaTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 413:
                    this.writeKaidakaTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 414:
                    this.kaidakaTab2M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 415:
                    this.kijunSpan = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 416:
                    this.writeKijunSpanM = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 417:
                    this.kijunSpanM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 418:
                    this.kijunSpan2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 419:
                    this.writeKijunSpan2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 420:
                    this.kijunSpan2M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 421:
                    this.saidaiSpan = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 422:
                    this.writeSaidaiSpanM = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 423:
                    this.saidaiSpanM = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 424:
                    this.saidaiSpan2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 425:
                    this.writeSaidaiSpan2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 426:
                    this.saidaiSpan2M = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ramp (427 to 433) and slope (434 to 440) share one seven-id shape: caption,
                // count box with unit label, structure caption with a KTextBox, and floor caption
                // with a number box. In both, the two number boxes get intTextBox_KeyDown and the
                // structure text box does not.
                case 427:
                    this.rampLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 428:
                    this.writeRamp = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRamp)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 429:
                    this.rampTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 430:
                    this.rampKozoLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 431:
                    this.writeRampKozo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 432:
                    this.rampKaisuLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 433:
                    this.writeRampKaisu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRampKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 434:
                    this.slopeLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 435:
                    this.writeSlope = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSlope)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 436:
                    this.slopeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 437:
                    this.slopeKozoLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 438:
                    this.writeSlopeKozo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 439:
                    this.slopeKaisuLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 440:
                    this.writeSlopeKaisu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSlopeKaisu)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                // okujoChusha (441, 442) is a caption and combo box pair. The next nine ids are
                // three counts, ogataLabel, chugataLabel and kogataLabel, each followed by a
                // number box with intTextBox_KeyDown and a unit label. The first box is spelled
                // writOgata, without the e of writeChugata and writeKogata.
                case 441:
                    this.okujoChusha = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 442:
                    this.selectOkujoChusha = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 443:
                    this.ogataLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 444:
                    this.writOgata = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writOgata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 445:
                    this.ogataTaniLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 446:
                    this.chugataLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 447:
                    this.writeChugata = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChugata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 448:
                    this.chugataTaniLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 449:
                    this.kogataLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 450:
                    this.writeKogata = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKogata)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 451:
                    this.kogataTaniLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // surabuKeishiki (452) captions three inputs in a row: two combo boxes (453, 454)
                // and a KTextBox (455), so this value is split over three fields.
                case 452:
                    this.surabuKeishiki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 453:
                    this.selectSurabuKeishiki1 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 454:
                    this.selectSurabuKeishiki2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 455:
                    this.writeSurabuKeishiki3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 456:
                    this.bikoTab2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 457:
                    this.writeBikoTab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // majikiriShiyo (458) is a heading label. Each of its two rows is a sub-label
                // followed by a KTextBox: majikiriShiyo1G with writeMajikiriShiyo1 (459, 460) and
                // majikiriShiyo2500N with writeMajikiriShiyo2 (461, 462).
                case 458:
                    this.majikiriShiyo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 459:
                    this.majikiriShiyo1G = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 460:
                    this.writeMajikiriShiyo1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 461:
                    this.majikiriShiyo2500N = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 462:
                    this.writeMajikiriShiyo2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // After the yukaKaju caption come three rows of KTextBox, caption, number box and
                // unit label, starting at 464 + 4*(n-1), so row 3 is 472 to 475. Row 1's text box
                // is writeYukaKajuKai with no digit, and row 2's number box is
                // writekaiSokoYukaKaju2 with a lower-case k. sharoYukaKaju (476 to 478) then ends
                // the block.
                case 463:
                    this.yukaKaju = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 464:
                    this.writeYukaKajuKai = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 465:
                    this.kaiSokoYukaKaju1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 466:
                    this.writeKaiSokoYukaKaju1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 467:
                    this.kaiSokoYukaTani1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 468:
                    this.writeYukaKajuKai2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 469:
                    this.kaiSokoYukaKaju2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 470:
                    this.writekaiSokoYukaKaju2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 471:
                    this.kaiSokoYukaTani2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 472:
                    this.writeYukaKajuKai3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 473:
                    this.kaiSokoYukaKaju3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 474:
                    this.writeKaiSokoYukaKaju3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 475:
                    this.kaiSokoYukaTani3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 476:
                    this.sharoYukaKaju = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 477:
                    this.writeSharoYukaKaju = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 478:
                    this.sharoYukaKajuTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 479:
                    // The second tab's spare pairs run in plain order 1 to 9 (ids 479 to 496),
                    // unlike the first tab's interleaved order.
                    this.writeYobiMidashi1Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 480:
                    this.writeYobiNaiyo1Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 481:
                    this.writeYobiMidashi2Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 482:
                    this.writeYobiNaiyo2Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 483:
                    this.writeYobiMidashi3Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 484:
                    this.writeYobiNaiyo3Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 485:
                    this.writeYobiMidashi4Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 486:
                    this.writeYobiNaiyo4Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 487:
                    this.writeYobiMidashi5Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 488:
                    this.writeYobiNaiyo5Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 489:
                    this.writeYobiMidashi6Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 490:
                    this.writeYobiNaiyo6Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 491:
                    this.writeYobiMidashi7Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 492:
                    this.writeYobiNaiyo7Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 493:
                    this.writeYobiMidashi8Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 494:
                    this.writeYobiNaiyo8Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 495:
                    this.writeYobiMidashi9Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 496:
                    this.writeYobiNaiyo9Tab2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 497:
                    // The structure tab lays out each material as a quantity, a per-floor-area
                    // value and a per-concrete value, each followed by its unit. Concrete itself
                    // has no per-concrete value, so it takes 5 ids where formwork and rebar take
                    // 7.
                    this.kutai1Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 498:
                    this.bukenInf3 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // Ids 499 to 510 are four area rows of three ids each. The first three use a
                // caption and a unit label, but the fourth (508 to 510) uses a KTextBox title and
                // a KTextBox unit around its number box. chikaMensekiTab3 carries a Tab3 suffix,
                // though most fields on this tab have none.
                case 499:
                    this.keisanMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 500:
                    this.writeKeisanMenseki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 501:
                    this.keisanMensekiTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 502:
                    this.chikaMensekiTab3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 503:
                    this.writeChikaMensekiTab3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 504:
                    this.chikaMensekiTab3Tani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 505:
                    this.chijoMenseki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 506:
                    this.writeChijoMenseki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 507:
                    this.chijoMensekiTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 508:
                    this.writeYobiMensekiTitle = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 509:
                    this.writeYobiMenseki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 510:
                    this.writeYobiMensekiTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // negiriAll (511 to 513) is a single caption, number box and unit label. It is the
                // only row before the material blocks, and it uses none of their per-floor-area or
                // per-concrete boxes.
                case 511:
                    this.negiriAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 512:
                    this.writeNegiriAll = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 513:
                    this.negiriAllTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Totals take 26 ids: concrete 514 to 518, formwork 519 to 525, rebar 526 to 532
                // and steel frame 533 to 539. The basement block repeats this from 540 and the
                // above-ground block from 566, so a field's basement id is its total id plus 26,
                // for example writeKatawakuChika 546 = 520 + 26.
                case 514:
                    this.concreteAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 515:
                    this.writeConcreteAll = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 516:
                    this.concreteAllTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 517:
                    this.writeConcreteAllNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 518:
                    this.concreteAllNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 519:
                    this.katawakuAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 520:
                    this.writeKatawakuAll = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 521:
                    this.katawakuAllTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 522:
                    this.writeKatawakuAllNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 523:
                    this.katawakuAllNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 524:
                    this.writeKatawakuAllCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 525:
                    this.katawakuAllConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 526:
                    this.tekinAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 527:
                    this.writeTekinAll = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 528:
                    this.tekinAllTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 529:
                    this.writeTekinAllNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 530:
                    this.tekinAllNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 531:
                    this.writeTekinAllCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 532:
                    this.tekinAllConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The steel-frame totals row (533 to 539) still uses fixed KLabel captions and
                // units. Only the basement and above-ground steel rows switch to KTextBox titles
                // and units.
                case 533:
                    this.tekotsuAll = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 534:
                    this.writeTekotsuAll = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 535:
                    this.tekotsuAllTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 536:
                    this.writeTekotsuAllNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                // TekotsuAllNobeTani starts with an upper-case T, unlike the other unit labels in
                // this block. The Tab4 copy at 733 keeps the same spelling.
                case 537:
                    this.TekotsuAllNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 538:
                    this.writeTekotsuAllCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 539:
                    this.tekotsuAllConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 540:
                    this.concreteChika = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 541:
                    this.writeConcreteChika = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 542:
                    this.concreteChikaTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 543:
                    this.writeConcreteChikaNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 544:
                    this.concreteChikaNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 545:
                    this.katawakuChika = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 546:
                    this.writeKatawakuChika = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 547:
                    this.katawakuChikaTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 548:
                    this.writeKatawakuChikaNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 549:
                    this.katawakuChikaNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 550:
                    this.writeKatawakuChikaCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 551:
                    this.katawakuChikaConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 552:
                    this.tekinChika = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 553:
                    this.writeTekinChika = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 554:
                    this.tekinChikaTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 555:
                    this.writeTekinChikaNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 556:
                    this.tekinChikaNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 557:
                    this.writeTekinChikaCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 558:
                    this.tekinChikaConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 559:
                    // The steel-frame rows use an editable title and editable unit boxes
                    // (KTextBox) instead of fixed labels, so their unit fields are typed KTextBox.
                    this.wirteTekotsuChikaTitle = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 560:
                    this.writeTekotsuChika = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 561:
                    this.writeTekotsuChikaTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 562:
                    this.writeTekotsuChikaNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 563:
                    this.writeTekotsuChikaNobeTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 564:
                    this.writeTekotsuChikaCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 565:
                    this.writetekotsuChikaConTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 566:
                    this.concreteChijo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 567:
                    this.writeConcreteChijo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 568:
                    this.concreteChijoTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 569:
                    this.writeConcreteChijoNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 570:
                    this.concreteChijoNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 571:
                    this.katawakuChijo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 572:
                    this.writeKatawakuChijo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 573:
                    this.katawakuChijoTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 574:
                    this.writeKatawakuChijoNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 575:
                    this.katawakuChijoNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 576:
                    this.writeKatawakuChijoCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 577:
                    this.katawakuChijoConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 578:
                    this.tekinChijo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 579:
                    this.writeTekinChijo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 580:
                    this.tekinChijoTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 581:
                    this.writeTekinChijoNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 582:
                    this.tekinChijoNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 583:
                    this.writeTekinChijoCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 584:
                    this.tekinChijoConTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The steel-frame title fields are spelled wirte... (wirteTekotsuChikaTitle at 559
                // and wirteTekotsuChijoTitle here), not write.... Lookups must use that spelling.
                case 585:
                    this.wirteTekotsuChijoTitle = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 586:
                    this.writeTekotsuChijo = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                // In the above-ground steel row the unit boxes have no write prefix
                // (tekotsuChijoTani, TekotsuChijoNobeTani, tekotsuChijoConTani) yet are still
                // KTextBox. The basement row's units are writeTekotsuChikaTani,
                // writeTekotsuChikaNobeTani and writetekotsuChikaConTani.
                case 587:
                    this.tekotsuChijoTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 588:
                    this.writeTekotsuChijoNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 589:
                    this.TekotsuChijoNobeTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 590:
                    this.writeTekotsuChijoCon = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 591:
                    this.tekotsuChijoConTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Ids 592 to 597 are six header labels: three row headings, kutai1All, kutai1Chika
                // and kutai1Chijo, and three column headings, suryoTitle, nobeTitle and
                // concreteTitle. They come after all the material rows in id order.
                case 592:
                    this.kutai1All = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 593:
                    this.kutai1Chika = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 594:
                    this.kutai1Chijo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 595:
                    this.suryoTitle = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 596:
                    this.nobeTitle = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 597:
                    this.concreteTitle = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Ids 598 to 606 are three caption, number box and unit label triples:
                // kenchikuNobe, setsubiNobe and hakenNobe. A spare heading, number and unit follow
                // at 607 to 609 as KTextBox, KNumTextBox and KTextBox. writeYobiMidashi here has
                // no digit and is separate from writeYobiMidashi1 to 9.
                case 598:
                    this.kenchikuNobe = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 599:
                    this.writeKenchikuNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 600:
                    this.kenchikuNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 601:
                    this.setsubiNobe = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 602:
                    this.writeSetsubiNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 603:
                    this.setsubiNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 604:
                    this.hakenNobe = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 605:
                    this.writeHakenNobe = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 606:
                    this.hakenNobeTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 607:
                    this.writeYobiMidashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 608:
                    this.writeYobiSuchi = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 609:
                    this.writeYobiTani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Two item and price heading label pairs come first (610 to 613). Each material
                // row then takes five ids: a caption and two item KTextBox and price KNumTextBox
                // pairs. Rows start at 614 + 5*(k-1): concrete 614, formwork 619, rebar 624, steel
                // 629, yamadome 634, tategu 639, gaiheki 644 and yane 649.
                case 610:
                    this.komoku1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 611:
                    this.tanka1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 612:
                    this.komoku2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 613:
                    this.tanka2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 614:
                    this.concreteKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 615:
                    this.writeConcreteKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 616:
                    this.writeConcreteTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeConcreteTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 617:
                    this.writeConcreteKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 618:
                    this.writeConcreteTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeConcreteTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 619:
                    this.katawakuKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 620:
                    this.writeKatawakuKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 621:
                    this.writeKatawakuTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKatawakuTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 622:
                    this.writeKatawakuKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 623:
                    this.writeKatawakuTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeKatawakuTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 624:
                    this.tekinKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 625:
                    this.writeTekinKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 626:
                    this.writeTekinTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekinTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 627:
                    this.writeTekinKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 628:
                    this.writeTekinTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekinTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 629:
                    this.tekotsuKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 630:
                    this.writeTekotsuKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 631:
                    this.writeTekotsuTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekotsuTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 632:
                    this.writeTekotsuKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 633:
                    this.writeTekotsuTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeTekotsuTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 634:
                    this.yamadomeKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 635:
                    this.writeYamadomeKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 636:
                    this.writeYamadomeTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYamadomeTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 637:
                    this.writeYamadomeKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 638:
                    this.writeYamadomeTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYamadomeTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 639:
                    this.tateguKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 640:
                    this.writeTateguKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 641:
                    // The fitting unit prices (641 and 643) and the spare fitting entries (654 to
                    // 665) get no integer key handler, unlike the other unit-price boxes around
                    // them.
                    this.writeTateguTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 642:
                    this.writeTateguKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 643:
                    this.writeTateguTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 644:
                    this.gaihekiKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 645:
                    this.writeGaihekiKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 646:
                    this.writeGaihekiTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeGaihekiTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 647:
                    this.writeGaihekiKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 648:
                    this.writeGaihekiTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeGaihekiTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 649:
                    this.yaneKomoku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 650:
                    this.writeYaneKomoku1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 651:
                    this.writeYaneTanka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYaneTanka1)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 652:
                    this.writeYaneKomoku2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 653:
                    this.writeYaneTanka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYaneTanka2)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                // The spare fitting rows' price fields (656, 659, 662, 665) are cast to KTextBox,
                // not KNumTextBox like the named price boxes above. Any numeric handling for them
                // cannot come from the number-box type.
                case 654:
                    this.writeTateguYobi1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 655:
                    this.writeTateguYobi1Komoku = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 656:
                    this.writeTateguYobi1Tanka = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 657:
                    this.writeTateguYobi2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 658:
                    this.writeTateguYobi2Komoku = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 659:
                    this.writeTateguYobi2Tanka = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    // The four spare fitting rows each take three text boxes: name, item and unit
                    // price. Row n starts at 654 + 3*(n-1), so row 4 begins at 663.
                    break;
                case 660:
                    this.writeTateguYobi3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 661:
                    this.writeTateguYobi3Komoku = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 662:
                    this.writeTateguYobi3Tanka = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 663:
                    this.writeTateguYobi4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 664:
                    this.writeTateguYobi4Komoku = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 665:
                    this.writeTateguYobi4Tanka = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Target profit takes an amount box with intTextBox_KeyDown (667) and a rate box
                // without it (670). Each sits between a caption and a unit label, giving two
                // triples at 666 to 671.
                case 666:
                    this.mokuhyoRieki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 667:
                    this.writeMokuhyoRieki = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeMokuhyoRieki)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 668:
                    this.mokuhyoRiekiTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 669:
                    this.mokuhyoRiekiRitsu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 670:
                    this.writeMokuhyoRiekiRitsu = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 671:
                    this.mokuhyoRiekiRitsuTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Five spare rows of heading, content and unit KTextBox follow, three ids each,
                // row n starting at 672 + 3*(n-1), so row 5 is 684 to 686. These names put the
                // digit before Midashi (writeYobi1Midashi), the reverse of writeYobiMidashi1 on
                // the first outline tab.
                case 672:
                    this.writeYobi1Midashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 673:
                    this.writeYobi1Naiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 674:
                    this.writeYobi1Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 675:
                    this.writeYobi2Midashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 676:
                    this.writeYobi2Naiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 677:
                    this.writeYobi2Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 678:
                    this.writeYobi3Midashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 679:
                    this.writeYobi3Naiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 680:
                    this.writeYobi3Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 681:
                    this.writeYobi4Midashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 682:
                    this.writeYobi4Naiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 683:
                    this.writeYobi4Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 684:
                    this.writeYobi5Midashi = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 685:
                    this.writeYobi5Naiyo = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 686:
                    this.writeYobi5Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // The second structure tab ends after its above-ground steel row. It has none of
                // the floor-area, unit-price, target-profit or spare rows that close the first
                // structure tab at 598 to 686.
                case 687:
                    this.kutai2Tab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 688:
                    // The second structure tab mirrors the first with Tab4 names and ids 688 to
                    // 787. Its layout is kept separate, so edits to one tab are not carried over
                    // to the other.
                    this.bukenInf4 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // The Tab4 copy does not keep the first structure tab's order. Its six header
                // labels (701 to 706) come right after the area rows and before negiriAllTab4
                // (707), while the first tab places them at 592 to 597 after all material rows.
                case 689:
                    this.keisanMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 690:
                    this.writeKeisanMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 691:
                    this.keisanMensekiTab4Tani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 692:
                    this.chikaMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 693:
                    this.writeChikaMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 694:
                    this.chikaMensekiTab4Tani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 695:
                    this.chijoMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 696:
                    this.writeChijoMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 697:
                    this.chijoMensekiTab4Tani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 698:
                    this.writeYobiMensekiTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 699:
                    this.writeYobiMensekiTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 700:
                    this.writeYobiMensekiTab4Tani = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 701:
                    this.kutai1AllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 702:
                    this.kutai1ChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 703:
                    this.kutai1ChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 704:
                    this.suryoTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 705:
                    this.nobeTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 706:
                    this.concreteTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 707:
                    this.negiriAllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 708:
                    this.writeNegiriAllTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 709:
                    this.negiriAllTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // From negiri on, a Tab4 id is its first-tab counterpart plus 196: negiriAllTab4
                // 707 = 511 + 196, concreteAllTab4 710 = 514 + 196 and concreteChijoTab4 762 = 566
                // + 196. The area rows before it use a different offset of 190 (keisanMensekiTab4
                // 689 = 499 + 190).
                case 710:
                    this.concreteAllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 711:
                    this.writeConcreteAllTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 712:
                    this.concreteAllTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 713:
                    this.writeConcreteAllNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 714:
                    this.concreteAllNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 715:
                    this.katawakuAllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 716:
                    this.writeKatawakuAllTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 717:
                    this.katawakuAllTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 718:
                    this.writeKatawakuAllNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 719:
                    this.katawakuAllNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 720:
                    this.writeKatawakuAllConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 721:
                    this.katawakuAllConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 722:
                    this.tekinAllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 723:
                    this.writeTekinAllTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 724:
                    this.tekinAllTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 725:
                    this.writeTekinAllNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 726:
                    this.tekinAllNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 727:
                    this.writeTekinAllConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 728:
                    this.tekinAllConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 729:
                    this.tekotsuAllTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 730:
                    this.writeTekotsuAllTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 731:
                    this.tekotsuAllTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 732:
                    this.writeTekotsuAllNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 733:
                    this.TekotsuAllNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 734:
                    this.writeTekotsuAllConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 735:
                    this.tekotsuAllConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 736:
                    this.concreteChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 737:
                    this.writeConcreteChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 738:
                    this.concreteChikaTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 739:
                    this.writeConcreteChikaNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 740:
                    this.concreteChikaNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 741:
                    this.katawakuChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 742:
                    this.writeKatawakuChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 743:
                    this.katawakuChikaTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 744:
                    this.writeKatawakuChikaNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 745:
                    this.katawakuChikaNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 746:
                    this.writeKatawakuChikaConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 747:
                    this.katawakuChikaConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 748:
                    this.tekinChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 749:
                    this.writeTekinChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 750:
                    this.tekinChikaTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 751:
                    this.writeTekinChikaNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 752:
                    this.tekinChikaNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 753:
                    this.writeTekinChikaConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 754:
                    this.tekinChikaConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // In the Tab4 basement steel row the unit boxes lose the write prefix
                // (tekotsuChikaTaniTab4, TekotsuChikaNobeTaniTab4, tekotsuChikaConTaniTab4), while
                // the first tab's basement row keeps it. The title keeps the wirte spelling.
                case 755:
                    this.wirteTekotsuChikaTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 756:
                    this.writeTekotsuChikaTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 757:
                    this.tekotsuChikaTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 758:
                    this.writeTekotsuChikaNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 759:
                    this.TekotsuChikaNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 760:
                    this.writeTekotsuChikaConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 761:
                    this.tekotsuChikaConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 762:
                    this.concreteChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 763:
                    this.writeConcreteChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 764:
                    this.concreteChijoTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 765:
                    this.writeConcreteChijoNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 766:
                    this.concreteChijoNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 767:
                    this.katawakuChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 768:
                    this.writeKatawakuChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 769:
                    this.katawakuChijoTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 770:
                    this.writeKatawakuChijoNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 771:
                    this.katawakuChijoNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 772:
                    this.writeKatawakuChijoConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 773:
                    this.katawakuChijoConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 774:
                    this.tekinChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 775:
                    this.writeTekinChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 776:
                    this.tekinChijoTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 777:
                    this.writeTekinChijoNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 778:
                    this.tekinChijoNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 779:
                    this.writeTekinChijoConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 780:
                    this.tekinChijoConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The Tab4 above-ground steel row (781 to 787) repeats the first tab's names with
                // only Tab4 added, including wirteTekotsuChijoTitleTab4 and the capital T in
                // TekotsuChijoNobeTaniTab4.
                case 781:
                    this.wirteTekotsuChijoTitleTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 782:
                    this.writeTekotsuChijoTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 783:
                    this.tekotsuChijoTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 784:
                    this.writeTekotsuChijoNobeTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 785:
                    this.TekotsuChijoNobeTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 786:
                    this.writeTekotsuChijoConTab4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 787:
                    this.tekotsuChijoConTaniTab4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 788:
                    // The buildings tab starts with the multi-building check box and column header
                    // labels (790 to 801), followed by ten rows of 11 controls each.
                    this.toTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 789:
                    this.bukenInf5 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // chkTato (791) is the only check box this method stores. Like the grids it gets
                // no handler here, so nothing in this method reacts when it is ticked.
                case 790:
                    this.taTouFlag = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 791:
                    this.chkTato = ((KYOEI_CLIENT_CUSTOM.KCheckBox)(target));
                    break;
                // Header labels 792 to 799 head the first eight building columns. The two spare
                // columns have KTextBox headers instead, writeYobi1 and writeYobi2 (800, 801).
                case 792:
                    this.touName = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 793:
                    this.touYoto = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 794:
                    this.touKozo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 795:
                    this.touKaisu = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 796:
                    this.touNobeyuka = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 797:
                    this.touKenchiku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 798:
                    this.touSeko = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 799:
                    this.touKuiShiyo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 800:
                    this.writeYobi1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 801:
                    this.writeYobi2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 802:
                    // Each building row runs number label, name, use, structure, floors, total
                    // floor area, building area, construction area, pile spec and two spare boxes.
                    // Row n starts at 802 + 11*(n-1), so row 10 starts at 901 and ends at 911.
                    this.touNo1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 803:
                    this.writeTouName1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Within each building row, use and pile spec are combo boxes, name, structure and
                // floors are KTextBox, and the three area values are KNumTextBox. None of the
                // row's controls gets a handler here.
                case 804:
                    this.selectTouYoto1 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 805:
                    this.writeTouKozo1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 806:
                    // Building floor counts are plain KTextBox and take no integer key handler,
                    // unlike the floor-count boxes on the outline tabs.
                    this.writeTouKaisu1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 807:
                    this.writeTouNobeyuka1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 808:
                    this.writeTouKenchiku1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 809:
                    this.writeTouSeko1 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 810:
                    this.selectTouKuiShiyo1 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Spare row fields join the column digit and the row number with no separator.
                // writeYobi11 is spare column 1 in row 1 and writeYobi110 is spare column 1 in row
                // 10, so those two names differ only by a trailing zero.
                case 811:
                    this.writeYobi11 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 812:
                    this.writeYobi21 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Row 2 starts at 813 = 802 + 11. Every field in a row carries the row number as
                // its suffix (touNo2 to selectTouKuiShiyo2), and the spare pair ends in 12 and 22.
                case 813:
                    this.touNo2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 814:
                    this.writeTouName2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 815:
                    this.selectTouYoto2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 816:
                    this.writeTouKozo2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 817:
                    this.writeTouKaisu2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 818:
                    this.writeTouNobeyuka2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 819:
                    this.writeTouKenchiku2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 820:
                    this.writeTouSeko2 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 821:
                    this.selectTouKuiShiyo2 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 822:
                    this.writeYobi12 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 823:
                    this.writeYobi22 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 824:
                    this.touNo3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 825:
                    this.writeTouName3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 826:
                    this.selectTouYoto3 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 827:
                    this.writeTouKozo3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 828:
                    this.writeTouKaisu3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 829:
                    this.writeTouNobeyuka3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 830:
                    this.writeTouKenchiku3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 831:
                    this.writeTouSeko3 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 832:
                    this.selectTouKuiShiyo3 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 833:
                    this.writeYobi13 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 834:
                    this.writeYobi23 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 835:
                    this.touNo4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 836:
                    this.writeTouName4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 837:
                    this.selectTouYoto4 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 838:
                    this.writeTouKozo4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 839:
                    this.writeTouKaisu4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 840:
                    this.writeTouNobeyuka4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 841:
                    this.writeTouKenchiku4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 842:
                    this.writeTouSeko4 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 843:
                    this.selectTouKuiShiyo4 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 844:
                    this.writeYobi14 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 845:
                    this.writeYobi24 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Row 5 starts at 846 = 802 + 11*4, and its number boxes are 851 to 853. In every
                // row the three number boxes sit at offsets 5 to 7 from the row's first id.
                case 846:
                    this.touNo5 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 847:
                    this.writeTouName5 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 848:
                    this.selectTouYoto5 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 849:
                    this.writeTouKozo5 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 850:
                    this.writeTouKaisu5 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 851:
                    this.writeTouNobeyuka5 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 852:
                    this.writeTouKenchiku5 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 853:
                    this.writeTouSeko5 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 854:
                    this.selectTouKuiShiyo5 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 855:
                    this.writeYobi15 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 856:
                    this.writeYobi25 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 857:
                    this.touNo6 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 858:
                    this.writeTouName6 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 859:
                    this.selectTouYoto6 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 860:
                    this.writeTouKozo6 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 861:
                    this.writeTouKaisu6 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 862:
                    this.writeTouNobeyuka6 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 863:
                    this.writeTouKenchiku6 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 864:
                    this.writeTouSeko6 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 865:
                    this.selectTouKuiShiyo6 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 866:
                    this.writeYobi16 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 867:
                    this.writeYobi26 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 868:
                    this.touNo7 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 869:
                    this.writeTouName7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 870:
                    this.selectTouYoto7 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 871:
                    this.writeTouKozo7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 872:
                    this.writeTouKaisu7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 873:
                    this.writeTouNobeyuka7 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 874:
                    this.writeTouKenchiku7 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 875:
                    this.writeTouSeko7 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 876:
                    this.selectTouKuiShiyo7 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 877:
                    this.writeYobi17 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 878:
                    this.writeYobi27 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 879:
                    this.touNo8 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 880:
                    this.writeTouName8 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 881:
                    this.selectTouYoto8 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 882:
                    this.writeTouKozo8 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 883:
                    this.writeTouKaisu8 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 884:
                    this.writeTouNobeyuka8 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 885:
                    this.writeTouKenchiku8 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 886:
                    this.writeTouSeko8 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 887:
                    this.selectTouKuiShiyo8 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 888:
                    this.writeYobi18 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 889:
                    this.writeYobi28 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Row 9 starts at 890 = 802 + 11*8. Its pile-spec combo box is at 898, offset 8
                // from the row start, the same offset as selectTouKuiShiyo1 at 810.
                case 890:
                    this.touNo9 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 891:
                    this.writeTouName9 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 892:
                    this.selectTouYoto9 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 893:
                    this.writeTouKozo9 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 894:
                    this.writeTouKaisu9 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 895:
                    this.writeTouNobeyuka9 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 896:
                    this.writeTouKenchiku9 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 897:
                    this.writeTouSeko9 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 898:
                    this.selectTouKuiShiyo9 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 899:
                    this.writeYobi19 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 900:
                    this.writeYobi29 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Row 10 (901 to 911) is the last row, so the buildings tab holds exactly ten rows
                // of controls. Id 912 already belongs to the next tab, so another row would shift
                // every later case.
                case 901:
                    this.touNo10 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 902:
                    this.writeTouName10 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 903:
                    this.selectTouYoto10 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 904:
                    this.writeTouKozo10 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 905:
                    this.writeTouKaisu10 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 906:
                    this.writeTouNobeyuka10 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 907:
                    this.writeTouKenchiku10 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 908:
                    this.writeTouSeko10 = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    break;
                case 909:
                    this.selectTouKuiShiyo10 = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 910:
                    this.writeYobi110 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 911:
                    this.writeYobi210 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // The payment terms and comments tab runs from 912 to 931. Its two lookup buttons
                // are the only controls with a Click handler outside the four bottom buttons.
                case 912:
                    this.shiharai_beto_commentTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 913:
                    this.bukenInf6 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // shiharaiJoken and sonecSokatsuyo (914, 915) are both labels placed before
                // writeShiahraiJoken (916), whose name is spelled Shiahrai. Later, betoKoji (918)
                // captions writeBetoKoji, and betLabel (921) is one more label after mstSansho2.
                case 914:
                    this.shiharaiJoken = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 915:
                    this.sonecSokatsuyo = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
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
                    this.mstSansho = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
                    // 支払条件Mst参照ボタン
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.mstSansho)).Click += new System.Windows.RoutedEventHandler(this.mstSansho_Click);
                    break;
                case 918:
                    this.betoKoji = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 919:
                    this.writeBetoKoji = ((K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox)(target));
                    break;
                case 920:
                    this.mstSansho2 = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
                    // 別途工事Mst参照ボタン
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.mstSansho2)).Click += new System.Windows.RoutedEventHandler(this.mstSansho2_Click);
                    break;
                case 921:
                    this.betLabel = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // Four comment rows follow as caption and KTextBox pairs. Comment n's caption is
                // at 922 + 2*(n-1), so comment 4 is 928 and 929. These boxes are KTextBox, unlike
                // the KEsTextBox payment and remarks boxes on the same tab.
                case 922:
                    this.comment1 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 923:
                    this.writeComment1 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 924:
                    this.comment2 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 925:
                    this.writeComment2 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 926:
                    this.comment3 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 927:
                    this.writeComment3 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 928:
                    this.comment4 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 929:
                    this.writeComment4 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // bikoTab6 captions writeBikoTab6, the last element of this tab and the sixth
                // TabItem, whose grid is bukenInf6.
                case 930:
                    this.bikoTab6 = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 931:
                    this.writeBikoTab6 = ((K_ESCOMPASS_CLIENT_CUSTOM.KEsTextBox)(target));
                    break;
                // The other-data tab runs from 932 to 995. It holds mostly caption and combo box
                // pairs, with three price boxes, a bidder pair and five spare text pairs among
                // them.
                case 932:
                    this.sonotaTab = ((System.Windows.Controls.TabItem)(target));
                    break;
                case 933:
                    this.bukenInf7 = ((KYOEI_CLIENT_CUSTOM.KGrid)(target));
                    break;
                // One caption, bukenCode, covers two text boxes, writeBukenCode and writePjCode
                // (935, 936), like the name row at 6 to 8 on the first tab.
                case 934:
                    this.bukenCode = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 935:
                    this.writeBukenCode = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 936:
                    this.writePjCode = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // Ids 937 to 952 are eight caption and combo box pairs, caption on the odd id and
                // combo box on the even one. For example, hukugoTanka is 945 and selectHukugoTanka
                // is 946.
                case 937:
                    this.mitsumoriKi = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 938:
                    this.selectMitsumoriki = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 939:
                    this.kenchikuchi = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 940:
                    this.selectKenchikuchi = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 941:
                    this.sekeiKubun = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 942:
                    this.selectSekeiKubun = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 943:
                    this.keteiKubun = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 944:
                    this.selectKeteiKubun = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 945:
                    this.hukugoTanka = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 946:
                    this.selectHukugoTanka = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 947:
                    this.gaibuGrade = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 948:
                    this.selectGaibuGrade = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 949:
                    this.naibuGrade = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 950:
                    this.selectNaibuGrade = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 951:
                    this.setsubiKoji = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 952:
                    this.selectSetsubiKoji = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Three price rows follow as caption, number box and unit label triples starting
                // at 953, 956 and 959. All three number boxes (954, 957, 960) get
                // intTextBox_KeyDown.
                case 953:
                    this.yoteiKakaku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 954:
                    this.writeYoteiKakaku = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeYoteiKakaku)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 955:
                    this.yoteiKakakuTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 956:
                    this.chosaKijun = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 957:
                    this.writeChosaKijun = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeChosaKijun)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 958:
                    this.chosaKijunTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 959:
                    this.saiteiSeigen = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 960:
                    this.writeSaiteiSeigen = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeSaiteiSeigen)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 961:
                    this.saiteiSeigenTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // The bidder name writeRakusatsuGyosha (963) is free text, while the bid amount
                // writeRakusatsuKingaku (965) is a number box with intTextBox_KeyDown and the unit
                // label at 966.
                case 962:
                    this.rakusatsuGyosha = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 963:
                    this.writeRakusatsuGyosha = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 964:
                    this.rakusatsuKingaku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 965:
                    this.writeRakusatsuKingaku = ((KYOEI_CLIENT_CUSTOM.KNumTextBox)(target));
                    // Int文字背景陰影Settiong
                    ((System.Windows.UIElement)(this.writeRakusatsuKingaku)).KeyDown += new System.Windows.Input.KeyEventHandler(this.intTextBox_KeyDown);
                    break;
                case 966:
                    this.rakusatsuKingakuTani = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                // updateDT captions writeUpdateDT (968), a plain KTextBox. The five spare pairs
                // after it run from 969 to 978, pair n starting at 969 + 2*(n-1), so pair 5 is 977
                // and 978.
                case 967:
                    this.updateDT = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 968:
                    this.writeUpdateDT = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 969:
                    // These spare fields are named writo... rather than write..., and the names
                    // are used as written.
                    this.writoYobi1MidashiTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 970:
                    this.writoYobi1NaiyoTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 971:
                    this.writoYobi2MidashiTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 972:
                    this.writoYobi2NaiyoTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 973:
                    this.writoYobi3MidashiTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 974:
                    this.writoYobi3NaiyoTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 975:
                    this.writoYobi4MidashiTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 976:
                    this.writoYobi4NaiyoTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 977:
                    this.writoYobi5MidashiTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                case 978:
                    this.writoYobi5NaiyoTab7 = ((KYOEI_CLIENT_CUSTOM.KTextBox)(target));
                    break;
                // masterSedai and selectMasterSedai (979, 980) keep this tab's rule of caption on
                // the odd id and combo box on the even one.
                case 979:
                    this.masterSedai = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 980:
                    this.selectMasterSedai = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Here two labels, tantosha and satei (981, 982), come before a single combo box,
                // selectTantosha (983). This three-id group shifts the parity of the pairs that
                // follow.
                case 981:
                    this.tantosha = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 982:
                    this.satei = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 983:
                    this.selectTantosha = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // The last six caption and combo box pairs (984 to 995) put the caption on the
                // even id and the combo box on the odd one, the reverse of 937 to 952, because the
                // tantosha group before them takes three ids. selectSonota (995) is the last.
                case 984:
                    this.yamadomeKeikaku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 985:
                    this.selectYamadomeKeikaku = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 986:
                    this.kasetsuKeikaku = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 987:
                    this.selectKasetsuKeikaku = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 988:
                    this.denki = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 989:
                    this.selectDenki = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 990:
                    this.eisei = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 991:
                    this.selectEisei = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 992:
                    this.kucho = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 993:
                    this.selectKucho = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                case 994:
                    this.sonota = ((KYOEI_CLIENT_CUSTOM.KLabel)(target));
                    break;
                case 995:
                    this.selectSonota = ((KYOEI_CLIENT_CUSTOM.KComboBox)(target));
                    break;
                // Ids 996 to 999 are the four bottom buttons, previous, next, save and close. They
                // are the last ids this switch names, and each gets a Click handler.
                case 996:
                    // Previous and next also get setFocus_KeyDown, so Tab-key focus movement works
                    // from the buttons as well as from the tab control.
                    this.previous = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.previous)).Click += new System.Windows.RoutedEventHandler(this.previous_Click);
                    ((System.Windows.UIElement)(this.previous)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    break;
                case 997:
                    this.next = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.next)).Click += new System.Windows.RoutedEventHandler(this.next_Click);
                    ((System.Windows.UIElement)(this.next)).KeyDown += new System.Windows.Input.KeyEventHandler(this.setFocus_KeyDown);
                    break;
                case 998:
                    // Save and close get only a Click handler. Keyboard focus handling from these
                    // buttons is left to the default behaviour.
                    this.save = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
                    ((System.Windows.Controls.Primitives.ButtonBase)(this.save)).Click += new System.Windows.RoutedEventHandler(this.save_Click);
                    break;
                // close (999) is the highest id with a case. Any higher id falls through to the
                // default branch below.
                case 999:
                    this.close = ((KYOEI_CLIENT_CUSTOM.KButton)(target));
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
        #endregion IComponentConnector.Connect
    }
}
