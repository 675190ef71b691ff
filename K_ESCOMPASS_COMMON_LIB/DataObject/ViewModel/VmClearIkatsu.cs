/*
 * Holds a set of boolean switches, split by name into a Target group and a Komoku group, each with
 * its own All switch. It also holds a collection of VmCheckList rows whose IsSelected flags record
 * row choices. Every member is a data-contract property that stores the value and then calls
 * OnPropertyChanged. No setter in this class touches another field, so setting AllTarget or
 * AllKomoku changes none of the individual switches. Any select-all behaviour comes from the code
 * that uses this object.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ClearIkatsu (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmClearIkatsu : KViewModelBase
    {
        /// <summary>
        /// Every flag starts false and CheckList starts null, since no constructor or field
        /// initializer assigns them.
        /// </summary>
        private bool _allKomoku;
        private bool _allTarget;
        private bool _bikoTarget;
        /// <summary>
        /// Adding or removing rows raises the collection's own CollectionChanged event. A row's
        /// IsSelected change is announced by that row's OnPropertyChanged. The CheckList setter
        /// reports only the replacement of the whole collection.
        /// </summary>
        private ObservableCollection<VmCheckList> _checkList;
        private bool _makerNmTarget;
        private bool _meiCommentKomoku;
        private bool _meiShiwakeKomoku;
        private bool _suryoTarget;
        private bool _tankaTarget;
        private bool _teikaKomoku;
        private bool _teikaRitsuTarget;
        private bool _uchiCommentKomoku;
        private bool _uchiShiwakeKomoku;

        /// <summary>
        /// AllKomoku
        /// </summary>
        [DataMember]
        public bool AllKomoku
        {
            get { return this._allKomoku; }
            // There is no equality check, so assigning true when the field is already true still
            // calls OnPropertyChanged, and listeners run for a value that did not change.
            set { this._allKomoku = value; this.OnPropertyChanged(nameof(AllKomoku)); }
        }

        /// <summary>
        /// AllTarget
        /// </summary>
        [DataMember]
        public bool AllTarget
        {
            get { return this._allTarget; }
            set { this._allTarget = value; this.OnPropertyChanged(nameof(AllTarget)); }
        }

        /// <summary>
        /// 備考Target
        /// </summary>
        [DataMember]
        public bool BikoTarget
        {
            get { return this._bikoTarget; }
            set { this._bikoTarget = value; this.OnPropertyChanged(nameof(BikoTarget)); }
        }

        /// <summary>
        /// Check一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmCheckList> CheckList
        {
            get { return this._checkList; }
            // Assigning a new collection drops the reference to the old one. Rows that were in it
            // keep their own IsSelected values but are no longer reachable through this property.
            set { this._checkList = value; this.OnPropertyChanged(nameof(CheckList)); }
        }

        /// <summary>
        /// Maker名称Target
        /// </summary>
        [DataMember]
        public bool MakerNmTarget
        {
            get { return this._makerNmTarget; }
            set { this._makerNmTarget = value; this.OnPropertyChanged(nameof(MakerNmTarget)); }
        }

        /// <summary>
        /// MeiCommentKomoku
        /// </summary>
        [DataMember]
        public bool MeiCommentKomoku
        {
            get { return this._meiCommentKomoku; }
            set { this._meiCommentKomoku = value; this.OnPropertyChanged(nameof(MeiCommentKomoku)); }
        }

        /// <summary>
        /// MeiShiwakeKomoku
        /// </summary>
        [DataMember]
        public bool MeiShiwakeKomoku
        {
            get { return this._meiShiwakeKomoku; }
            set { this._meiShiwakeKomoku = value; this.OnPropertyChanged(nameof(MeiShiwakeKomoku)); }
        }

        /// <summary>
        /// 数量Target
        /// </summary>
        [DataMember]
        public bool SuryoTarget
        {
            get { return this._suryoTarget; }
            set { this._suryoTarget = value; this.OnPropertyChanged(nameof(SuryoTarget)); }
        }

        /// <summary>
        /// 単価Target
        /// </summary>
        [DataMember]
        public bool TankaTarget
        {
            get { return this._tankaTarget; }
            set { this._tankaTarget = value; this.OnPropertyChanged(nameof(TankaTarget)); }
        }

        /// <summary>
        /// TeikaKomoku
        /// </summary>
        [DataMember]
        public bool TeikaKomoku
        {
            get { return this._teikaKomoku; }
            set { this._teikaKomoku = value; this.OnPropertyChanged(nameof(TeikaKomoku)); }
        }

        /// <summary>
        /// Teika率Target
        /// </summary>
        [DataMember]
        public bool TeikaRitsuTarget
        {
            get { return this._teikaRitsuTarget; }
            set { this._teikaRitsuTarget = value; this.OnPropertyChanged(nameof(TeikaRitsuTarget)); }
        }

        /// <summary>
        /// UchiCommentKomoku
        /// </summary>
        [DataMember]
        public bool UchiCommentKomoku
        {
            get { return this._uchiCommentKomoku; }
            set { this._uchiCommentKomoku = value; this.OnPropertyChanged(nameof(UchiCommentKomoku)); }
        }

        /// <summary>
        /// UchiShiwakeKomoku
        /// </summary>
        [DataMember]
        public bool UchiShiwakeKomoku
        {
            get { return this._uchiShiwakeKomoku; }
            set { this._uchiShiwakeKomoku = value; this.OnPropertyChanged(nameof(UchiShiwakeKomoku)); }
        }
    }
}
