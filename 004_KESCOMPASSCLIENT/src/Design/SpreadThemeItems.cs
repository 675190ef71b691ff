/*
 * Defines the selectable themes for the spread grid control. Each SpreadThemeItem pairs a display
 * text with a theme source string, and SpreadThemeItems fills itself with sixteen fixed entries
 * when it is constructed. Because it is an ObservableCollection, any bindings are notified when
 * entries are later added or removed.
 */
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.Design
{
    /// <summary>
    /// SPREADテーマ情報
    /// </summary>
    public class SpreadThemeItem
    {
        /// <summary>
        /// テーマ情報
        /// </summary>
        public string ThemeSource
        {
            get; set;
        }
        /// <summary>
        /// 表示名
        /// </summary>
        public string Text
        {
            get; set;
        }
    }

    /// <summary>
    /// Entries are stored in the order the constructor adds them, and an items control bound to the
    /// collection shows them in that order.
    /// </summary>
    public class SpreadThemeItems : ObservableCollection<SpreadThemeItem>
    {
        /// <summary>
        /// SPREADテーマ情報リストを生成します。
        /// </summary>
        public SpreadThemeItems()
        {
            // This is the only entry whose ThemeSource is empty; every other entry holds a pack
            // URI.
            Add(new SpreadThemeItem { Text = "自動", ThemeSource = string.Empty });
            // Each pack URI points to a XAML file in the Themes folder of the
            // GrapeCity.WPF.SpreadGrid assembly, so these sources resolve only while that assembly
            // is referenced by the application.
            Add(new SpreadThemeItem { Text = "Office2010 (黒)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2010.Black.xaml" });
            Add(new SpreadThemeItem { Text = "Office2010 (青)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2010.Blue.xaml" });
            Add(new SpreadThemeItem { Text = "Office2010 (銀)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2010.Silver.xaml" });
            Add(new SpreadThemeItem { Text = "Office2007 (黒)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2007.Black.xaml" });
            Add(new SpreadThemeItem { Text = "Office2007 (青)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2007.Blue.xaml" });
            Add(new SpreadThemeItem { Text = "Office2007 (銀)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Office2007.Silver.xaml" });
            Add(new SpreadThemeItem { Text = "Aero", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Aero.NormalColor.xaml" });
            Add(new SpreadThemeItem { Text = "クラシック", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Classic.xaml" });
            Add(new SpreadThemeItem { Text = "Luna (青)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Luna.NormalColor.xaml" });
            Add(new SpreadThemeItem { Text = "Luna (オリーブ)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Luna.Homestead.xaml" });
            Add(new SpreadThemeItem { Text = "Luna (銀)", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Luna.Metallic.xaml" });
            Add(new SpreadThemeItem { Text = "Royale", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/Royale.NormalColor.xaml" });
            Add(new SpreadThemeItem { Text = "BureauBlue", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/BureauBlue.xaml" });
            Add(new SpreadThemeItem { Text = "BureauBlack", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/BureauBlack.xaml" });
            Add(new SpreadThemeItem { Text = "ExpressionDark", ThemeSource = "pack://application:,,,/GrapeCity.WPF.SpreadGrid;component/Themes/ExpressionDark.xaml" });

        }
    }
}
