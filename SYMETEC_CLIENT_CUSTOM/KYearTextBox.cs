namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 年入力テキストボックス KNumTextBox継承
    /// </summary>
    public class KYearTextBox : KNumTextBox
    {
        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:未入力または1～9999の整数、false:それ以外</returns>
        public override bool CheckValue()
        {
            return this.CheckIntegerRange(1, 9999);
        }
    }
}
