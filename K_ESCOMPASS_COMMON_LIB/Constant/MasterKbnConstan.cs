namespace K_ESCOMPASS_COMMON_LIB.Constant
{
    /// <summary>
    /// 世代番号取得のマスタ区分(世代管理のMASTER_KBN)
    /// </summary>
    public enum MasterKbnConstan
    {
        /// <summary>種目科目細目</summary>
        SHUMOKU = 18,
        /// <summary>建築(名称・摘要・単価)</summary>
        KENCHIKU_1 = 27,
    }
}
