using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport : KXamRibbonWindow, IComponentConnector
    {
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0"), EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        void IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((FrameworkElement)target).Loaded += D000_010_Loaded;
                    ((Window)target).Closing += KXamRibbonWindow_Closing;
                    break;
                case 2:
                    this.windowGrid = (KGrid)target;
                    break;
                case 3:
                    this.nameUpperTargetArea = (RowDefinition)target;
                    break;
                case 4:
                    this.nameTekiyoChkTargetArea = (RowDefinition)target;
                    break;
                case 5:
                    this.takeInOrgHeader = (KGroupBox)target;
                    break;
                case 6:
                    this.dataTypeLabel = (KLabel)target;
                    break;
                case 7:
                    this.dataType = (KComboBox)target;
                    this.dataType.SelectionChanged += dataType_SelectionChanged;
                    break;
                case 8:
                    this.versionLabel = (KLabel)target;
                    break;
                case 9:
                    this.version = (KComboBox)target;
                    break;
                case 10:
                    this.tenkaiGrid = (KGrid)target;
                    break;
                case 11:
                    this.tanka1 = (KRadioButton)target;
                    break;
                case 12:
                    this.tanka2 = (KRadioButton)target;
                    break;
                case 13:
                    this.tanka3 = (KRadioButton)target;
                    break;
                case 14:
                    this.tanka4 = (KRadioButton)target;
                    break;
                case 15:
                    ((KButton)target).Click += ok_Click;
                    break;
                case 16:
                    ((KButton)target).Click += cancel_Click;
                    break;
                case 17:
                    this.takeInPlaceHeader = (KGroupBox)target;
                    break;
                case 18:
                    this.mojiNinshikiArea = (RowDefinition)target;
                    break;
                case 19:
                    this.takeInNameLabel = (KLabel)target;
                    break;
                case 20:
                    this.newBukenviewbox = (KViewbox)target;
                    break;
                case 21:
                    this.newBukenLabel = (KLabel)target;
                    break;
                case 22:
                    this.takeInName = (KLabel)target;
                    break;
                case 23:
                    this.bukenSentaku = (KGrid)target;
                    break;
                case 24:
                    this.existBuken = (KRadioButton)target;
                    this.existBuken.Checked += existBuken_Checked;
                    break;
                case 25:
                    this.newBuken = (KRadioButton)target;
                    this.newBuken.Checked += newBuken_Checked;
                    break;
                case 26:
                    this.bukenCodeViewbox = (KViewbox)target;
                    break;
                case 27:
                    this.newBukenCodeText = (KTextBox)target;
                    break;
                case 28:
                    this.newBukenName = (KTextBox)target;
                    break;
                case 29:
                    this.takeInPlaceSelect = (KButton)target;
                    this.takeInPlaceSelect.Click += takeInPlaceSelect_Click;
                    break;
                case 30:
                    this.codeChangeHeader = (KGroupBox)target;
                    break;
                case 31:
                    this.unitCodeChgHeader = (KGroupBox)target;
                    break;
                case 32:
                    this.action = (KRadioButton)target;
                    break;
                case 33:
                    this.notAction = (KRadioButton)target;
                    break;
                case 34:
                    this.outCompMstVersionHeader = (KGroupBox)target;
                    break;
                case 35:
                    this.outCompMstVersion = (KComboBox)target;
                    break;
                case 36:
                    this.detailedStudyHeader = (KGroupBox)target;
                    break;
                case 37:
                    this.action2 = (KRadioButton)target;
                    break;
                case 38:
                    this.notAction2 = (KRadioButton)target;
                    break;
                case 39:
                    this.detailedStudy = (KComboBox)target;
                    this.detailedStudy.SelectionChanged += detailedStudy_SelectionChanged;
                    break;
                case 40:
                    this.mojininshikiHeader = (KGroupBox)target;
                    break;
                case 41:
                    this.action3 = (KRadioButton)target;
                    break;
                case 42:
                    this.notAction3 = (KRadioButton)target;
                    break;
                case 43:
                    this.mojininshiki = (KComboBox)target;
                    this.mojininshiki.SelectionChanged += mojininshiki_SelectionChanged;
                    break;
                case 44:
                    this.takeInOrgCondHeader = (KGroupBox)target;
                    break;
                case 45:
                    this.ourPriority = (KRadioButton)target;
                    break;
                case 46:
                    this.subConPriority = (KRadioButton)target;
                    break;
                case 47:
                    this.honTaniHenkan = (KCheckBox)target;
                    break;
                case 48:
                    this.notImportSubTotal = (KCheckBox)target;
                    break;
                case 49:
                    this.takeInPlaceHeader2 = (KGroupBox)target;
                    break;
                case 50:
                    this.motoTeiBoxES = (KViewbox)target;
                    break;
                case 51:
                    this.takeInPlaceList = (KListBox)target;
                    break;
                case 52:
                    this.tankaSelectBoxES = (KGrid)target;
                    break;
                case 53:
                    this.tanka1ES = (KLabel)target;
                    break;
                case 54:
                    this.motoTei1ES = (KComboBox)target;
                    break;
                case 55:
                    this.tanka2ES = (KLabel)target;
                    break;
                case 56:
                    this.motoTei2ES = (KComboBox)target;
                    break;
                case 57:
                    this.tanka3ES = (KLabel)target;
                    break;
                case 58:
                    this.motoTei3ES = (KComboBox)target;
                    break;
                case 59:
                    this.tanka4ES = (KLabel)target;
                    break;
                case 60:
                    this.motoTei4ES = (KComboBox)target;
                    break;
                case 61:
                    this.takeInPlaceHeaderCINET = (KGroupBox)target;
                    break;
                case 62:
                    this.takeInPlaceList3 = (KListBox)target;
                    break;
                case 63:
                    this.takeInPlaceHeaderKen = (KGroupBox)target;
                    break;
                case 64:
                    this.motoTeiBoxCP = (KViewbox)target;
                    break;
                case 65:
                    this.takeInPlaceList2 = (KListBox)target;
                    break;
                case 66:
                    this.tankaSelectBoxCP = (KGrid)target;
                    break;
                case 67:
                    this.tanka1CP = (KLabel)target;
                    break;
                case 68:
                    this.motoTei1CP = (KComboBox)target;
                    break;
                case 69:
                    this.tanka2CP = (KLabel)target;
                    break;
                case 70:
                    this.motoTei2CP = (KComboBox)target;
                    break;
                case 71:
                    this.tanka3CP = (KLabel)target;
                    break;
                case 72:
                    this.motoTei3CP = (KComboBox)target;
                    break;
                case 73:
                    this.tanka4CP = (KLabel)target;
                    break;
                case 74:
                    this.motoTei4CP = (KComboBox)target;
                    break;
                case 75:
                    this.takeInPlaceHeaderNes = (KGroupBox)target;
                    break;
                case 76:
                    this.jodan = (KLabel)target;
                    break;
                case 77:
                    this.motoTei1Nes = (KComboBox)target;
                    break;
                case 78:
                    this.gedan = (KLabel)target;
                    break;
                case 79:
                    this.motoTei2Nes = (KComboBox)target;
                    break;
                case 80:
                    this.comment2Select = (KGroupBox)target;
                    break;
                case 81:
                    this.sonota1 = (KRadioButton)target;
                    break;
                case 82:
                    this.sonota2 = (KRadioButton)target;
                    break;
                case 83:
                    this.nameUpperTarget = (KGroupBox)target;
                    break;
                case 84:
                    this.bui = (KRadioButton)target;
                    break;
                case 85:
                    this.nameUpper = (KRadioButton)target;
                    break;
                case 86:
                    this.meishoKikakuLower = (KCheckBox)target;
                    break;
                case 87:
                    this.tekiyoLineCheck = (KCheckBox)target;
                    break;
                case 88:
                    this.meisaiSuryoViewBox = (KViewbox)target;
                    break;
                case 89:
                    this.meisaiSuryo1keta = (KGroupBox)target;
                    break;
                case 90:
                    this.zero = (KRadioButton)target;
                    break;
                case 91:
                    this.round = (KRadioButton)target;
                    break;
                case 92:
                    this.nomal = (KRadioButton)target;
                    break;
                case 93:
                    this.subTotalViewBox = (KViewbox)target;
                    break;
                case 94:
                    this.notImpSubTotal = (KCheckBox)target;
                    break;
                case 95:
                    this.ok = (KButton)target;
                    this.ok.Click += ok_Click;
                    break;
                case 96:
                    this.cancel = (KButton)target;
                    this.cancel.Click += cancel_Click;
                    break;
                default:
                    this._contentLoaded = true;
                    break;
            }
        }
    }
}
