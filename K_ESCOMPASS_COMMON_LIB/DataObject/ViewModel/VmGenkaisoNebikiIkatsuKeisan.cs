/*
 * Holds the data behind the GenkaisoNebikiIkatsuKeisan window: the property settings object, the
 * fraction-adjustment category lists with their details, the Moto category rows, a selected target
 * value and the window title. Every field starts null. Each setter stores the reference and raises
 * OnPropertyChanged with its own name, and no property is derived from another, so the selected
 * value is never checked against MotoKbnList.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Genkaiso値引IkatsuKeisan (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGenkaisoNebikiIkatsuKeisan : KViewModelBase
    {
        private UdtIOBukenSetei _bukenSeteiInf;
        /// <summary>
        /// The list properties are typed IEnumerable, so an assigned deferred query runs again on
        /// each enumeration and reflects its source at that moment. Assign a materialized list to
        /// fix the contents.
        /// </summary>
        private IEnumerable<UdtMstHasuKbn> _hasuChoseiKbnList;
        /// <summary>
        /// Detail rows are held separately from HasuChoseiKbnList, and this class neither links nor
        /// filters them by category.
        /// </summary>
        private IEnumerable<UdtMstHasuKbnDetail> _hasuChoseiKbnShosaiList;
        private IEnumerable<UdtIOBukenSeteiDetail> _motoKbnList;
        /// <summary>
        /// Nullable, with null meaning no target is selected; nothing ties the value to an entry of
        /// MotoKbnList.
        /// </summary>
        private int? _motoTeiTaishoSelectedValue;
        private IEnumerable<UdtHanyoNameRet> _roundKbnList;
        private string _windowTitle;

        /// <summary>
        /// 物件設定Inf
        /// </summary>
        [DataMember]
        public UdtIOBukenSetei BukenSeteiInf
        {
            get { return this._bukenSeteiInf; }
            set { this._bukenSeteiInf = value; this.OnPropertyChanged(nameof(BukenSeteiInf)); }
        }

        /// <summary>
        /// 端数調整区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbn> HasuChoseiKbnList
        {
            get { return this._hasuChoseiKbnList; }
            set { this._hasuChoseiKbnList = value; this.OnPropertyChanged(nameof(HasuChoseiKbnList)); }
        }

        /// <summary>
        /// 端数調整区分詳細一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtMstHasuKbnDetail> HasuChoseiKbnShosaiList
        {
            get { return this._hasuChoseiKbnShosaiList; }
            set { this._hasuChoseiKbnShosaiList = value; this.OnPropertyChanged(nameof(HasuChoseiKbnShosaiList)); }
        }

        /// <summary>
        /// Moto区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtIOBukenSeteiDetail> MotoKbnList
        {
            get { return this._motoKbnList; }
            set { this._motoKbnList = value; this.OnPropertyChanged(nameof(MotoKbnList)); }
        }

        /// <summary>
        /// MotoTeiTaishoSelectedValue
        /// </summary>
        [DataMember]
        public int? MotoTeiTaishoSelectedValue
        {
            get { return this._motoTeiTaishoSelectedValue; }
            set { this._motoTeiTaishoSelectedValue = value; this.OnPropertyChanged(nameof(MotoTeiTaishoSelectedValue)); }
        }

        /// <summary>
        /// Round区分一覧
        /// </summary>
        [DataMember]
        public IEnumerable<UdtHanyoNameRet> RoundKbnList
        {
            get { return this._roundKbnList; }
            set { this._roundKbnList = value; this.OnPropertyChanged(nameof(RoundKbnList)); }
        }

        /// <summary>
        /// WindowTitle
        /// </summary>
        [DataMember]
        public string WindowTitle
        {
            get { return this._windowTitle; }
            set { this._windowTitle = value; this.OnPropertyChanged(nameof(WindowTitle)); }
        }
    }
}
