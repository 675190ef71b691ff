using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOMeisaiInf
    {
        /// <summary>
        /// 明細基本の状態名称
        /// </summary>
        [DataMember]
        public string MEISAI_KIHON_STATE_NM { get { return this._meisai_kihon_state_nm; } set { if (value != this._meisai_kihon_state_nm) { this._meisai_kihon_state_nm = value; this.OnPropertyChanged(nameof(MEISAI_KIHON_STATE_NM)); } } } private string _meisai_kihon_state_nm;
    }
}
