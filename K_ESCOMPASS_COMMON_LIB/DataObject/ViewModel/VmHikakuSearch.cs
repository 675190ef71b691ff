/*
 * Holds one row of VmHikakuSearch values as a bindable data contract. Every value sits in a
 * private field and is exposed through a property whose setter stores the value and then calls
 * OnPropertyChanged with that property's name. No member reads another, so the class keeps no rule
 * between its values. The numbered pairs, the Sabun values and the text amounts are filled and
 * kept consistent by whatever code sets them.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// HikakuSearch (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHikakuSearch : KViewModelBase
    {
        private string _biko;
        private string _buiNm;
        private string _comment1;
        private string _comment2;
        /// <summary>
        /// _commentColor1 and _commentColor2 pair with _comment1 and _comment2 only by their
        /// suffix. Nothing here ties a color to its comment or checks its range, and each reads
        /// null until set.
        /// </summary>
        private int? _commentColor1;
        private int? _commentColor2;
        /// <summary>
        /// _disp_no breaks the naming pattern of the other fields. Its property is DISP_NO, and
        /// bindings and serialized data must use that exact name.
        /// </summary>
        private int? _disp_no;
        private string _hasuChoseiCd;
        private string _hikakuBiko1;
        private string _hikakuBiko2;
        /// <summary>
        /// The Kg, Su and Tn values come in two numbered sets, 1 and 2. They are decimal? so an
        /// empty value stays distinct from zero, and decimal keeps amounts such as 0.1 exact,
        /// unlike double.
        /// </summary>
        private decimal? _hikakuKg1;
        private decimal? _hikakuKg2;
        private string _hikakuNm;
        /// <summary>
        /// _hikakuNo and _uchiwakeNo are long?, so a row may carry neither, either or both numbers.
        /// No check here requires one to be present.
        /// </summary>
        private long? _hikakuNo;
        private decimal? _hikakuSu1;
        private decimal? _hikakuSu2;
        private string _hikakuTekiyo;
        private decimal? _hikakuTn1;
        private decimal? _hikakuTn2;
        private string _kinHasuChoseiCd;
        private int? _kinUchiKbn1;
        private int? _kinUchiKbn2;
        /// <summary>
        /// _kingaku, _suryo and _tanka are held as strings, unlike the decimal? Hikaku values. This
        /// class therefore does no parsing, formatting or rounding on them, and text such as an
        /// empty string passes through unchanged.
        /// </summary>
        private string _kingaku;
        private string _kinuti;
        /// <summary>
        /// _lockflg and _rownum are not nullable, so they can never be unset. A row that was never
        /// filled reads false and 0 here, while every other field reads null.
        /// </summary>
        private bool _lockflg;
        private string _nmPath;
        private int _rownum;
        /// <summary>
        /// The Sabun values are stored, not computed. Setting HikakuKg1 or HikakuKg2 leaves SabunKg
        /// as it was, and the same holds for Su and Tn, so whoever changes a compared value must
        /// also update the matching Sabun value.
        /// </summary>
        private decimal? _sabunKg;
        private decimal? _sabunSu;
        private decimal? _sabunTn;
        private int? _shubetsuKbn;
        private string _suryo;
        private string _tani;
        private string _taniNm1;
        private string _taniNm2;
        private string _tanka;
        private long? _uchiwakeNo;
        private string _updateCd;
        private int? _zokuseiKbn;

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string Biko
        {
            // Each getter returns the backing field directly, with no lazy loading or substitution
            // of a default.
            get { return this._biko; }
            // The setter never compares the old and new values, so it notifies on every
            // assignment. Setting Biko twice to the same text raises two notifications.
            set { this._biko = value; this.OnPropertyChanged(nameof(Biko)); }
        }

        /// <summary>
        /// 部位名称
        /// </summary>
        [DataMember]
        public string BuiNm
        {
            get { return this._buiNm; }
            // The field is written before OnPropertyChanged runs, so a listener that reads the
            // property inside the notification already sees the new value.
            set { this._buiNm = value; this.OnPropertyChanged(nameof(BuiNm)); }
        }

        /// <summary>
        /// Comment1
        /// </summary>
        [DataMember]
        public string Comment1
        {
            get { return this._comment1; }
            set { this._comment1 = value; this.OnPropertyChanged(nameof(Comment1)); }
        }

        /// <summary>
        /// Comment2
        /// </summary>
        [DataMember]
        public string Comment2
        {
            get { return this._comment2; }
            set { this._comment2 = value; this.OnPropertyChanged(nameof(Comment2)); }
        }

        /// <summary>
        /// CommentColor1
        /// </summary>
        [DataMember]
        public int? CommentColor1
        {
            get { return this._commentColor1; }
            set { this._commentColor1 = value; this.OnPropertyChanged(nameof(CommentColor1)); }
        }

        /// <summary>
        /// CommentColor2
        /// </summary>
        [DataMember]
        public int? CommentColor2
        {
            get { return this._commentColor2; }
            set { this._commentColor2 = value; this.OnPropertyChanged(nameof(CommentColor2)); }
        }

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO
        {
            get { return this._disp_no; }
            set { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); }
        }

        /// <summary>
        /// 端数調整コード
        /// </summary>
        [DataMember]
        public string HasuChoseiCd
        {
            get { return this._hasuChoseiCd; }
            // HasuChoseiCd and KinHasuChoseiCd are separate string codes, and setting one does not
            // change the other.
            set { this._hasuChoseiCd = value; this.OnPropertyChanged(nameof(HasuChoseiCd)); }
        }

        /// <summary>
        /// Hikaku備考1
        /// </summary>
        [DataMember]
        public string HikakuBiko1
        {
            get { return this._hikakuBiko1; }
            set { this._hikakuBiko1 = value; this.OnPropertyChanged(nameof(HikakuBiko1)); }
        }

        /// <summary>
        /// Hikaku備考2
        /// </summary>
        [DataMember]
        public string HikakuBiko2
        {
            get { return this._hikakuBiko2; }
            set { this._hikakuBiko2 = value; this.OnPropertyChanged(nameof(HikakuBiko2)); }
        }

        /// <summary>
        /// HikakuKg1
        /// </summary>
        [DataMember]
        public decimal? HikakuKg1
        {
            get { return this._hikakuKg1; }
            set { this._hikakuKg1 = value; this.OnPropertyChanged(nameof(HikakuKg1)); }
        }

        /// <summary>
        /// HikakuKg2
        /// </summary>
        [DataMember]
        public decimal? HikakuKg2
        {
            get { return this._hikakuKg2; }
            set { this._hikakuKg2 = value; this.OnPropertyChanged(nameof(HikakuKg2)); }
        }

        /// <summary>
        /// Hikaku名称
        /// </summary>
        [DataMember]
        public string HikakuNm
        {
            get { return this._hikakuNm; }
            set { this._hikakuNm = value; this.OnPropertyChanged(nameof(HikakuNm)); }
        }

        /// <summary>
        /// HikakuNo
        /// </summary>
        [DataMember]
        public long? HikakuNo
        {
            get { return this._hikakuNo; }
            set { this._hikakuNo = value; this.OnPropertyChanged(nameof(HikakuNo)); }
        }

        /// <summary>
        /// HikakuSu1
        /// </summary>
        [DataMember]
        public decimal? HikakuSu1
        {
            get { return this._hikakuSu1; }
            set { this._hikakuSu1 = value; this.OnPropertyChanged(nameof(HikakuSu1)); }
        }

        /// <summary>
        /// HikakuSu2
        /// </summary>
        [DataMember]
        public decimal? HikakuSu2
        {
            get { return this._hikakuSu2; }
            set { this._hikakuSu2 = value; this.OnPropertyChanged(nameof(HikakuSu2)); }
        }

        /// <summary>
        /// Hikaku摘要
        /// </summary>
        [DataMember]
        public string HikakuTekiyo
        {
            get { return this._hikakuTekiyo; }
            set { this._hikakuTekiyo = value; this.OnPropertyChanged(nameof(HikakuTekiyo)); }
        }

        /// <summary>
        /// HikakuTn1
        /// </summary>
        [DataMember]
        public decimal? HikakuTn1
        {
            get { return this._hikakuTn1; }
            set { this._hikakuTn1 = value; this.OnPropertyChanged(nameof(HikakuTn1)); }
        }

        /// <summary>
        /// HikakuTn2
        /// </summary>
        [DataMember]
        public decimal? HikakuTn2
        {
            get { return this._hikakuTn2; }
            set { this._hikakuTn2 = value; this.OnPropertyChanged(nameof(HikakuTn2)); }
        }

        /// <summary>
        /// Kin端数調整コード
        /// </summary>
        [DataMember]
        public string KinHasuChoseiCd
        {
            get { return this._kinHasuChoseiCd; }
            set { this._kinHasuChoseiCd = value; this.OnPropertyChanged(nameof(KinHasuChoseiCd)); }
        }

        /// <summary>
        /// KinUchi区分1
        /// </summary>
        [DataMember]
        public int? KinUchiKbn1
        {
            get { return this._kinUchiKbn1; }
            set { this._kinUchiKbn1 = value; this.OnPropertyChanged(nameof(KinUchiKbn1)); }
        }

        /// <summary>
        /// KinUchi区分2
        /// </summary>
        [DataMember]
        public int? KinUchiKbn2
        {
            get { return this._kinUchiKbn2; }
            set { this._kinUchiKbn2 = value; this.OnPropertyChanged(nameof(KinUchiKbn2)); }
        }

        /// <summary>
        /// 金額
        /// </summary>
        [DataMember]
        public string Kingaku
        {
            get { return this._kingaku; }
            set { this._kingaku = value; this.OnPropertyChanged(nameof(Kingaku)); }
        }

        /// <summary>
        /// Kinuti
        /// </summary>
        [DataMember]
        public string Kinuti
        {
            get { return this._kinuti; }
            set { this._kinuti = value; this.OnPropertyChanged(nameof(Kinuti)); }
        }

        /// <summary>
        /// Lockflg
        /// </summary>
        [DataMember]
        public bool Lockflg
        {
            get { return this._lockflg; }
            // Lockflg only stores the flag. No setter in this class checks it, so the other values
            // can still be assigned while it is true.
            set { this._lockflg = value; this.OnPropertyChanged(nameof(Lockflg)); }
        }

        /// <summary>
        /// 名称Path
        /// </summary>
        [DataMember]
        public string NmPath
        {
            get { return this._nmPath; }
            set { this._nmPath = value; this.OnPropertyChanged(nameof(NmPath)); }
        }

        /// <summary>
        /// Rownum
        /// </summary>
        [DataMember]
        public int Rownum
        {
            get { return this._rownum; }
            // Rownum has no range check, so 0, negative and duplicate row numbers are all
            // accepted.
            set { this._rownum = value; this.OnPropertyChanged(nameof(Rownum)); }
        }

        /// <summary>
        /// SabunKg
        /// </summary>
        [DataMember]
        public decimal? SabunKg
        {
            get { return this._sabunKg; }
            set { this._sabunKg = value; this.OnPropertyChanged(nameof(SabunKg)); }
        }

        /// <summary>
        /// SabunSu
        /// </summary>
        [DataMember]
        public decimal? SabunSu
        {
            get { return this._sabunSu; }
            set { this._sabunSu = value; this.OnPropertyChanged(nameof(SabunSu)); }
        }

        /// <summary>
        /// SabunTn
        /// </summary>
        [DataMember]
        public decimal? SabunTn
        {
            get { return this._sabunTn; }
            set { this._sabunTn = value; this.OnPropertyChanged(nameof(SabunTn)); }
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
        /// 数量
        /// </summary>
        [DataMember]
        public string Suryo
        {
            get { return this._suryo; }
            set { this._suryo = value; this.OnPropertyChanged(nameof(Suryo)); }
        }

        /// <summary>
        /// 単位
        /// </summary>
        [DataMember]
        public string Tani
        {
            get { return this._tani; }
            set { this._tani = value; this.OnPropertyChanged(nameof(Tani)); }
        }

        /// <summary>
        /// 単位名称1
        /// </summary>
        [DataMember]
        public string TaniNm1
        {
            get { return this._taniNm1; }
            set { this._taniNm1 = value; this.OnPropertyChanged(nameof(TaniNm1)); }
        }

        /// <summary>
        /// 単位名称2
        /// </summary>
        [DataMember]
        public string TaniNm2
        {
            get { return this._taniNm2; }
            set { this._taniNm2 = value; this.OnPropertyChanged(nameof(TaniNm2)); }
        }

        /// <summary>
        /// 単価
        /// </summary>
        [DataMember]
        public string Tanka
        {
            get { return this._tanka; }
            set { this._tanka = value; this.OnPropertyChanged(nameof(Tanka)); }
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
        /// Updateコード
        /// </summary>
        [DataMember]
        public string UpdateCd
        {
            get { return this._updateCd; }
            // UpdateCd is free text here. Any meaning given to its values is applied outside this
            // class.
            set { this._updateCd = value; this.OnPropertyChanged(nameof(UpdateCd)); }
        }

        /// <summary>
        /// Zokusei区分
        /// </summary>
        [DataMember]
        public int? ZokuseiKbn
        {
            get { return this._zokuseiKbn; }
            // Like every property here, ZokuseiKbn is a DataMember, so DataContractSerializer
            // writes and reads it under its property name. Renaming the property changes the
            // serialized name unless a Name is given in the attribute.
            set { this._zokuseiKbn = value; this.OnPropertyChanged(nameof(ZokuseiKbn)); }
        }
    }
}
