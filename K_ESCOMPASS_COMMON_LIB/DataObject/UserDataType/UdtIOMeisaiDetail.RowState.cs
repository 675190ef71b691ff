using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOMeisaiDetail
    {
        /// <summary>
        /// ランク名称
        /// </summary>
        [DataMember]
        public string RANK_NM { get { return this._rank_nm; } set { if (value != this._rank_nm) { this._rank_nm = value; this.OnPropertyChanged(nameof(RANK_NM)); } } } private string _rank_nm;

        /// <summary>
        /// 明細単価の状態名称
        /// </summary>
        [DataMember]
        public string MEISAI_TN_STATE_NM { get { return this._meisai_tn_state_nm; } set { if (value != this._meisai_tn_state_nm) { this._meisai_tn_state_nm = value; this.OnPropertyChanged(nameof(MEISAI_TN_STATE_NM)); } } } private string _meisai_tn_state_nm;

        /// <summary>
        /// 明細数量の状態名称
        /// </summary>
        [DataMember]
        public string MEISAI_SU_STATE_NM { get { return this._meisai_su_state_nm; } set { if (value != this._meisai_su_state_nm) { this._meisai_su_state_nm = value; this.OnPropertyChanged(nameof(MEISAI_SU_STATE_NM)); } } } private string _meisai_su_state_nm;

        /// <summary>
        /// 明細メモ1
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO1_TXT { get { return this._meisai_memo1_txt; } set { if (value != this._meisai_memo1_txt) { this._meisai_memo1_txt = value; this.OnPropertyChanged(nameof(MEISAI_MEMO1_TXT)); } } } private string _meisai_memo1_txt;

        /// <summary>
        /// 明細メモ2
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO2_TXT { get { return this._meisai_memo2_txt; } set { if (value != this._meisai_memo2_txt) { this._meisai_memo2_txt = value; this.OnPropertyChanged(nameof(MEISAI_MEMO2_TXT)); } } } private string _meisai_memo2_txt;

        /// <summary>
        /// 明細メモ3
        /// </summary>
        [DataMember]
        public string MEISAI_MEMO3_TXT { get { return this._meisai_memo3_txt; } set { if (value != this._meisai_memo3_txt) { this._meisai_memo3_txt = value; this.OnPropertyChanged(nameof(MEISAI_MEMO3_TXT)); } } } private string _meisai_memo3_txt;

        /// <summary>
        /// 実績監視区分
        /// </summary>
        [DataMember]
        public int? JISSEKI_KANSHI_KBN { get { return this._jisseki_kanshi_kbn; } set { if (value != this._jisseki_kanshi_kbn) { this._jisseki_kanshi_kbn = value; this.OnPropertyChanged(nameof(JISSEKI_KANSHI_KBN)); } } } private int? _jisseki_kanshi_kbn;
    }
}
