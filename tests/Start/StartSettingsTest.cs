using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// What App's start reads before any window opens: the joined Settings, the Files resource and
    /// the theme list. The program is a WPF exe that the tests do not reference, so it is loaded
    /// from its build output.
    /// </summary>
    // The program's settings and configuration are read by one test at a time.
    [Collection("Start")]
    public class StartSettingsTest
    {
        internal static readonly Assembly Client = Assembly.LoadFrom(FindClient());

        private static string FindClient()
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                var exe = Path.Combine(dir.FullName, "004_KESCOMPASSCLIENT", "bin", "Debug", "net48", "K_ESCOMPASS_CLIENT.exe");
                if (File.Exists(exe))
                {
                    return exe;
                }
            }
            throw new FileNotFoundException("004_KESCOMPASSCLIENT is not built");
        }

        internal static object Setting(string name)
        {
            var settings = Client.GetType("K_ESCOMPASS_CLIENT.Properties.Settings");
            var instance = settings.GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            return settings.GetProperty(name).GetValue(instance);
        }

        internal static void SetSetting(string name, object value)
        {
            var settings = Client.GetType("K_ESCOMPASS_CLIENT.Properties.Settings");
            var instance = settings.GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            settings.GetProperty(name).SetValue(instance, value);
        }

        [Fact]
        public void StartReadsItsSystemServerOptionFileAndThemeFromTheJoinedSettings()
        {
            // App: SYSTEM_LIB loaded by name; its splash screen and SYSTEM_TYPE
            var systemLib = Assembly.Load("SYSTEM_LIB");
            using (var resources = new ResourceReader(systemLib.GetManifestResourceStream("SYSTEM_LIB.g.resources")))
            {
                var keys = resources.Cast<DictionaryEntry>().Select(entry => (string)entry.Key).ToList();
                Assert.Contains("img/splashscreen.png", keys);
                // the version window Z060_010 shows /SYSTEM_LIB;component/img/system_01.png
                Assert.Contains("img/system_01.png", keys);
            }
            // the menu the login opens (B010_010_EscortMenu) and the windows it opens read their logo and icon by name
            Assert.NotNull(systemLib.GetManifestResourceStream("SYSTEM_LIB.img.system_01.png"));
            Assert.NotNull(systemLib.GetManifestResourceStream("SYSTEM_LIB.img.system.ico"));
            object system = systemLib.CreateInstance("SYSTEM_LIB.SystemConstant");
            Assert.Equal((int)ApplicationConstant.SYSTEM_TYPE.ES, (int)system.GetType().InvokeMember("SYSTEM_TYPE", BindingFlags.GetProperty, null, system, null));

            // App: client.BaseAddress = new Uri(string.Format(BASE_ADDRESS, STAND_ALONE_HOST))
            var baseAddress = new Uri(string.Format((string)Setting("BASE_ADDRESS"), (string)Setting("STAND_ALONE_HOST")));
            Assert.True(baseAddress.IsLoopback);

            // App: Path.Combine(..., Resource.Files.OPTION_FILE_NAME)
            var files = Client.GetType("K_ESCOMPASS_CLIENT.Resource.Files");
            Assert.Equal("option.dat", files.GetProperty("OPTION_FILE_NAME", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));

            // App: a new user identification id is made when the setting is empty
            Assert.Equal(string.Empty, Setting("USER_IDENTIFICATION_ID"));

            // App: manager.ThemeItems.Where(theme => theme.ThemeID == THEME_ID).First()
            var themes = Activator.CreateInstance(Client.GetType("K_ESCOMPASS_CLIENT.Themes.ThemesData"));
            var ids = ((IEnumerable)themes.GetType().GetProperty("ThemeItems").GetValue(themes)).Cast<object>()
                .Select(item => (string)item.GetType().GetProperty("ThemeID").GetValue(item));
            Assert.Contains((string)Setting("THEME_ID"), ids);
        }

        private static string Text(string resourceClass, string key)
        {
            return (string)Client.GetType("K_ESCOMPASS_CLIENT.Resource." + resourceClass)
                .GetProperty(key, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        [Fact]
        public void MainMenuAndMasterScreensReadTheirTexts()
        {
            // B010_010_EscortMenu.setWindowText: string.Format(Display.BTN_PROJECT, project, building)
            Assert.Equal("プロジェクト・物件", string.Format(Text("Display", "BTN_PROJECT"), "プロジェクト", "物件"));
            // the menus' warning when no building is selected: string.Format(Message.WB010_001, building)
            Assert.Equal("物件を選択してください。", string.Format(Text("Message", "WB010_001"), "物件"));
            // a master screen's title and its export file (E043_010 through its base)
            Assert.NotEmpty(Text("MstDisplay", "WIN_K0A0_018_BUKEN"));
            Assert.EndsWith(".xlsx", Text("MstFiles", "FILE_MST_KYOURYOKU_GYOUSHA"));
        }
    }
}
