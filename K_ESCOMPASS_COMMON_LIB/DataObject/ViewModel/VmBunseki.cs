/*
 * Holds two ObservableCollection lists of UdtHanyoNameRet, each exposed as a serialized property
 * whose setter stores the collection and then calls OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Bunseki (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBunseki : KViewModelBase
    {
        /// <summary>
        /// Replacing a list raises the property change, while adding or removing items raises the
        /// collection's own CollectionChanged instead. Both fields start null, so a collection must
        /// be assigned before anything is added to it.
        /// </summary>
        private ObservableCollection<UdtHanyoNameRet> _syukeichiTeiList;
        private ObservableCollection<UdtHanyoNameRet> _tankaMotoTeiList;

        /// <summary>
        /// SyukeichiTei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> SyukeichiTeiList
        {
            get { return this._syukeichiTeiList; }
            set { this._syukeichiTeiList = value; this.OnPropertyChanged(nameof(SyukeichiTeiList)); }
        }

        /// <summary>
        /// 単価MotoTei一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<UdtHanyoNameRet> TankaMotoTeiList
        {
            get { return this._tankaMotoTeiList; }
            set { this._tankaMotoTeiList = value; this.OnPropertyChanged(nameof(TankaMotoTeiList)); }
        }
    }
}
