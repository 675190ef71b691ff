/*
 * Gathers the settings for an Excel import into one bindable, serializable object. Almost every
 * value, Kingaku, Suryo and Tanka included, is a string kept exactly as assigned, with no parsing,
 * trimming or range check, so consumers must handle null and unexpected text themselves. Each
 * setter stores its value first and then calls OnPropertyChanged with the property's name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SetsubiExcelTorikomi設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSetsubiExcelTorikomiSetei : KViewModelBase
    {
        private string _biko;
        private string _daiIchiKaisoNm;
        private string _kamoku;
        private string _kikaku;
        private string _kingaku;
        /// <summary>
        /// The one nullable setting: null means no value was given, which must be told apart from 0
        /// before the number is used.
        /// </summary>
        private int? _meisaiKaishiGyo;
        private string _meisho;
        /// <summary>
        /// Non-nullable enum: until assigned it holds the enum's zero value, and a deserialized
        /// object whose data lacks this member keeps that value, since the DataContract serializer
        /// does not run constructors or field initializers.
        /// </summary>
        private CommonUtility.EFFECTIVE_TYPE _shosu_shori_kbn;
        private string _suryo;
        private string _tani;
        private string _tanka;

        /// <summary>
        /// 備考
        /// </summary>
        [DataMember]
        public string Biko
        {
            // Null and empty are both accepted and stored as they are; no property here
            // substitutes a default for missing text.
            get { return this._biko; }
            set { this._biko = value; this.OnPropertyChanged(nameof(Biko)); }
        }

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
        /// 科目
        /// </summary>
        [DataMember]
        public string Kamoku
        {
            get { return this._kamoku; }
            set { this._kamoku = value; this.OnPropertyChanged(nameof(Kamoku)); }
        }

        /// <summary>
        /// 規格
        /// </summary>
        [DataMember]
        public string Kikaku
        {
            get { return this._kikaku; }
            set { this._kikaku = value; this.OnPropertyChanged(nameof(Kikaku)); }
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
        /// 明細KaishiGyo
        /// </summary>
        [DataMember]
        public int? MeisaiKaishiGyo
        {
            get { return this._meisaiKaishiGyo; }
            // Negative or zero values are stored unchanged; the setter performs no range check.
            set { this._meisaiKaishiGyo = value; this.OnPropertyChanged(nameof(MeisaiKaishiGyo)); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Meisho
        {
            get { return this._meisho; }
            set { this._meisho = value; this.OnPropertyChanged(nameof(Meisho)); }
        }

        /// <summary>
        /// SHOSUSHORI区分
        /// </summary>
        [DataMember]
        public CommonUtility.EFFECTIVE_TYPE SHOSU_SHORI_KBN
        {
            get { return this._shosu_shori_kbn; }
            // nameof gives the upper-case property name SHOSU_SHORI_KBN, which is what listeners
            // receive, not the field name _shosu_shori_kbn.
            set { this._shosu_shori_kbn = value; this.OnPropertyChanged(nameof(SHOSU_SHORI_KBN)); }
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
        /// 単価
        /// </summary>
        [DataMember]
        public string Tanka
        {
            get { return this._tanka; }
            set { this._tanka = value; this.OnPropertyChanged(nameof(Tanka)); }
        }
    }
}
