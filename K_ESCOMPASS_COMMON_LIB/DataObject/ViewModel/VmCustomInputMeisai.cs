/*
 * Holds one detail row for custom input: text values for Suryo, Tanka, SekeiSuryo, BunboTaniSu,
 * Bugakari, Teika and KijunTanka, each with a Keisanshiki formula string and a set of flags, plus
 * the row's UdtIOMeisaiDetail and UdtIOMeisaiInf. Every property is a backing field whose setter
 * stores the value and raises OnPropertyChanged. The Set* methods are the code-side way to fill a
 * value: each first sets the matching EventCancel flag to true and only then writes the value.
 * Decimals are turned into display text by FormatValue, and formulas are stored as given. Nothing
 * in this class sets a flag back to false.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CustomInput明細 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCustomInputMeisai : KViewModelBase
    {
        private string _bugakari;
        /// <summary>
        /// Each value and each formula has its own EventCancel flag. The Set* methods raise it
        /// before writing, so the value's change notification is raised with the flag already true.
        /// </summary>
        private bool _bugakariEventCancelFlg;
        private string _bugakariKeisanshiki;
        private bool _bugakarikeisanshikiEventCancelFlg;
        private string _bunboTaniSu;
        /// <summary>
        /// The DigitCancel flags, like the Align flags, change only through their own properties;
        /// no method in this class reads or writes them.
        /// </summary>
        private bool _bunboTaniSuDigitCancelFlg;
        private bool _bunboTaniSuEventCancelFlg;
        private string _kijunTanka;
        private bool _kijunTankaEventCancelFlg;
        private string _kijunTankaKeisanshiki;
        private bool _kijunTankaKeisanshikiEventCancelFlg;
        /// <summary>
        /// Held as assigned. Setting Tanka does not write into MeisaiDetail, and setting
        /// MeisaiDetail does not refresh Tanka.
        /// </summary>
        private UdtIOMeisaiDetail _meisaiDetail;
        /// <summary>
        /// MeisaiInf is only stored and notified; no method here reads it.
        /// </summary>
        private UdtIOMeisaiInf _meisaiInf;
        private string _sekeiSuryo;
        private bool _sekeiSuryoDigitCancelFlg;
        private bool _sekeiSuryoEventCancelFlg;
        private string _sekeiSuryoKeisanshiki;
        private bool _sekeiSuryoKeisanshikiEventCancelFlg;
        /// <summary>
        /// Values are kept as display text, not numbers, so a formatted value such as "1,234.50" is
        /// what listeners see, and any numeric use must parse it back.
        /// </summary>
        private string _suryo;
        /// <summary>
        /// SuryoAlignFlg and TankaAlignFlg exist only for Suryo and Tanka; they are plain stored
        /// booleans with no logic here.
        /// </summary>
        private bool _suryoAlignFlg;
        private bool _suryoDigitCancelFlg;
        private bool _suryoEventCancelFlg;
        private string _suryoKeisanshiki;
        private bool _suryoKeisanshikiEventCancelFlg;
        private string _tanka;
        private bool _tankaAlignFlg;
        private bool _tankaDigitCancelFlg;
        private bool _tankaEventCancelFlg;
        private string _tankaKeisanshiki;
        private bool _tankaKeisanshikiEventCancelFlg;
        private string _teika;
        private bool _teikaEventCancelFlg;
        private string _teikaKeisanshiki;
        private bool _teikaKeisanshikiEventCancelFlg;

        /// <summary>
        /// Bugakari
        /// </summary>
        [DataMember]
        public string Bugakari
        {
            get { return this._bugakari; }
            // Raises the notification on every assignment, even for an unchanged value, because
            // nothing is compared first. DataContractSerializer fills DataMember properties
            // through these setters, so deserializing a row also raises one notification per
            // member.
            set { this._bugakari = value; this.OnPropertyChanged(nameof(Bugakari)); }
        }

        /// <summary>
        /// BugakariEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BugakariEventCancelFlg
        {
            get { return this._bugakariEventCancelFlg; }
            set { this._bugakariEventCancelFlg = value; this.OnPropertyChanged(nameof(BugakariEventCancelFlg)); }
        }

        /// <summary>
        /// BugakariKeisanshiki
        /// </summary>
        [DataMember]
        public string BugakariKeisanshiki
        {
            get { return this._bugakariKeisanshiki; }
            set { this._bugakariKeisanshiki = value; this.OnPropertyChanged(nameof(BugakariKeisanshiki)); }
        }

        /// <summary>
        /// BugakarikeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BugakarikeisanshikiEventCancelFlg
        {
            get { return this._bugakarikeisanshikiEventCancelFlg; }
            // Spelled with a lower-case k, unlike BugakariKeisanshiki. This is the flag
            // SetBugakariKeisanshiki raises, and the spelling is also its serialized member name.
            set { this._bugakarikeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(BugakarikeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// Bunbo単位Su
        /// </summary>
        [DataMember]
        public string BunboTaniSu
        {
            get { return this._bunboTaniSu; }
            set { this._bunboTaniSu = value; this.OnPropertyChanged(nameof(BunboTaniSu)); }
        }

        /// <summary>
        /// Bunbo単位SuDigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool BunboTaniSuDigitCancelFlg
        {
            get { return this._bunboTaniSuDigitCancelFlg; }
            set { this._bunboTaniSuDigitCancelFlg = value; this.OnPropertyChanged(nameof(BunboTaniSuDigitCancelFlg)); }
        }

        /// <summary>
        /// Bunbo単位SuEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool BunboTaniSuEventCancelFlg
        {
            get { return this._bunboTaniSuEventCancelFlg; }
            set { this._bunboTaniSuEventCancelFlg = value; this.OnPropertyChanged(nameof(BunboTaniSuEventCancelFlg)); }
        }

        /// <summary>
        /// Kijun単価
        /// </summary>
        [DataMember]
        public string KijunTanka
        {
            get { return this._kijunTanka; }
            set { this._kijunTanka = value; this.OnPropertyChanged(nameof(KijunTanka)); }
        }

        /// <summary>
        /// Kijun単価EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool KijunTankaEventCancelFlg
        {
            get { return this._kijunTankaEventCancelFlg; }
            set { this._kijunTankaEventCancelFlg = value; this.OnPropertyChanged(nameof(KijunTankaEventCancelFlg)); }
        }

        /// <summary>
        /// Kijun単価Keisanshiki
        /// </summary>
        [DataMember]
        public string KijunTankaKeisanshiki
        {
            get { return this._kijunTankaKeisanshiki; }
            set { this._kijunTankaKeisanshiki = value; this.OnPropertyChanged(nameof(KijunTankaKeisanshiki)); }
        }

        /// <summary>
        /// Kijun単価KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool KijunTankaKeisanshikiEventCancelFlg
        {
            get { return this._kijunTankaKeisanshikiEventCancelFlg; }
            set { this._kijunTankaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(KijunTankaKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail MeisaiDetail
        {
            get { return this._meisaiDetail; }
            // Raised on every assignment, including assigning the same instance again.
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
        /// Sekei数量
        /// </summary>
        [DataMember]
        public string SekeiSuryo
        {
            get { return this._sekeiSuryo; }
            set { this._sekeiSuryo = value; this.OnPropertyChanged(nameof(SekeiSuryo)); }
        }

        /// <summary>
        /// Sekei数量DigitCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoDigitCancelFlg
        {
            get { return this._sekeiSuryoDigitCancelFlg; }
            set { this._sekeiSuryoDigitCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoDigitCancelFlg)); }
        }

        /// <summary>
        /// Sekei数量EventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoEventCancelFlg
        {
            get { return this._sekeiSuryoEventCancelFlg; }
            set { this._sekeiSuryoEventCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoEventCancelFlg)); }
        }

        /// <summary>
        /// Sekei数量Keisanshiki
        /// </summary>
        [DataMember]
        public string SekeiSuryoKeisanshiki
        {
            get { return this._sekeiSuryoKeisanshiki; }
            set { this._sekeiSuryoKeisanshiki = value; this.OnPropertyChanged(nameof(SekeiSuryoKeisanshiki)); }
        }

        /// <summary>
        /// Sekei数量KeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool SekeiSuryoKeisanshikiEventCancelFlg
        {
            get { return this._sekeiSuryoKeisanshikiEventCancelFlg; }
            set { this._sekeiSuryoKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(SekeiSuryoKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public string Suryo
        {
            get { return this._suryo; }
            // A direct write to Suryo leaves SuryoEventCancelFlg as it was; only SetSuryo raises
            // that flag.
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
            // Set to true by SetTanka, and so also by SetTankaByDetail, which calls it.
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
        /// Teika
        /// </summary>
        [DataMember]
        public string Teika
        {
            get { return this._teika; }
            set { this._teika = value; this.OnPropertyChanged(nameof(Teika)); }
        }

        /// <summary>
        /// TeikaEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TeikaEventCancelFlg
        {
            get { return this._teikaEventCancelFlg; }
            set { this._teikaEventCancelFlg = value; this.OnPropertyChanged(nameof(TeikaEventCancelFlg)); }
        }

        /// <summary>
        /// TeikaKeisanshiki
        /// </summary>
        [DataMember]
        public string TeikaKeisanshiki
        {
            get { return this._teikaKeisanshiki; }
            set { this._teikaKeisanshiki = value; this.OnPropertyChanged(nameof(TeikaKeisanshiki)); }
        }

        /// <summary>
        /// TeikaKeisanshikiEventCancelフラグ
        /// </summary>
        [DataMember]
        public bool TeikaKeisanshikiEventCancelFlg
        {
            get { return this._teikaKeisanshikiEventCancelFlg; }
            set { this._teikaKeisanshikiEventCancelFlg = value; this.OnPropertyChanged(nameof(TeikaKeisanshikiEventCancelFlg)); }
        }

        /// <summary>
        /// 数量を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetSuryo(decimal? value, int? shosuKeta)
        {
            // Flag first, then value: the Suryo notification is raised while SuryoEventCancelFlg
            // is already true. Swapping these lines would notify with the flag still at its
            // previous value. The flag stays true after the call.
            this.SuryoEventCancelFlg = true;
            // For value 12.5 and shosuKeta 3, Suryo becomes "12.500". For a null value Suryo
            // becomes null, whatever shosuKeta is.
            this.Suryo = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 単価を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetTanka(decimal? value, int? shosuKeta)
        {
            // Same order as SetSuryo: TankaEventCancelFlg is true before the Tanka notification is
            // raised.
            this.TankaEventCancelFlg = true;
            // For value 1500 and shosuKeta 0, Tanka becomes "1,500" under a culture that groups
            // thousands with commas.
            this.Tanka = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 設計数量を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetSekeiSuryo(decimal? value, int? shosuKeta)
        {
            // SekeiSuryoEventCancelFlg is set before SekeiSuryo is written, for the same reason as
            // in SetSuryo.
            this.SekeiSuryoEventCancelFlg = true;
            this.SekeiSuryo = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 分母単位数を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="shosuKeta">小数桁数</param>
        public void SetBunboTaniSu(decimal? value, int? shosuKeta)
        {
            this.BunboTaniSuEventCancelFlg = true;
            // For value 0.5 and shosuKeta 2, BunboTaniSu becomes "0.50".
            this.BunboTaniSu = FormatValue(value, shosuKeta);
        }

        /// <summary>
        /// 歩掛を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        public void SetBugakari(decimal? value)
        {
            // Bugakari, Teika and KijunTanka take no digit count, so they always go through the
            // unformatted branch of FormatValue.
            this.BugakariEventCancelFlg = true;
            // With no digit count the decimal's own scale is kept, with no group separator: 0.250
            // gives "0.250" and 12345 gives "12345", the decimal mark following the current
            // culture.
            this.Bugakari = FormatValue(value, null);
        }

        /// <summary>
        /// 定価を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        public void SetTeika(decimal? value)
        {
            this.TeikaEventCancelFlg = true;
            // Same as SetBugakari: TeikaEventCancelFlg is set first, then Teika is written as
            // plain decimal text.
            this.Teika = FormatValue(value, null);
        }

        /// <summary>
        /// 基準単価を表示用の文字列で設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">値</param>
        public void SetKijunTanka(decimal? value)
        {
            this.KijunTankaEventCancelFlg = true;
            // KijunTankaEventCancelFlg is raised before KijunTanka, so its notification is raised
            // with the flag already set.
            this.KijunTanka = FormatValue(value, null);
        }

        /// <summary>
        /// 数量計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetSuryoKeisanshiki(string value)
        {
            this.SuryoKeisanshikiEventCancelFlg = true;
            // The formula text is stored verbatim, neither parsed nor checked; null or empty text
            // is stored as is.
            this.SuryoKeisanshiki = value;
        }

        /// <summary>
        /// 単価計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetTankaKeisanshiki(string value)
        {
            this.TankaKeisanshikiEventCancelFlg = true;
            // Same pattern for the Tanka formula; it touches neither Tanka itself nor
            // TankaEventCancelFlg.
            this.TankaKeisanshiki = value;
        }

        /// <summary>
        /// 設計数量計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetSekeiSuryoKeisanshiki(string value)
        {
            this.SekeiSuryoKeisanshikiEventCancelFlg = true;
            // Only the formula and its own flag change; SekeiSuryo is left as it was.
            this.SekeiSuryoKeisanshiki = value;
        }

        /// <summary>
        /// 歩掛計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetBugakariKeisanshiki(string value)
        {
            // The flag for this formula is the lower-case-k BugakarikeisanshikiEventCancelFlg.
            this.BugakarikeisanshikiEventCancelFlg = true;
            this.BugakariKeisanshiki = value;
        }

        /// <summary>
        /// 定価計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetTeikaKeisanshiki(string value)
        {
            this.TeikaKeisanshikiEventCancelFlg = true;
            // Sets TeikaKeisanshikiEventCancelFlg, not TeikaEventCancelFlg, so TeikaEventCancelFlg
            // keeps its previous value.
            this.TeikaKeisanshiki = value;
        }

        /// <summary>
        /// 基準単価計算式を設定します。変更通知による入力処理は行いません。
        /// </summary>
        /// <param name="value">計算式</param>
        public void SetKijunTankaKeisanshiki(string value)
        {
            this.KijunTankaKeisanshikiEventCancelFlg = true;
            // Formula flags and value flags are separate, so setting this formula leaves
            // KijunTankaEventCancelFlg unchanged.
            this.KijunTankaKeisanshiki = value;
        }

        /// <summary>
        /// 明細の単価と小数桁数から単価を設定します。
        /// </summary>
        /// <param name="detail">明細</param>
        public void SetTankaByDetail(UdtIOMeisaiDetail detail)
        {
            // If detail is a null reference, reading MEISAI_TN throws a NullReferenceException.
            // Only Tanka and TankaEventCancelFlg change. MeisaiDetail is not assigned, so the
            // passed detail and MeisaiDetail may be different objects. Formatting follows
            // SetTanka, with the detail's MEISAI_TN_SHOSU_KETA as the digit count.
            this.SetTanka(detail.MEISAI_TN, detail.MEISAI_TN_SHOSU_KETA);
        }

        /// <summary>
        /// 値を表示用の文字列にします。小数桁数の指定が無い時は値のままです。
        /// </summary>
        private static string FormatValue(decimal? value, int? shosuKeta)
        {
            // A null value gives null text, and the digit count is then ignored.
            if (!value.HasValue)
            {
                return null;
            }
            // With a digit count, the "N" format rounds to that many places and adds group
            // separators from the current culture: 1234.567 with 2 becomes "1,234.57" under en-US
            // or ja-JP. Without one, ToString() keeps every stored digit and uses no separators.
            return shosuKeta.HasValue ? value.Value.ToString("N" + shosuKeta.Value) : value.Value.ToString();
        }
    }
}
