/*
 * Holds one line of a ShitaMitsumori detail grid. It has a HikakuMoto side (detail, inf, upper and
 * lower tekiyo, DALRIVO biko), four int-keyed VmSplitValue sets with separate totals, row identity
 * (KanriNo, KanriRowType), name strings and five NotInput strings. All state sits in private
 * fields reached only through [DataMember] properties. Each setter writes its field and then
 * passes its own name to OnPropertyChanged, with no equality check, so assigning the same value
 * again still calls it. The nested COL_ID enum begins at PAT_HIKI_TN_KEI = 0.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 下見積明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShitaMitsumoriMeisaiView : KViewModelBase
    {
        /// <summary>
        /// Keyed by int like the Kg dictionaries below. It is null until assigned, and reading a
        /// key that was never added through the indexer throws KeyNotFoundException, so TryGetValue
        /// or ContainsKey is needed where a key may be absent.
        /// </summary>
        private Dictionary<int, UdtIOMeisaiDetail> _gyoshaDetail;
        /// <summary>
        /// GyoshaKg, KeihikomiKg, KiboKg and SateiKingaku each map an int key to a VmSplitValue,
        /// and each has a total kept in a separate field.
        /// </summary>
        private Dictionary<int, VmSplitValue> _gyoshaKg;
        /// <summary>
        /// The three Kg totals are strings, unlike SateiKingakuTotal, which is decimal?. Any
        /// arithmetic on them needs parsing first, and null, an empty string and "0" are three
        /// different stored values.
        /// </summary>
        private string _gyoshaKgTotal;
        private string _gyoshaName;
        private string _gyoshaTeiList;
        /// <summary>
        /// Each of the five HikakuMoto fields holds one object as a whole. Replacing the object
        /// calls OnPropertyChanged for that property, but writing to members inside the held object
        /// goes through that object's own type, not through these setters.
        /// </summary>
        private UdtIOMeisaiDALRIVOBiko _hikakuMotoDALRIVOBiko;
        private UdtIOMeisaiDetail _hikakuMotoDetail;
        private UdtIOMeisaiInf _hikakuMotoInf;
        /// <summary>
        /// Lower and Upper are two separate slots of the same UdtIOMeisaiTekiyo type. Neither
        /// setter reads, copies or checks the other.
        /// </summary>
        private UdtIOMeisaiTekiyo _hikakuMotoTekiyoLower;
        private UdtIOMeisaiTekiyo _hikakuMotoTekiyoUpper;
        /// <summary>
        /// Nullable, so null is a separate state from every number, 0 included. Being long, it also
        /// accepts values beyond the int range.
        /// </summary>
        private long? _kanriNo;
        private string _kanriRowType;
        private Dictionary<int, VmSplitValue> _keihikomiKg;
        private string _keihikomiKgTotal;
        private Dictionary<int, VmSplitValue> _kiboKg;
        private string _kiboKgTotal;
        /// <summary>
        /// NotInput1 to NotInput5 are five independent strings with identical setters. They are not
        /// indexed, so code that walks them has to name each property in turn.
        /// </summary>
        private string _notInput1;
        private string _notInput2;
        private string _notInput3;
        private string _notInput4;
        private string _notInput5;
        private string _saiyoGyoshaName;
        private Dictionary<int, VmSplitValue> _sateiKingaku;
        /// <summary>
        /// The only total typed as a number, decimal?. A total never set reads null, while a total
        /// set to 0 reads 0m, so the two cases stay apart.
        /// </summary>
        private decimal? _sateiKingakuTotal;

        /// <summary>
        /// 列ID (列パターンの COL_ID と比べる値)
        /// </summary>
        public enum COL_ID
        {
            // No file shows its value: numbered in order.
            PAT_HIKI_TN_KEI = 0,
        }

        /// <summary>
        /// 業者Detail
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtIOMeisaiDetail> GyoshaDetail
        {
            get { return this._gyoshaDetail; }
            set { this._gyoshaDetail = value; this.OnPropertyChanged(nameof(GyoshaDetail)); }
        }

        /// <summary>
        /// 業者Kg
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> GyoshaKg
        {
            get { return this._gyoshaKg; }
            set { this._gyoshaKg = value; this.OnPropertyChanged(nameof(GyoshaKg)); }
        }

        /// <summary>
        /// 業者KgTotal
        /// </summary>
        [DataMember]
        public string GyoshaKgTotal
        {
            get { return this._gyoshaKgTotal; }
            set { this._gyoshaKgTotal = value; this.OnPropertyChanged(nameof(GyoshaKgTotal)); }
        }

        /// <summary>
        /// 業者名称
        /// </summary>
        [DataMember]
        public string GyoshaName
        {
            get { return this._gyoshaName; }
            set { this._gyoshaName = value; this.OnPropertyChanged(nameof(GyoshaName)); }
        }

        /// <summary>
        /// 業者Tei一覧
        /// </summary>
        [DataMember]
        public string GyoshaTeiList
        {
            get { return this._gyoshaTeiList; }
            set { this._gyoshaTeiList = value; this.OnPropertyChanged(nameof(GyoshaTeiList)); }
        }

        /// <summary>
        /// HikakuMotoDALRIVO備考
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDALRIVOBiko HikakuMotoDALRIVOBiko
        {
            get { return this._hikakuMotoDALRIVOBiko; }
            set { this._hikakuMotoDALRIVOBiko = value; this.OnPropertyChanged(nameof(HikakuMotoDALRIVOBiko)); }
        }

        /// <summary>
        /// HikakuMotoDetail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail HikakuMotoDetail
        {
            get { return this._hikakuMotoDetail; }
            set { this._hikakuMotoDetail = value; this.OnPropertyChanged(nameof(HikakuMotoDetail)); }
        }

        /// <summary>
        /// HikakuMotoInf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf HikakuMotoInf
        {
            get { return this._hikakuMotoInf; }
            set { this._hikakuMotoInf = value; this.OnPropertyChanged(nameof(HikakuMotoInf)); }
        }

        /// <summary>
        /// HikakuMoto摘要Lower
        /// </summary>
        [DataMember]
        public UdtIOMeisaiTekiyo HikakuMotoTekiyoLower
        {
            get { return this._hikakuMotoTekiyoLower; }
            set { this._hikakuMotoTekiyoLower = value; this.OnPropertyChanged(nameof(HikakuMotoTekiyoLower)); }
        }

        /// <summary>
        /// HikakuMoto摘要Upper
        /// </summary>
        [DataMember]
        public UdtIOMeisaiTekiyo HikakuMotoTekiyoUpper
        {
            get { return this._hikakuMotoTekiyoUpper; }
            set { this._hikakuMotoTekiyoUpper = value; this.OnPropertyChanged(nameof(HikakuMotoTekiyoUpper)); }
        }

        /// <summary>
        /// 管理No
        /// </summary>
        [DataMember]
        public long? KanriNo
        {
            get { return this._kanriNo; }
            // Accepts null or any long. No range check runs before the field is written.
            set { this._kanriNo = value; this.OnPropertyChanged(nameof(KanriNo)); }
        }

        /// <summary>
        /// 管理行タイプ
        /// </summary>
        [DataMember]
        public string KanriRowType
        {
            get { return this._kanriRowType; }
            // Stored as given. The setter does not compare it with KanriNo or any other member.
            set { this._kanriRowType = value; this.OnPropertyChanged(nameof(KanriRowType)); }
        }

        /// <summary>
        /// KeihikomiKg
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> KeihikomiKg
        {
            get { return this._keihikomiKg; }
            set { this._keihikomiKg = value; this.OnPropertyChanged(nameof(KeihikomiKg)); }
        }

        /// <summary>
        /// KeihikomiKgTotal
        /// </summary>
        [DataMember]
        public string KeihikomiKgTotal
        {
            get { return this._keihikomiKgTotal; }
            set { this._keihikomiKgTotal = value; this.OnPropertyChanged(nameof(KeihikomiKgTotal)); }
        }

        /// <summary>
        /// KiboKg
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> KiboKg
        {
            get { return this._kiboKg; }
            set { this._kiboKg = value; this.OnPropertyChanged(nameof(KiboKg)); }
        }

        /// <summary>
        /// KiboKgTotal
        /// </summary>
        [DataMember]
        public string KiboKgTotal
        {
            get { return this._kiboKgTotal; }
            set { this._kiboKgTotal = value; this.OnPropertyChanged(nameof(KiboKgTotal)); }
        }

        /// <summary>
        /// NotInput1
        /// </summary>
        [DataMember]
        public string NotInput1
        {
            get { return this._notInput1; }
            set { this._notInput1 = value; this.OnPropertyChanged(nameof(NotInput1)); }
        }

        /// <summary>
        /// NotInput2
        /// </summary>
        [DataMember]
        public string NotInput2
        {
            get { return this._notInput2; }
            set { this._notInput2 = value; this.OnPropertyChanged(nameof(NotInput2)); }
        }

        /// <summary>
        /// NotInput3
        /// </summary>
        [DataMember]
        public string NotInput3
        {
            get { return this._notInput3; }
            set { this._notInput3 = value; this.OnPropertyChanged(nameof(NotInput3)); }
        }

        /// <summary>
        /// NotInput4
        /// </summary>
        [DataMember]
        public string NotInput4
        {
            get { return this._notInput4; }
            set { this._notInput4 = value; this.OnPropertyChanged(nameof(NotInput4)); }
        }

        /// <summary>
        /// NotInput5
        /// </summary>
        [DataMember]
        public string NotInput5
        {
            get { return this._notInput5; }
            set { this._notInput5 = value; this.OnPropertyChanged(nameof(NotInput5)); }
        }

        /// <summary>
        /// Saiyo業者名称
        /// </summary>
        [DataMember]
        public string SaiyoGyoshaName
        {
            get { return this._saiyoGyoshaName; }
            set { this._saiyoGyoshaName = value; this.OnPropertyChanged(nameof(SaiyoGyoshaName)); }
        }

        /// <summary>
        /// Satei金額
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> SateiKingaku
        {
            get { return this._sateiKingaku; }
            // Assigning a new dictionary calls OnPropertyChanged for SateiKingaku only.
            // SateiKingakuTotal keeps its old value until its own setter runs, so code that
            // replaces or edits these amounts has to set the total as well.
            set { this._sateiKingaku = value; this.OnPropertyChanged(nameof(SateiKingaku)); }
        }

        /// <summary>
        /// Satei金額Total
        /// </summary>
        [DataMember]
        public decimal? SateiKingakuTotal
        {
            get { return this._sateiKingakuTotal; }
            // Passes SateiKingakuTotal to OnPropertyChanged even when the new value equals the old
            // one, since the setter does no comparison.
            set { this._sateiKingakuTotal = value; this.OnPropertyChanged(nameof(SateiKingakuTotal)); }
        }
    }
}
