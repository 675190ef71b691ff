using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 物件Haita (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmBukenHaita : KViewModelBase
    {
        private string _hANTEI_KOMOKU1;
        private int _hAITA_NO;

        /// <summary>
        /// HAITANo
        /// </summary>
        [DataMember]
        public int HAITA_NO
        {
            get { return this._hAITA_NO; }
            set { this._hAITA_NO = value; this.OnPropertyChanged(nameof(HAITA_NO)); }
        }

        /// <summary>
        /// HANTEIKOMOKU1
        /// </summary>
        [DataMember]
        public string HANTEI_KOMOKU1
        {
            get { return this._hANTEI_KOMOKU1; }
            set { this._hANTEI_KOMOKU1 = value; this.OnPropertyChanged(nameof(HANTEI_KOMOKU1)); }
        }
    }
}
