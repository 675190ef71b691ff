/*
 * Groups one shared settings object with two arrays of kind entries. Each is a data-contract
 * property that stores the reference and then calls OnPropertyChanged with its own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// CompassAddingImportSetting (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCompassAddingImportSetting : KViewModelBase
    {
        private UdtDataTorikomiSeteiPrm _commonSettings;
        /// <summary>
        /// These are plain arrays, not observable collections, so writing to an element changes the
        /// data without any notification. Only assigning a new array calls OnPropertyChanged, and
        /// all three members start null.
        /// </summary>
        private UdtNaigaiKbn[] _naigaiKbnList;
        private UdtShiageKbn[] _shiageKbnList;

        /// <summary>
        /// CommonSettings
        /// </summary>
        [DataMember]
        public UdtDataTorikomiSeteiPrm CommonSettings
        {
            get { return this._commonSettings; }
            set { this._commonSettings = value; this.OnPropertyChanged(nameof(CommonSettings)); }
        }

        /// <summary>
        /// Naigai区分一覧
        /// </summary>
        [DataMember]
        public UdtNaigaiKbn[] NaigaiKbnList
        {
            get { return this._naigaiKbnList; }
            set { this._naigaiKbnList = value; this.OnPropertyChanged(nameof(NaigaiKbnList)); }
        }

        /// <summary>
        /// Shiage区分一覧
        /// </summary>
        [DataMember]
        public UdtShiageKbn[] ShiageKbnList
        {
            get { return this._shiageKbnList; }
            set { this._shiageKbnList = value; this.OnPropertyChanged(nameof(ShiageKbnList)); }
        }
    }
}
