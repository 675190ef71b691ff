/*
 * Describes one flat item with a Key, a ParentKey, a Name, an ItemType string and a DisplayNo;
 * items relate to each other only by matching one item's ParentKey to another's Key.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OkiniiriItem (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmOkiniiriItem : KViewModelBase
    {
        /// <summary>
        /// A plain int, so an item never given a position holds 0 and ties with every other such
        /// item.
        /// </summary>
        private int _displayNo;
        private string _itemType;
        /// <summary>
        /// Nothing here checks that keys are unique, that ParentKey names an existing item, or that
        /// the links form no loop; whatever builds a hierarchy from these items must handle those
        /// cases.
        /// </summary>
        private string _key;
        private string _name;
        private string _parentKey;

        /// <summary>
        /// DisplayNo
        /// </summary>
        [DataMember]
        public int DisplayNo
        {
            get { return this._displayNo; }
            set { this._displayNo = value; this.OnPropertyChanged(nameof(DisplayNo)); }
        }

        /// <summary>
        /// Itemタイプ
        /// </summary>
        [DataMember]
        public string ItemType
        {
            get { return this._itemType; }
            set { this._itemType = value; this.OnPropertyChanged(nameof(ItemType)); }
        }

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public string Key
        {
            get { return this._key; }
            set { this._key = value; this.OnPropertyChanged(nameof(Key)); }
        }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name
        {
            get { return this._name; }
            set { this._name = value; this.OnPropertyChanged(nameof(Name)); }
        }

        /// <summary>
        /// Parentキー
        /// </summary>
        [DataMember]
        public string ParentKey
        {
            get { return this._parentKey; }
            set { this._parentKey = value; this.OnPropertyChanged(nameof(ParentKey)); }
        }
    }
}
