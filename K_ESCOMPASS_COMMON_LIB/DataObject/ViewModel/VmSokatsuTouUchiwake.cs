using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SokatsuTou内訳 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmSokatsuTouUchiwake : KViewModelBase
    {
        private string _uCHIWAKE_PATH_NM;
        private long? _sOKATSU_TOU_UCHIWAKE_NO;
        private string _sOKATSU_TOU_UCHIWAKE_NM;
        private int? _sOKATSU_TOU_NO;
        private decimal? _sOKATSU_TOU_HYOJI_KAISO_KBN_DISP;
        private int? _sELECTED_TOU_NO;

        /// <summary>
        /// SELECTEDTOUNo
        /// </summary>
        [DataMember]
        public int? SELECTED_TOU_NO
        {
            get { return this._sELECTED_TOU_NO; }
            set { this._sELECTED_TOU_NO = value; this.OnPropertyChanged(nameof(SELECTED_TOU_NO)); }
        }

        /// <summary>
        /// SOKATSUTOU表示KAISO区分表示
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOU_HYOJI_KAISO_KBN_DISP
        {
            get { return this._sOKATSU_TOU_HYOJI_KAISO_KBN_DISP; }
            set { this._sOKATSU_TOU_HYOJI_KAISO_KBN_DISP = value; this.OnPropertyChanged(nameof(SOKATSU_TOU_HYOJI_KAISO_KBN_DISP)); }
        }

        /// <summary>
        /// SOKATSUTOUNo
        /// </summary>
        [DataMember]
        public int? SOKATSU_TOU_NO
        {
            get { return this._sOKATSU_TOU_NO; }
            set { this._sOKATSU_TOU_NO = value; this.OnPropertyChanged(nameof(SOKATSU_TOU_NO)); }
        }

        /// <summary>
        /// SOKATSUTOU内訳名称
        /// </summary>
        [DataMember]
        public string SOKATSU_TOU_UCHIWAKE_NM
        {
            get { return this._sOKATSU_TOU_UCHIWAKE_NM; }
            set { this._sOKATSU_TOU_UCHIWAKE_NM = value; this.OnPropertyChanged(nameof(SOKATSU_TOU_UCHIWAKE_NM)); }
        }

        /// <summary>
        /// SOKATSUTOU内訳No
        /// </summary>
        [DataMember]
        public long? SOKATSU_TOU_UCHIWAKE_NO
        {
            get { return this._sOKATSU_TOU_UCHIWAKE_NO; }
            set { this._sOKATSU_TOU_UCHIWAKE_NO = value; this.OnPropertyChanged(nameof(SOKATSU_TOU_UCHIWAKE_NO)); }
        }

        /// <summary>
        /// 内訳PATH名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_PATH_NM
        {
            get { return this._uCHIWAKE_PATH_NM; }
            set { this._uCHIWAKE_PATH_NM = value; this.OnPropertyChanged(nameof(UCHIWAKE_PATH_NM)); }
        }
    }
}
