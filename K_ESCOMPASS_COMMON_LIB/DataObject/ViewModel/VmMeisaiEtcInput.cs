/*
 * Carries one serializable, nullable output flag for detail lines. Null stays distinct from false,
 * and every assignment calls OnPropertyChanged, even one that repeats the current value.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細のその他の入力（出力の指定）
    /// </summary>
    [DataContract]
    public partial class VmMeisaiEtcInput : KViewModelBase
    {
        private bool? _same_buken_output;

        /// <summary>
        /// 同じ親部件で並べて出力する
        /// </summary>
        [DataMember]
        public bool? SAME_BUKEN_OUTPUT
        {
            get { return this._same_buken_output; }
            set { this._same_buken_output = value; this.OnPropertyChanged(nameof(SAME_BUKEN_OUTPUT)); }
        }
    }
}
