using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OutputGraph (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmOutputGraph : KViewModelBase
    {
        private string _oYA_BUKEN_FLG;
        private decimal? _nOBEYUKA_MENSEKI;
        private int? _bUKEN_NO;
        private object _bUKEN_NM_1;
        private string _bUKEN_CHACK;

        /// <summary>
        /// 物件CHACK
        /// </summary>
        [DataMember]
        public string BUKEN_CHACK
        {
            get { return this._bUKEN_CHACK; }
            set { this._bUKEN_CHACK = value; this.OnPropertyChanged(nameof(BUKEN_CHACK)); }
        }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public object BUKEN_NM_1
        {
            get { return this._bUKEN_NM_1; }
            set { this._bUKEN_NM_1 = value; this.OnPropertyChanged(nameof(BUKEN_NM_1)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO
        {
            get { return this._bUKEN_NO; }
            set { this._bUKEN_NO = value; this.OnPropertyChanged(nameof(BUKEN_NO)); }
        }

        /// <summary>
        /// NOBEYUKAMENSEKI
        /// </summary>
        [DataMember]
        public decimal? NOBEYUKA_MENSEKI
        {
            get { return this._nOBEYUKA_MENSEKI; }
            set { this._nOBEYUKA_MENSEKI = value; this.OnPropertyChanged(nameof(NOBEYUKA_MENSEKI)); }
        }

        /// <summary>
        /// 親物件フラグ
        /// </summary>
        [DataMember]
        public string OYA_BUKEN_FLG
        {
            get { return this._oYA_BUKEN_FLG; }
            set { this._oYA_BUKEN_FLG = value; this.OnPropertyChanged(nameof(OYA_BUKEN_FLG)); }
        }
    }
}
