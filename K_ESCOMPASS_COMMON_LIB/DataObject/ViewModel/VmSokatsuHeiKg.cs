/*
 * Represents one row of amounts together with the objects it was built from. The number of amount
 * slots per row comes from a static Capacity shared by every instance, read once when each row is
 * constructed.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SokatsuHeiKg (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSokatsuHeiKg : KViewModelBase
    {
        /// <summary>
        /// Static, so one value serves all rows in the process, and it is not part of the
        /// serialized data.
        /// </summary>
        private static int _capacity;
        private UdtSokatsuHeiUchiKg _heiUchiKg;
        private bool _isBelongGokeiTou;
        private string _keiLevelString;
        /// <summary>
        /// Runs at construction with the current Capacity: if Capacity is 3, a new row starts as
        /// [0, 0, 0]; if it is still 0 the list is empty; a negative value makes Enumerable.Repeat
        /// throw. Changing Capacity later does not resize rows already built, and slots start at 0,
        /// not null.
        /// </summary>
        private List<decimal?> _kingakuList = Enumerable.Repeat((decimal?)0, _capacity).ToList();
        private IEnumerable<UdtSokatsuTouUchiKg> _lineDetail;
        private UdtSokatsuTouUchiKg _touUchiKg;

        /// <summary>
        /// Capacity (the number of amount columns every row holds; set once by the summary screen)
        /// </summary>
        public static int Capacity
        {
            get { return _capacity; }
            // No notification is raised and nothing is recomputed here; the new value only affects
            // rows created afterwards.
            set { _capacity = value; }
        }

        /// <summary>
        /// HeiUchiKg
        /// </summary>
        [DataMember]
        public UdtSokatsuHeiUchiKg HeiUchiKg
        {
            get { return this._heiUchiKg; }
            set { this._heiUchiKg = value; this.OnPropertyChanged(nameof(HeiUchiKg)); }
        }

        /// <summary>
        /// IsBelong合計Tou
        /// </summary>
        [DataMember]
        public bool IsBelongGokeiTou
        {
            get { return this._isBelongGokeiTou; }
            set { this._isBelongGokeiTou = value; this.OnPropertyChanged(nameof(IsBelongGokeiTou)); }
        }

        /// <summary>
        /// 計レベルString
        /// </summary>
        [DataMember]
        public string KeiLevelString
        {
            get { return this._keiLevelString; }
            set { this._keiLevelString = value; this.OnPropertyChanged(nameof(KeiLevelString)); }
        }

        /// <summary>
        /// 金額一覧
        /// </summary>
        [DataMember]
        public List<decimal?> KingakuList
        {
            get { return this._kingakuList; }
            // Replacing the list notifies, but writing KingakuList[i] in place does not, because
            // List<T> raises no change events.
            set { this._kingakuList = value; this.OnPropertyChanged(nameof(KingakuList)); }
        }

        /// <summary>
        /// LineDetail
        /// </summary>
        [DataMember]
        public IEnumerable<UdtSokatsuTouUchiKg> LineDetail
        {
            get { return this._lineDetail; }
            set { this._lineDetail = value; this.OnPropertyChanged(nameof(LineDetail)); }
        }

        /// <summary>
        /// TouUchiKg
        /// </summary>
        [DataMember]
        public UdtSokatsuTouUchiKg TouUchiKg
        {
            get { return this._touUchiKg; }
            set { this._touUchiKg = value; this.OnPropertyChanged(nameof(TouUchiKg)); }
        }
    }
}
