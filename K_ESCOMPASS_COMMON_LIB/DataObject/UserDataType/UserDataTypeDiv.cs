namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// ユーザーデータ型の区分
    /// </summary>
    public static class UserDataTypeDiv
    {
        /// <summary>
        /// 汎用名称区分（内訳種別の名称：汎用名称カテゴリ 790）
        /// </summary>
        public enum HanyoMeishoKbn
        {
            /// <summary>応接（別紙）種別</summary>
            OsetsuShubetsu = 1,
            /// <summary>合成内訳種別</summary>
            GouseiWakeShubetsu = 2,
            /// <summary>付属内訳種別</summary>
            FuzokuWakeShubetsu = 3,
            /// <summary>付属合成種別</summary>
            FuzokuGouseiShubetsu = 4,
            /// <summary>代価内訳（付属内訳）</summary>
            DaikaWakeFuzokuWake = 5,
            /// <summary>代価合成（付属合成）</summary>
            DaikaWakeFuzokuGousei = 6,
        }
    }
}
