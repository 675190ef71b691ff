/*
 * Holds the inputs for a Shizai bunrui hyo view: buken name and number, a MotoTeiKbn, a sequence
 * of UdtReadUchiwakeTreeRet nodes, an optional ShukeiKey and an UchiwakeFlag. Each [DataMember]
 * setter stores its value and then passes its property name to OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Shizai分類HyoInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShizaiBunruiHyoInf : KViewModelBase
    {
        private string _bukenName;
        /// <summary>
        /// BukenNo and MotoTeiKbn are plain int and read 0 until set, whereas ShukeiKey is int? and
        /// can be null.
        /// </summary>
        private int _bukenNo;
        private int _motoTeiKbn;
        /// <summary>
        /// Typed as IEnumerable, so it may hold any collection or a deferred query. With a deferred
        /// query, every enumeration runs the query again. The setter keeps the reference it is
        /// given.
        /// </summary>
        private IEnumerable<UdtReadUchiwakeTreeRet> _readUchiwakeTreeRet;
        private int? _shukeiKey;
        /// <summary>
        /// A bool, not bool?, so it has only two states and starts false.
        /// </summary>
        private bool _uchiwakeFlag;

        /// <summary>
        /// 物件名称
        /// </summary>
        [DataMember]
        public string BukenName
        {
            get { return this._bukenName; }
            set { this._bukenName = value; this.OnPropertyChanged(nameof(BukenName)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BukenNo
        {
            get { return this._bukenNo; }
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(BukenNo)); }
        }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int MotoTeiKbn
        {
            get { return this._motoTeiKbn; }
            set { this._motoTeiKbn = value; this.OnPropertyChanged(nameof(MotoTeiKbn)); }
        }

        /// <summary>
        /// Read内訳TreeRet
        /// </summary>
        [DataMember]
        public IEnumerable<UdtReadUchiwakeTreeRet> ReadUchiwakeTreeRet
        {
            get { return this._readUchiwakeTreeRet; }
            set { this._readUchiwakeTreeRet = value; this.OnPropertyChanged(nameof(ReadUchiwakeTreeRet)); }
        }

        /// <summary>
        /// 集計キー
        /// </summary>
        [DataMember]
        public int? ShukeiKey
        {
            get { return this._shukeiKey; }
            set { this._shukeiKey = value; this.OnPropertyChanged(nameof(ShukeiKey)); }
        }

        /// <summary>
        /// 内訳Flag
        /// </summary>
        [DataMember]
        public bool UchiwakeFlag
        {
            get { return this._uchiwakeFlag; }
            set { this._uchiwakeFlag = value; this.OnPropertyChanged(nameof(UchiwakeFlag)); }
        }
    }
}
