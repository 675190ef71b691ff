using System.Windows.Forms;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// 色選択ダイアログ ColorDialog継承
    /// </summary>
    public class KColorDialog : ColorDialog
    {
        /// <summary>
        /// 選択色(ARGBを詰めた整数．設定値と同じ形式)
        /// </summary>
        public int ColorARGB
        {
            get { return this.Color.ToArgb(); }
        }
    }
}
