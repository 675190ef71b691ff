namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 権限取得の作成者の変換
    /// </summary>
    public static class WsKengenMultiSelect_Nt
    {
        /// <summary>
        /// 作成者を比べる単位
        /// </summary>
        public enum ConvertType
        {
            /// <summary>営業所名</summary>
            EigyoshoName
        }

        /// <summary>
        /// 作成者の変換 (営業所名で比べる)
        /// </summary>
        public static ConvertType ConvertCreator()
        {
            return ConvertType.EigyoshoName;
        }
    }
}
