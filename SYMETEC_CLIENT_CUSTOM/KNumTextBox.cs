using System.Globalization;
using System.Windows.Input;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 数値入力テキストボックス．数値に使う文字だけを入力・貼り付けできる．
    /// </summary>
    public class KNumTextBox : KLimitCharTextBox
    {
        /// <summary>
        /// 入力可能文字
        /// </summary>
        private const string NUMBER_CHARS = "0123456789.,-";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KNumTextBox()
        {
            this.LimitedChars = NUMBER_CHARS;
            // Numbers are typed directly; the IME would hand over full-width text.
            InputMethod.SetIsInputMethodEnabled(this, false);
        }

        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <returns>true:未入力または数値、false:数値以外</returns>
        public virtual bool CheckValue()
        {
            // An empty box passes; callers test for a missing value themselves.
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }
            decimal value;
            return decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// 整数の入力値が範囲内か(未入力は正常)
        /// </summary>
        protected bool CheckIntegerRange(int min, int max)
        {
            if (string.IsNullOrEmpty(this.Text))
            {
                return true;
            }
            int value;
            return int.TryParse(this.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value)
                && value >= min && value <= max;
        }
    }
}
