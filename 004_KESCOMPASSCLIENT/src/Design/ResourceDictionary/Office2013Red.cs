/*
 * Registers Office2013Red.xaml from the executing assembly as the resource dictionary the
 * Infragistics theme maps to core WPF controls, so the base theme class can locate it.
 */
using Infragistics.Themes;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.Design.ResourceDictionary
{
    public class Office2013Red : BuiltInThemeBase
    {
        protected override void ConfigureControlMappings()
        {
            string assemblyName = Assembly.GetExecutingAssembly().FullName;

            #region Color palette

            Mappings.Add(ControlMappingKeys.MsCoreControls, ThemeBase.BuildLocationString(assemblyName, @"Design\ResourceDictionary\Office2013Red.xaml"));

            #endregion Color palette
        }
    }
}
