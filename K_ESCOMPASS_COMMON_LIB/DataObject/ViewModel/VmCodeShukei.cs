/*
 * Holds two name strings and an integer user code. Each is a data-contract property that stores
 * the value and then calls OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// コード集計 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCodeShukei : KViewModelBase
    {
        private string _bukenNm1;
        private string _bukenNm2;
        /// <summary>
        /// SelectUserCode is a non-nullable int and starts at 0, so an unset code cannot be told
        /// apart from an explicit code of 0. Both name strings start null.
        /// </summary>
        private int _selectUserCode;

        /// <summary>
        /// 物件名称1
        /// </summary>
        [DataMember]
        public string BukenNm1
        {
            get { return this._bukenNm1; }
            set { this._bukenNm1 = value; this.OnPropertyChanged(nameof(BukenNm1)); }
        }

        /// <summary>
        /// 物件名称2
        /// </summary>
        [DataMember]
        public string BukenNm2
        {
            get { return this._bukenNm2; }
            set { this._bukenNm2 = value; this.OnPropertyChanged(nameof(BukenNm2)); }
        }

        /// <summary>
        /// Selectユーザーコード
        /// </summary>
        [DataMember]
        public int SelectUserCode
        {
            get { return this._selectUserCode; }
            set { this._selectUserCode = value; this.OnPropertyChanged(nameof(SelectUserCode)); }
        }
    }
}
