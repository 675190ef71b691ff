/*
 * Holds the selections for comparing up to six 物件. Each slot 0 to 5 has a name, a nullable number,
 * a MotoTei区分, an UchiwakeAll flag, an UchiwakeShitei flag and a list of UdtReadUchiwakeTreeRet
 * rows, and one pair of Sheetbunkatsu flags is shared by all slots. The slots are plain numbered
 * properties rather than a collection, so code that handles them by index must name each one; slot
 * 3, for example, is BukenName3, BukenNo3, MotoTeiKbn3 and so on. Every setter assigns its own
 * field and then calls OnPropertyChanged with its own name. No setter touches another slot or
 * another flag.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// HikakuInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmHikakuInf : KViewModelBase
    {
        /// <summary>
        /// Six name strings, one per slot. The class keeps no count of filled slots, so how many
        /// slots are in use can only be read from the slot values themselves.
        /// </summary>
        private string _bukenName0;
        private string _bukenName1;
        private string _bukenName2;
        private string _bukenName3;
        private string _bukenName4;
        private string _bukenName5;
        /// <summary>
        /// The numbers are int?, so null marks a slot with no number while 0 is an ordinary value.
        /// Changing this type means changing all six fields, their properties and the data
        /// contract.
        /// </summary>
        private int? _bukenNo0;
        private int? _bukenNo1;
        private int? _bukenNo2;
        private int? _bukenNo3;
        private int? _bukenNo4;
        private int? _bukenNo5;
        /// <summary>
        /// These are non-nullable ints, so every slot serializes a value, 0 when never set, even a
        /// slot with no 物件.
        /// </summary>
        private int _motoTeiKbn0;
        private int _motoTeiKbn1;
        private int _motoTeiKbn2;
        private int _motoTeiKbn3;
        private int _motoTeiKbn4;
        private int _motoTeiKbn5;
        /// <summary>
        /// SheetbunkatsuOff and SheetbunkatsuOn are two independent bools. Setting one does not
        /// clear the other, so both can be true or both false unless the caller sets them together.
        /// </summary>
        private bool _sheetbunkatsuOff;
        private bool _sheetbunkatsuOn;
        /// <summary>
        /// For each slot, UchiwakeAll and UchiwakeShitei are stored separately. Nothing here stops
        /// both from being true, or both false, for the same slot.
        /// </summary>
        private bool _uchiwakeAll0;
        private bool _uchiwakeAll1;
        private bool _uchiwakeAll2;
        private bool _uchiwakeAll3;
        private bool _uchiwakeAll4;
        private bool _uchiwakeAll5;
        /// <summary>
        /// Because these are typed as IEnumerable, they may hold a deferred query. An assigned LINQ
        /// expression is stored as the query itself, which runs again each time a reader or the
        /// serializer enumerates it and reflects changes to its source made after assignment.
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList0;
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList1;
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList2;
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList3;
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList4;
        private IEnumerable<UdtReadUchiwakeTreeRet> _uchiwakeNoList5;
        private bool _uchiwakeShitei0;
        private bool _uchiwakeShitei1;
        private bool _uchiwakeShitei2;
        private bool _uchiwakeShitei3;
        private bool _uchiwakeShitei4;
        private bool _uchiwakeShitei5;

        /// <summary>
        /// 物件名称0
        /// </summary>
        [DataMember]
        public string BukenName0
        {
            // Every slot property follows the same pattern: store, then notify using nameof. The
            // data member name defaults to the property name, so renaming a property changes both
            // the name passed to OnPropertyChanged and the serialized element name.
            get { return this._bukenName0; }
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
            // Assigning null calls OnPropertyChanged the same as any other value.
            get { return this._bukenNo0; }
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
            // Slot 5 is the last; the class has no seventh slot, so a seventh 物件 would need new
            // fields and properties for every per-slot member.
            get { return this._bukenNo5; }
            set { this._bukenNo5 = value; this.OnPropertyChanged(nameof(BukenNo5)); }
        }

        /// <summary>
        /// MotoTei区分0
        /// </summary>
        [DataMember]
        public int MotoTeiKbn0
        {
            // Unlike BukenNo, this cannot be cleared to null. A caller emptying a slot has to pick
            // a value such as 0, and that value is serialized like any other.
            get { return this._motoTeiKbn0; }
            set { this._motoTeiKbn0 = value; this.OnPropertyChanged(nameof(MotoTeiKbn0)); }
        }

        /// <summary>
        /// MotoTei区分1
        /// </summary>
        [DataMember]
        public int MotoTeiKbn1
        {
            get { return this._motoTeiKbn1; }
            set { this._motoTeiKbn1 = value; this.OnPropertyChanged(nameof(MotoTeiKbn1)); }
        }

        /// <summary>
        /// MotoTei区分2
        /// </summary>
        [DataMember]
        public int MotoTeiKbn2
        {
            get { return this._motoTeiKbn2; }
            set { this._motoTeiKbn2 = value; this.OnPropertyChanged(nameof(MotoTeiKbn2)); }
        }

        /// <summary>
        /// MotoTei区分3
        /// </summary>
        [DataMember]
        public int MotoTeiKbn3
        {
            get { return this._motoTeiKbn3; }
            set { this._motoTeiKbn3 = value; this.OnPropertyChanged(nameof(MotoTeiKbn3)); }
        }

        /// <summary>
        /// MotoTei区分4
        /// </summary>
        [DataMember]
        public int MotoTeiKbn4
        {
            get { return this._motoTeiKbn4; }
            set { this._motoTeiKbn4 = value; this.OnPropertyChanged(nameof(MotoTeiKbn4)); }
        }

        /// <summary>
        /// MotoTei区分5
        /// </summary>
        [DataMember]
        public int MotoTeiKbn5
        {
            get { return this._motoTeiKbn5; }
            set { this._motoTeiKbn5 = value; this.OnPropertyChanged(nameof(MotoTeiKbn5)); }
        }

        /// <summary>
        /// SheetbunkatsuOff
        /// </summary>
        [DataMember]
        public bool SheetbunkatsuOff
        {
            // Writing false here leaves SheetbunkatsuOn as it was.
            get { return this._sheetbunkatsuOff; }
            set { this._sheetbunkatsuOff = value; this.OnPropertyChanged(nameof(SheetbunkatsuOff)); }
        }

        /// <summary>
        /// SheetbunkatsuOn
        /// </summary>
        [DataMember]
        public bool SheetbunkatsuOn
        {
            // Writing true here does not reset SheetbunkatsuOff.
            get { return this._sheetbunkatsuOn; }
            set { this._sheetbunkatsuOn = value; this.OnPropertyChanged(nameof(SheetbunkatsuOn)); }
        }

        /// <summary>
        /// 内訳All0
        /// </summary>
        [DataMember]
        public bool UchiwakeAll0
        {
            // Defaults to false. Setting it does not change UchiwakeShitei0 or UchiwakeNoList0.
            get { return this._uchiwakeAll0; }
            set { this._uchiwakeAll0 = value; this.OnPropertyChanged(nameof(UchiwakeAll0)); }
        }

        /// <summary>
        /// 内訳All1
        /// </summary>
        [DataMember]
        public bool UchiwakeAll1
        {
            get { return this._uchiwakeAll1; }
            set { this._uchiwakeAll1 = value; this.OnPropertyChanged(nameof(UchiwakeAll1)); }
        }

        /// <summary>
        /// 内訳All2
        /// </summary>
        [DataMember]
        public bool UchiwakeAll2
        {
            get { return this._uchiwakeAll2; }
            set { this._uchiwakeAll2 = value; this.OnPropertyChanged(nameof(UchiwakeAll2)); }
        }

        /// <summary>
        /// 内訳All3
        /// </summary>
        [DataMember]
        public bool UchiwakeAll3
        {
            get { return this._uchiwakeAll3; }
            set { this._uchiwakeAll3 = value; this.OnPropertyChanged(nameof(UchiwakeAll3)); }
        }

        /// <summary>
        /// 内訳All4
        /// </summary>
        [DataMember]
        public bool UchiwakeAll4
        {
            get { return this._uchiwakeAll4; }
            set { this._uchiwakeAll4 = value; this.OnPropertyChanged(nameof(UchiwakeAll4)); }
        }

        /// <summary>
        /// 内訳All5
        /// </summary>
        [DataMember]
        public bool UchiwakeAll5
        {
            get { return this._uchiwakeAll5; }
            set { this._uchiwakeAll5 = value; this.OnPropertyChanged(nameof(UchiwakeAll5)); }
        }

        /// <summary>
        /// 内訳No一覧0
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList0
        {
            // The setter stores the reference it is given and makes no copy. Later changes to a
            // caller-held List behind it therefore show through this property without any
            // notification.
            get { return this._uchiwakeNoList0; }
            set { this._uchiwakeNoList0 = value; this.OnPropertyChanged(nameof(UchiwakeNoList0)); }
        }

        /// <summary>
        /// 内訳No一覧1
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList1
        {
            get { return this._uchiwakeNoList1; }
            set { this._uchiwakeNoList1 = value; this.OnPropertyChanged(nameof(UchiwakeNoList1)); }
        }

        /// <summary>
        /// 内訳No一覧2
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList2
        {
            get { return this._uchiwakeNoList2; }
            set { this._uchiwakeNoList2 = value; this.OnPropertyChanged(nameof(UchiwakeNoList2)); }
        }

        /// <summary>
        /// 内訳No一覧3
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList3
        {
            get { return this._uchiwakeNoList3; }
            set { this._uchiwakeNoList3 = value; this.OnPropertyChanged(nameof(UchiwakeNoList3)); }
        }

        /// <summary>
        /// 内訳No一覧4
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList4
        {
            get { return this._uchiwakeNoList4; }
            set { this._uchiwakeNoList4 = value; this.OnPropertyChanged(nameof(UchiwakeNoList4)); }
        }

        /// <summary>
        /// 内訳No一覧5
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> UchiwakeNoList5
        {
            // Like the other five lists, this may be null, and a reader must allow for that before
            // enumerating.
            get { return this._uchiwakeNoList5; }
            set { this._uchiwakeNoList5 = value; this.OnPropertyChanged(nameof(UchiwakeNoList5)); }
        }

        /// <summary>
        /// 内訳Shitei0
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei0
        {
            // Defaults to false and is independent of UchiwakeAll0.
            get { return this._uchiwakeShitei0; }
            set { this._uchiwakeShitei0 = value; this.OnPropertyChanged(nameof(UchiwakeShitei0)); }
        }

        /// <summary>
        /// 内訳Shitei1
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei1
        {
            get { return this._uchiwakeShitei1; }
            set { this._uchiwakeShitei1 = value; this.OnPropertyChanged(nameof(UchiwakeShitei1)); }
        }

        /// <summary>
        /// 内訳Shitei2
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei2
        {
            get { return this._uchiwakeShitei2; }
            set { this._uchiwakeShitei2 = value; this.OnPropertyChanged(nameof(UchiwakeShitei2)); }
        }

        /// <summary>
        /// 内訳Shitei3
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei3
        {
            get { return this._uchiwakeShitei3; }
            set { this._uchiwakeShitei3 = value; this.OnPropertyChanged(nameof(UchiwakeShitei3)); }
        }

        /// <summary>
        /// 内訳Shitei4
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei4
        {
            get { return this._uchiwakeShitei4; }
            set { this._uchiwakeShitei4 = value; this.OnPropertyChanged(nameof(UchiwakeShitei4)); }
        }

        /// <summary>
        /// 内訳Shitei5
        /// </summary>
        [DataMember]
        public bool UchiwakeShitei5
        {
            // Slot 5's flag defaults to false like the others and is the last member of the class.
            get { return this._uchiwakeShitei5; }
            set { this._uchiwakeShitei5 = value; this.OnPropertyChanged(nameof(UchiwakeShitei5)); }
        }
    }
}
