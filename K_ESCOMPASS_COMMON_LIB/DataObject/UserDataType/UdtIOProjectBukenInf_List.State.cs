namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 案件物件一覧の行: 案件の編集状態
    /// </summary>
    public partial class UdtIOProjectBukenInf_List
    {
        /// <summary>
        /// 案件が誰にも編集されていないとき true (編集区分が空)
        /// </summary>
        public static bool IsEditable(UdtProjectInf projectInf)
        {
            return projectInf != null && string.IsNullOrEmpty(projectInf.EDIT_KBN);
        }

        /// <summary>
        /// 案件が他の方に編集されているか削除されているとき true
        /// </summary>
        public static bool IsClosed(UdtProjectInf projectInf)
        {
            return !IsEditable(projectInf);
        }
    }
}
