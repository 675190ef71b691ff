/*
 * Carries the result of reading a ShitaMitsumori file: two trees (kamokubetsu and uchiwake), a
 * list of entries not taken in, bukenNo, chuban, an exception message, two motoTei/mototei kubun
 * members and yosanKmNm. Every member is a [DataMember] whose setter stores the value and passes
 * the property name to OnPropertyChanged. Because data contract member names default to the
 * property names, the mixed casing of these names (KamokubetsuTree beside bukenNo) is kept as is
 * in serialized form.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 下MitumoriFileSearchInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShitaMitumoriFileSearchInf : KViewModelBase
    {
        /// <summary>
        /// Both trees are ObservableCollection instances. Adding or removing nodes raises the
        /// collection's own change event, while this property's setter and OnPropertyChanged run
        /// only when the whole collection is replaced.
        /// </summary>
        private ObservableCollection<UdtKamokubetsuMeisaiTreeRet> _kamokubetsuTree;
        /// <summary>
        /// A plain List, so adding or removing items raises no notification of any kind. Assigning
        /// a new list is the only way here to have OnPropertyChanged called.
        /// </summary>
        private List<UdtReadShitaMitsumoriFileRet> _nonTorikomiSakiList;
        /// <summary>
        /// int?, so it is null until set, apart from any real number including 0.
        /// </summary>
        private int? _bukenNo;
        private string _chuban;
        /// <summary>
        /// Holds message text as a plain string. Nothing here sets it from an exception object or
        /// clears it.
        /// </summary>
        private string _exceptionMsg;
        /// <summary>
        /// motoTeiKbn (int) and mototeiKbn (string) are two separate members whose names differ
        /// only in letter case. The data contract treats them as distinct names, and neither setter
        /// updates the other.
        /// </summary>
        private int _motoTeiKbn;
        private string _mototeiKbn;
        private ObservableCollection<UdtReadUchiwakeTreeRet> _uchiwakeTree;
        private string _yosanKmNm;

        /// <summary>
        /// KamokubetsuTree
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtKamokubetsuMeisaiTreeRet> KamokubetsuTree
        {
            get { return this._kamokubetsuTree; }
            set { this._kamokubetsuTree = value; this.OnPropertyChanged(nameof(KamokubetsuTree)); }
        }

        /// <summary>
        /// NonTorikomiSaki一覧
        /// </summary>
        [DataMember]
        public List<UdtReadShitaMitsumoriFileRet> NonTorikomiSakiList
        {
            get { return this._nonTorikomiSakiList; }
            set { this._nonTorikomiSakiList = value; this.OnPropertyChanged(nameof(NonTorikomiSakiList)); }
        }

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? bukenNo
        {
            get { return this._bukenNo; }
            set { this._bukenNo = value; this.OnPropertyChanged(nameof(bukenNo)); }
        }

        /// <summary>
        /// chuban
        /// </summary>
        [DataMember]
        public string chuban
        {
            get { return this._chuban; }
            set { this._chuban = value; this.OnPropertyChanged(nameof(chuban)); }
        }

        /// <summary>
        /// exceptionMsg
        /// </summary>
        [DataMember]
        public string exceptionMsg
        {
            get { return this._exceptionMsg; }
            set { this._exceptionMsg = value; this.OnPropertyChanged(nameof(exceptionMsg)); }
        }

        /// <summary>
        /// motoTei区分
        /// </summary>
        [DataMember]
        public int motoTeiKbn
        {
            get { return this._motoTeiKbn; }
            set { this._motoTeiKbn = value; this.OnPropertyChanged(nameof(motoTeiKbn)); }
        }

        /// <summary>
        /// mototei区分
        /// </summary>
        [DataMember]
        public string mototeiKbn
        {
            get { return this._mototeiKbn; }
            set { this._mototeiKbn = value; this.OnPropertyChanged(nameof(mototeiKbn)); }
        }

        /// <summary>
        /// 内訳Tree
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtReadUchiwakeTreeRet> uchiwakeTree
        {
            get { return this._uchiwakeTree; }
            set { this._uchiwakeTree = value; this.OnPropertyChanged(nameof(uchiwakeTree)); }
        }

        /// <summary>
        /// 予算Km名称
        /// </summary>
        [DataMember]
        public string yosanKmNm
        {
            get { return this._yosanKmNm; }
            set { this._yosanKmNm = value; this.OnPropertyChanged(nameof(yosanKmNm)); }
        }
    }
}
