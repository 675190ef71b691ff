/*
 * Holds a nullable number and a string for one entry, each behind a setter that stores the value
 * and then calls OnPropertyChanged with the property's own name; VmBukenSetei keeps a sequence of
 * these in VmBukenHaitaList.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 物件Haita (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBukenHaita : KViewModelBase
    {
        private int? _haita_no;
        private string _hantei_komoku1;

        /// <summary>
        /// HAITANo
        /// </summary>
        [DataMember]
        public int? HAITA_NO
        {
            get { return this._haita_no; }
            // The setter has no equality check, so assigning the same value still notifies.
            // DataMember sets no Name, so renaming the property also renames its serialized
            // element.
            set { this._haita_no = value; this.OnPropertyChanged(nameof(HAITA_NO)); }
        }

        /// <summary>
        /// HANTEIKOMOKU1
        /// </summary>
        [DataMember]
        public string HANTEI_KOMOKU1
        {
            get { return this._hantei_komoku1; }
            set { this._hantei_komoku1 = value; this.OnPropertyChanged(nameof(HANTEI_KOMOKU1)); }
        }
    }
}
