/*
 * Carries one file, as raw bytes or as a link path, together with the option, row, bukken and pj
 * numbers and names it belongs to. Each setter stores the value and then calls OnPropertyChanged
 * with nameof the property, so the notified name follows any rename. There is no equality check,
 * so re-assigning the same value still notifies. All members are [DataMember]s, so
 * DataContractSerializer moves them through these setters.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// UploadFile (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUploadFile : KViewModelBase
    {
        /// <summary>
        /// OptionCode and RowNumber are plain ints and read 0 until assigned. In contrast, bukkenNo
        /// and pjNo are nullable, so for them null means no number was set.
        /// </summary>
        private int _optionCode;
        private int _rowNumber;
        private int? _bukkenNo;
        /// <summary>
        /// The setter keeps the array reference it is given, not a copy. Later writes into that
        /// same array show through fileData without any notification; only assigning a different
        /// array notifies.
        /// </summary>
        private byte[] _fileData;
        private string _fileName;
        /// <summary>
        /// Stored independently of fileData: nothing here keeps fileSize equal to fileData.Length.
        /// A caller that sets a 2048-byte array must set 2048 here itself, or the two disagree.
        /// </summary>
        private long _fileSize;
        /// <summary>
        /// fileTypeKbn is an unconstrained int, so any value, including 0 before assignment, is
        /// accepted.
        /// </summary>
        private int _fileTypeKbn;
        /// <summary>
        /// linkFilePath and linkFlg are separate fields with no rule tying them together. Setting
        /// the path does not set the flag, and clearing the flag leaves the path as it was.
        /// </summary>
        private string _linkFilePath;
        private bool _linkFlg;
        private int? _pjNo;
        /// <summary>
        /// pjName and bukkenName are plain strings held beside pjNo and bukkenNo. Nothing here
        /// derives a name from its number, so they can disagree if only one side is updated.
        /// </summary>
        private string _pjName;
        private string _bukkenName;

        /// <summary>
        /// Optionコード
        /// </summary>
        [DataMember]
        public int OptionCode
        {
            get { return this._optionCode; }
            set { this._optionCode = value; this.OnPropertyChanged(nameof(OptionCode)); }
        }

        /// <summary>
        /// 行Number
        /// </summary>
        [DataMember]
        public int RowNumber
        {
            get { return this._rowNumber; }
            set { this._rowNumber = value; this.OnPropertyChanged(nameof(RowNumber)); }
        }

        /// <summary>
        /// bukkenNo
        /// </summary>
        [DataMember]
        public int? bukkenNo
        {
            get { return this._bukkenNo; }
            set { this._bukkenNo = value; this.OnPropertyChanged(nameof(bukkenNo)); }
        }

        /// <summary>
        /// fileData
        /// </summary>
        [DataMember]
        public byte[] fileData
        {
            get { return this._fileData; }
            // Notifies only when a new array reference is assigned. Assigning the same array again
            // still notifies, because no comparison is made.
            set { this._fileData = value; this.OnPropertyChanged(nameof(fileData)); }
        }

        /// <summary>
        /// file名称
        /// </summary>
        [DataMember]
        public string fileName
        {
            get { return this._fileName; }
            set { this._fileName = value; this.OnPropertyChanged(nameof(fileName)); }
        }

        /// <summary>
        /// fileSize
        /// </summary>
        [DataMember]
        public long fileSize
        {
            get { return this._fileSize; }
            set { this._fileSize = value; this.OnPropertyChanged(nameof(fileSize)); }
        }

        /// <summary>
        /// fileタイプ区分
        /// </summary>
        [DataMember]
        public int fileTypeKbn
        {
            get { return this._fileTypeKbn; }
            set { this._fileTypeKbn = value; this.OnPropertyChanged(nameof(fileTypeKbn)); }
        }

        /// <summary>
        /// linkFilePath
        /// </summary>
        [DataMember]
        public string linkFilePath
        {
            get { return this._linkFilePath; }
            set { this._linkFilePath = value; this.OnPropertyChanged(nameof(linkFilePath)); }
        }

        /// <summary>
        /// linkフラグ
        /// </summary>
        [DataMember]
        public bool linkFlg
        {
            get { return this._linkFlg; }
            set { this._linkFlg = value; this.OnPropertyChanged(nameof(linkFlg)); }
        }

        /// <summary>
        /// pjNo
        /// </summary>
        [DataMember]
        public int? pjNo
        {
            get { return this._pjNo; }
            set { this._pjNo = value; this.OnPropertyChanged(nameof(pjNo)); }
        }

        /// <summary>
        /// pj名称 (検索モードの一覧に出す)
        /// </summary>
        [DataMember]
        public string pjName
        {
            get { return this._pjName; }
            set { this._pjName = value; this.OnPropertyChanged(nameof(pjName)); }
        }

        /// <summary>
        /// bukken名称 (検索モードの一覧に出す)
        /// </summary>
        [DataMember]
        public string bukkenName
        {
            get { return this._bukkenName; }
            set { this._bukkenName = value; this.OnPropertyChanged(nameof(bukkenName)); }
        }
    }
}
