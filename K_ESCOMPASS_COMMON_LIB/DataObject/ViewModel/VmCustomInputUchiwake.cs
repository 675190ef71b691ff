/*
 * Holds one breakdown row for custom input: Suryo and Tanka as display text, each with a
 * Keisanshiki formula and EventCancel, DigitCancel and Align flags, plus the row's
 * UdtIOUchiwakeDetail and UdtIOUchiwakeInf. Setters store the value and raise OnPropertyChanged.
 * The Set* methods raise the matching EventCancel flag before writing the value. They turn
 * decimals into text through FormatValue and store formulas unchanged, and no method here clears a
 * flag. The Suryo and Tanka handling matches VmCustomInputMeisai, but with its own copy of
 * FormatValue, so a formatting change has to be made in both classes.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CustomInput内訳 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCustomInputUchiwake : KViewModelBase
    {
        private string _suryo;
        /// <summary>
        /// The Align and DigitCancel flags are plain stored booleans; no method here touches them.
        /// </summary>
        private bool _suryoAlignFlg;
        private bool _suryoDigitCancelFlg;
        /// <summary>
        /// Raised by SetSuryo before Suryo is written, and never reset by this class.
        /// </summary>
        private bool _suryoEventCancelFlg;
        private string _suryoKeisanshiki;
        private bool _suryoKeisanshikiEventCancelFlg;
        private string _tanka;
        private bool _tankaAlignFlg;
        private bool _tankaDigitCancelFlg;
        private bool _tankaEventCancelFlg;
        private string _tankaKeisanshiki;
        private bool _tankaKeisanshikiEventCancelFlg;
        /// <summary>
        /// Stored as assigned; SetSuryo and SetTanka do not write into it.
        /// </summary>
        private UdtIOUchiwakeDetail _uchiwakeDetail;
        /// <summary>
        /// UchiwakeInf is only stored and notified here.
        /// </summary>
        private UdtIOUchiwakeInf _uchiwakeInf;

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public string Suryo
        {
            get { return this._suryo; }
            // Every assignment notifies, unchanged values included. Deserialization through
            // DataContractSerializer runs this setter too.
            set { this._suryo = value; this.OnPropertyChanged(nameof(Suryo)); }
        }

        /// <summary>
        /// 数量Alignフラグ
        /// </summary>
        [DataMember]
        public bool SuryoAlignFlg
        {
            get { return this._suryoAlignFlg; }
            set { this._suryoAlignFlg = value; this.OnPropertyChanged(nameof(SuryoAlignFlg)); }
        }

        /// <summary>
        /// 数量DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoDigitCancelFlg
        {
            get { return this._suryoDigitCancelFlg; }
            set { this._suryoDigitCancelFlg = value; this.OnPropertyChanged(nameof(SuryoDigitCancelFlg)); }
        }

        /// <summary>
        /// 数量EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoEventCancelFlg
        {
            get { return this._suryoEventCancelFlg; }
            set { this._suryoEventCancelFlg = value; this.OnPropertyChanged(nameof(SuryoEventCancelFlg)); }
        }

        /// <summary>
        /// 数量Keisanshiki
        /// </summary>
        [DataMember]
        public string SuryoKeisanshiki
        {
            get { return this._suryoKeisanshiki; }
            set { this._suryoKeisanshiki = value; this.OnPropertyChanged(nameof(SuryoKeisanshiki)); }
        }

        /// <summary>
        /// 数量KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SuryoKeisanshikiEventCancelFlg
        {
            get { return this._suryoKeisanshikiEventCancelFlg; }
            // Raised by SetSuryoKeisanshiki before the formula is written.
            set { this._suryoKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(SuryoKeisanshikiEventCancelFlg)); }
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
        /// 単価Alignフラグ
        /// </summary>
        [DataMember]
        public bool TankaAlignFlg
        {
            get { return this._tankaAlignFlg; }
            set { this._tankaAlignFlg = value; this.OnPropertyChanged(nameof(TankaAlignFlg)); }
        }

        /// <summary>
        /// 単価DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaDigitCancelFlg
        {
            get { return this._tankaDigitCancelFlg; }
            set { this._tankaDigitCancelFlg = value; this.OnPropertyChanged(nameof(TankaDigitCancelFlg)); }
        }

        /// <summary>
        /// 単価EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaEventCancelFlg
        {
            get { return this._tankaEventCancelFlg; }
            set { this._tankaEventCancelFlg = value; this.OnPropertyChanged(nameof(TankaEventCancelFlg)); }
        }

        /// <summary>
        /// 単価Keisanshiki
        /// </summary>
        [DataMember]
        public string TankaKeisanshiki
        {
            get { return this._tankaKeisanshiki; }
            set { this._tankaKeisanshiki = value; this.OnPropertyChanged(nameof(TankaKeisanshiki)); }
        }

        /// <summary>
        /// 単価KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TankaKeisanshikiEventCancelFlg
        {
            get { return this._tankaKeisanshikiEventCancelFlg; }
            set { this._tankaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(TankaKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail UchiwakeDetail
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
        /// 数量を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetSuryo(decimal? value, int? shosuKeta)
        {
            // Order matters: the flag is true before the Suryo notification fires. The reverse
            // order would notify with the old flag value.
            this.SuryoEventCancelFlg = true;
            // For 3 with shosuKeta 2, Suryo becomes "3.00"; a null value leaves Suryo null.
            this.Suryo = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 単価を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetTanka(decimal? value, int? shosuKeta)
        {
            // Same order for Tanka. For 2500 with shosuKeta 0, Tanka becomes "2,500" under
            // comma-grouping cultures.
            this.TankaEventCancelFlg = true;
            this.Tanka = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 数量計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetSuryoKeisanshiki(string value)
        {
            // Only the formula and its flag change; Suryo and SuryoEventCancelFlg keep their
            // values, and the text is not parsed.
            this.SuryoKeisanshikiEventCancelFlg = true;
            this.SuryoKeisanshiki = value;
        }

        /// <summary>
        /// 単価計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetTankaKeisanshiki(string value)
        {
            this.TankaKeisanshikiEventCancelFlg = true;
            // Stores the Tanka formula verbatim, null included.
            this.TankaKeisanshiki = value;
        }

        /// <summary>
        /// 値を表示用の文字列にします。小数桁数の指定が無い時は値のままです。
        /// </summary>
        private static string FormatValue(decimal? value, int? shosuKeta)
        {
            // Null in gives null out, whatever shosuKeta holds.
            if (!value.HasValue)
            {
                return null;
            }
            // "N" rounds to shosuKeta places and adds the current culture's group separators, so
            // 0.126 with 2 gives "0.13". Without shosuKeta the decimal's own scale is kept, so
            // 1.50 stays "1.50".
            return shosuKeta.HasValue ? value.Value.ToString("N" + shosuKeta.Value) : value.Value.ToString();
        }
    }
}
