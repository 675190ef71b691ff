/*
 * Holds one row's settings and detail data as a bindable, serializable object. Each property
 * setter stores the new value in its backing field and then calls OnPropertyChanged with the
 * property's own name, so every change made through a property is announced. DataMember sits on
 * the properties, not the fields, so the DataContract serializer reads and writes through these
 * getters and setters, and deserializing runs every setter. The second constructor fills a new
 * instance from any object through DataObjectProperty.CopyProperties and skips that call when the
 * source is null.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 行Attribute (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmRowAttribute : KViewModelBase
    {
        /// <summary>
        /// Each backing field is written by the setter of the property with the same name;
        /// assigning a field directly would store the value without the OnPropertyChanged call.
        /// </summary>
        private UdtIOBukenSetei _bukenSetei;
        private bool _canEdit;
        private bool _haijoData;
        /// <summary>
        /// Nullable, so an unset value reads null rather than false; the same holds for KaiPageFlg,
        /// PrintAutoKigoSkipFlg and Shohizei, and callers must handle all three states.
        /// </summary>
        private bool? _hasKaiData;
        private bool? _kaiPageFlg;
        /// <summary>
        /// The list reference is kept as given, not copied, so later Add or Remove calls on it
        /// change this row's data without reaching the setter or raising a notification.
        /// </summary>
        private List<VmCheckList> _kankeigiriList;
        /// <summary>
        /// Nullable like ShubetsuKbn and ZokuseiKbn: null means no value, which is distinct from 0.
        /// </summary>
        private int? _keiKbn;
        /// <summary>
        /// Stored without copying or enumerating; if a lazy query is assigned, every enumeration
        /// re-runs it and sees the current state of its source.
        /// </summary>
        private IEnumerable<UdtIOMeisaiDetail> _meisaiDetail;
        private UdtIOMeisaiInf _meisaiInf;
        private bool? _printAutoKigoSkipFlg;
        private string _printKintowariKbn;
        private bool? _shohizei;
        private int? _shubetsuKbn;
        private IEnumerable<UdtIOUchiwakeDetail> _uchiwakeDetail;
        private UdtIOUchiwakeInf _uchiwakeInf;
        private int? _zokuseiKbn;

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei
        {
            get { return this._bukenSetei; }
            // The field is assigned before the notification, so a handler that reads BukenSetei
            // during it sees the new object; the call also runs when the same reference is
            // assigned again.
            set { this._bukenSetei = value; this.OnPropertyChanged(nameof(BukenSetei)); }
        }

        /// <summary>
        /// CanEdit
        /// </summary>
        [DataMember]
        public bool CanEdit
        {
            get { return this._canEdit; }
            // Non-nullable, so a new instance starts with false here and in HaijoData.
            set { this._canEdit = value; this.OnPropertyChanged(nameof(CanEdit)); }
        }

        /// <summary>
        /// HaijoData
        /// </summary>
        [DataMember]
        public bool HaijoData
        {
            get { return this._haijoData; }
            set { this._haijoData = value; this.OnPropertyChanged(nameof(HaijoData)); }
        }

        /// <summary>
        /// HasKaiData
        /// </summary>
        [DataMember]
        public bool? HasKaiData
        {
            get { return this._hasKaiData; }
            set { this._hasKaiData = value; this.OnPropertyChanged(nameof(HasKaiData)); }
        }

        /// <summary>
        /// KaiPageフラグ
        /// </summary>
        [DataMember]
        public bool? KaiPageFlg
        {
            get { return this._kaiPageFlg; }
            set { this._kaiPageFlg = value; this.OnPropertyChanged(nameof(KaiPageFlg)); }
        }

        /// <summary>
        /// Kankeigiri一覧
        /// </summary>
        [DataMember]
        public List<VmCheckList> KankeigiriList
        {
            get { return this._kankeigiriList; }
            // Only replacing the whole list reaches this setter; editing items inside the current
            // list does not.
            set { this._kankeigiriList = value; this.OnPropertyChanged(nameof(KankeigiriList)); }
        }

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KeiKbn
        {
            get { return this._keiKbn; }
            set { this._keiKbn = value; this.OnPropertyChanged(nameof(KeiKbn)); }
        }

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetail
        {
            get { return this._meisaiDetail; }
            set { this._meisaiDetail = value; this.OnPropertyChanged(nameof(MeisaiDetail)); }
        }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiInf
        {
            get { return this._meisaiInf; }
            set { this._meisaiInf = value; this.OnPropertyChanged(nameof(MeisaiInf)); }
        }

        /// <summary>
        /// PrintAutoKigoSkipフラグ
        /// </summary>
        [DataMember]
        public bool? PrintAutoKigoSkipFlg
        {
            get { return this._printAutoKigoSkipFlg; }
            set { this._printAutoKigoSkipFlg = value; this.OnPropertyChanged(nameof(PrintAutoKigoSkipFlg)); }
        }

        /// <summary>
        /// PrintKintowari区分
        /// </summary>
        [DataMember]
        public string PrintKintowariKbn
        {
            // Typed as string, unlike the int? KeiKbn, ShubetsuKbn and ZokuseiKbn, so null, empty
            // or any other text is stored unchanged with no parsing or range check.
            get { return this._printKintowariKbn; }
            set { this._printKintowariKbn = value; this.OnPropertyChanged(nameof(PrintKintowariKbn)); }
        }

        /// <summary>
        /// Shohizei
        /// </summary>
        [DataMember]
        public bool? Shohizei
        {
            get { return this._shohizei; }
            set { this._shohizei = value; this.OnPropertyChanged(nameof(Shohizei)); }
        }

        /// <summary>
        /// 種別区分
        /// </summary>
        [DataMember]
        public int? ShubetsuKbn
        {
            get { return this._shubetsuKbn; }
            set { this._shubetsuKbn = value; this.OnPropertyChanged(nameof(ShubetsuKbn)); }
        }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail
        {
            get { return this._uchiwakeDetail; }
            set { this._uchiwakeDetail = value; this.OnPropertyChanged(nameof(UchiwakeDetail)); }
        }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf UchiwakeInf
        {
            get { return this._uchiwakeInf; }
            set { this._uchiwakeInf = value; this.OnPropertyChanged(nameof(UchiwakeInf)); }
        }

        /// <summary>
        /// Zokusei区分
        /// </summary>
        [DataMember]
        public int? ZokuseiKbn
        {
            get { return this._zokuseiKbn; }
            set { this._zokuseiKbn = value; this.OnPropertyChanged(nameof(ZokuseiKbn)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmRowAttribute()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmRowAttribute(object source)
        {
            // A null source leaves every property at its default, the same result as the
            // parameterless constructor, and no exception is raised here.
            if (source != null)
            {
                // Argument order is (source, this): source is the object read from and this new
                // instance is the one filled; which members match and how differing types are
                // handled is decided inside CopyProperties.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
