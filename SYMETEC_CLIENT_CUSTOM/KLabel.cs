/*
 * Adds to Label a TextAlignment shared with TextBlock via AddOwner, so it takes TextBlock's
 * default and flows by inheritance into TextBlocks inside the label's content, aligning their
 * text.
 */
using System.Windows;
using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KLabel Label継承
    /// </summary>
    public class KLabel : Label
    {
        /// <summary>
        /// 文字列の配置．内容の文字列へ継承される．
        /// </summary>
        public static readonly DependencyProperty TextAlignmentProperty =
            TextBlock.TextAlignmentProperty.AddOwner(typeof(KLabel));

        /// <summary>
        /// 文字列の配置
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)this.GetValue(TextAlignmentProperty); }
            set { this.SetValue(TextAlignmentProperty, value); }
        }
    }
}
