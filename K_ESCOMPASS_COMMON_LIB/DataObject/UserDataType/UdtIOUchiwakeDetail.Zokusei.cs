using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOUchiwakeDetail
    {
        /// <summary>
        /// 内訳属性区分（材料・労務など）
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_ZOKUSEI_KBN { get { return this._uchiwake_zokusei_kbn; } set { if (value != this._uchiwake_zokusei_kbn) { this._uchiwake_zokusei_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_ZOKUSEI_KBN)); } } } private int? _uchiwake_zokusei_kbn;
    }
}
