using Infragistics.Themes;


namespace K_ESCOMPASS_CLIENT.Themes
{
    /// <summary>
    /// テーマ情報を管理するクラスです。
    /// </summary>
    public class ThemeItem : ObservableModel
    {

        /// <summary>
        /// ID
        /// </summary>
        public string ThemeID { get; set; }

        /// <summary>
        /// テーマ名
        /// </summary>
        public string ThemeName { get; set; }

        /// <summary>
        /// Infragisticのテーマ
        /// </summary>
        public BuiltInThemeBase Theme { get; set; }

        /// <summary>
        /// 画面の配色情報を管理するクラスを初期化します。
        /// </summary>
        /// <param name="themeID">ID</param>
        /// <param name="localizableThemeName">テーマ名</param>
        /// <param name="theme">Infragisticのテーマ</param>
        public ThemeItem(string themeID, string localizableThemeName, BuiltInThemeBase theme)
        {
            ThemeID = themeID;
            ThemeName = localizableThemeName;
            Theme = theme;
        }
    }
}
