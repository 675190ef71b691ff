/*
 * Holds the state of a search form as three free-text strings and five boolean switches. Each is
 * exposed as a data-contract property whose setter stores the new value and then calls
 * OnPropertyChanged with that property's name. Nothing here validates the strings or relates them
 * to one another or to the switches. How they combine into a query is decided by whatever reads
 * this object.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 部材SearchJyoken (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBuzaiSearchJyoken : KViewModelBase
    {
        /// <summary>
        /// All five flag fields start false and the three string fields start null, since no
        /// constructor or field initializer assigns them.
        /// </summary>
        private bool _allSearchFlg;
        private bool _orSearchFlg;
        private bool _searchComentFlg;
        private bool _searchMeishoFlg;
        private string _searchMoji1;
        private string _searchMoji2;
        private string _searchMoji3;
        private bool _searchTekiyoFlg;

        /// <summary>
        /// AllSearchフラグ
        /// </summary>
        [DataMember]
        public bool AllSearchFlg
        {
            get { return this._allSearchFlg; }
            // The setter stores first and notifies second, so a listener that reads AllSearchFlg
            // during the notification sees the new value. There is no equality check, so assigning
            // the current value still calls OnPropertyChanged.
            set { this._allSearchFlg = value; this.OnPropertyChanged(nameof(AllSearchFlg)); }
        }

        /// <summary>
        /// OrSearchフラグ
        /// </summary>
        [DataMember]
        public bool OrSearchFlg
        {
            get { return this._orSearchFlg; }
            set { this._orSearchFlg = value; this.OnPropertyChanged(nameof(OrSearchFlg)); }
        }

        /// <summary>
        /// SearchComentフラグ
        /// </summary>
        [DataMember]
        public bool SearchComentFlg
        {
            get { return this._searchComentFlg; }
            set { this._searchComentFlg = value; this.OnPropertyChanged(nameof(SearchComentFlg)); }
        }

        /// <summary>
        /// Search名称フラグ
        /// </summary>
        [DataMember]
        public bool SearchMeishoFlg
        {
            get { return this._searchMeishoFlg; }
            set { this._searchMeishoFlg = value; this.OnPropertyChanged(nameof(SearchMeishoFlg)); }
        }

        /// <summary>
        /// SearchMoji1
        /// </summary>
        [DataMember]
        public string SearchMoji1
        {
            get { return this._searchMoji1; }
            // SearchMoji1, SearchMoji2 and SearchMoji3 are independent fields. This setter writes
            // only its own field and does not clear or shift the other two.
            set { this._searchMoji1 = value; this.OnPropertyChanged(nameof(SearchMoji1)); }
        }

        /// <summary>
        /// SearchMoji2
        /// </summary>
        [DataMember]
        public string SearchMoji2
        {
            get { return this._searchMoji2; }
            set { this._searchMoji2 = value; this.OnPropertyChanged(nameof(SearchMoji2)); }
        }

        /// <summary>
        /// SearchMoji3
        /// </summary>
        [DataMember]
        public string SearchMoji3
        {
            get { return this._searchMoji3; }
            set { this._searchMoji3 = value; this.OnPropertyChanged(nameof(SearchMoji3)); }
        }

        /// <summary>
        /// Search摘要フラグ
        /// </summary>
        [DataMember]
        public bool SearchTekiyoFlg
        {
            get { return this._searchTekiyoFlg; }
            set { this._searchTekiyoFlg = value; this.OnPropertyChanged(nameof(SearchTekiyoFlg)); }
        }
    }
}
