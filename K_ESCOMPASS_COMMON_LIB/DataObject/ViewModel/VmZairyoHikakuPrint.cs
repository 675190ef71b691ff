/*
 * Keeps six indexed slots, numbered 0 to 5, each holding a name string, a nullable number and a
 * nullable classification value. Every property reads its private field directly. Every setter
 * stores the value and then calls the inherited OnPropertyChanged with the property's own name.
 * Only the properties carry DataMember, so data-contract serialization reads and writes through
 * them. Because deserializing assigns through the setters, it also raises the notifications.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 材料HikakuPrint (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmZairyoHikakuPrint : KViewModelBase
    {
        /// <summary>
        /// The six name slots start as null and stay null until a setter or deserialization assigns
        /// them.
        /// </summary>
        private string _bukenName0;
        private string _bukenName1;
        private string _bukenName2;
        private string _bukenName3;
        private string _bukenName4;
        private string _bukenName5;
        /// <summary>
        /// These are nullable so that an unset slot (null) is distinct from one set to 0. For
        /// example, after setting only BukenNo0 = 12, BukenNo1 to BukenNo5 still read null rather
        /// than 0.
        /// </summary>
        private int? _bukenNo0;
        private int? _bukenNo1;
        private int? _bukenNo2;
        private int? _bukenNo3;
        private int? _bukenNo4;
        private int? _bukenNo5;
        /// <summary>
        /// These are nullable for the same reason. Nothing in the class links the three fields that
        /// share a suffix, so each one must be set on its own.
        /// </summary>
        private int? _motoTeiKbn0;
        private int? _motoTeiKbn1;
        private int? _motoTeiKbn2;
        private int? _motoTeiKbn3;
        private int? _motoTeiKbn4;
        private int? _motoTeiKbn5;

        /// <summary>
        /// 物件名称0
        /// </summary>
        [DataMember]
        public string BukenName0
        {
            get { return this._bukenName0; }
            // The value is stored before the notification, so a handler that reads BukenName0
            // while handling it sees the new value. The notification is raised on every
            // assignment, even when the value is unchanged.
            set { this._bukenName0 = value; this.OnPropertyChanged(nameof(BukenName0)); }
        }

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BukenName1
        {
            get { return this._bukenName1; }
            set { this._bukenName1 = value; this.OnPropertyChanged(nameof(BukenName1)); }
        }

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BukenName2
        {
            get { return this._bukenName2; }
            set { this._bukenName2 = value; this.OnPropertyChanged(nameof(BukenName2)); }
        }

        /// <summary>
        /// 物件名称3
        /// </summary>
        [DataMember]
        public string BukenName3
        {
            get { return this._bukenName3; }
            set { this._bukenName3 = value; this.OnPropertyChanged(nameof(BukenName3)); }
        }

        /// <summary>
        /// 物件名称4
        /// </summary>
        [DataMember]
        public string BukenName4
        {
            get { return this._bukenName4; }
            set { this._bukenName4 = value; this.OnPropertyChanged(nameof(BukenName4)); }
        }

        /// <summary>
        /// 物件名称5
        /// </summary>
        [DataMember]
        public string BukenName5
        {
            get { return this._bukenName5; }
            set { this._bukenName5 = value; this.OnPropertyChanged(nameof(BukenName5)); }
        }

        /// <summary>
        /// 物件No0
        /// </summary>
        [DataMember]
        public int? BukenNo0
        {
            get { return this._bukenNo0; }
            // nameof keeps the notified name equal to the property name if the property is
            // renamed. A mistyped string here would leave anything listening for BukenNo0 without
            // updates.
            set { this._bukenNo0 = value; this.OnPropertyChanged(nameof(BukenNo0)); }
        }

        /// <summary>
        /// 物件No1
        /// </summary>
        [DataMember]
        public int? BukenNo1
        {
            get { return this._bukenNo1; }
            set { this._bukenNo1 = value; this.OnPropertyChanged(nameof(BukenNo1)); }
        }

        /// <summary>
        /// 物件No2
        /// </summary>
        [DataMember]
        public int? BukenNo2
        {
            get { return this._bukenNo2; }
            set { this._bukenNo2 = value; this.OnPropertyChanged(nameof(BukenNo2)); }
        }

        /// <summary>
        /// 物件No3
        /// </summary>
        [DataMember]
        public int? BukenNo3
        {
            get { return this._bukenNo3; }
            set { this._bukenNo3 = value; this.OnPropertyChanged(nameof(BukenNo3)); }
        }

        /// <summary>
        /// 物件No4
        /// </summary>
        [DataMember]
        public int? BukenNo4
        {
            get { return this._bukenNo4; }
            set { this._bukenNo4 = value; this.OnPropertyChanged(nameof(BukenNo4)); }
        }

        /// <summary>
        /// 物件No5
        /// </summary>
        [DataMember]
        public int? BukenNo5
        {
            get { return this._bukenNo5; }
            set { this._bukenNo5 = value; this.OnPropertyChanged(nameof(BukenNo5)); }
        }

        /// <summary>
        /// MotoTei区分0
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn0
        {
            get { return this._motoTeiKbn0; }
            // Assigning null is allowed here and raises the notification like any other value.
            set { this._motoTeiKbn0 = value; this.OnPropertyChanged(nameof(MotoTeiKbn0)); }
        }

        /// <summary>
        /// MotoTei区分1
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn1
        {
            get { return this._motoTeiKbn1; }
            set { this._motoTeiKbn1 = value; this.OnPropertyChanged(nameof(MotoTeiKbn1)); }
        }

        /// <summary>
        /// MotoTei区分2
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn2
        {
            get { return this._motoTeiKbn2; }
            set { this._motoTeiKbn2 = value; this.OnPropertyChanged(nameof(MotoTeiKbn2)); }
        }

        /// <summary>
        /// MotoTei区分3
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn3
        {
            get { return this._motoTeiKbn3; }
            set { this._motoTeiKbn3 = value; this.OnPropertyChanged(nameof(MotoTeiKbn3)); }
        }

        /// <summary>
        /// MotoTei区分4
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn4
        {
            get { return this._motoTeiKbn4; }
            set { this._motoTeiKbn4 = value; this.OnPropertyChanged(nameof(MotoTeiKbn4)); }
        }

        /// <summary>
        /// MotoTei区分5
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn5
        {
            get { return this._motoTeiKbn5; }
            // This is the last slot. A seventh entry would need its own field, property and
            // DataMember attribute.
            set { this._motoTeiKbn5 = value; this.OnPropertyChanged(nameof(MotoTeiKbn5)); }
        }
    }
}
