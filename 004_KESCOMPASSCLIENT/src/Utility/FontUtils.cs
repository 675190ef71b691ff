/*
 * Builds a WPF typeface from a control's font settings and measures how large a string renders in
 * a given typeface and size. The two are meant to be chained: take the typeface from a control,
 * then pass it with text and size to the measuring method.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// フォントの操作に関するユーティリティ
    /// </summary>
    public static class FontUtils
    {
        /// <summary>
        /// コントロールの表示フォント情報を元にタイプフェイスを生成する
        /// </summary>
        /// <param name="aControl"></param>
        /// <returns></returns>
        public static Typeface GetTypefaceFromControl(Control aControl)
        {
            // All four font properties are copied, so the measurement matches what the control
            // would render. Font size is not part of a typeface and must be passed separately.
            return new Typeface(aControl.FontFamily, aControl.FontStyle, aControl.FontWeight, aControl.FontStretch);
        }

        /// <summary>
        /// 指定したタイプフェイスと文字列が一定の大きさで表示される場合のサイズを計測する。
        /// </summary>
        /// <param name="candidate"></param>
        /// <returns></returns>
        /// <param name="aTypeFace"></param>
        /// <param name="fontSize"></param>
        /// <returns></returns>
        public static Size MeatureString(string candidate, Typeface aTypeFace, double fontSize)
        {
            // The brush only colours the text and has no effect on its size.
            var formattedText = new FormattedText(candidate, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight, aTypeFace, fontSize, Brushes.Black);
            // Width leaves out trailing whitespace, so "ab " measures the same as "ab".
            return new Size(formattedText.Width, formattedText.Height);
        }
    }
}
