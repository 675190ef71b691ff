/*
 * Represents one selectable row with a nullable kind code, a name and an IsSelected flag. It can
 * be built empty or from another object. The copying constructor first copies members through
 * DataObjectProperty.CopyProperties. When the source is a UdtHanyoNameRet, it then overwrites the
 * kind code and name from that type's differently named members.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Check一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmCheckList : KViewModelBase
    {
        private int? _hanyoMeishoKbn;
        private string _hanyoName;
        private bool _isSelected;

        /// <summary>
        /// 汎用名称区分
        /// </summary>
        [DataMember]
        public int? HanyoMeishoKbn
        {
            get { return this._hanyoMeishoKbn; }
            set { this._hanyoMeishoKbn = value; this.OnPropertyChanged(nameof(HanyoMeishoKbn)); }
        }

        /// <summary>
        /// 汎用名称
        /// </summary>
        [DataMember]
        public string HanyoName
        {
            get { return this._hanyoName; }
            set { this._hanyoName = value; this.OnPropertyChanged(nameof(HanyoName)); }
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
        /// コンストラクタ
        /// </summary>
        public VmCheckList()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmCheckList(object source)
        {
            if (source != null)
            {
                // This step is skipped for null, so new VmCheckList(null) ends with the same
                // defaults as the parameterless constructor: null kind, null name and IsSelected
                // false.
                DataObjectProperty.CopyProperties(source, this);
            }
            // 汎用名称（取込先の一覧）から作る場合：区分と名称は別名の項目から写す
            var hanyo = source as SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
            if (hanyo != null)
            {
                // This runs after the copy, so these values win over whatever the copy wrote. A
                // null HANYO_MEISHO_KBN stays null here, whereas VmCheckListImportCINET turns it
                // into 0.
                this.HanyoMeishoKbn = hanyo.HANYO_MEISHO_KBN;
                this.HanyoName = hanyo.HANYO_NM;
            }
        }
    }
}
