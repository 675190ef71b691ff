/*
 * Holds one split-value row for binding and data-contract transfer: a text value, a decimal value,
 * an item name and three identifiers. Each is kept in a private field and exposed through a
 * property whose setter stores the value and then calls OnPropertyChanged with the property's own
 * name. Nothing here checks, parses or links the fields, so SplitValue and DecimalValue are not
 * kept in step with each other. The two-argument constructor assigns through the property setters,
 * so notifications are raised while the object is still being built.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SplitValue (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSplitValue : KViewModelBase
    {
        /// <summary>
        /// All fields start as null, and the nullable numeric types keep an unset value distinct
        /// from zero.
        /// </summary>
        private decimal? _decimalValue;
        private string _itemName;
        private long? _kariNo;
        private int? _motoTeiKbn;
        private long? _no;
        private string _splitValue;

        /// <summary>
        /// DecimalValue
        /// </summary>
        [DataMember]
        public decimal? DecimalValue
        {
            get { return this._decimalValue; }
            set { this._decimalValue = value; this.OnPropertyChanged(nameof(DecimalValue)); }
        }

        /// <summary>
        /// Item名称
        /// </summary>
        [DataMember]
        public string ItemName
        {
            get { return this._itemName; }
            set { this._itemName = value; this.OnPropertyChanged(nameof(ItemName)); }
        }

        /// <summary>
        /// 仮No
        /// </summary>
        [DataMember]
        public long? KariNo
        {
            get { return this._kariNo; }
            set { this._kariNo = value; this.OnPropertyChanged(nameof(KariNo)); }
        }

        /// <summary>
        /// MotoTei区分
        /// </summary>
        [DataMember]
        public int? MotoTeiKbn
        {
            get { return this._motoTeiKbn; }
            set { this._motoTeiKbn = value; this.OnPropertyChanged(nameof(MotoTeiKbn)); }
        }

        /// <summary>
        /// No
        /// </summary>
        [DataMember]
        public long? No
        {
            get { return this._no; }
            set { this._no = value; this.OnPropertyChanged(nameof(No)); }
        }

        /// <summary>
        /// SplitValue
        /// </summary>
        [DataMember]
        public string SplitValue
        {
            get { return this._splitValue; }
            set { this._splitValue = value; this.OnPropertyChanged(nameof(SplitValue)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmSplitValue()
        {
        }

        /// <summary>
        /// 元停区分と値を指定するコンストラクタ
        /// </summary>
        /// <param name="motoTeiKbn">元停区分</param>
        /// <param name="splitValue">値（改行区切り）</param>
        public VmSplitValue(int motoTeiKbn, string splitValue)
        {
            // Assigning through the properties rather than the fields means MotoTeiKbn and
            // SplitValue each raise a notification here. The int argument widens to int?, so
            // MotoTeiKbn is not null when this constructor returns.
            this.MotoTeiKbn = motoTeiKbn;
            this.SplitValue = splitValue;
        }
    }
}
