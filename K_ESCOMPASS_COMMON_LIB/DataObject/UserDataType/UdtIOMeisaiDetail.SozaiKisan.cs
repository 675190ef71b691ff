using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtIOMeisaiDetail
    {
        /// <summary>
        /// 品番コード
        /// </summary>
        [DataMember]
        public string HINBAN_CD { get { return this._hinban_cd; } set { if (value != this._hinban_cd) { this._hinban_cd = value; this.OnPropertyChanged(nameof(HINBAN_CD)); } } } private string _hinban_cd;

        /// <summary>
        /// 次工程（"L" の明細が素材の基数の対象）
        /// </summary>
        [DataMember]
        public string NEXT_KOUTEI_TEXT { get { return this._next_koutei_text; } set { if (value != this._next_koutei_text) { this._next_koutei_text = value; this.OnPropertyChanged(nameof(NEXT_KOUTEI_TEXT)); } } } private string _next_koutei_text;

        /// <summary>
        /// 素材数量の基数
        /// </summary>
        [DataMember]
        public decimal? SOZAI_SURYO_KISAN { get { return this._sozai_suryo_kisan; } set { if (value != this._sozai_suryo_kisan) { this._sozai_suryo_kisan = value; this.OnPropertyChanged(nameof(SOZAI_SURYO_KISAN)); } } } private decimal? _sozai_suryo_kisan;

        /// <summary>
        /// 素材小数の基数
        /// </summary>
        [DataMember]
        public decimal? SHOSU_KISAN { get { return this._shosu_kisan; } set { if (value != this._shosu_kisan) { this._shosu_kisan = value; this.OnPropertyChanged(nameof(SHOSU_KISAN)); } } } private decimal? _shosu_kisan;
    }
}
