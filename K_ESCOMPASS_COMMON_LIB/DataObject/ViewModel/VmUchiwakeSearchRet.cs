/*
 * Holds one breakdown (内訳) search result for display. It has ten parallel column slots, numbered 0
 * to 9, for quantity text, unit price text and the unit-price-fixed flag, next to the breakdown's
 * header, detail, summary and name-path data. Every setter stores its value and then raises
 * OnPropertyChanged with its own property name, so bindings refresh. SetSuryo and SetTanka turn a
 * decimal into display text with FormatValue and write it into the slot whose name ends in the
 * motoTeiKbn number. SetTankaKotei writes the flag slot the same way and then copies the flag into
 * the detail at that same array index.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳SearchRet (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeSearchRet : KViewModelBase
    {
        /// <summary>
        /// Nullable, so a result with no 物件No stays null rather than 0.
        /// </summary>
        private int? _buken_no;
        /// <summary>
        /// The ten quantity slots hold already formatted text, not numbers: SetSuryo fills them,
        /// and arithmetic on them would first have to parse the text back.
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
        /// The ten unit-price-fixed flags are nullable, so a column with no setting is null and is
        /// kept apart from false.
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
        /// The ten unit price slots also hold formatted text, written by SetTanka.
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
        private int? _uchiwake_no;
        /// <summary>
        /// SetTankaKotei reads this array by position, so the element at index n is taken as the
        /// detail for column n.
        /// </summary>
        private UdtIOUchiwakeDetail[] _uchiwakeDetail;
        private UdtIOUchiwakeInf _uchiwakeInf;
        private string _uchiwakeNmPath;
        private IList<UdtIOUchiwakeTekiyo> _uchiwakeTekiyo;
        private int? _uchiwakeZokuseiKeiKbn;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            // The setter assigns first and notifies second, so a listener that reads BUKEN_NO
            // during the notification already sees the new value; every other setter in this class
            // keeps the same order.
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// Suryo0
        /// </summary>
        [DataMember]
        public string Suryo__0
        {
            // SetSuryo reaches this property only through the string "Suryo__" plus the column
            // number, so renaming it breaks that call at run time rather than at compile time.
            get { return this._suryo__0; }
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
            // Column 9 is the highest slot; SetSuryo, SetTanka and SetTankaKotei have no property
            // to reach for a motoTeiKbn above 9.
            get { return this._suryo__9; }
            set { this._suryo__9 = value; this.OnPropertyChanged(nameof(Suryo__9)); }
        }

        /// <summary>
        /// Tanka0
        /// </summary>
        [DataMember]
        public string Tanka__0
        {
            // SetTanka reaches this property through the string "Tanka__" plus the column number,
            // so its name must keep that exact pattern.
            get { return this._tanka__0; }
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
            set { this._tanka__9 = value; this.OnPropertyChanged(nameof(Tanka__9)); }
        }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO
        {
            get { return this._uchiwake_no; }
            set { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); }
        }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail[] UchiwakeDetail
        {
            get { return this._uchiwakeDetail; }
            // Replacing the array raises one notification for the property; changing an element in
            // place, as SetTankaKotei does, raises none for UchiwakeDetail.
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
        public IList<UdtIOUchiwakeTekiyo> UchiwakeTekiyo
        {
            get { return this._uchiwakeTekiyo; }
            set { this._uchiwakeTekiyo = value; this.OnPropertyChanged(nameof(UchiwakeTekiyo)); }
        }

        /// <summary>
        /// 内訳Zokusei計区分
        /// </summary>
        [DataMember]
        public int? UchiwakeZokuseiKeiKbn
        {
            get { return this._uchiwakeZokuseiKeiKbn; }
            set { this._uchiwakeZokuseiKeiKbn = value; this.OnPropertyChanged(nameof(UchiwakeZokuseiKeiKbn)); }
        }

        /// <summary>
        /// 単価固定フラグ0
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__0
        {
            // SetTankaKotei reaches this property through "TankaKoteiFlg__" plus the column
            // number; setting it directly does not copy the flag into UchiwakeDetail.
            get { return this._tankaKoteiFlg__0; }
            set { this._tankaKoteiFlg__0 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__0)); }
        }

        /// <summary>
        /// 単価固定フラグ1
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__1
        {
            get { return this._tankaKoteiFlg__1; }
            set { this._tankaKoteiFlg__1 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__1)); }
        }

        /// <summary>
        /// 単価固定フラグ2
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__2
        {
            get { return this._tankaKoteiFlg__2; }
            set { this._tankaKoteiFlg__2 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__2)); }
        }

        /// <summary>
        /// 単価固定フラグ3
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__3
        {
            get { return this._tankaKoteiFlg__3; }
            set { this._tankaKoteiFlg__3 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__3)); }
        }

        /// <summary>
        /// 単価固定フラグ4
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__4
        {
            get { return this._tankaKoteiFlg__4; }
            set { this._tankaKoteiFlg__4 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__4)); }
        }

        /// <summary>
        /// 単価固定フラグ5
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__5
        {
            get { return this._tankaKoteiFlg__5; }
            set { this._tankaKoteiFlg__5 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__5)); }
        }

        /// <summary>
        /// 単価固定フラグ6
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__6
        {
            get { return this._tankaKoteiFlg__6; }
            set { this._tankaKoteiFlg__6 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__6)); }
        }

        /// <summary>
        /// 単価固定フラグ7
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__7
        {
            get { return this._tankaKoteiFlg__7; }
            set { this._tankaKoteiFlg__7 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__7)); }
        }

        /// <summary>
        /// 単価固定フラグ8
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__8
        {
            get { return this._tankaKoteiFlg__8; }
            set { this._tankaKoteiFlg__8 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__8)); }
        }

        /// <summary>
        /// 単価固定フラグ9
        /// </summary>
        [DataMember]
        public bool? TankaKoteiFlg__9
        {
            get { return this._tankaKoteiFlg__9; }
            set { this._tankaKoteiFlg__9 = value; this.OnPropertyChanged(nameof(TankaKoteiFlg__9)); }
        }

        /// <summary>
        /// 元停区分ごとの数量欄に値を表示用の文字列で設定します。
        /// </summary>
        /// <param name="value">数量</param>
        /// <param name="shosuKeta">小数桁数</param>
        /// <param name="motoTeiKbn">元停区分（列の番号）</param>
        public void SetSuryo(decimal? value, int? shosuKeta, int motoTeiKbn)
        {
            // The target property is picked by name, so motoTeiKbn 3 writes Suryo__3. A null value
            // reaches the slot as null, not as an empty string.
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
            // Same path as SetSuryo, but with the Tanka__ slots. For example, a value of 1500 with
            // shosuKeta 0 stores "1,500" in Tanka__n when the culture uses comma grouping.
            DataObjectProperty.SetValue(this, "Tanka__" + motoTeiKbn, FormatValue(value, shosuKeta));
        }

        /// <summary>
        /// 元停区分ごとの単価固定フラグを設定し、その内訳詳細にも写します。
        /// </summary>
        /// <param name="flag">単価固定フラグ</param>
        /// <param name="motoTeiKbn">元停区分（列の番号）</param>
        public void SetTankaKotei(bool? flag, int motoTeiKbn)
        {
            // The flag slot is written before the detail copy, so it is set even when the guard
            // below skips the detail.
            DataObjectProperty.SetValue(this, "TankaKoteiFlg__" + motoTeiKbn, flag);
            // The copy is skipped when there is no detail array, when the array has motoTeiKbn
            // elements or fewer, or when that slot is null. For example, with 3 details,
            // motoTeiKbn 3 updates only TankaKoteiFlg__3.
            if (this.UchiwakeDetail != null && motoTeiKbn < this.UchiwakeDetail.Length && this.UchiwakeDetail[motoTeiKbn] != null)
            {
                // This keeps the detail's UCHI_TN_KOTEI_FLG the same as the display flag for that
                // column, null included.
                this.UchiwakeDetail[motoTeiKbn].UCHI_TN_KOTEI_FLG = flag;
            }
        }

        /// <summary>
        /// 値を表示用の文字列にします。小数桁数の指定が無い時は値のままです。
        /// </summary>
        private static string FormatValue(decimal? value, int? shosuKeta)
        {
            // A missing value gives null text, whatever shosuKeta holds.
            if (!value.HasValue)
            {
                return null;
            }
            // With shosuKeta set, the "N" format rounds to that many decimals and adds group
            // separators in the current culture: 1234.567 with 2 gives "1,234.57". Without it,
            // decimal.ToString keeps the stored scale and adds no separators, so 1234.50m gives
            // "1234.50".
            return shosuKeta.HasValue ? value.Value.ToString("N" + shosuKeta.Value) : value.Value.ToString();
        }
    }
}
