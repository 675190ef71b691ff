using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳明細SearchMoji
    /// </summary>
    [DataContract]
    public partial class UdtUchiwakeMeisaiSearchMoji : KUserDataTypeBase
    {
        /// <summary>
        /// ANDOR
        /// </summary>
        [DataMember]
        public string AND_OR { get { return this._and_or; } set { if (value != this._and_or) { this._and_or = value; this.OnPropertyChanged(nameof(AND_OR)); } } } private string _and_or;

        /// <summary>
        /// CHIKANモード
        /// </summary>
        [DataMember]
        public int CHIKAN_MODE { get { return this._chikan_mode; } set { if (value != this._chikan_mode) { this._chikan_mode = value; this.OnPropertyChanged(nameof(CHIKAN_MODE)); } } } private int _chikan_mode;

        /// <summary>
        /// DAISHOKUBETSU
        /// </summary>
        [DataMember]
        public int? DAI_SHO_KUBETSU { get { return this._dai_sho_kubetsu; } set { if (value != this._dai_sho_kubetsu) { this._dai_sho_kubetsu = value; this.OnPropertyChanged(nameof(DAI_SHO_KUBETSU)); } } } private int? _dai_sho_kubetsu;

        /// <summary>
        /// HANZENKUBETSU
        /// </summary>
        [DataMember]
        public int? HAN_ZEN_KUBETSU { get { return this._han_zen_kubetsu; } set { if (value != this._han_zen_kubetsu) { this._han_zen_kubetsu = value; this.OnPropertyChanged(nameof(HAN_ZEN_KUBETSU)); } } } private int? _han_zen_kubetsu;

        /// <summary>
        /// INPUTMOJI
        /// </summary>
        [DataMember]
        public string INPUT_MOJI { get { return this._input_moji; } set { if (value != this._input_moji) { this._input_moji = value; this.OnPropertyChanged(nameof(INPUT_MOJI)); } } } private string _input_moji;

        /// <summary>
        /// JOKENモード
        /// </summary>
        [DataMember]
        public string JOKEN_MODE { get { return this._joken_mode; } set { if (value != this._joken_mode) { this._joken_mode = value; this.OnPropertyChanged(nameof(JOKEN_MODE)); } } } private string _joken_mode;

        /// <summary>
        /// TAISHOEIJI
        /// </summary>
        [DataMember]
        public int TAISHO_EIJI { get { return this._taisho_eiji; } set { if (value != this._taisho_eiji) { this._taisho_eiji = value; this.OnPropertyChanged(nameof(TAISHO_EIJI)); } } } private int _taisho_eiji;

        /// <summary>
        /// UCHIWAKEMEISAIKENSAKU区分
        /// </summary>
        [DataMember]
        public int UCHIWAKEMEISAI_KENSAKU_KBN { get { return this._uchiwakemeisai_kensaku_kbn; } set { if (value != this._uchiwakemeisai_kensaku_kbn) { this._uchiwakemeisai_kensaku_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKEMEISAI_KENSAKU_KBN)); } } } private int _uchiwakemeisai_kensaku_kbn;
    }
}
