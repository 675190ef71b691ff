/*
 * Holds one search result for a detail line and its breakdown, with quantity, unit price and
 * price-lock values spread over ten fixed columns numbered 0 to 9. Callers fill these columns
 * through SetSuryo, SetTanka and SetTankaKotei. Each of them builds the target property's name
 * from the column number and writes through DataObjectProperty.SetValue, so the numbered property
 * names are part of how the class works. Quantities and prices are stored as display strings made
 * by FormatValue. The lock flag is stored as a nullable bool and also copied into the matching
 * MeisaiDetail element.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細SearchRet (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiSearchRet : KViewModelBase
    {
        /// <summary>
        /// An array indexed by position. SetTankaKotei writes into the element whose index equals
        /// the column number, so the order of elements decides which detail a column reaches.
        /// </summary>
        private UdtIOMeisaiDetail[] _meisaiDetail;
        /// <summary>
        /// A single record for the whole result, unlike the per-column arrays and lists around it.
        /// </summary>
        private UdtIOMeisaiInf _meisaiInf;
        private string _meisaiNmPath;
        /// <summary>
        /// Stored exactly as assigned. Nothing here copies or enumerates it.
        /// </summary>
        private IList<UdtIOMeisaiTekiyo> _meisaiTekiyo;
        /// <summary>
        /// Nullable, so a value that was never set reads as null rather than 0.
        /// </summary>
        private int? _meisaiZokuseiKeiKbn;
        /// <summary>
        /// Quantity text for columns 0 to 9, already formatted by SetSuryo. A null means no
        /// quantity was given for that column or it was never set.
        /// </summary>
        private string _suryo__0;
        private string _suryo__1;
        private string _suryo__2;
        private string _suryo__3;
        private string _suryo__4;
        private string _suryo__5;
        private string _suryo__6;
        private string _suryo__7;
        private string _suryo__8;
        private string _suryo__9;
        /// <summary>
        /// Per-column unit price lock flags. They have three states, because null stays distinct
        /// from false.
        /// </summary>
        private bool? _tankaKoteiFlg__0;
        private bool? _tankaKoteiFlg__1;
        private bool? _tankaKoteiFlg__2;
        private bool? _tankaKoteiFlg__3;
        private bool? _tankaKoteiFlg__4;
        private bool? _tankaKoteiFlg__5;
        private bool? _tankaKoteiFlg__6;
        private bool? _tankaKoteiFlg__7;
        private bool? _tankaKoteiFlg__8;
        private bool? _tankaKoteiFlg__9;
        /// <summary>
        /// Unit price text for columns 0 to 9, formatted by the same rule as the quantities.
        /// </summary>
        private string _tanka__0;
        private string _tanka__1;
        private string _tanka__2;
        private string _tanka__3;
        private string _tanka__4;
        private string _tanka__5;
        private string _tanka__6;
        private string _tanka__7;
        private string _tanka__8;
        private string _tanka__9;
        /// <summary>
        /// Stored as given. When a deferred query is assigned, each reader that enumerates it runs
        /// the query again.
        /// </summary>
        private IEnumerable<UdtIOUchiwakeDetail> _uchiwakeDetail;
        /// <summary>
        /// Plain text, unlike MeisaiInf, which holds a structured record.
        /// </summary>
        private string _uchiwakeInf;
        private string _uchiwakeNmPath;
        private IEnumerable<UdtIOUchiwakeTekiyo> _uchiwakeTekiyo;

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail[] MeisaiDetail
        {
            get { return this._meisaiDetail; }
            // The setter replaces the whole array and notifies once. Changing an element in place,
            // as SetTankaKotei does, raises no notification for this property.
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
        /// 明細名称Path
        /// </summary>
        [DataMember]
        public string MeisaiNmPath
        {
            get { return this._meisaiNmPath; }
            set { this._meisaiNmPath = value; this.OnPropertyChanged(nameof(MeisaiNmPath)); }
        }

        /// <summary>
        /// 明細摘要
        /// </summary>
        [DataMember]
        public IList<UdtIOMeisaiTekiyo> MeisaiTekiyo
        {
            get { return this._meisaiTekiyo; }
            // Assigning a new list notifies. Adding to or removing from the existing list does
            // not.
            set { this._meisaiTekiyo = value; this.OnPropertyChanged(nameof(MeisaiTekiyo)); }
        }

        /// <summary>
        /// 明細Zokusei計区分
        /// </summary>
        [DataMember]
        public int? MeisaiZokuseiKeiKbn
        {
            get { return this._meisaiZokuseiKeiKbn; }
            // Set independently of MeisaiInf. Nothing in this class keeps the two in agreement.
            set { this._meisaiZokuseiKeiKbn = value; this.OnPropertyChanged(nameof(MeisaiZokuseiKeiKbn)); }
        }

        /// <summary>
        /// Suryo0
        /// </summary>
        [DataMember]
        public string Suryo__0
        {
            get { return this._suryo__0; }
            // SetSuryo reaches this property by the text "Suryo__" plus the column number, so the
            // name has to keep exactly this form. Column 0 lands here.
            set { this._suryo__0 = value; this.OnPropertyChanged(nameof(Suryo__0)); }
        }

        /// <summary>
        /// Suryo1
        /// </summary>
        [DataMember]
        public string Suryo__1
        {
            get { return this._suryo__1; }
            set { this._suryo__1 = value; this.OnPropertyChanged(nameof(Suryo__1)); }
        }

        /// <summary>
        /// Suryo2
        /// </summary>
        [DataMember]
        public string Suryo__2
        {
            get { return this._suryo__2; }
            set { this._suryo__2 = value; this.OnPropertyChanged(nameof(Suryo__2)); }
        }

        /// <summary>
        /// Suryo3
        /// </summary>
        [DataMember]
        public string Suryo__3
        {
            get { return this._suryo__3; }
            set { this._suryo__3 = value; this.OnPropertyChanged(nameof(Suryo__3)); }
        }

        /// <summary>
        /// Suryo4
        /// </summary>
        [DataMember]
        public string Suryo__4
        {
            get { return this._suryo__4; }
            // Receives the value when SetSuryo is called with column 4.
            set { this._suryo__4 = value; this.OnPropertyChanged(nameof(Suryo__4)); }
        }

        /// <summary>
        /// Suryo5
        /// </summary>
        [DataMember]
        public string Suryo__5
        {
            get { return this._suryo__5; }
            set { this._suryo__5 = value; this.OnPropertyChanged(nameof(Suryo__5)); }
        }

        /// <summary>
        /// Suryo6
        /// </summary>
        [DataMember]
        public string Suryo__6
        {
            get { return this._suryo__6; }
            set { this._suryo__6 = value; this.OnPropertyChanged(nameof(Suryo__6)); }
        }

        /// <summary>
        /// Suryo7
        /// </summary>
        [DataMember]
        public string Suryo__7
        {
            get { return this._suryo__7; }
            set { this._suryo__7 = value; this.OnPropertyChanged(nameof(Suryo__7)); }
        }

        /// <summary>
        /// Suryo8
        /// </summary>
        [DataMember]
        public string Suryo__8
        {
            get { return this._suryo__8; }
            set { this._suryo__8 = value; this.OnPropertyChanged(nameof(Suryo__8)); }
        }

        /// <summary>
        /// Suryo9
        /// </summary>
        [DataMember]
        public string Suryo__9
        {
            get { return this._suryo__9; }
            // The highest quantity column. There is no Suryo__10 for SetSuryo to reach.
            set { this._suryo__9 = value; this.OnPropertyChanged(nameof(Suryo__9)); }
        }

        /// <summary>
        /// TankaKoteiFlg0
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__0
        {
            get { return this._tankaKoteiFlg__0; }
            // SetTankaKotei reaches this property by the text "TankaKoteiFlg__" plus the column
            // number. Column 0 lands here.
            set { this._tankaKoteiFlg__0 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__0)); }
        }

        /// <summary>
        /// TankaKoteiFlg1
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__1
        {
            get { return this._tankaKoteiFlg__1; }
            set { this._tankaKoteiFlg__1 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__1)); }
        }

        /// <summary>
        /// TankaKoteiFlg2
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__2
        {
            get { return this._tankaKoteiFlg__2; }
            set { this._tankaKoteiFlg__2 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__2)); }
        }

        /// <summary>
        /// TankaKoteiFlg3
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__3
        {
            get { return this._tankaKoteiFlg__3; }
            set { this._tankaKoteiFlg__3 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__3)); }
        }

        /// <summary>
        /// TankaKoteiFlg4
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__4
        {
            get { return this._tankaKoteiFlg__4; }
            set { this._tankaKoteiFlg__4 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__4)); }
        }

        /// <summary>
        /// TankaKoteiFlg5
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__5
        {
            get { return this._tankaKoteiFlg__5; }
            // Set for column 5. The same call may also copy the flag into MeisaiDetail[5].
            set { this._tankaKoteiFlg__5 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__5)); }
        }

        /// <summary>
        /// TankaKoteiFlg6
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__6
        {
            get { return this._tankaKoteiFlg__6; }
            set { this._tankaKoteiFlg__6 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__6)); }
        }

        /// <summary>
        /// TankaKoteiFlg7
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__7
        {
            get { return this._tankaKoteiFlg__7; }
            set { this._tankaKoteiFlg__7 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__7)); }
        }

        /// <summary>
        /// TankaKoteiFlg8
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__8
        {
            get { return this._tankaKoteiFlg__8; }
            set { this._tankaKoteiFlg__8 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__8)); }
        }

        /// <summary>
        /// TankaKoteiFlg9
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__9
        {
            get { return this._tankaKoteiFlg__9; }
            // The highest lock-flag column, paired with Suryo__9 and Tanka__9.
            set { this._tankaKoteiFlg__9 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__9)); }
        }

        /// <summary>
        /// Tanka0
        /// </summary>
        [DataMember]
        public string Tanka__0
        {
            get { return this._tanka__0; }
            // SetTanka reaches this property by the text "Tanka__" plus the column number. Column
            // 0 lands here.
            set { this._tanka__0 = value; this.OnPropertyChanged(nameof(Tanka__0)); }
        }

        /// <summary>
        /// Tanka1
        /// </summary>
        [DataMember]
        public string Tanka__1
        {
            get { return this._tanka__1; }
            set { this._tanka__1 = value; this.OnPropertyChanged(nameof(Tanka__1)); }
        }

        /// <summary>
        /// Tanka2
        /// </summary>
        [DataMember]
        public string Tanka__2
        {
            get { return this._tanka__2; }
            set { this._tanka__2 = value; this.OnPropertyChanged(nameof(Tanka__2)); }
        }

        /// <summary>
        /// Tanka3
        /// </summary>
        [DataMember]
        public string Tanka__3
        {
            get { return this._tanka__3; }
            set { this._tanka__3 = value; this.OnPropertyChanged(nameof(Tanka__3)); }
        }

        /// <summary>
        /// Tanka4
        /// </summary>
        [DataMember]
        public string Tanka__4
        {
            get { return this._tanka__4; }
            set { this._tanka__4 = value; this.OnPropertyChanged(nameof(Tanka__4)); }
        }

        /// <summary>
        /// Tanka5
        /// </summary>
        [DataMember]
        public string Tanka__5
        {
            get { return this._tanka__5; }
            // Receives the text from SetTanka when the column number is 5.
            set { this._tanka__5 = value; this.OnPropertyChanged(nameof(Tanka__5)); }
        }

        /// <summary>
        /// Tanka6
        /// </summary>
        [DataMember]
        public string Tanka__6
        {
            get { return this._tanka__6; }
            set { this._tanka__6 = value; this.OnPropertyChanged(nameof(Tanka__6)); }
        }

        /// <summary>
        /// Tanka7
        /// </summary>
        [DataMember]
        public string Tanka__7
        {
            get { return this._tanka__7; }
            set { this._tanka__7 = value; this.OnPropertyChanged(nameof(Tanka__7)); }
        }

        /// <summary>
        /// Tanka8
        /// </summary>
        [DataMember]
        public string Tanka__8
        {
            get { return this._tanka__8; }
            set { this._tanka__8 = value; this.OnPropertyChanged(nameof(Tanka__8)); }
        }

        /// <summary>
        /// Tanka9
        /// </summary>
        [DataMember]
        public string Tanka__9
        {
            get { return this._tanka__9; }
            // The highest unit price column.
            set { this._tanka__9 = value; this.OnPropertyChanged(nameof(Tanka__9)); }
        }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetail
        {
            get { return this._uchiwakeDetail; }
            // Replacing the sequence notifies. The items themselves are not watched.
            set { this._uchiwakeDetail = value; this.OnPropertyChanged(nameof(UchiwakeDetail)); }
        }

        /// <summary>
        /// 内訳Inf
        /// </summary>
        [DataMember]
        public string UchiwakeInf
        {
            get { return this._uchiwakeInf; }
            set { this._uchiwakeInf = value; this.OnPropertyChanged(nameof(UchiwakeInf)); }
        }

        /// <summary>
        /// 内訳名称Path
        /// </summary>
        [DataMember]
        public string UchiwakeNmPath
        {
            get { return this._uchiwakeNmPath; }
            set { this._uchiwakeNmPath = value; this.OnPropertyChanged(nameof(UchiwakeNmPath)); }
        }

        /// <summary>
        /// 内訳摘要
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyo
        {
            get { return this._uchiwakeTekiyo; }
            // Held as IEnumerable, so readers can only enumerate it, while MeisaiTekiyo above is
            // an IList that allows indexing and adding.
            set { this._uchiwakeTekiyo = value; this.OnPropertyChanged(nameof(UchiwakeTekiyo)); }
        }

        /// <summary>
        /// 元停区分ごとの数量欄に値を表示用の文字列で設定します。
        /// </summary>
        /// <param name="value">数量</param>
        /// <param name="shosuKeta">小数桁数</param>
        /// <param name="motoTeiKbn">元停区分（列の番号）</param>
        public void SetSuryo(decimal? value, int? shosuKeta, int motoTeiKbn)
        {
            // Builds the property name from the column number, e.g. motoTeiKbn 3 targets Suryo__3,
            // and stores the formatted text there. Example: value 12.5 with shosuKeta 2 stores
            // "12.50". Only columns 0 through 9 have matching properties.
            DataObjectProperty.SetValue(this, "Suryo__" + motoTeiKbn, FormatValue(value, shosuKeta));
        }

        /// <summary>
        /// 元停区分ごとの単価欄に値を表示用の文字列で設定します。
        /// </summary>
        /// <param name="value">単価</param>
        /// <param name="shosuKeta">小数桁数</param>
        /// <param name="motoTeiKbn">元停区分（列の番号）</param>
        public void SetTanka(decimal? value, int? shosuKeta, int motoTeiKbn)
        {
            // Follows the same path as SetSuryo but writes the Tanka__ columns. Example: value
            // 1500, shosuKeta 0 and column 2 give Tanka__2 the text "1,500" when the current
            // culture groups thousands with commas.
            DataObjectProperty.SetValue(this, "Tanka__" + motoTeiKbn, FormatValue(value, shosuKeta));
        }

        /// <summary>
        /// 値を表示用の文字列にします。小数桁数の指定が無い時は値のままです。
        /// </summary>
        private static string FormatValue(decimal? value, int? shosuKeta)
        {
            // A missing value yields null rather than an empty string, so the column is left
            // unset.
            if (!value.HasValue)
            {
                return null;
            }
            // With a digit count, the standard N format applies: the current culture's group
            // separators and exactly that many decimals, rounded as needed. For example, 1234.567
            // with 2 gives "1,234.57" under a comma-grouping culture. Without a digit count,
            // decimal's own ToString keeps the stored scale and adds no grouping, so 1234.50m
            // gives "1234.50".
            return shosuKeta.HasValue ? value.Value.ToString("N" + shosuKeta.Value) : value.Value.ToString();
        }

        /// <summary>
        /// 元停区分ごとの単価固定フラグを設定し、その明細にも写します。
        /// </summary>
        /// <param name="flag">単価固定フラグ</param>
        /// <param name="motoTeiKbn">元停区分（列の番号）</param>
        public void SetTankaKotei(bool? flag, int motoTeiKbn)
        {
            // The flag goes to the numbered property first, e.g. column 4 sets TankaKoteiFlg__4.
            // This step happens even when no matching detail element exists.
            DataObjectProperty.SetValue(this, "TankaKoteiFlg__" + motoTeiKbn, flag);
            // The copy to the detail is made only when the array exists, the column number is
            // below its length and the element at that index is not null. Otherwise only the
            // property above changes, e.g. column 7 with a three-element array.
            if (this.MeisaiDetail != null && motoTeiKbn < this.MeisaiDetail.Length && this.MeisaiDetail[motoTeiKbn] != null)
            {
                // The element is changed in place, so any other holder of this same array sees the
                // new flag. No notification is raised for MeisaiDetail.
                this.MeisaiDetail[motoTeiKbn].MEI_TN_KOTEI_FLG = flag;
            }
        }
    }
}
