using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// InputSettings (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmInputSettings : KViewModelBase
    {
        private bool _lOCK_TEKIYO;
        private bool _lOCK_TANKA;
        private bool _lOCK_TANI;
        private bool _lOCK_SURYO;
        private bool _lOCK_REMARKS;
        private bool _lOCK_MEISHO;
        private bool _lOCK_KINGAKU;
        private bool _lOCK_BUI;
        private bool _changeFlag;

        /// <summary>
        /// ChangeFlag
        /// </summary>
        [DataMember]
        public bool ChangeFlag
        {
            get { return this._changeFlag; }
            set { this._changeFlag = value; this.OnPropertyChanged(nameof(ChangeFlag)); }
        }

        /// <summary>
        /// LOCK部位
        /// </summary>
        [DataMember]
        public bool LOCK_BUI
        {
            get { return this._lOCK_BUI; }
            set { this._lOCK_BUI = value; this.OnPropertyChanged(nameof(LOCK_BUI)); }
        }

        /// <summary>
        /// LOCK金額
        /// </summary>
        [DataMember]
        public bool LOCK_KINGAKU
        {
            get { return this._lOCK_KINGAKU; }
            set { this._lOCK_KINGAKU = value; this.OnPropertyChanged(nameof(LOCK_KINGAKU)); }
        }

        /// <summary>
        /// LOCK名称
        /// </summary>
        [DataMember]
        public bool LOCK_MEISHO
        {
            get { return this._lOCK_MEISHO; }
            set { this._lOCK_MEISHO = value; this.OnPropertyChanged(nameof(LOCK_MEISHO)); }
        }

        /// <summary>
        /// LOCKREMARKS
        /// </summary>
        [DataMember]
        public bool LOCK_REMARKS
        {
            get { return this._lOCK_REMARKS; }
            set { this._lOCK_REMARKS = value; this.OnPropertyChanged(nameof(LOCK_REMARKS)); }
        }

        /// <summary>
        /// LOCK数量
        /// </summary>
        [DataMember]
        public bool LOCK_SURYO
        {
            get { return this._lOCK_SURYO; }
            set { this._lOCK_SURYO = value; this.OnPropertyChanged(nameof(LOCK_SURYO)); }
        }

        /// <summary>
        /// LOCK単位
        /// </summary>
        [DataMember]
        public bool LOCK_TANI
        {
            get { return this._lOCK_TANI; }
            set { this._lOCK_TANI = value; this.OnPropertyChanged(nameof(LOCK_TANI)); }
        }

        /// <summary>
        /// LOCK単価
        /// </summary>
        [DataMember]
        public bool LOCK_TANKA
        {
            get { return this._lOCK_TANKA; }
            set { this._lOCK_TANKA = value; this.OnPropertyChanged(nameof(LOCK_TANKA)); }
        }

        /// <summary>
        /// LOCK摘要
        /// </summary>
        [DataMember]
        public bool LOCK_TEKIYO
        {
            get { return this._lOCK_TEKIYO; }
            set { this._lOCK_TEKIYO = value; this.OnPropertyChanged(nameof(LOCK_TEKIYO)); }
        }
    }
}
