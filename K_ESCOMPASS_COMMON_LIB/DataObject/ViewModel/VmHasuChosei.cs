/*
 * Carries the settings of a 端数調整 operation. A MODE selects the kind of adjustment, the 内訳 and 明細
 * numbers name the targets, and two parallel groups prefixed SU_ and TN_ each hold a rate
 * (KakeRt), a digit count and a marumeKbn. Every SU_/TN_ value has a _moto twin stored separately,
 * so a caller can hold two versions side by side and compare them. All members except
 * GyoshaMotoTeiKbn and Mode are nullable, so null marks a value that was never set. Each setter
 * assigns the field and then calls OnPropertyChanged with the property's name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 端数調整 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHasuChosei : KViewModelBase
    {
        /// <summary>
        /// Non-nullable, so an instance that never sets this serializes 0.
        /// </summary>
        private int _gyoshaMotoTeiKbn;
        /// <summary>
        /// Elements are long?, so the list can hold null entries. Adding or removing items changes
        /// the list in place without any OnPropertyChanged call.
        /// </summary>
        private List<long?> _meisaiNoList;
        /// <summary>
        /// Until assigned, this is HasuChosei, the member with value 0.
        /// </summary>
        private MODE _Mode;
        private decimal? _sU_KakeRt;
        /// <summary>
        /// No setter writes its _moto counterpart. Assigning SU_KakeRt leaves SU_KakeRt_moto
        /// unchanged, so each of the two must be set on its own.
        /// </summary>
        private decimal? _sU_KakeRt_moto;
        private int? _sU_digit;
        private int? _sU_digit_moto;
        private int? _sU_marumeKbn;
        private int? _sU_marumeKbn_moto;
        /// <summary>
        /// Has three states: true, false, or null when not set.
        /// </summary>
        private bool? _suryoFlg;
        private decimal? _tN_KakeRt;
        private decimal? _tN_KakeRt_moto;
        private int? _tN_digit;
        private int? _tN_digit_moto;
        private int? _tN_marumeKbn;
        private int? _tN_marumeKbn_moto;
        /// <summary>
        /// UchiwakeNo holds one number and UchiwakeNoList holds several. The class does not require
        /// the single value to appear in the list, nor does it keep the two in step.
        /// </summary>
        private long? _uchiwakeNo;
        private List<long?> _uchiwakeNoList;

        /// <summary>
        /// 業者MotoTei区分
        /// </summary>
        [DataMember]
        public int GyoshaMotoTeiKbn
        {
            get { return this._gyoshaMotoTeiKbn; }
            set { this._gyoshaMotoTeiKbn = value; this.OnPropertyChanged(nameof(GyoshaMotoTeiKbn)); }
        }

        /// <summary>
        /// モード (端数調整、掛率、セル、選択、単一)
        /// </summary>
        public enum MODE
        {
            /// <summary>
            /// Members take the implicit values 0 to 4 in declaration order; for example, CHOOSE is
            /// 3. Inserting or reordering members changes these numbers for any code that stores
            /// the mode as an int. The data contract serializer writes enum members by name, so
            /// renaming a member changes the serialized form.
            /// </summary>
            HasuChosei,
            KAKE_RT,
            CELL,
            CHOOSE,
            SINGLE
        }

        /// <summary>
        /// 明細No一覧
        /// </summary>
        [DataMember]
        public List<long?> MeisaiNoList
        {
            get { return this._meisaiNoList; }
            set { this._meisaiNoList = value; this.OnPropertyChanged(nameof(MeisaiNoList)); }
        }

        /// <summary>
        /// モード
        /// </summary>
        [DataMember]
        public MODE Mode
        {
            get { return this._Mode; }
            set { this._Mode = value; this.OnPropertyChanged(nameof(Mode)); }
        }

        /// <summary>
        /// SUKakeRt
        /// </summary>
        [DataMember]
        public decimal? SU_KakeRt
        {
            get { return this._sU_KakeRt; }
            // The rate is stored as given. No range check is applied, so 0, negative values and
            // null are all kept.
            set { this._sU_KakeRt = value; this.OnPropertyChanged(nameof(SU_KakeRt)); }
        }

        /// <summary>
        /// SUKakeRtmoto
        /// </summary>
        [DataMember]
        public decimal? SU_KakeRt_moto
        {
            get { return this._sU_KakeRt_moto; }
            set { this._sU_KakeRt_moto = value; this.OnPropertyChanged(nameof(SU_KakeRt_moto)); }
        }

        /// <summary>
        /// SUdigit
        /// </summary>
        [DataMember]
        public int? SU_digit
        {
            get { return this._sU_digit; }
            // Digit counts are accepted without bounds; the SU_ and TN_ digits are stored
            // independently of each other.
            set { this._sU_digit = value; this.OnPropertyChanged(nameof(SU_digit)); }
        }

        /// <summary>
        /// SUdigitmoto
        /// </summary>
        [DataMember]
        public int? SU_digit_moto
        {
            get { return this._sU_digit_moto; }
            set { this._sU_digit_moto = value; this.OnPropertyChanged(nameof(SU_digit_moto)); }
        }

        /// <summary>
        /// SUmarumeKbn
        /// </summary>
        [DataMember]
        public int? SU_marumeKbn
        {
            get { return this._sU_marumeKbn; }
            set { this._sU_marumeKbn = value; this.OnPropertyChanged(nameof(SU_marumeKbn)); }
        }

        /// <summary>
        /// SUmarumeKbnmoto
        /// </summary>
        [DataMember]
        public int? SU_marumeKbn_moto
        {
            get { return this._sU_marumeKbn_moto; }
            set { this._sU_marumeKbn_moto = value; this.OnPropertyChanged(nameof(SU_marumeKbn_moto)); }
        }

        /// <summary>
        /// 数量フラグ
        /// </summary>
        [DataMember]
        public bool? SuryoFlg
        {
            get { return this._suryoFlg; }
            set { this._suryoFlg = value; this.OnPropertyChanged(nameof(SuryoFlg)); }
        }

        /// <summary>
        /// TNKakeRt
        /// </summary>
        [DataMember]
        public decimal? TN_KakeRt
        {
            get { return this._tN_KakeRt; }
            set { this._tN_KakeRt = value; this.OnPropertyChanged(nameof(TN_KakeRt)); }
        }

        /// <summary>
        /// TNKakeRtmoto
        /// </summary>
        [DataMember]
        public decimal? TN_KakeRt_moto
        {
            get { return this._tN_KakeRt_moto; }
            set { this._tN_KakeRt_moto = value; this.OnPropertyChanged(nameof(TN_KakeRt_moto)); }
        }

        /// <summary>
        /// TNdigit
        /// </summary>
        [DataMember]
        public int? TN_digit
        {
            get { return this._tN_digit; }
            set { this._tN_digit = value; this.OnPropertyChanged(nameof(TN_digit)); }
        }

        /// <summary>
        /// TNdigitmoto
        /// </summary>
        [DataMember]
        public int? TN_digit_moto
        {
            get { return this._tN_digit_moto; }
            set { this._tN_digit_moto = value; this.OnPropertyChanged(nameof(TN_digit_moto)); }
        }

        /// <summary>
        /// TNmarumeKbn
        /// </summary>
        [DataMember]
        public int? TN_marumeKbn
        {
            get { return this._tN_marumeKbn; }
            // Like its SU_ counterpart, this takes any int or null. Nothing checks that it matches
            // a known 端数区分.
            set { this._tN_marumeKbn = value; this.OnPropertyChanged(nameof(TN_marumeKbn)); }
        }

        /// <summary>
        /// TNmarumeKbnmoto
        /// </summary>
        [DataMember]
        public int? TN_marumeKbn_moto
        {
            get { return this._tN_marumeKbn_moto; }
            set { this._tN_marumeKbn_moto = value; this.OnPropertyChanged(nameof(TN_marumeKbn_moto)); }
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

        /// <summary>
        /// 内訳No一覧
        /// </summary>
        [DataMember]
        public List<long?> UchiwakeNoList
        {
            get { return this._uchiwakeNoList; }
            // Replacing the list calls OnPropertyChanged once. Clearing or adding to the existing
            // list does not.
            set { this._uchiwakeNoList = value; this.OnPropertyChanged(nameof(UchiwakeNoList)); }
        }
    }
}
