/*
 * Declares the data-contract part of VmKeisanPattern, its KViewModelBase base and its two
 * properties; the constructors sit in the other partial declaration. Each setter stores its value
 * and then calls OnPropertyChanged.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// KeisanPattern (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmKeisanPattern : KViewModelBase
    {
        /// <summary>
        /// _colHiddenFlg is false until set, and no code here reads it.
        /// </summary>
        private bool _colHiddenFlg;
        private UdtMstKeisanPattern _keisanPatternDetail;

        /// <summary>
        /// 列Hiddenフラグ
        /// </summary>
        [DataMember]
        public bool ColHiddenFlg
        {
            get { return this._colHiddenFlg; }
            set { this._colHiddenFlg = value; this.OnPropertyChanged(nameof(ColHiddenFlg)); }
        }

        /// <summary>
        /// KeisanPatternDetail
        /// </summary>
        [DataMember]
        public UdtMstKeisanPattern KeisanPatternDetail
        {
            get { return this._keisanPatternDetail; }
            set { this._keisanPatternDetail = value; this.OnPropertyChanged(nameof(KeisanPatternDetail)); }
        }
    }
}
