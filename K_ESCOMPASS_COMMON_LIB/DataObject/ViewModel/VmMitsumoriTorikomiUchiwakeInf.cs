/*
 * Pairs a sheet uchiwake name and oyaKaisou text with a UdtShitamitsumoriGyoshaInf object as a
 * DataContract view model. Each of its four DataMember properties stores a private field and calls
 * OnPropertyChanged with its own name. torikomiChk records the torikomi choice and can take three
 * states.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積Torikomi内訳Inf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriTorikomiUchiwakeInf : KViewModelBase
    {
        private string _sheetUchiwakeNm;
        /// <summary>
        /// As a bool?, this field can be null, true or false. Code that reads it must handle null
        /// separately; for example, torikomiChk == true is false when the value is null.
        /// </summary>
        private bool? _torikomiChk;
        private string _oyaKaisou;
        private UdtShitamitsumoriGyoshaInf _shitaMitsumoriGyoshaInf;

        /// <summary>
        /// 取込チェック
        /// </summary>
        [DataMember]
        public bool? torikomiChk
        {
            get { return this._torikomiChk; }
            set { this._torikomiChk = value; this.OnPropertyChanged(nameof(torikomiChk)); }
        }

        /// <summary>
        /// 親階層 (内訳名称【…】)
        /// </summary>
        [DataMember]
        public string oyaKaisou
        {
            get { return this._oyaKaisou; }
            set { this._oyaKaisou = value; this.OnPropertyChanged(nameof(oyaKaisou)); }
        }

        /// <summary>
        /// 下見積業者情報
        /// </summary>
        [DataMember]
        public UdtShitamitsumoriGyoshaInf shitaMitsumoriGyoshaInf
        {
            // Only the reference is stored. Changing that object's own members does not pass
            // through this setter, so no notification for shitaMitsumoriGyoshaInf is raised when
            // that happens.
            get { return this._shitaMitsumoriGyoshaInf; }
            set { this._shitaMitsumoriGyoshaInf = value; this.OnPropertyChanged(nameof(shitaMitsumoriGyoshaInf)); }
        }

        /// <summary>
        /// sheet内訳名称
        /// </summary>
        [DataMember]
        public string sheetUchiwakeNm
        {
            get { return this._sheetUchiwakeNm; }
            set { this._sheetUchiwakeNm = value; this.OnPropertyChanged(nameof(sheetUchiwakeNm)); }
        }
    }
}
