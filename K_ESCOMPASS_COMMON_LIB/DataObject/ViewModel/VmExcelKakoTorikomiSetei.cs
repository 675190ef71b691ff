/*
 * Holds one set of settings: the names DaiIchiKaisoNm, DaiNiKaisoNm and DaiSanKaisoNm, a sheet
 * given by SheetNm and SheetNo, MeisaiKaishiGyo, the flag ExcelKishuPatternUmu and
 * TORIKOMI_KOSHIN_KBN. Every property is a data member whose setter stores the value and then
 * calls OnPropertyChanged with its own name. Apart from the strings, every value is nullable, so
 * null stays distinct from 0 or false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ExcelKakoTorikomi設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmExcelKakoTorikomiSetei : KViewModelBase
    {
        private string _daiIchiKaisoNm;
        private string _daiNiKaisoNm;
        private string _daiSanKaisoNm;
        /// <summary>
        /// A bool? has three states, so null, meaning nothing given, must be handled apart from
        /// false, for example by testing == true.
        /// </summary>
        private bool? _excelKishuPatternUmu;
        /// <summary>
        /// MeisaiKaishiGyo is int? while SheetNo and TORIKOMI_KOSHIN_KBN are long?; casting long?
        /// to int? keeps null but, unchecked, wraps large values, so 2147483648 becomes
        /// -2147483648.
        /// </summary>
        private int? _meisaiKaishiGyo;
        private string _sheetNm;
        private long? _sheetNo;
        /// <summary>
        /// The upper-case, underscored name is kept; nameof passes it to OnPropertyChanged and it
        /// is also the default serialized member name, so renaming the property changes both.
        /// </summary>
        private long? _torikomi_koshin_kbn;

        /// <summary>
        /// DaiIchiKaiso名称
        /// </summary>
        [DataMember]
        public string DaiIchiKaisoNm
        {
            get { return this._daiIchiKaisoNm; }
            set { this._daiIchiKaisoNm = value; this.OnPropertyChanged(nameof(DaiIchiKaisoNm)); }
        }

        /// <summary>
        /// DaiNiKaiso名称
        /// </summary>
        [DataMember]
        public string DaiNiKaisoNm
        {
            get { return this._daiNiKaisoNm; }
            set { this._daiNiKaisoNm = value; this.OnPropertyChanged(nameof(DaiNiKaisoNm)); }
        }

        /// <summary>
        /// DaiSanKaiso名称
        /// </summary>
        [DataMember]
        public string DaiSanKaisoNm
        {
            get { return this._daiSanKaisoNm; }
            set { this._daiSanKaisoNm = value; this.OnPropertyChanged(nameof(DaiSanKaisoNm)); }
        }

        /// <summary>
        /// ExcelKishuPatternUmu
        /// </summary>
        [DataMember]
        public bool? ExcelKishuPatternUmu
        {
            get { return this._excelKishuPatternUmu; }
            set { this._excelKishuPatternUmu = value; this.OnPropertyChanged(nameof(ExcelKishuPatternUmu)); }
        }

        /// <summary>
        /// 明細KaishiGyo
        /// </summary>
        [DataMember]
        public int? MeisaiKaishiGyo
        {
            get { return this._meisaiKaishiGyo; }
            set { this._meisaiKaishiGyo = value; this.OnPropertyChanged(nameof(MeisaiKaishiGyo)); }
        }

        /// <summary>
        /// Sheet名称
        /// </summary>
        [DataMember]
        public string SheetNm
        {
            get { return this._sheetNm; }
            set { this._sheetNm = value; this.OnPropertyChanged(nameof(SheetNm)); }
        }

        /// <summary>
        /// SheetNo
        /// </summary>
        [DataMember]
        public long? SheetNo
        {
            get { return this._sheetNo; }
            set { this._sheetNo = value; this.OnPropertyChanged(nameof(SheetNo)); }
        }

        /// <summary>
        /// TORIKOMI更新区分
        /// </summary>
        [DataMember]
        public long? TORIKOMI_KOSHIN_KBN
        {
            get { return this._torikomi_koshin_kbn; }
            set { this._torikomi_koshin_kbn = value; this.OnPropertyChanged(nameof(TORIKOMI_KOSHIN_KBN)); }
        }
    }
}
