/*
 * Holds one detail row for the UpdateTnJido view: the detail and header records, a nullable
 * selection flag, a decimal Koseihi and one split summary value. Each setter stores its value and
 * raises a change notification under its own property name. Nothing is created in a constructor,
 * so every member starts out null and readers must check it first.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// UpdateTnJido明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUpdateTnJidoMeisaiView : KViewModelBase
    {
        /// <summary>
        /// Detail and Inf are whole records held by reference; changing their members in place
        /// raises no notification from this view model.
        /// </summary>
        private UdtIOMeisaiDetail _detail;
        private UdtIOMeisaiInf _inf;
        /// <summary>
        /// Nullable, so an untouched selection is null and is kept apart from an explicit false.
        /// </summary>
        private bool? _isSelect;
        /// <summary>
        /// Kept as a raw nullable decimal; a missing value stays null rather than zero.
        /// </summary>
        private decimal? _koseihi;
        private VmSplitValue _tekiyo;

        /// <summary>
        /// Detail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail Detail
        {
            get { return this._detail; }
            set { this._detail = value; this.OnPropertyChanged(nameof(Detail)); }
        }

        /// <summary>
        /// Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf Inf
        {
            get { return this._inf; }
            set { this._inf = value; this.OnPropertyChanged(nameof(Inf)); }
        }

        /// <summary>
        /// IsSelect
        /// </summary>
        [DataMember]
        public bool? IsSelect
        {
            get { return this._isSelect; }
            // Assigns and then notifies under nameof(IsSelect), so a listener sees the new
            // selection as soon as it is told of the change.
            set { this._isSelect = value; this.OnPropertyChanged(nameof(IsSelect)); }
        }

        /// <summary>
        /// Koseihi
        /// </summary>
        [DataMember]
        public decimal? Koseihi
        {
            get { return this._koseihi; }
            set { this._koseihi = value; this.OnPropertyChanged(nameof(Koseihi)); }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public VmSplitValue Tekiyo
        {
            get { return this._tekiyo; }
            set { this._tekiyo = value; this.OnPropertyChanged(nameof(Tekiyo)); }
        }
    }
}
