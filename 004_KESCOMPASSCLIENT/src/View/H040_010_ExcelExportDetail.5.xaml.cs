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

        /// <summary>読み込んだファイルの出力ポイント</summary>
        private KLabel setPoint;
        /// <summary>出力ポイントセレクター</summary>
        private KComboBox selectSetPoint;
        /// <summary>出力ポイントセーブ</summary>
        private KButton setPointSave;
        /// <summary>出力ポイント削除</summary>
        private KButton setPointDelete;
        /// <summary>出力先ファイル</summary>
        private KLabel outputFile;
        /// <summary>ファイルパスボックス</summary>
        private KTextBox outputFilePass;
        /// <summary>参照ボタン</summary>
        private KButton reference;
        /// <summary>出力先シート</summary>
        private KLabel outputFileSheet;
        /// <summary>出力先シートセレクター</summary>
        private KListBox selectOutputFileSheet;
        /// <summary>データ選択</summary>
        private KLabel dataType;
        /// <summary>工事区分指定</summary>
        private KGroupBox divisionTitle;
        /// <summary>選択ラジオ１</summary>
        private KRadioButton division1;
        /// <summary>選択ラジオ２</summary>
        private KRadioButton division2;
        /// <summary>特殊計算、実行予算P</summary>
        private KGroupBox formulaTitle;
        /// <summary>ラジオ１</summary>
        private KRadioButton formula1;
        /// <summary>ラジオ２</summary>
        private KRadioButton formula2;
        /// <summary>出力バージョン選択タイトル</summary>
        private KGroupBox dataFormatTitle;
        /// <summary>出力バージョン選択ラジオ1</summary>
        private KRadioButton dataFormat1;
        /// <summary>出力バージョン選択ラジオ2</summary>
        private KRadioButton dataFormat2;
        /// <summary>順番指定オフ</summary>
        private KGroupBox outputOrderTitle;
        /// <summary>順番指定オフラジオ１</summary>
        private KRadioButton outputOrder1;
        /// <summary>順番指定オフラジオ２</summary>
        private KRadioButton outputOrder2;
        /// <summary>印刷時の頁出力順序</summary>
        private KGroupBox PageNoOrderTitle;
        /// <summary>印刷時の頁出力順序オフラジオ１</summary>
        private KRadioButton PageNoOrder1;
        /// <summary>印刷時の頁出力順序オンラジオ２</summary>
        private KRadioButton PageNoOrder2;
        /// <summary>内訳書</summary>
        private KLabel detailsFormat;
        /// <summary>工種名標準</summary>
        private KLabel qpmSetup;
        /// <summary>工種名標準セレクター</summary>
        private KComboBox selectQpmSetup;
        /// <summary>階層設定</summary>
        private KLabel detailsLevel;
        /// <summary>作成階層セレクター</summary>
        private KComboBox selectDetailsLevel;
        /// <summary>打分け出力対象</summary>
        private KGroupBox UchiwakePrintTitle;
        /// <summary>全てのラジオ</summary>
        private KRadioButton uPrint_All;
        /// <summary>選択ラジオ</summary>
        private KRadioButton uPrint_Select;
        /// <summary>項目選択ボタン</summary>
        private KButton btn_ItemSelect;
        /// <summary>様式設定タイトル</summary>
        private KGroupBox shoshikiSetupTitle;
        /// <summary>使用様式ラジオ１</summary>
        private KRadioButton shoshikiSetup1;
        /// <summary>使用様式ラジオ２</summary>
        private KRadioButton shoshikiSetup2;
        /// <summary>P使用有無設定タイトル</summary>
        private KGroupBox pmSetupTitle;
        /// <summary>P使用有無１ラジオボタン</summary>
        private KRadioButton pmSetup1;
        /// <summary>P使用有無２ラジオボタン</summary>
        private KRadioButton pmSetup2;
        /// <summary>摘要欄使用有無設定タイトル</summary>
        private KGroupBox remarksSetupTitle;
        /// <summary>摘要欄使用有無設定ラジオ1</summary>
        private KRadioButton remarksSetup1;
        /// <summary>摘要欄使用有無設定ラジオ2</summary>
        private KRadioButton remarksSetup2;
        /// <summary>頁情報設定</summary>
        private KLabel pages;
        /// <summary>頁情報出力最大数ボックス</summary>
        private KTextBox pagesNum;
        /// <summary>親コード空白行設定</summary>
        private KGroupBox OyaNmKuhakuSetupTitle;
        /// <summary>親コード空白用のラジオ１</summary>
        private KRadioButton OyaNmKuhakuSetup1;
        /// <summary>親コード空白用のラジオ２</summary>
        private KRadioButton OyaNmKuhakuSetup2;
        /// <summary>別紙出力順序設定</summary>
        private KGroupBox besshioutOrderTitle;
        /// <summary>別紙出力順序設定ラジオ１</summary>
        private KRadioButton besshioutOrder1;
        /// <summary>別紙出力順序設定ラジオ２</summary>
        private KRadioButton besshioutOrder2;
        /// <summary>頁行設定</summary>
        private KLabel pageRowSetup;
        /// <summary>表紙の有効開始行</summary>
        private KLabel startRow;
        /// <summary>表紙の有効開始行数字ボックス</summary>
        private KNumTextBox startRowNum;
        /// <summary>頭頁内の出力行数</summary>
        private KLabel totalRow;
        /// <summary>頭頁内の行数</summary>
        private KNumTextBox totalRowNum;
        /// <summary>1台紙の出力行数</summary>
        private KLabel detailsRow;
        /// <summary>台紙の出力行数ボックス</summary>
        private KNumTextBox detailsRowNum;
        /// <summary>内訳書の有効開始行</summary>
        private KLabel detailsStartRow;
        /// <summary>内訳書の有効開始行ボックス</summary>
        private KNumTextBox detailsStartLineNum;
        /// <summary>内訳書複数頁出力時の行数</summary>
        private KLabel detailsTotalRow;
        /// <summary>内訳書複数頁出力時の行数ボックス</summary>
        private KNumTextBox detailsTotalRowNum;
        /// <summary>拾い出表の項目設定</summary>
        private KLabel cmpOutputPoint;
        /// <summary>拾い出表の項目設定Col</summary>
        private KLabel cmpPointCol;
        /// <summary>拾い出表の項目設定Col数字ボックス</summary>
        private KTextBox cmpPointColNum;
        /// <summary>拾い出表の項目設定Row</summary>
        private KLabel cmpPontRow;
        /// <summary>拾い出表の項目設定Row数字ボックス</summary>
        private KNumTextBox cmpPointRowNum;
        /// <summary>拾い出表の出力名称</summary>
        private KLabel cmpOutputNa;
        /// <summary>拾い出表のボックス</summary>
        private KTextBox cmpOutputName;
        /// <summary>頁情報の項目設定</summary>
        private KLabel pagesOutputPoint;
        /// <summary>頁情報の項目設定col</summary>
        private KLabel pagesPointCol;
        /// <summary>頁情報の項目設定col数字ボックス</summary>
        private KTextBox pagesPointColNum;
        /// <summary>頁情報の項目設定row</summary>
        private KLabel pagesPointRow;
        /// <summary>頁情報の項目設定row数字ボックス</summary>
        private KNumTextBox pagesPointRowNum;
        /// <summary>入力できる項目行数</summary>
        private KLabel pagesPointInfo;
        /// <summary>M5指定名柄コード欄</summary>
        private KLabel m5LblGrpCode;
        /// <summary>M5指定名柄コード欄不要</summary>
        private KRadioButton m5RaBtnGrpCodeOff;
        /// <summary>M5指定名柄コード欄必要</summary>
        private KRadioButton m5RaBtnGrpCodeOn;
        /// <summary>M5指定名柄欄</summary>
        private KLabel m5LblGrpInfo;
        /// <summary>M5指定名柄欄不要</summary>
        private KRadioButton m5RaBtnGrpInfoOff;
        /// <summary>M5指定名柄欄必要</summary>
        private KRadioButton m5RaBtnGrpInfoOn;
        /// <summary>差組表示項目設定</summary>
        private KLabel colSetup;
        /// <summary>単価／金額表示</summary>
        private KGroupBox ishikiTankaHyoji;
        /// <summary>単価モード</summary>
        private KRadioButton TankaSetMode;
        /// <summary>金額モードラジオ</summary>
        private KRadioButton KingakuSetMode;
        /// <summary>差組表示項目</summary>
        private KLabel colSetupItemInfo1;
        /// <summary>差組表示項目２</summary>
        private KLabel colSetupItemInfo2;
        /// <summary>罫線１</summary>
        private Border border1;
        /// <summary>罫線２</summary>
        private Border border2;
        /// <summary>罫線３</summary>
        private Border border3;
        /// <summary>罫線４</summary>
        private Border border4;
        /// <summary>罫線５</summary>
        private Border border5;
        /// <summary>罫線６</summary>
        private Border border6;
        /// <summary>罫線７</summary>
        private Border border7;
        /// <summary>罫線８</summary>
        private Border border8;
        /// <summary>罫線９</summary>
        private Border border9;
        /// <summary>罫線２０</summary>
        private Border border20;
        /// <summary>罫線２１</summary>
        private Border border21;
        /// <summary>罫線１０</summary>
        private Border border10;
        /// <summary>罫線１１</summary>
        private Border border11;
        /// <summary>罫線１２</summary>
        private Border border12;
        /// <summary>罫線１３</summary>
        private Border border13;
        /// <summary>罫線１４</summary>
        private Border border14;
        /// <summary>罫線１５</summary>
        private Border border15;
        /// <summary>罫線１６</summary>
        private Border border16;
        /// <summary>罫線１７</summary>
        private Border border17;
        /// <summary>罫線１８</summary>
        private Border border18;
        /// <summary>罫線１９</summary>
        private Border border19;
        /// <summary>罫線２２</summary>
        private Border border22;
        /// <summary>Col項目</summary>
        private KLabel colItem;
        /// <summary>Col記号</summary>
        private KLabel colSign;
        /// <summary>Col名称</summary>
        private KLabel colName;
        /// <summary>Col規格</summary>
        private KLabel colSummary;
        /// <summary>Col数量</summary>
        private KLabel colNum;
        /// <summary>Col単位</summary>
        private KLabel colUnit;
        /// <summary>Col単価</summary>
        private KLabel colPrice;
        /// <summary>Col金額</summary>
        private KLabel colMoney;
        /// <summary>Col摘要</summary>
        private KLabel colRemarks;
        /// <summary>Col行属性</summary>
        private KLabel colGyoZokusei;
        /// <summary>Col採用業者</summary>
        private KLabel colSaiyoGyosha;
        /// <summary>Col科目タイトル</summary>
        private KLabel colTitle;
        /// <summary>記号番号欄</summary>
        private KTextBox colSignNum;
        /// <summary>名称番号欄</summary>
        private KTextBox colNameNum;
        /// <summary>規格番号欄</summary>
        private KTextBox colSummaryNum;
        /// <summary>数量番号欄</summary>
        private KTextBox colNumNum;
        /// <summary>単位番号欄</summary>
        private KTextBox colUnitNum;
        /// <summary>単価番号欄</summary>
        private KTextBox colPriceNum;
        /// <summary>金額番号欄</summary>
        private KTextBox colMoneyNum;
        /// <summary>摘要番号欄</summary>
        private KTextBox colRemarksNum;
        /// <summary>行属性番号欄</summary>
        private KTextBox colGyoZokuseiNum;
        /// <summary>採用業者番号欄</summary>
        private KTextBox colSaiyoGyoshaNum;
        /// <summary>OK </summary>
        private KButton ok;
        /// <summary>キャンセル</summary>
        private KButton cancel;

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
