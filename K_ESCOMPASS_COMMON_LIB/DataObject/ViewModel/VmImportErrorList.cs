/*
 * Describes one import error entry for display: the message text and MessageID, the row the error
 * came from, and the names and numbers of the item it concerns. Each property stores its value in
 * a backing field and then calls OnPropertyChanged with its own name. No property reads or checks
 * any other.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ImportError一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmImportErrorList : KViewModelBase
    {
        /// <summary>
        /// _errorMessage and _messageID are independent strings, and setting one never fills in the
        /// other. A caller that has only an ID must supply the text itself.
        /// </summary>
        private string _errorMessage;
        private string _itemName;
        private string _kikakuNm;
        private string _meisaiNm;
        private string _messageID;
        /// <summary>
        /// _rowNumber is int?, so an error not tied to any row can leave it null instead of using
        /// 0.
        /// </summary>
        private int? _rowNumber;
        /// <summary>
        /// _teiKakeritsuCd is a decimal? although its name ends in Cd, so the value is kept as a
        /// number and may carry fractional digits.
        /// </summary>
        private decimal? _teiKakeritsuCd;
        private string _uchiwakeNm;
        /// <summary>
        /// _uchiwakeNo and _uchiwakeNm are stored separately, and nothing keeps the name in step
        /// with the number.
        /// </summary>
        private long? _uchiwakeNo;

        /// <summary>
        /// ErrorMessage
        /// </summary>
        [DataMember]
        public string ErrorMessage
        {
            get { return this._errorMessage; }
            set { this._errorMessage = value; this.OnPropertyChanged(nameof(ErrorMessage)); }
        }

        /// <summary>
        /// Item名称
        /// </summary>
        [DataMember]
        public string ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; this.OnPropertyChanged(nameof(ItemName)); }
        }

        /// <summary>
        /// 規格名称
        /// </summary>
        [DataMember]
        public string KikakuNm
        {
            get { return this._kikakuNm; }
            set { this._kikakuNm = value; this.OnPropertyChanged(nameof(KikakuNm)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MeisaiNm
        {
            get { return this._meisaiNm; }
            set { this._meisaiNm = value; this.OnPropertyChanged(nameof(MeisaiNm)); }
        }

        /// <summary>
        /// MessageID
        /// </summary>
        [DataMember]
        public string MessageID
        {
            get { return this._messageID; }
            set { this._messageID = value; this.OnPropertyChanged(nameof(MessageID)); }
        }

        /// <summary>
        /// 行Number
        /// </summary>
        [DataMember]
        public int? RowNumber
        {
            get { return this._rowNumber; }
            set { this._rowNumber = value; this.OnPropertyChanged(nameof(RowNumber)); }
        }

        /// <summary>
        /// Tei掛率コード
        /// </summary>
        [DataMember]
        public decimal? TeiKakeritsuCd
        {
            get { return this._teiKakeritsuCd; }
            set { this._teiKakeritsuCd = value; this.OnPropertyChanged(nameof(TeiKakeritsuCd)); }
        }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UchiwakeNm
        {
            get { return this._uchiwakeNm; }
            set { this._uchiwakeNm = value; this.OnPropertyChanged(nameof(UchiwakeNm)); }
        }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UchiwakeNo
        {
            get { return this._uchiwakeNo; }
            set { this._uchiwakeNo = value; this.OnPropertyChanged(nameof(UchiwakeNo)); }
        }
    }
}
