using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase, IComponentConnector
    {
        #region 自動生成

        #endregion 自動生成


        #region InitializeComponent

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.setPoint = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 2:
                    this.selectSetPoint = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    this.selectSetPoint.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.selectSetPoint_SelectionChanged);
                    return;
                case 3:
                    this.setPointSave = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.setPointSave.Click += new System.Windows.RoutedEventHandler(this.setPointSave_Click);
                    return;
                case 4:
                    this.setPointDelete = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.setPointDelete.Click += new System.Windows.RoutedEventHandler(this.setPointDelete_Click);
                    return;
                case 5:
                    this.outputFile = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 6:
                    this.outputFilePass = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 7:
                    this.reference = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.reference.Click += new System.Windows.RoutedEventHandler(this.reference_Click);
                    return;
                case 8:
                    this.outputFileSheet = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 9:
                    this.selectOutputFileSheet = ((SYMETEC_CLIENT_CUSTOM.KListBox)(target));
                    return;
                case 10:
                    this.dataType = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 11:
                    this.divisionTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 12:
                    this.division1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 13:
                    this.division2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 14:
                    this.formulaTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 15:
                    this.formula1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 16:
                    this.formula2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 17:
                    this.dataFormatTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 18:
                    this.dataFormat1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    this.dataFormat1.Checked += new System.Windows.RoutedEventHandler(this.dataFormat1_CheckChanged);
                    this.dataFormat1.Unchecked += new System.Windows.RoutedEventHandler(this.dataFormat1_CheckChanged);
                    return;
                case 19:
                    this.dataFormat2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 20:
                    this.outputOrderTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 21:
                    this.outputOrder1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    this.outputOrder1.Checked += new System.Windows.RoutedEventHandler(this.outputOrder1_CheckChanged);
                    this.outputOrder1.Unchecked += new System.Windows.RoutedEventHandler(this.outputOrder1_CheckChanged);
                    return;
                case 22:
                    this.outputOrder2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 23:
                    this.PageNoOrderTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 24:
                    this.PageNoOrder1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 25:
                    this.PageNoOrder2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 26:
                    this.detailsFormat = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 27:
                    this.qpmSetup = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 28:
                    this.selectQpmSetup = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    return;
                case 29:
                    this.detailsLevel = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 30:
                    this.selectDetailsLevel = ((SYMETEC_CLIENT_CUSTOM.KComboBox)(target));
                    return;
                case 31:
                    this.UchiwakePrintTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 32:
                    this.uPrint_All = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    this.uPrint_All.Unchecked += new System.Windows.RoutedEventHandler(this.uchiwakePrt_CheckChanged);
                    this.uPrint_All.Checked += new System.Windows.RoutedEventHandler(this.uchiwakePrt_CheckChanged);
                    return;
                case 33:
                    this.uPrint_Select = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    this.uPrint_Select.Unchecked += new System.Windows.RoutedEventHandler(this.uchiwakePrt_CheckChanged);
                    this.uPrint_Select.Checked += new System.Windows.RoutedEventHandler(this.uchiwakePrt_CheckChanged);
                    return;
                case 34:
                    this.btn_ItemSelect = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.btn_ItemSelect.Click += new System.Windows.RoutedEventHandler(this.itemSelect_Click);
                    return;
                case 35:
                    this.shoshikiSetupTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 36:
                    this.shoshikiSetup1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 37:
                    this.shoshikiSetup2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 38:
                    this.pmSetupTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 39:
                    this.pmSetup1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 40:
                    this.pmSetup2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 41:
                    this.remarksSetupTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 42:
                    this.remarksSetup1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 43:
                    this.remarksSetup2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 44:
                    this.pages = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 45:
                    this.pagesNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 46:
                    this.OyaNmKuhakuSetupTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 47:
                    this.OyaNmKuhakuSetup1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 48:
                    this.OyaNmKuhakuSetup2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 49:
                    this.besshioutOrderTitle = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 50:
                    this.besshioutOrder1 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 51:
                    this.besshioutOrder2 = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 52:
                    this.pageRowSetup = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 53:
                    this.startRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 54:
                    this.startRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    return;
                case 55:
                    this.totalRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 56:
                    this.totalRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    return;
                case 57:
                    this.detailsRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 58:
                    this.detailsRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    this.detailsRowNum.LostFocus += new System.Windows.RoutedEventHandler(this.detailsRowNum_LostFocus);
                    return;
                case 59:
                    this.detailsStartRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 60:
                    this.detailsStartLineNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    return;
                case 61:
                    this.detailsTotalRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 62:
                    this.detailsTotalRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    this.detailsTotalRowNum.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.detailsTotalRowNum_TextChanged);
                    this.detailsTotalRowNum.LostFocus += new System.Windows.RoutedEventHandler(this.detailsTotalRowNum_LostFocus);
                    return;
                case 63:
                    this.cmpOutputPoint = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 64:
                    this.cmpPointCol = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 65:
                    this.cmpPointColNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 66:
                    this.cmpPontRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 67:
                    this.cmpPointRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    return;
                case 68:
                    this.cmpOutputNa = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 69:
                    this.cmpOutputName = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 70:
                    this.pagesOutputPoint = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 71:
                    this.pagesPointCol = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 72:
                    this.pagesPointColNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 73:
                    this.pagesPointRow = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 74:
                    this.pagesPointRowNum = ((SYMETEC_CLIENT_CUSTOM.KNumTextBox)(target));
                    return;
                case 75:
                    this.pagesPointInfo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 76:
                    this.m5LblGrpCode = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 77:
                    this.m5RaBtnGrpCodeOff = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 78:
                    this.m5RaBtnGrpCodeOn = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 79:
                    this.m5LblGrpInfo = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 80:
                    this.m5RaBtnGrpInfoOff = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 81:
                    this.m5RaBtnGrpInfoOn = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 82:
                    this.colSetup = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 83:
                    this.ishikiTankaHyoji = ((SYMETEC_CLIENT_CUSTOM.KGroupBox)(target));
                    return;
                case 84:
                    this.TankaSetMode = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 85:
                    this.KingakuSetMode = ((SYMETEC_CLIENT_CUSTOM.KRadioButton)(target));
                    return;
                case 86:
                    this.colSetupItemInfo1 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 87:
                    this.colSetupItemInfo2 = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 88:
                    this.border1 = ((System.Windows.Controls.Border)(target));
                    return;
                case 89:
                    this.border2 = ((System.Windows.Controls.Border)(target));
                    return;
                case 90:
                    this.border3 = ((System.Windows.Controls.Border)(target));
                    return;
                case 91:
                    this.border4 = ((System.Windows.Controls.Border)(target));
                    return;
                case 92:
                    this.border5 = ((System.Windows.Controls.Border)(target));
                    return;
                case 93:
                    this.border6 = ((System.Windows.Controls.Border)(target));
                    return;
                case 94:
                    this.border7 = ((System.Windows.Controls.Border)(target));
                    return;
                case 95:
                    this.border8 = ((System.Windows.Controls.Border)(target));
                    return;
                case 96:
                    this.border9 = ((System.Windows.Controls.Border)(target));
                    return;
                case 97:
                    this.border20 = ((System.Windows.Controls.Border)(target));
                    return;
                case 98:
                    this.border21 = ((System.Windows.Controls.Border)(target));
                    return;
                case 99:
                    this.border10 = ((System.Windows.Controls.Border)(target));
                    return;
                case 100:
                    this.border11 = ((System.Windows.Controls.Border)(target));
                    return;
                case 101:
                    this.border12 = ((System.Windows.Controls.Border)(target));
                    return;
                case 102:
                    this.border13 = ((System.Windows.Controls.Border)(target));
                    return;
                case 103:
                    this.border14 = ((System.Windows.Controls.Border)(target));
                    return;
                case 104:
                    this.border15 = ((System.Windows.Controls.Border)(target));
                    return;
                case 105:
                    this.border16 = ((System.Windows.Controls.Border)(target));
                    return;
                case 106:
                    this.border17 = ((System.Windows.Controls.Border)(target));
                    return;
                case 107:
                    this.border18 = ((System.Windows.Controls.Border)(target));
                    return;
                case 108:
                    this.border19 = ((System.Windows.Controls.Border)(target));
                    return;
                case 109:
                    this.border22 = ((System.Windows.Controls.Border)(target));
                    return;
                case 110:
                    this.colItem = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 111:
                    this.colSign = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 112:
                    this.colName = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 113:
                    this.colSummary = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 114:
                    this.colNum = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 115:
                    this.colUnit = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 116:
                    this.colPrice = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 117:
                    this.colMoney = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 118:
                    this.colRemarks = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 119:
                    this.colGyoZokusei = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 120:
                    this.colSaiyoGyosha = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 121:
                    this.colTitle = ((SYMETEC_CLIENT_CUSTOM.KLabel)(target));
                    return;
                case 122:
                    this.colSignNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 123:
                    this.colNameNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 124:
                    this.colSummaryNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 125:
                    this.colNumNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 126:
                    this.colUnitNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 127:
                    this.colPriceNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    this.colPriceNum.LostFocus += new System.Windows.RoutedEventHandler(this.colPriceNum_LostFocus);
                    return;
                case 128:
                    this.colMoneyNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 129:
                    this.colRemarksNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 130:
                    this.colGyoZokuseiNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 131:
                    this.colSaiyoGyoshaNum = ((SYMETEC_CLIENT_CUSTOM.KTextBox)(target));
                    return;
                case 132:
                    this.ok = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.ok.Click += new System.Windows.RoutedEventHandler(this.ok_Click);
                    return;
                case 133:
                    this.cancel = ((SYMETEC_CLIENT_CUSTOM.KButton)(target));
                    this.cancel.Click += new System.Windows.RoutedEventHandler(this.cancel_Click);
                    return;
            }
            this._contentLoaded = true;
        }

        #endregion InitializeComponent

        /// <summary>
        /// 画面初期表示処理
        /// </summary>
        private async void initializeDisplay()
        {
            if (!await this.setComboAsync())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
            }

            if (!await this.setComboBox(null))
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
            }

            this.setDispItem();

            if (Properties.Settings.Default.LAST_EXCELTEIKYO != null)
            {
                this.selectSetPoint.SelectedIndex = Properties.Settings.Default.LAST_EXCELTEIKYO_SELECTED_INDEX;
            }
            else if (this.selectSetPoint.ItemsSource != null
                && ((IList<UdtExcelTeikyo>)this.selectSetPoint.ItemsSource).Count() > 1)
            {
                this.selectSetPoint.SelectedIndex = 1;
            }

            if (!await this.getPrintSeteiData())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
            }

            if (!await this.getUchiwakeShiteiData())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
            }

            this.DataExportInf = ((H000_FileExportBase)this.Owner).DataExportInf;

            VmBukenSetei vmBukenSetei = await this.GetBukenSetei();
            if (vmBukenSetei == null)
            {
                MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            this.bukenSetei = vmBukenSetei.BukenSetei;
            this.bukenSeteiDetail = vmBukenSetei.BukenSeteiDetailList;

            // テンプレートのパスとファイル名が揃っている場合のみ出力先を設定
            if (this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH != null
                && this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME != null)
            {
                string templateFile = this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + "\\" + this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME;
                this.ExcelExportInfo.outPutFilePass = templateFile;
                this.ExcelExportInfo.selectOutPutFileSheet = templateFile;
            }
            else
            {
                this.ExcelExportInfo.outPutFilePass = null;
                this.ExcelExportInfo.selectOutPutFileSheet = null;
            }

            this.setTemplateSheetItems();
            this.selectOutputFileSheet.SelectedItem = this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME;
            this.HookSelectSetPointLostFocusOnce();
        }
    }
}
