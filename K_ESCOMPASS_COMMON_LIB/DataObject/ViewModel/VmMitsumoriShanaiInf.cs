/*
 * Holds shanai values for a mitsumorishoshikiNo as a DataContract view model with ten DataMember
 * properties. Each setter stores its private field and then calls OnPropertyChanged with the
 * property's name, so bindings must use DispNo, HYOJI_KBN and the upper-case SHANAIKANRI names
 * exactly as spelled here. DataContract serialization also names members after their properties.
 * Renaming any property, including the mixed upper- and lower-case ones, therefore changes both
 * the name passed to OnPropertyChanged and the serialized contract.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 見積ShanaiInf (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMitsumoriShanaiInf : KViewModelBase
    {
        /// <summary>
        /// DispNo is int? while HYOJI_KBN below is a plain int. An unset DispNo is therefore null,
        /// but an unset HYOJI_KBN reads 0.
        /// </summary>
        private int? _dispNo;
        private int _hyoji_kbn;
        private string _shanaikanri_tate_chohyo_lcode;
        private string _shanaikanri_tate_chohyo_nm;
        private bool _heiki;
        private int? _mitsumorishoshikiNo;
        /// <summary>
        /// mototeiKbn and mototeiName are independent fields. Setting one never updates the other,
        /// so callers must keep them consistent.
        /// </summary>
        private int? _mototeiKbn;
        private string _mototeiName;
        /// <summary>
        /// selectflg and heiki are plain bools with false as their default, so a newly built
        /// instance starts with both false.
        /// </summary>
        private bool _selectflg;
        private string _title;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DispNo
        {
            get { return this._dispNo; }
            set { this._dispNo = value; this.OnPropertyChanged(nameof(DispNo)); }
        }

        /// <summary>
        /// 表示区分
        /// </summary>
        [DataMember]
        public int HYOJI_KBN
        {
            get { return this._hyoji_kbn; }
            set { this._hyoji_kbn = value; this.OnPropertyChanged(nameof(HYOJI_KBN)); }
        }

        /// <summary>
        /// SHANAIKANRITATECHOHYOLCODE
        /// </summary>
        [DataMember]
        public string SHANAIKANRI_TATE_CHOHYO_LCODE
        {
            get { return this._shanaikanri_tate_chohyo_lcode; }
            set { this._shanaikanri_tate_chohyo_lcode = value; this.OnPropertyChanged(nameof(SHANAIKANRI_TATE_CHOHYO_LCODE)); }
        }

        /// <summary>
        /// SHANAIKANRITATECHOHYONM
        /// </summary>
        [DataMember]
        public string SHANAIKANRI_TATE_CHOHYO_NM
        {
            // Nothing ties this name to SHANAIKANRI_TATE_CHOHYO_LCODE; each property notifies only
            // its own name when it is set.
            get { return this._shanaikanri_tate_chohyo_nm; }
            set { this._shanaikanri_tate_chohyo_nm = value; this.OnPropertyChanged(nameof(SHANAIKANRI_TATE_CHOHYO_NM)); }
        }

        /// <summary>
        /// heiki
        /// </summary>
        [DataMember]
        public bool heiki
        {
            get { return this._heiki; }
            set { this._heiki = value; this.OnPropertyChanged(nameof(heiki)); }
        }

        /// <summary>
        /// mitsumorishoshikiNo
        /// </summary>
        [DataMember]
        public int? mitsumorishoshikiNo
        {
            get { return this._mitsumorishoshikiNo; }
            set { this._mitsumorishoshikiNo = value; this.OnPropertyChanged(nameof(mitsumorishoshikiNo)); }
        }

        /// <summary>
        /// mototei区分
        /// </summary>
        [DataMember]
        public int? mototeiKbn
        {
            get { return this._mototeiKbn; }
            set { this._mototeiKbn = value; this.OnPropertyChanged(nameof(mototeiKbn)); }
        }

        /// <summary>
        /// mototei名称
        /// </summary>
        [DataMember]
        public string mototeiName
        {
            get { return this._mototeiName; }
            set { this._mototeiName = value; this.OnPropertyChanged(nameof(mototeiName)); }
        }

        /// <summary>
        /// selectflg
        /// </summary>
        [DataMember]
        public bool selectflg
        {
            get { return this._selectflg; }
            set { this._selectflg = value; this.OnPropertyChanged(nameof(selectflg)); }
        }

        /// <summary>
        /// title
        /// </summary>
        [DataMember]
        public string title
        {
            get { return this._title; }
            set { this._title = value; this.OnPropertyChanged(nameof(title)); }
        }
    }
}
