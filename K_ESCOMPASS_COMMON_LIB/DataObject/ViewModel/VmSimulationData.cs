/*
 * Holds the figures for one simulation: buken values for Moto and Saki, kaisou values for Moto and
 * Saki, and a TargetKingaku. Each [DataMember] setter stores its value and passes its property
 * name to OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SimulationData (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmSimulationData : KViewModelBase
    {
        /// <summary>
        /// BukenMoto and BukenSaki are decimal? and may be null, while KaisouMoto and KaisouSaki
        /// are plain decimal and read 0m until set. So a deserialized instance whose data lacks
        /// KaisouMoto holds 0m there, not null.
        /// </summary>
        private decimal? _bukenMoto;
        private decimal? _bukenSaki;
        private decimal _kaisouMoto;
        private decimal _kaisouSaki;
        /// <summary>
        /// int?, so it holds whole amounts only, from int.MinValue up to 2,147,483,647, or null.
        /// </summary>
        private int? _targetKingaku;

        /// <summary>
        /// 物件Moto
        /// </summary>
        [DataMember]
        public decimal? BukenMoto
        {
            get { return this._bukenMoto; }
            set { this._bukenMoto = value; this.OnPropertyChanged(nameof(BukenMoto)); }
        }

        /// <summary>
        /// 物件Saki
        /// </summary>
        [DataMember]
        public decimal? BukenSaki
        {
            get { return this._bukenSaki; }
            set { this._bukenSaki = value; this.OnPropertyChanged(nameof(BukenSaki)); }
        }

        /// <summary>
        /// KaisouMoto
        /// </summary>
        [DataMember]
        public decimal KaisouMoto
        {
            get { return this._kaisouMoto; }
            set { this._kaisouMoto = value; this.OnPropertyChanged(nameof(KaisouMoto)); }
        }

        /// <summary>
        /// KaisouSaki
        /// </summary>
        [DataMember]
        public decimal KaisouSaki
        {
            get { return this._kaisouSaki; }
            set { this._kaisouSaki = value; this.OnPropertyChanged(nameof(KaisouSaki)); }
        }

        /// <summary>
        /// Target金額
        /// </summary>
        [DataMember]
        public int? TargetKingaku
        {
            get { return this._targetKingaku; }
            set { this._targetKingaku = value; this.OnPropertyChanged(nameof(TargetKingaku)); }
        }
    }
}
