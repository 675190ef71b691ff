using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Tests.Start;
using Xunit;

namespace Tests.SpreadGrid
{
    /// <summary>
    /// The spread grid themes the start merges (App: Settings.SPREAD_DESIGN) and the theme setting
    /// screen offers (SpreadThemeItems). Mono has no WPF to resolve a pack URI, so each is followed
    /// to what it reads: the baml of the part in the named assembly's .g.resources.
    /// </summary>
    [Collection("Start")]
    public class SpreadThemeTest
    {
        [Fact]
        public void StartThemeAndEveryListedThemeAreCompiledIntoTheGridAssembly()
        {
            var sources = new List<string> { (string)StartSettingsTest.Setting("SPREAD_DESIGN") };
            var items = (IEnumerable)System.Activator.CreateInstance(StartSettingsTest.Client.GetType("K_ESCOMPASS_CLIENT.Design.SpreadThemeItems"));
            sources.AddRange(items.Cast<object>().Select(item => (string)item.GetType().GetProperty("ThemeSource").GetValue(item))
                .Where(source => source.Length > 0));
            Assert.Equal(16, sources.Count);
            foreach (string source in sources)
            {
                Match uri = Regex.Match(source, "^pack://application:,,,/(?<assembly>[^;]+);component/(?<part>.+)\\.xaml$");
                Assert.True(uri.Success, source);
                Assembly assembly = Assembly.Load(uri.Groups["assembly"].Value);
                using (var resources = new ResourceReader(assembly.GetManifestResourceStream(assembly.GetName().Name + ".g.resources")))
                {
                    Assert.Contains(uri.Groups["part"].Value.ToLowerInvariant() + ".baml", resources.Cast<DictionaryEntry>().Select(entry => (string)entry.Key));
                }
            }
        }
    }
}
