/*
 * Holds the state for one view: two independent UdtIOBukenSetei references, an untyped ArrayList
 * of display rows, a sequence of UdtIOBukenSeteiDetail and a sequence of VmBukenHaita. Each
 * property stores exactly what is assigned and then calls OnPropertyChanged with its own name. No
 * property reads or updates another.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 物件設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBukenSetei : KViewModelBase
    {
        /// <summary>
        /// BUKEN_SETEI and BukenSetei have separate backing fields, so assigning one leaves the
        /// other unchanged, and the two may hold different objects. Both are DataMembers with
        /// distinct names.
        /// </summary>
        private UdtIOBukenSetei _buken_setei;
        private UdtIOBukenSetei _bukenSetei;
        /// <summary>
        /// ArrayList elements are typed object, so nothing prevents mixed item types, and readers
        /// must cast each element.
        /// </summary>
        private ArrayList _bukenSeteiDetailForDisplay;
        /// <summary>
        /// The IEnumerable fields keep the sequence as assigned. If a deferred LINQ query is
        /// stored, every enumeration runs it again, and adding to a source list afterwards raises
        /// no change on this property.
        /// </summary>
        private IEnumerable<UdtIOBukenSeteiDetail> _bukenSeteiDetailList;
        private IEnumerable<VmBukenHaita> _vmBukenHaitaList;

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BUKEN_SETEI
        {
            get { return this._buken_setei; }
            set { this._buken_setei = value; this.OnPropertyChanged(nameof(BUKEN_SETEI)); }
        }

        /// <summary>
        /// 物件設定
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSetei
        {
            get { return this._bukenSetei; }
            set { this._bukenSetei = value; this.OnPropertyChanged(nameof(BukenSetei)); }
        }

        /// <summary>
        /// 物件設定DetailForDisplay
        /// </summary>
        [DataMember]
        public ArrayList BukenSeteiDetailForDisplay
        {
            get { return this._bukenSeteiDetailForDisplay; }
            set { this._bukenSeteiDetailForDisplay = value; this.OnPropertyChanged(nameof(BukenSeteiDetailForDisplay)); }
        }

        /// <summary>
        /// 物件設定Detail一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> BukenSeteiDetailList
        {
            get { return this._bukenSeteiDetailList; }
            set { this._bukenSeteiDetailList = value; this.OnPropertyChanged(nameof(BukenSeteiDetailList)); }
        }

        /// <summary>
        /// Vm物件Haita一覧
        /// </summary>
        [DataMember]
        public IEnumerable<VmBukenHaita> VmBukenHaitaList
        {
            get { return this._vmBukenHaitaList; }
            set { this._vmBukenHaitaList = value; this.OnPropertyChanged(nameof(VmBukenHaitaList)); }
        }
    }
}
