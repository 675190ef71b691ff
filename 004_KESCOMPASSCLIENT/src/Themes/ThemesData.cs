/*
 * Supplies the list of ten selectable color themes. Each entry pairs an ID, a short display name
 * and a newly created theme object from the Design.ResourceDictionary classes. The constructor
 * fills ThemeItems once with the concrete List that GetThemesList returns.
 */
using K_ESCOMPASS_CLIENT.Design.ResourceDictionary;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Themes
{
    public class ThemesData : ObservableModel
    {
        /// <summary>
        /// The property is settable, so a caller can replace the list, but the auto-property setter
        /// raises no change notification.
        /// </summary>
        public IEnumerable<ThemeItem> ThemeItems { get; set; }

        public ThemesData()
        {
            //列挙可能なコレクションだと、当該画面が表示終了まで使用中となり、別画面起動時の変更を反映させられない。
            ThemeItems = GetThemesList();
        }

        /// <summary>
        /// お着せ替え用のテーマ一覧を取得
        /// </summary>
        /// <returns>お着せ替え用のテーマ一覧</returns>
        private IEnumerable<ThemeItem> GetThemesList()
        {
            // Each call creates new theme instances, so separate ThemesData objects never share
            // them; every ThemeID matches the name of the class it pairs with, and the list order
            // is the enumeration order.
            return new List<ThemeItem>
            {
                new ThemeItem("Office2013Beige", "Beige", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Beige()),
                new ThemeItem("Office2013Black", "Black", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Black()),
                new ThemeItem("Office2013Blue", "Blue", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Blue()),
                new ThemeItem("Office2013Green", "Green", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Green()),
                new ThemeItem("Office2013NavyBlue", "NavyBlue", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013NavyBlue()),
                new ThemeItem("Office2013Orange", "Orange", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Orange()),
                new ThemeItem("Office2013Purple", "Purple", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Purple()),
                new ThemeItem("Office2013Red", "Red", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013Red()),
                new ThemeItem("Office2013SkyBlue", "SkyBlue", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013SkyBlue()),
                new ThemeItem("Office2013White", "White", new K_ESCOMPASS_CLIENT.Design.ResourceDictionary.Office2013White())
            };
        }
    }
}
