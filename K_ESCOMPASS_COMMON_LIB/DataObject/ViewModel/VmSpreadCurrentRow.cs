/*
 * Wraps one mutable list of int categories for a spreadsheet row; the list starts empty, and
 * editing it in place raises no notification, because only replacing it through DataKbns does.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// スプレッドの行の、その行のデータが使われている区分
    /// </summary>
    public partial class VmSpreadCurrentRow : KViewModelBase
    {
        private List<int> _dataKbns = new List<int>();

        /// <summary>
        /// 行のデータが使われている区分（表紙摘要・COMPASS摘要など）
        /// </summary>
        public List<int> DataKbns
        {
            get { return this._dataKbns; }
            set { this._dataKbns = value; this.OnPropertyChanged(nameof(DataKbns)); }
        }
    }
}
