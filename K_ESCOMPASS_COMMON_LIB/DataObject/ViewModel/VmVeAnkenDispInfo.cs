/*
 * Groups what an anken display binds to: a changeable collection of VmVeAnkenInfo rows and four
 * lists of DObjVeMstInfo master entries. Each setter replaces the whole reference and then calls
 * OnPropertyChanged with that property's name. All five properties are [DataMember]s serialized by
 * DataContractSerializer.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// VeAnken表示Info (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmVeAnkenDispInfo : KViewModelBase
    {
        /// <summary>
        /// ObservableCollection raises its own collection-change events when rows are added or
        /// removed, so such edits need no setter call. Assigning a new collection is what raises
        /// the AnkenInfo property notification.
        /// </summary>
        private ObservableCollection<VmVeAnkenInfo> _ankenInfo;
        /// <summary>
        /// The four master lists are plain List&lt;T&gt;, which raise no events of their own.
        /// Adding to or removing from an existing list notifies nothing; only replacing the list
        /// through its setter does.
        /// </summary>
        private List<DObjVeMstInfo> _barterMstInfo;
        private List<DObjVeMstInfo> _saihiMstInfo;
        private List<DObjVeMstInfo> _sitenMstInfo;
        private List<DObjVeMstInfo> _veFlgMstInfo;

        /// <summary>
        /// AnkenInfo
        /// </summary>
        [DataMember]
        public ObservableCollection<VmVeAnkenInfo> AnkenInfo
        {
            get { return this._ankenInfo; }
            // Replacing the collection does not move handlers attached to the old one. Anything
            // listening to its collection events must re-attach to the new instance.
            set { this._ankenInfo = value; this.OnPropertyChanged(nameof(AnkenInfo)); }
        }

        /// <summary>
        /// BarterMstInfo
        /// </summary>
        [DataMember]
        public List<DObjVeMstInfo> BarterMstInfo
        {
            get { return this._barterMstInfo; }
            set { this._barterMstInfo = value; this.OnPropertyChanged(nameof(BarterMstInfo)); }
        }

        /// <summary>
        /// SaihiMstInfo
        /// </summary>
        [DataMember]
        public List<DObjVeMstInfo> SaihiMstInfo
        {
            get { return this._saihiMstInfo; }
            set { this._saihiMstInfo = value; this.OnPropertyChanged(nameof(SaihiMstInfo)); }
        }

        /// <summary>
        /// SitenMstInfo
        /// </summary>
        [DataMember]
        public List<DObjVeMstInfo> SitenMstInfo
        {
            get { return this._sitenMstInfo; }
            set { this._sitenMstInfo = value; this.OnPropertyChanged(nameof(SitenMstInfo)); }
        }

        /// <summary>
        /// VeフラグMstInfo
        /// </summary>
        [DataMember]
        public List<DObjVeMstInfo> VeFlgMstInfo
        {
            get { return this._veFlgMstInfo; }
            set { this._veFlgMstInfo = value; this.OnPropertyChanged(nameof(VeFlgMstInfo)); }
        }
    }
}
