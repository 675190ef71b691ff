/*
 * Builds WPF font families that fall back to the user's EUDC font for characters the base font
 * lacks. EUDCFontPath reads the per-user registry setting and turns it into a file URI ending in
 * #EUDC, and DefaultFontName picks the name of the system message font. EmbedFontFamily joins a
 * base family name with that URI. InitializeDynamicResource stores four such families in the
 * application resources under fixed keys.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 外字付きフォントを使用するためのユーティリティーメソッドセットです。
    /// </summary>
    public static class GaijiFont
    {
        #region 定数・静的フィールド

        private static readonly string RESOURCE_KEY_DEFAULTS = "DefaultsGaijiFontFamily";
        private static readonly string RESOURCE_KEY_MSGOTHIC = "MSGothicGaijiFontFamily";
        private static readonly string RESOURCE_KEY_MSMINCHO = "MSMinchoGaijiFontFamily";
        private static readonly string RESOURCE_KEY_MEIRYOUI = "MeiryoUIGaijiFontFamily";

        private static readonly string FONTFAMILY_NAME_MS_GOTHIC = "MS Gothic";
        private static readonly string FONTFAMILY_NAME_MS_MINCHO = "MS Mincho";
        private static readonly string FONTFAMILY_NAME_MEIRYO_UI = "Meiryo UI";

        #endregion

        /// <summary>
        /// システムで登録されている EUDC フォント(エンドユーザー定義外字フォント)のフルパスを取得します。
        /// </summary>
        /// <returns>EUDCFont.TTE のフルパス</returns>
        public static string EUDCFontPath()
        {
            // A missing key leaves key null, so the null-conditional read below yields null and
            // the default URI is returned.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"EUDC\932"))
            {
                // この 932 という数値は、cp932 のコードページ番号と同じ
                // 詳細:http://www.microsoft.com/downloads/ja/details.aspx?FamilyID=c5236e76-47b6-4d44-bd70-386ce3b67e06&displaylang=ja

                string path = key?.GetValue("SystemDefaultEUDCFont") as string;
                // 読み込んだパス自体が無かったら TTE を返して終わりです。
                if (path == null || string.Compare(path, "EUDC.TTE", ignoreCase: true) == 0)
                {
                    // This default location is used when no value is set, or when the value is the
                    // bare file name, compared without regard to case.
                    return @"file:///C://Windows//Fonts//#EUDC";
                }
                else
                {
                    // system default EUDC font として登録されているフォントのパスをそれらしくしたものを返します。
                    string dir = Path.GetDirectoryName(path);
                    return string.Format(@"file:///{0}", Path.Combine(dir, "#EUDC").Replace(@"\", @"//"));
                }
            }
        }

        /// <summary>
        /// 現在のシステム文化圏の言語でのデフォルトフォントのファミリ名を取得します。
        /// </summary>
        /// <returns>デフォルトフォントのファミリ名</returns>
        /// <remarks>
        /// フォントの変更などをしていない前提で実装しています。
        /// </remarks>
        public static string DefaultFontName()
        {
            // Preference order: first the family name localized for the current culture, then the
            // first name in the dictionary, then an empty string.
            var ci = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.Name);
            var mf = SystemFonts.MessageFontFamily;
            if (mf.FamilyNames.ContainsKey(ci))
            {
                return mf.FamilyNames[ci];
            }
            else if (mf.FamilyNames.Any())
            {
                return mf.FamilyNames.First().Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// アプリケーションリソースに、外字付きフォントのフォントファミリを登録します。
        /// </summary>
        /// <remarks>
        /// 対象フォントは、OS のデフォルトフォント、MS Gothic、MS Mincho、Meiryo UI です。
        /// 登録したフォントファミリは、"DefaultsGaijiFontFamily" などのキーからアクセスできます。
        /// </remarks>
        public static void InitializeDynamicResource()
        {
            // The registry is read once here and the path is reused for all four families;
            // assigning by key replaces earlier values, and Application.Current must already
            // exist.
            string eudcPath = EUDCFontPath();
            Application.Current.Resources[RESOURCE_KEY_DEFAULTS] = EmbedFontFamily(DefaultFontName(), eudcPath);
            Application.Current.Resources[RESOURCE_KEY_MSGOTHIC] = EmbedFontFamily(FONTFAMILY_NAME_MS_GOTHIC, eudcPath);
            Application.Current.Resources[RESOURCE_KEY_MSMINCHO] = EmbedFontFamily(FONTFAMILY_NAME_MS_MINCHO, eudcPath);
            Application.Current.Resources[RESOURCE_KEY_MEIRYOUI] = EmbedFontFamily(FONTFAMILY_NAME_MEIRYO_UI, eudcPath);
        }

        /// <summary>
        /// システムで登録されている EUDC フォント(エンドユーザー定義外字フォント)再生に失敗してもいいようなフォントのファミリ名を取得します。
        /// </summary>
        /// <param name="baseFontName">参考にするフォントのファミリ名</param>
        /// <returns>外字再生つきフォントファミリ</returns>
        public static FontFamily EmbedFontFamily(string baseFontName)
        {
            // This overload reads the registry on every call; use the two-argument overload to
            // reuse a path that has already been read.
            return GaijiFont.EmbedFontFamily(baseFontName, EUDCFontPath());
        }

        /// <summary>
        /// EUDC フォント(エンドユーザー定義外字フォント)再生に失敗してもいいようなフォントのファミリ名を取得します。
        /// </summary>
        /// <param name="baseFontName">参考にするフォントのファミリ名</param>
        /// <param name="eudcFontPath">EUDC フォントのフルパス</param>
        /// <returns>外字再生つきフォントファミリ</returns>
        public static FontFamily EmbedFontFamily(string baseFontName, string eudcFontPath)
        {
            return new FontFamily(string.Format("{0}, {1}", baseFontName, eudcFontPath));
        }
    }
}
