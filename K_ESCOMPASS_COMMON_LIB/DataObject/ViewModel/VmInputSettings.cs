/*
 * Holds the LOCK_ flags for input settings and tracks whether any setting has been assigned. Every
 * setter stores its value and calls the overridden OnPropertyChanged. That override forwards the
 * notification to the base class and then sets ChangeFlag to true for any property other than
 * ChangeFlag itself. A caller can therefore read ChangeFlag to learn whether a setting was
 * assigned since the flag was last cleared.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// InputSettings (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmInputSettings : KViewModelBase
    {
        /// <summary>
        /// _changeFlag is false on a new instance and becomes true through a later property set.
        /// </summary>
        private bool _changeFlag;
        private bool _lock_bui;
        private bool _lock_kingaku;
        private bool _lock_meisho;
        private bool _lock_remarks;
        private bool _lock_suryo;
        private bool _lock_tani;
        private bool _lock_tanka;
        private bool _lock_tekiyo;

        /// <summary>
        /// 変更通知 (ChangeFlag 以外の変更で ChangeFlag を立てます)
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            // The base notification runs first, so listeners see the changed property before the
            // ChangeFlag notification.
            base.OnPropertyChanged(propertyName);
            // Skipping ChangeFlag stops recursion. Setting ChangeFlag calls this method again, and
            // without the check it would keep setting ChangeFlag until the stack overflowed.
            if (propertyName != nameof(ChangeFlag))
            {
                // Any assignment counts, even one that writes the value already held: setting
                // LOCK_BUI from false to false still makes ChangeFlag true.
                this.ChangeFlag = true;
            }
        }

        /// <summary>
        /// ChangeFlag
        /// </summary>
        [DataMember]
        public bool ChangeFlag
        {
            get { return this._changeFlag; }
            // Setting ChangeFlag to false clears the flag and notifies without turning it back on.
            // Clear it only after the last other assignment, because any later set makes it true
            // again.
            set { this._changeFlag = value; this.OnPropertyChanged(nameof(ChangeFlag)); }
        }

        /// <summary>
        /// LOCK部位
        /// </summary>
        [DataMember]
        public bool LOCK_BUI
        {
            get { return this._lock_bui; }
            set { this._lock_bui = value; this.OnPropertyChanged(nameof(LOCK_BUI)); }
        }

        /// <summary>
        /// LOCK金額
        /// </summary>
        [DataMember]
        public bool LOCK_KINGAKU
        {
            get { return this._lock_kingaku; }
            set { this._lock_kingaku = value; this.OnPropertyChanged(nameof(LOCK_KINGAKU)); }
        }

        /// <summary>
        /// LOCK名称
        /// </summary>
        [DataMember]
        public bool LOCK_MEISHO
        {
            get { return this._lock_meisho; }
            set { this._lock_meisho = value; this.OnPropertyChanged(nameof(LOCK_MEISHO)); }
        }

        /// <summary>
        /// LOCKREMARKS
        /// </summary>
        [DataMember]
        public bool LOCK_REMARKS
        {
            get { return this._lock_remarks; }
            set { this._lock_remarks = value; this.OnPropertyChanged(nameof(LOCK_REMARKS)); }
        }

        /// <summary>
        /// LOCK数量
        /// </summary>
        [DataMember]
        public bool LOCK_SURYO
        {
            get { return this._lock_suryo; }
            set { this._lock_suryo = value; this.OnPropertyChanged(nameof(LOCK_SURYO)); }
        }

        /// <summary>
        /// LOCK単位
        /// </summary>
        [DataMember]
        public bool LOCK_TANI
        {
            get { return this._lock_tani; }
            set { this._lock_tani = value; this.OnPropertyChanged(nameof(LOCK_TANI)); }
        }

        /// <summary>
        /// LOCK単価
        /// </summary>
        [DataMember]
        public bool LOCK_TANKA
        {
            get { return this._lock_tanka; }
            set { this._lock_tanka = value; this.OnPropertyChanged(nameof(LOCK_TANKA)); }
        }

        /// <summary>
        /// LOCK摘要
        /// </summary>
        [DataMember]
        public bool LOCK_TEKIYO
        {
            get { return this._lock_tekiyo; }
            set { this._lock_tekiyo = value; this.OnPropertyChanged(nameof(LOCK_TEKIYO)); }
        }
    }
}
