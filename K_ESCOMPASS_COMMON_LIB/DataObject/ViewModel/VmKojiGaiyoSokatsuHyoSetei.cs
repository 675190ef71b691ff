/*
 * Holds one row of settings for a 工事GaiyoSokatsuHyo setup: two bool flags (InputHisu, OutputHisu),
 * a string ItemButsuriName and an object-typed ItemName. Each value is stored in a field and
 * reported through OnPropertyChanged whenever it is assigned.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 工事GaiyoSokatsuHyo設定 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKojiGaiyoSokatsuHyoSetei : KViewModelBase
    {
        private bool _inputHisu;
        private string _itemButsuriName;
        private object _itemName;
        private bool _outputHisu;

        /// <summary>
        /// InputHisu
        /// </summary>
        [DataMember]
        public bool InputHisu
        {
            get { return this._inputHisu; }
            set { this._inputHisu = value; this.OnPropertyChanged(nameof(InputHisu)); }
        }

        /// <summary>
        /// ItemButsuri名称
        /// </summary>
        [DataMember]
        public string ItemButsuriName
        {
            get { return this._itemButsuriName; }
            set { this._itemButsuriName = value; this.OnPropertyChanged(nameof(ItemButsuriName)); }
        }

        /// <summary>
        /// Item名称
        /// </summary>
        [DataMember]
        public object ItemName
        {
            // ItemName is typed object, so it keeps whatever runtime type is assigned. Under
            // DataContract serialization, a non-primitive value there must be a type the
            // serializer knows.
            get { return this._itemName; }
            set { this._itemName = value; this.OnPropertyChanged(nameof(ItemName)); }
        }

        /// <summary>
        /// OutputHisu
        /// </summary>
        [DataMember]
        public bool OutputHisu
        {
            get { return this._outputHisu; }
            set { this._outputHisu = value; this.OnPropertyChanged(nameof(OutputHisu)); }
        }
    }
}
