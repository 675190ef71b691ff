namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    public partial class UdtMstSedaiKanriDetail
    {
        /// <summary>
        /// 世代管理のマスタ区分(MASTER_KBN)
        /// </summary>
        public enum masterKbn
        {
            /// <summary>種目科目細目</summary>
            種目科目世代No = 18,
            /// <summary>建築(名称・摘要・単価)の科目採用世代</summary>
            科目採用世代No = 27,
        }
    }
}
