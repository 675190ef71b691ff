namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// サービス呼び出しの制御区分
    /// </summary>
    public static class ServiceControlConstant
    {
        /// <summary>
        /// 明細の取得区分（WsMeisaiSelect.MeisaiShoriKbn。3 は分割して繰り返し取得する）
        /// </summary>
        public enum MEISAI_SHORI_KBN : int
        {
            /// <summary>分割取得</summary>
            EACH_375_ROW = 3,
        }
    }
}
