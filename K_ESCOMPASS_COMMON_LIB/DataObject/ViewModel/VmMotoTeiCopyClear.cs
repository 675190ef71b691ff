/*
 * Bundles the settings for a moto-tei copy or clear request as a DataContract view model. It holds
 * six bool flags, the InputKbn, OutputKbn and ShoriModeKbn values, and Target, a collection of
 * UdtKeyBukenUchiwakeMeisaiPrm keys. Every property is a DataMember that writes a private field
 * and then calls OnPropertyChanged with its own name. The class enforces no combination of these
 * values; the code that reads it decides what each flag and Kbn means.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// MotoTeiCopyClear (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMotoTeiCopyClear : KViewModelBase
    {
        /// <summary>
        /// All six flags default to false, so a new instance has every flag off until the caller
        /// sets them.
        /// </summary>
        private bool _bikoFlg;
        private bool _changeHasuDefaultFlg;
        /// <summary>
        /// The three Kbn fields are plain ints, so an unassigned one reads 0 and cannot be told
        /// apart from an explicit 0.
        /// </summary>
        private int _inputKbn;
        private int _outputKbn;
        private bool _relationFlg;
        private int _shoriModeKbn;
        private bool _suryoFlg;
        private bool _taniFlg;
        private bool _tankaFlg;
        /// <summary>
        /// Target keeps whatever IEnumerable reference its setter receives. If that is a deferred
        /// LINQ query, it runs again on each enumeration, and items added later to an underlying
        /// list raise no notification from this property. When never set, Target stays null, so
        /// readers must check it before enumerating.
        /// </summary>
        private IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> _target;

        /// <summary>
        /// 備考フラグ
        /// </summary>
        [DataMember]
        public bool BikoFlg
        {
            get { return this._bikoFlg; }
            set { this._bikoFlg = value; this.OnPropertyChanged(nameof(BikoFlg)); }
        }

        /// <summary>
        /// Change端数Defaultフラグ
        /// </summary>
        [DataMember]
        public bool ChangeHasuDefaultFlg
        {
            get { return this._changeHasuDefaultFlg; }
            set { this._changeHasuDefaultFlg = value; this.OnPropertyChanged(nameof(ChangeHasuDefaultFlg)); }
        }

        /// <summary>
        /// Input区分
        /// </summary>
        [DataMember]
        public int InputKbn
        {
            get { return this._inputKbn; }
            set { this._inputKbn = value; this.OnPropertyChanged(nameof(InputKbn)); }
        }

        /// <summary>
        /// Output区分
        /// </summary>
        [DataMember]
        public int OutputKbn
        {
            get { return this._outputKbn; }
            set { this._outputKbn = value; this.OnPropertyChanged(nameof(OutputKbn)); }
        }

        /// <summary>
        /// Relationフラグ
        /// </summary>
        [DataMember]
        public bool RelationFlg
        {
            get { return this._relationFlg; }
            set { this._relationFlg = value; this.OnPropertyChanged(nameof(RelationFlg)); }
        }

        /// <summary>
        /// Shoriモード区分
        /// </summary>
        [DataMember]
        public int ShoriModeKbn
        {
            get { return this._shoriModeKbn; }
            set { this._shoriModeKbn = value; this.OnPropertyChanged(nameof(ShoriModeKbn)); }
        }

        /// <summary>
        /// 数量フラグ
        /// </summary>
        [DataMember]
        public bool SuryoFlg
        {
            get { return this._suryoFlg; }
            set { this._suryoFlg = value; this.OnPropertyChanged(nameof(SuryoFlg)); }
        }

        /// <summary>
        /// 単位フラグ
        /// </summary>
        [DataMember]
        public bool TaniFlg
        {
            get { return this._taniFlg; }
            set { this._taniFlg = value; this.OnPropertyChanged(nameof(TaniFlg)); }
        }

        /// <summary>
        /// 単価フラグ
        /// </summary>
        [DataMember]
        public bool TankaFlg
        {
            get { return this._tankaFlg; }
            set { this._tankaFlg = value; this.OnPropertyChanged(nameof(TankaFlg)); }
        }

        /// <summary>
        /// Target
        /// </summary>
        [DataMember]
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> Target
        {
            get { return this._target; }
            set { this._target = value; this.OnPropertyChanged(nameof(Target)); }
        }
    }
}
