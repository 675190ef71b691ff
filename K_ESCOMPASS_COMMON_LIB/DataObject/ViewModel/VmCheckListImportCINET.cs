/*
 * Represents one selectable row holding an int kind code, a name, an IsSelected flag, an int
 * TorikomiJoken value with its text, and a flag named for radio visibility. Like VmCheckList, it
 * can be built empty or copied from another object. A UdtHanyoNameRet source overrides the kind
 * code and name after the general copy. Every property stores its value and then calls
 * OnPropertyChanged with its own name.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Check一覧ImportCINET (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCheckListImportCINET : KViewModelBase
    {
        /// <summary>
        /// HanyoMeishoKbn is a plain int here, not nullable as in VmCheckList, so an absent kind
        /// has to be stored as 0.
        /// </summary>
        private int _hanyoMeishoKbn;
        private bool _isSelected;
        /// <summary>
        /// TorikomiJoken and TorikomiJokenRadioVisible start at 0 and false. Neither the
        /// constructors nor the setters derive one from the other or from TorikomiJokenText, so a
        /// consumer sets all three.
        /// </summary>
        private int _torikomiJoken;
        private bool _torikomiJokenRadioVisible;
        private string _torikomiJokenText;
        private string _hanyoName;

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int HanyoMeishoKbn
        {
            get { return this._hanyoMeishoKbn; }
            set { this._hanyoMeishoKbn = value; this.OnPropertyChanged(nameof(HanyoMeishoKbn)); }
        }

        /// <summary>
        /// IsSelected
        /// </summary>
        [DataMember]
        public bool IsSelected
        {
            get { return this._isSelected; }
            set { this._isSelected = value; this.OnPropertyChanged(nameof(IsSelected)); }
        }

        /// <summary>
        /// TorikomiJoken
        /// </summary>
        [DataMember]
        public int TorikomiJoken
        {
            get { return this._torikomiJoken; }
            set { this._torikomiJoken = value; this.OnPropertyChanged(nameof(TorikomiJoken)); }
        }

        /// <summary>
        /// TorikomiJokenRadioVisible
        /// </summary>
        [DataMember]
        public bool TorikomiJokenRadioVisible
        {
            get { return this._torikomiJokenRadioVisible; }
            set { this._torikomiJokenRadioVisible = value; this.OnPropertyChanged(nameof(TorikomiJokenRadioVisible)); }
        }

        /// <summary>
        /// TorikomiJokenText
        /// </summary>
        [DataMember]
        public string TorikomiJokenText
        {
            get { return this._torikomiJokenText; }
            set { this._torikomiJokenText = value; this.OnPropertyChanged(nameof(TorikomiJokenText)); }
        }

        /// <summary>
        /// HanyoName（取込先の名称）
        /// </summary>
        [DataMember]
        public string HanyoName
        {
            get { return this._hanyoName; }
            set { this._hanyoName = value; this.OnPropertyChanged(nameof(HanyoName)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmCheckListImportCINET()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmCheckListImportCINET(object source)
        {
            if (source != null)
            {
                // With a null source this is skipped, and the later as-cast also yields null, so
                // the object keeps all its defaults.
                DataObjectProperty.CopyProperties(source, this);
            }
            // 汎用名称（取込先の一覧）から作る場合：区分と名称は別名の項目から写す
            var hanyo = source as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
            if (hanyo != null)
            {
                // This runs after the copy, so it overrides whatever the copy wrote. A null
                // HANYO_MEISHO_KBN becomes 0 through ??. For example, a source with
                // HANYO_MEISHO_KBN null and HANYO_NM "A" gives HanyoMeishoKbn 0 and HanyoName "A".
                this.HanyoMeishoKbn = hanyo.HANYO_MEISHO_KBN ?? 0;
                this.HanyoName = hanyo.HANYO_NM;
            }
        }
    }
}
