namespace K_ESCOMPASS_COMMON_LIB.DataObject.BaseType
{
    /// <summary>
    /// 利用者データの共通定義
    /// </summary>
    public class UserBase
    {
        /// <summary>
        /// コードの登録チェックの結果 (サーバーの DATACHECK_KBN: 2 は使えない文字、3 は重複)
        /// </summary>
        public enum ChkRecorded
        {
            /// <summary>未登録 (登録できる)</summary>
            NoRecord = 1,
            /// <summary>使えない文字がある</summary>
            Error = 2,
            /// <summary>登録済み (重複)</summary>
            Recorded = 3,
        }
    }
}
