/*
 * Builds a WPF style for menu items that routes both checking and unchecking to the single handler
 * Eliminate_CheckedChanged.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;

using KCL = BRATEFEN;
using KDL = SYMETEC_COMMON_LIB;
using KED = K_ESCOMPASS_COMMON_LIB;
using KEL = K_ESCOMPASS_CLIENT_LIB;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {

        #region レイアウト

        /// <summary>
        /// 消去行メニュー項目のスタイルを生成
        /// </summary>
        /// <returns>チェック切替イベントを設定したスタイル</returns>
        private System.Windows.Style createEliminateMenuItemStyle()
        {
            // The style's target type is MenuItem, so it applies only to MenuItem elements.
            System.Windows.Style style = new System.Windows.Style(typeof(System.Windows.Controls.MenuItem));
            // Checked and Unchecked share one handler, so it runs on every toggle in either
            // direction.
            style.Setters.Add(new EventSetter(System.Windows.Controls.MenuItem.CheckedEvent, new RoutedEventHandler(Eliminate_CheckedChanged)));
            style.Setters.Add(new EventSetter(System.Windows.Controls.MenuItem.UncheckedEvent, new RoutedEventHandler(Eliminate_CheckedChanged)));
            // Each call returns a new Style, and the handler is hooked only on items the caller
            // applies it to.
            return style;
        }
        #endregion レイアウト

    }
}
