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
