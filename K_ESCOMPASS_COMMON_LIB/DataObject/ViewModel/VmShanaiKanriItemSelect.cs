/*
 * Holds six independent on/off flags as bindable, serializable bools; each setter stores its value
 * and then calls OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Shanai管理ItemSelect (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmShanaiKanriItemSelect : KViewModelBase
    {
        /// <summary>
        /// Non-nullable, so a new instance, or one deserialized from data that lacks a member,
        /// reads false for that flag.
        /// </summary>
        private bool _comment1;
        private bool _comment2;
        private bool _sagaku;
        /// <summary>
        /// SagakuEnabled is not consulted by any setter here, and turning it off does not clear
        /// Sagaku or SagakuGenzanAsc; keeping them consistent is left to the caller.
        /// </summary>
        private bool _sagakuEnabled;
        private bool _sagakuGenzanAsc;
        private bool _tsuboTanka;

        /// <summary>
        /// Comment1
        /// </summary>
        [DataMember]
        public bool Comment1
        {
            get { return this._comment1; }
            set { this._comment1 = value; this.OnPropertyChanged(nameof(Comment1)); }
        }

        /// <summary>
        /// Comment2
        /// </summary>
        [DataMember]
        public bool Comment2
        {
            get { return this._comment2; }
            set { this._comment2 = value; this.OnPropertyChanged(nameof(Comment2)); }
        }

        /// <summary>
        /// Sagaku
        /// </summary>
        [DataMember]
        public bool Sagaku
        {
            get { return this._sagaku; }
            // Accepts true even while SagakuEnabled is false, since the setter checks nothing
            // before storing.
            set { this._sagaku = value; this.OnPropertyChanged(nameof(Sagaku)); }
        }

        /// <summary>
        /// SagakuEnabled
        /// </summary>
        [DataMember]
        public bool SagakuEnabled
        {
            get { return this._sagakuEnabled; }
            set { this._sagakuEnabled = value; this.OnPropertyChanged(nameof(SagakuEnabled)); }
        }

        /// <summary>
        /// SagakuGenzanAsc
        /// </summary>
        [DataMember]
        public bool SagakuGenzanAsc
        {
            get { return this._sagakuGenzanAsc; }
            // Changing SagakuGenzanAsc raises only its own name; listeners on Sagaku are not told.
            set { this._sagakuGenzanAsc = value; this.OnPropertyChanged(nameof(SagakuGenzanAsc)); }
        }

        /// <summary>
        /// Tsubo単価
        /// </summary>
        [DataMember]
        public bool TsuboTanka
        {
            get { return this._tsuboTanka; }
            set { this._tsuboTanka = value; this.OnPropertyChanged(nameof(TsuboTanka)); }
        }
    }
}
