using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// HachusakiHyoka
    /// </summary>
    [DataContract]
    public partial class UdtHachusakiHyoka : KUserDataTypeBase
    {
        /// <summary>
        /// HACHUSAKIコード
        /// </summary>
        [DataMember]
        public string HACHUSAKI_CD { get { return this._hachusaki_cd; } set { if (value != this._hachusaki_cd) { this._hachusaki_cd = value; this.OnPropertyChanged(nameof(HACHUSAKI_CD)); } } } private string _hachusaki_cd;

        /// <summary>
        /// コメント (C043 binds it)
        /// </summary>
        [DataMember]
        public string COMMENT { get { return this._comment; } set { if (value != this._comment) { this._comment = value; this.OnPropertyChanged(nameof(COMMENT)); } } } private string _comment;

        /// <summary>
        /// HACHUSAKIHYOKANo
        /// </summary>
        [DataMember]
        public long? HACHUSAKI_HYOKA_NO { get { return this._hachusaki_hyoka_no; } set { if (value != this._hachusaki_hyoka_no) { this._hachusaki_hyoka_no = value; this.OnPropertyChanged(nameof(HACHUSAKI_HYOKA_NO)); } } } private long? _hachusaki_hyoka_no;

        /// <summary>
        /// HINSHITSUHYOKA区分
        /// </summary>
        [DataMember]
        public string HINSHITSU_HYOKA_KBN { get { return this._hinshitsu_hyoka_kbn; } set { if (value != this._hinshitsu_hyoka_kbn) { this._hinshitsu_hyoka_kbn = value; this.OnPropertyChanged(nameof(HINSHITSU_HYOKA_KBN)); } } } private string _hinshitsu_hyoka_kbn;

        /// <summary>
        /// KAKAKUHYOKA区分
        /// </summary>
        [DataMember]
        public decimal? KAKAKU_HYOKA_KBN { get { return this._kakaku_hyoka_kbn; } set { if (value != this._kakaku_hyoka_kbn) { this._kakaku_hyoka_kbn = value; this.OnPropertyChanged(nameof(KAKAKU_HYOKA_KBN)); } } } private decimal? _kakaku_hyoka_kbn;

        /// <summary>
        /// SENMONSEIHYOKA区分
        /// </summary>
        [DataMember]
        public string SENMONSEI_HYOKA_KBN { get { return this._senmonsei_hyoka_kbn; } set { if (value != this._senmonsei_hyoka_kbn) { this._senmonsei_hyoka_kbn = value; this.OnPropertyChanged(nameof(SENMONSEI_HYOKA_KBN)); } } } private string _senmonsei_hyoka_kbn;

        /// <summary>
        /// SOGOHYOKA区分
        /// </summary>
        [DataMember]
        public string SOGO_HYOKA_KBN { get { return this._sogo_hyoka_kbn; } set { if (value != this._sogo_hyoka_kbn) { this._sogo_hyoka_kbn = value; this.OnPropertyChanged(nameof(SOGO_HYOKA_KBN)); } } } private string _sogo_hyoka_kbn;

        /// <summary>
        /// TOKUMEIフラグ
        /// </summary>
        [DataMember]
        public bool TOKUMEI_FLG { get { return this._tokumei_flg; } set { if (value != this._tokumei_flg) { this._tokumei_flg = value; this.OnPropertyChanged(nameof(TOKUMEI_FLG)); } } } private bool _tokumei_flg;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;
    }
}
