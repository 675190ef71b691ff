// Stand-in for Infragistics.Themes: a theme is a set of resource dictionaries, one per mapping key,
// that the theme manager merges into the application's or an element's resources.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Windows;

namespace Infragistics.Themes
{
    public static class ControlMappingKeys
    {
        public const string MsCoreControls = "MsCoreControls";
    }

    public abstract class ThemeBase
    {
        private bool configured;

        protected Dictionary<string, string> Mappings { get; } = new Dictionary<string, string>();

        protected abstract void ConfigureControlMappings();

        /// <summary>The pack URI of a XAML file compiled into the named assembly.</summary>
        public static string BuildLocationString(string assemblyFullName, string path)
        {
            string shortName = new AssemblyName(assemblyFullName).Name;
            return "pack://application:,,,/" + shortName + ";component/" + path.Replace('\\', '/');
        }

        internal IEnumerable<ResourceDictionary> LoadDictionaries()
        {
            if (!configured)
            {
                ConfigureControlMappings();
                configured = true;
            }
            foreach (string location in Mappings.Values)
                yield return new ResourceDictionary { Source = new Uri(location, UriKind.Absolute) };
        }
    }

    public abstract class BuiltInThemeBase : ThemeBase
    {
    }

    public static class ThemeManager
    {
        private static ThemeBase applicationTheme;
        private static readonly List<ResourceDictionary> applied = new List<ResourceDictionary>();

        /// <summary>The theme merged into the application's resources; setting it swaps the dictionaries.</summary>
        public static ThemeBase ApplicationTheme
        {
            get => applicationTheme;
            set
            {
                applicationTheme = value;
                Collection<ResourceDictionary> merged = Application.Current?.Resources.MergedDictionaries;
                if (merged == null) return;
                foreach (ResourceDictionary old in applied) merged.Remove(old);
                applied.Clear();
                if (value == null) return;
                foreach (ResourceDictionary dictionary in value.LoadDictionaries())
                {
                    merged.Add(dictionary);
                    applied.Add(dictionary);
                }
            }
        }

        /// <summary>Merges the theme's dictionaries into the element's own resources.</summary>
        public static void SetTheme(FrameworkElement element, ThemeBase theme)
        {
            element.Resources.MergedDictionaries.Clear();
            if (theme == null) return;
            foreach (ResourceDictionary dictionary in theme.LoadDictionaries())
                element.Resources.MergedDictionaries.Add(dictionary);
        }
    }
}
