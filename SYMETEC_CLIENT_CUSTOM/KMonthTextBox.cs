namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 月入力テキストボックス KNumTextBox継承
    /// </summary>
    public class KMonthTextBox : KNumTextBox
    {
        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:未入力または1～12の整数、false:それ以外</returns>
        public override bool CheckValue()
        {
            return this.CheckIntegerRange(1, 12);
        }
    }
}
