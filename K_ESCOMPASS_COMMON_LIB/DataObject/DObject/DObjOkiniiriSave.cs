using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// お気に入りの保存内容 (ユーザー設定 OKINIIRI_ESCORT / OKINIIRI_COMPASS)
    /// </summary>
    public partial class DObjOkiniiriSave
    {
        /// <summary>
        /// お気に入りの項目 (フォルダと機能。ParentKey で親の Key を指す)
        /// </summary>
        public List<VmOkiniiriItem> Node { get; set; } = new List<VmOkiniiriItem>();
    }
}
