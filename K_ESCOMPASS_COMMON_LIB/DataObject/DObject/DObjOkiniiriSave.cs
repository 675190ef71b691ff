namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// お気に入りの保存内容 (ユーザー設定 OKINIIRI_ESCORT / OKINIIRI_COMPASS)
    /// </summary>
    public partial class DObjOkiniiriSave
    {
    }
}
