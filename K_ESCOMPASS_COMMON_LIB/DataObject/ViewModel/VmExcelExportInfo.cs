/*
 * Holds a flat set of settings for the export: row and column positions, page, sheet and
 * formatting options, an output path, a TokuisakiCd and a UdtExcelTeikyo object, as a data
 * contract view model. Most values are held as strings, including many named as row or column
 * numbers. dataFormat, m1ColMoneyNum, m1ColRemarksNum and m1IshikiTankaSetMode are decimal?, and
 * m1DetailsStartRow and m1DetailsTotalRowNum are int?. Every setter stores the value and raises
 * OnPropertyChanged with the property's own name. Nothing is validated, converted or derived here,
 * so any parsing or range check happens in the code that reads these values. Many members begin
 * with a lower-case letter, and that spelling is their serialized member name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelExportInfo (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelExportInfo : KViewModelBase
    {
        /// <summary>
        /// The string and nullable numeric fields all start as null until set, and null is a valid
        /// stored value.
        /// </summary>
        private string _gyoId;
        private string _oyaNmKuhakuSetup;
        private string _pageNoOrder;
        private string _tokuisakiCd;
        /// <summary>
        /// Unlike detailsFormat, which is a string, dataFormat is a nullable decimal, so callers
        /// supply a number rather than text.
        /// </summary>
        private decimal? _dataFormat;
        private string _detailsFormat;
        private string _m1CmpOutputName;
        private string _m1CmpOutputPointColNum;
        private string _m1CmpPoTcRowNum;
        private string _m1ColGyoZokuseiNum;
        /// <summary>
        /// m1ColMoneyNum and m1ColRemarksNum are decimal?, while the other m1Col*Num members are
        /// strings; code that treats them alike has to convert between the two.
        /// </summary>
        private decimal? _m1ColMoneyNum;
        private string _m1ColNameNum;
        private string _m1ColNumNum;
        private string _m1ColPriceNum;
        private decimal? _m1ColRemarksNum;
        private string _m1ColSaiyoGyoshaNum;
        private string _m1ColSignNum;
        private string _m1ColSummaryNum;
        private string _m1ColUnitNum;
        private string _m1DetailsRowNum;
        /// <summary>
        /// The two m1Details row values are int?, unlike m1DetailsRowNum and the m1Pages* row
        /// values, which are strings.
        /// </summary>
        private int? _m1DetailsStartRow;
        private int? _m1DetailsTotalRowNum;
        /// <summary>
        /// Stored as decimal?, with no set of allowed values enforced here.
        /// </summary>
        private decimal? _m1IshikiTankaSetMode;
        private string _m1PagesNumTitle;
        private string _m1PagesPointColNum;
        private string _m1PagesPointInfo;
        private string _m1PagesPointRowNum;
        private string _m1PagesRowStart;
        private string _m1PagesRowTotal;
        private string _m1SelectDetailsLevel;
        private string _m1SelectQpmSetup;
        private string _m5GrpInfoSetMode;
        /// <summary>
        /// Kept as given; the path text is not checked, normalized or tested for existence.
        /// </summary>
        private string _outPutFilePass;
        private string _pmSetup;
        private string _pointsSetterData;
        private string _printRowOutOrder;
        private string _remarksSetup;
        private string _selectOutPutFileSheet;
        private string _sheetDivision;
        private string _sheetIsFormula;
        private string _shoshikiSetup;
        private string _uchiwakePrint;
        /// <summary>
        /// Only replacing this object raises a notification for viewUdtExcelTeikyo; this class does
        /// not subscribe to changes inside it.
        /// </summary>
        private UdtExcelTeikyo _viewUdtExcelTeikyo;

        /// <summary>
        /// GyoID
        /// </summary>
        [DataMember]
        public string GyoId
        {
            get { return this._gyoId; }
            // Notifies on every assignment, unchanged values included, because the setter does not
            // compare.
            set { this._gyoId = value; this.OnPropertyChanged(nameof(GyoId)); }
        }

        /// <summary>
        /// 親名称KuhakuSetup
        /// </summary>
        [DataMember]
        public string OyaNmKuhakuSetup
        {
            get { return this._oyaNmKuhakuSetup; }
            // Stored as given, with no trimming.
            set { this._oyaNmKuhakuSetup = value; this.OnPropertyChanged(nameof(OyaNmKuhakuSetup)); }
        }

        /// <summary>
        /// PageNoOrder
        /// </summary>
        [DataMember]
        public string PageNoOrder
        {
            get { return this._pageNoOrder; }
            // Plain text; no ordering rule is applied by this class.
            set { this._pageNoOrder = value; this.OnPropertyChanged(nameof(PageNoOrder)); }
        }

        /// <summary>
        /// Tokuisakiコード
        /// </summary>
        [DataMember]
        public string TokuisakiCd
        {
            get { return this._tokuisakiCd; }
            // A plain string; no format or length is enforced.
            set { this._tokuisakiCd = value; this.OnPropertyChanged(nameof(TokuisakiCd)); }
        }

        /// <summary>
        /// dataFormat
        /// </summary>
        [DataMember]
        public decimal? dataFormat
        {
            get { return this._dataFormat; }
            // nameof keeps the notified name equal to the lower-case member name, which is also
            // the serialized name, so renaming the property changes both.
            set { this._dataFormat = value; this.OnPropertyChanged(nameof(dataFormat)); }
        }

        /// <summary>
        /// detailsFormat
        /// </summary>
        [DataMember]
        public string detailsFormat
        {
            get { return this._detailsFormat; }
            // Stored as free text with no check.
            set { this._detailsFormat = value; this.OnPropertyChanged(nameof(detailsFormat)); }
        }

        /// <summary>
        /// m1CmpOutput名称
        /// </summary>
        [DataMember]
        public string m1CmpOutputName
        {
            get { return this._m1CmpOutputName; }
            // A name held as text; both empty and null are allowed.
            set { this._m1CmpOutputName = value; this.OnPropertyChanged(nameof(m1CmpOutputName)); }
        }

        /// <summary>
        /// m1CmpOutputPoint列Num
        /// </summary>
        [DataMember]
        public string m1CmpOutputPointColNum
        {
            get { return this._m1CmpOutputPointColNum; }
            // A column number held as text, so an empty or non-numeric string is accepted and
            // passed on unchanged.
            set { this._m1CmpOutputPointColNum = value; this.OnPropertyChanged(nameof(m1CmpOutputPointColNum)); }
        }

        /// <summary>
        /// m1CmpPoTc行Num
        /// </summary>
        [DataMember]
        public string m1CmpPoTcRowNum
        {
            get { return this._m1CmpPoTcRowNum; }
            // Held as a string like the other row and column positions; it is not converted to a
            // number here.
            set { this._m1CmpPoTcRowNum = value; this.OnPropertyChanged(nameof(m1CmpPoTcRowNum)); }
        }

        /// <summary>
        /// m1列GyoZokuseiNum
        /// </summary>
        [DataMember]
        public string m1ColGyoZokuseiNum
        {
            get { return this._m1ColGyoZokuseiNum; }
            set { this._m1ColGyoZokuseiNum = value; this.OnPropertyChanged(nameof(m1ColGyoZokuseiNum)); }
        }

        /// <summary>
        /// m1列MoneyNum
        /// </summary>
        [DataMember]
        public decimal? m1ColMoneyNum
        {
            get { return this._m1ColMoneyNum; }
            // A null m1ColMoneyNum is stored and notified like any other value.
            set { this._m1ColMoneyNum = value; this.OnPropertyChanged(nameof(m1ColMoneyNum)); }
        }

        /// <summary>
        /// m1列名称Num
        /// </summary>
        [DataMember]
        public string m1ColNameNum
        {
            get { return this._m1ColNameNum; }
            set { this._m1ColNameNum = value; this.OnPropertyChanged(nameof(m1ColNameNum)); }
        }

        /// <summary>
        /// m1列NumNum
        /// </summary>
        [DataMember]
        public string m1ColNumNum
        {
            get { return this._m1ColNumNum; }
            set { this._m1ColNumNum = value; this.OnPropertyChanged(nameof(m1ColNumNum)); }
        }

        /// <summary>
        /// m1列PriceNum
        /// </summary>
        [DataMember]
        public string m1ColPriceNum
        {
            get { return this._m1ColPriceNum; }
            set { this._m1ColPriceNum = value; this.OnPropertyChanged(nameof(m1ColPriceNum)); }
        }

        /// <summary>
        /// m1列RemarksNum
        /// </summary>
        [DataMember]
        public decimal? m1ColRemarksNum
        {
            get { return this._m1ColRemarksNum; }
            // Nullable decimal like m1ColMoneyNum, so it can be null rather than 0.
            set { this._m1ColRemarksNum = value; this.OnPropertyChanged(nameof(m1ColRemarksNum)); }
        }

        /// <summary>
        /// m1列Saiyo業者Num
        /// </summary>
        [DataMember]
        public string m1ColSaiyoGyoshaNum
        {
            get { return this._m1ColSaiyoGyoshaNum; }
            set { this._m1ColSaiyoGyoshaNum = value; this.OnPropertyChanged(nameof(m1ColSaiyoGyoshaNum)); }
        }

        /// <summary>
        /// m1列SignNum
        /// </summary>
        [DataMember]
        public string m1ColSignNum
        {
            get { return this._m1ColSignNum; }
            set { this._m1ColSignNum = value; this.OnPropertyChanged(nameof(m1ColSignNum)); }
        }

        /// <summary>
        /// m1列SummaryNum
        /// </summary>
        [DataMember]
        public string m1ColSummaryNum
        {
            get { return this._m1ColSummaryNum; }
            set { this._m1ColSummaryNum = value; this.OnPropertyChanged(nameof(m1ColSummaryNum)); }
        }

        /// <summary>
        /// m1列UnitNum
        /// </summary>
        [DataMember]
        public string m1ColUnitNum
        {
            get { return this._m1ColUnitNum; }
            set { this._m1ColUnitNum = value; this.OnPropertyChanged(nameof(m1ColUnitNum)); }
        }

        /// <summary>
        /// m1Details行Num
        /// </summary>
        [DataMember]
        public string m1DetailsRowNum
        {
            get { return this._m1DetailsRowNum; }
            // Held as text, although m1DetailsStartRow and m1DetailsTotalRowNum are numeric.
            set { this._m1DetailsRowNum = value; this.OnPropertyChanged(nameof(m1DetailsRowNum)); }
        }

        /// <summary>
        /// m1DetailsStart行
        /// </summary>
        [DataMember]
        public int? m1DetailsStartRow
        {
            get { return this._m1DetailsStartRow; }
            // Null means no start row was set; 0 and negative values are not rejected.
            set { this._m1DetailsStartRow = value; this.OnPropertyChanged(nameof(m1DetailsStartRow)); }
        }

        /// <summary>
        /// m1DetailsTotal行Num
        /// </summary>
        [DataMember]
        public int? m1DetailsTotalRowNum
        {
            get { return this._m1DetailsTotalRowNum; }
            // No relation to m1DetailsStartRow is checked; a total below the start row is stored
            // as given.
            set { this._m1DetailsTotalRowNum = value; this.OnPropertyChanged(nameof(m1DetailsTotalRowNum)); }
        }

        /// <summary>
        /// m1一式単価Setモード
        /// </summary>
        [DataMember]
        public decimal? m1IshikiTankaSetMode
        {
            get { return this._m1IshikiTankaSetMode; }
            // Any decimal is accepted, fractional values included.
            set { this._m1IshikiTankaSetMode = value; this.OnPropertyChanged(nameof(m1IshikiTankaSetMode)); }
        }

        /// <summary>
        /// m1PagesNumTitle
        /// </summary>
        [DataMember]
        public string m1PagesNumTitle
        {
            get { return this._m1PagesNumTitle; }
            // Free text, not a number, despite the Num in its name.
            set { this._m1PagesNumTitle = value; this.OnPropertyChanged(nameof(m1PagesNumTitle)); }
        }

        /// <summary>
        /// m1PagesPoint列Num
        /// </summary>
        [DataMember]
        public string m1PagesPointColNum
        {
            get { return this._m1PagesPointColNum; }
            set { this._m1PagesPointColNum = value; this.OnPropertyChanged(nameof(m1PagesPointColNum)); }
        }

        /// <summary>
        /// m1PagesPointInfo
        /// </summary>
        [DataMember]
        public string m1PagesPointInfo
        {
            get { return this._m1PagesPointInfo; }
            // Opaque text; its content is not interpreted here.
            set { this._m1PagesPointInfo = value; this.OnPropertyChanged(nameof(m1PagesPointInfo)); }
        }

        /// <summary>
        /// m1PagesPoint行Num
        /// </summary>
        [DataMember]
        public string m1PagesPointRowNum
        {
            get { return this._m1PagesPointRowNum; }
            // Row and column for the m1Pages point are separate strings, set and notified
            // independently.
            set { this._m1PagesPointRowNum = value; this.OnPropertyChanged(nameof(m1PagesPointRowNum)); }
        }

        /// <summary>
        /// m1Pages行Start
        /// </summary>
        [DataMember]
        public string m1PagesRowStart
        {
            get { return this._m1PagesRowStart; }
            // The start and total for m1Pages rows are both strings and are not compared with each
            // other.
            set { this._m1PagesRowStart = value; this.OnPropertyChanged(nameof(m1PagesRowStart)); }
        }

        /// <summary>
        /// m1Pages行Total
        /// </summary>
        [DataMember]
        public string m1PagesRowTotal
        {
            get { return this._m1PagesRowTotal; }
            set { this._m1PagesRowTotal = value; this.OnPropertyChanged(nameof(m1PagesRowTotal)); }
        }

        /// <summary>
        /// m1SelectDetailsレベル
        /// </summary>
        [DataMember]
        public string m1SelectDetailsLevel
        {
            get { return this._m1SelectDetailsLevel; }
            // Stored as text, with no list of allowed levels enforced.
            set { this._m1SelectDetailsLevel = value; this.OnPropertyChanged(nameof(m1SelectDetailsLevel)); }
        }

        /// <summary>
        /// m1SelectQpmSetup
        /// </summary>
        [DataMember]
        public string m1SelectQpmSetup
        {
            get { return this._m1SelectQpmSetup; }
            set { this._m1SelectQpmSetup = value; this.OnPropertyChanged(nameof(m1SelectQpmSetup)); }
        }

        /// <summary>
        /// m5GrpInfoSetモード
        /// </summary>
        [DataMember]
        public string m5GrpInfoSetMode
        {
            get { return this._m5GrpInfoSetMode; }
            // The only m5-prefixed member here, stored the same way as the m1 ones.
            set { this._m5GrpInfoSetMode = value; this.OnPropertyChanged(nameof(m5GrpInfoSetMode)); }
        }

        /// <summary>
        /// outPutFilePass
        /// </summary>
        [DataMember]
        public string outPutFilePass
        {
            get { return this._outPutFilePass; }
            // The member is spelled outPutFilePass, and that spelling is both the notified and the
            // serialized name.
            set { this._outPutFilePass = value; this.OnPropertyChanged(nameof(outPutFilePass)); }
        }

        /// <summary>
        /// pmSetup
        /// </summary>
        [DataMember]
        public string pmSetup
        {
            get { return this._pmSetup; }
            set { this._pmSetup = value; this.OnPropertyChanged(nameof(pmSetup)); }
        }

        /// <summary>
        /// pointsSetterData
        /// </summary>
        [DataMember]
        public string pointsSetterData
        {
            get { return this._pointsSetterData; }
            // Kept as an opaque string; no structure inside it is read here.
            set { this._pointsSetterData = value; this.OnPropertyChanged(nameof(pointsSetterData)); }
        }

        /// <summary>
        /// print行OutOrder
        /// </summary>
        [DataMember]
        public string printRowOutOrder
        {
            get { return this._printRowOutOrder; }
            // The order is kept as a string; this view model applies no ordering.
            set { this._printRowOutOrder = value; this.OnPropertyChanged(nameof(printRowOutOrder)); }
        }

        /// <summary>
        /// remarksSetup
        /// </summary>
        [DataMember]
        public string remarksSetup
        {
            get { return this._remarksSetup; }
            set { this._remarksSetup = value; this.OnPropertyChanged(nameof(remarksSetup)); }
        }

        /// <summary>
        /// selectOutPutFileSheet
        /// </summary>
        [DataMember]
        public string selectOutPutFileSheet
        {
            get { return this._selectOutPutFileSheet; }
            // Stored as text; nothing here checks that it names a real file or sheet.
            set { this._selectOutPutFileSheet = value; this.OnPropertyChanged(nameof(selectOutPutFileSheet)); }
        }

        /// <summary>
        /// sheetDivision
        /// </summary>
        [DataMember]
        public string sheetDivision
        {
            get { return this._sheetDivision; }
            // Held as text; this class derives nothing from it.
            set { this._sheetDivision = value; this.OnPropertyChanged(nameof(sheetDivision)); }
        }

        /// <summary>
        /// sheetIsFormula
        /// </summary>
        [DataMember]
        public string sheetIsFormula
        {
            get { return this._sheetIsFormula; }
            // sheetIsFormula is a string, not a bool, so any text is accepted.
            set { this._sheetIsFormula = value; this.OnPropertyChanged(nameof(sheetIsFormula)); }
        }

        /// <summary>
        /// shoshikiSetup
        /// </summary>
        [DataMember]
        public string shoshikiSetup
        {
            get { return this._shoshikiSetup; }
            set { this._shoshikiSetup = value; this.OnPropertyChanged(nameof(shoshikiSetup)); }
        }

        /// <summary>
        /// 内訳Print
        /// </summary>
        [DataMember]
        public string uchiwakePrint
        {
            get { return this._uchiwakePrint; }
            // Stored as text like the other output options.
            set { this._uchiwakePrint = value; this.OnPropertyChanged(nameof(uchiwakePrint)); }
        }

        /// <summary>
        /// viewUdtExcelTeikyo
        /// </summary>
        [DataMember]
        public UdtExcelTeikyo viewUdtExcelTeikyo
        {
            get { return this._viewUdtExcelTeikyo; }
            // Assigning a new object raises the notification, and this view model then keeps no
            // reference to the previous instance.
            set { this._viewUdtExcelTeikyo = value; this.OnPropertyChanged(nameof(viewUdtExcelTeikyo)); }
        }
    }
}
