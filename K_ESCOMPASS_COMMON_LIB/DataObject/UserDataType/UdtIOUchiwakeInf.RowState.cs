using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOUchiwakeInf
    {
        /// <summary>
        /// 内訳基本の状態名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_KIHON_STATE_NM { get { return this._uchiwake_kihon_state_nm; } set { if (value != this._uchiwake_kihon_state_nm) { this._uchiwake_kihon_state_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_KIHON_STATE_NM)); } } } private string _uchiwake_kihon_state_nm;
    }
}
