using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OutputGraph (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmOutputGraph : KViewModelBase
    {
        private bool _buken_chack;
        private object _buken_nm_1;
        private int? _buken_no;
        private decimal? _nobeyuka_menseki;
        private bool? _oya_buken_flg;

        /// <summary>
        /// 物件CHACK
        /// </summary>
        [DataMember]
        public bool BUKEN_CHACK
        {
            get { return this._buken_chack; }
            set { this._buken_chack = value; this.OnPropertyChanged(nameof(BUKEN_CHACK)); }
        }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public object BUKEN_NM_1
        {
            get { return this._buken_nm_1; }
            set { this._buken_nm_1 = value; this.OnPropertyChanged(nameof(BUKEN_NM_1)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._buken_no; }
            set { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI
        {
            get { return this._nobeyuka_menseki; }
            set { this._nobeyuka_menseki = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); }
        }

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public bool? OYA_BUKEN_FLG
        {
            get { return this._oya_buken_flg; }
            set { this._oya_buken_flg = value; this.OnPropertyChanged(nameof(OYA_BUKEN_FLG)); }
        }
    }
}
