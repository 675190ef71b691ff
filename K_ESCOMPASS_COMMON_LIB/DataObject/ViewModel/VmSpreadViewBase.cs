/*
 * Serves as a data-contract base for spreadsheet view rows, holding a row's management number,
 * branch number, state and type plus a height-count dictionary, each of which raises a change
 * notification on assignment. SetValueFromProperty lets code write to a member named by a dotted
 * or indexed binding-path string instead of a typed property. It does this by handing this
 * instance, the path and the value to DataObjectProperty.SetValue.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SpreadViewBase (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSpreadViewBase : KViewModelBase
    {
        private long? _kanriNo;
        private int? _kanriRowEdaban;
        private string _kanriRowState;
        private string _kanriRowType;
        /// <summary>
        /// The dictionary is null until assigned. Although its key type is int?, a Dictionary
        /// rejects a null key with an ArgumentNullException, so every entry needs a non-null key.
        /// </summary>
        private Dictionary<int?, int> _rowHeightCount;

        /// <summary>
        /// 管理No
        /// </summary>
        [DataMember]
        public long? KanriNo
        {
            get { return this._kanriNo; }
            set { this._kanriNo = value; this.OnPropertyChanged(nameof(KanriNo)); }
        }

        /// <summary>
        /// 管理行Edaban
        /// </summary>
        [DataMember]
        public int? KanriRowEdaban
        {
            get { return this._kanriRowEdaban; }
            set { this._kanriRowEdaban = value; this.OnPropertyChanged(nameof(KanriRowEdaban)); }
        }

        /// <summary>
        /// 管理行State
        /// </summary>
        [DataMember]
        public string KanriRowState
        {
            get { return this._kanriRowState; }
            set { this._kanriRowState = value; this.OnPropertyChanged(nameof(KanriRowState)); }
        }

        /// <summary>
        /// 管理行タイプ
        /// </summary>
        [DataMember]
        public string KanriRowType
        {
            get { return this._kanriRowType; }
            set { this._kanriRowType = value; this.OnPropertyChanged(nameof(KanriRowType)); }
        }

        /// <summary>
        /// 行HeightCount
        /// </summary>
        [DataMember]
        public Dictionary<int?, int> RowHeightCount
        {
            get { return this._rowHeightCount; }
            set { this._rowHeightCount = value; this.OnPropertyChanged(nameof(RowHeightCount)); }
        }

        /// <summary>
        /// バインディングパスで示すプロパティに値を設定します。
        /// </summary>
        /// <param name="bindingPath">バインディングパス (例: MeisaiKihon.HINMEI_NM, MeisaiName[1].SplitValue)</param>
        /// <param name="value">設定する値</param>
        public void SetValueFromProperty(string bindingPath, object value)
        {
            // Neither argument is validated here, so any failure to resolve the path or convert
            // the value comes from DataObjectProperty.SetValue.
            DataObjectProperty.SetValue(this, bindingPath, value);
        }
    }
}
