/*
 * Holds the options for importing an external unit-price master: the chosen file name plus six
 * independent on/off flags, one per source. Every setter stores the value and then raises
 * OnPropertyChanged with its own property name, so a bound form refreshes field by field. Nothing
 * here validates the file name or ties the flags to each other, so any combination is
 * representable, including all six false.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Gaibu単価MasterImportSetting (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmGaibuTankaMasterImportSetting : KViewModelBase
    {
        /// <summary>
        /// Null until assigned, and this class never checks that the file exists or has any
        /// particular form.
        /// </summary>
        private string _fileName;
        /// <summary>
        /// The six flags default to false, and each one changes only when its own property is set.
        /// </summary>
        private bool _keizaiChosakai;
        private bool _kenchikuCost;
        private bool _kenchikuSekoTanka;
        private bool _kensetsuBuka;
        private bool _kensetsuBukaChosakai;
        private bool _sekisanShiryo;

        /// <summary>
        /// File名称
        /// </summary>
        [DataMember]
        public string FileName
        {
            get { return this._fileName; }
            // Notification is raised even when the new value equals the old one, so every
            // assignment refreshes the bindings.
            set { this._fileName = value; this.OnPropertyChanged(nameof(FileName)); }
        }

        /// <summary>
        /// KeizaiChosakai
        /// </summary>
        [DataMember]
        public bool KeizaiChosakai
        {
            get { return this._keizaiChosakai; }
            set { this._keizaiChosakai = value; this.OnPropertyChanged(nameof(KeizaiChosakai)); }
        }

        /// <summary>
        /// KenchikuCost
        /// </summary>
        [DataMember]
        public bool KenchikuCost
        {
            get { return this._kenchikuCost; }
            set { this._kenchikuCost = value; this.OnPropertyChanged(nameof(KenchikuCost)); }
        }

        /// <summary>
        /// KenchikuSeko単価
        /// </summary>
        [DataMember]
        public bool KenchikuSekoTanka
        {
            get { return this._kenchikuSekoTanka; }
            set { this._kenchikuSekoTanka = value; this.OnPropertyChanged(nameof(KenchikuSekoTanka)); }
        }

        /// <summary>
        /// KensetsuBuka
        /// </summary>
        [DataMember]
        public bool KensetsuBuka
        {
            get { return this._kensetsuBuka; }
            set { this._kensetsuBuka = value; this.OnPropertyChanged(nameof(KensetsuBuka)); }
        }

        /// <summary>
        /// KensetsuBukaChosakai
        /// </summary>
        [DataMember]
        public bool KensetsuBukaChosakai
        {
            get { return this._kensetsuBukaChosakai; }
            set { this._kensetsuBukaChosakai = value; this.OnPropertyChanged(nameof(KensetsuBukaChosakai)); }
        }

        /// <summary>
        /// SekisanShiryo
        /// </summary>
        [DataMember]
        public bool SekisanShiryo
        {
            get { return this._sekisanShiryo; }
            set { this._sekisanShiryo = value; this.OnPropertyChanged(nameof(SekisanShiryo)); }
        }
    }
}
