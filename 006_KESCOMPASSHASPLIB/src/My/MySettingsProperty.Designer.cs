namespace K_ESCOMPASS_HASP_LIB.My
{
  [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal sealed class MySettingsProperty
  {
    [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
    internal static global::K_ESCOMPASS_HASP_LIB.My.MySettings Settings {
      get {
        return global::K_ESCOMPASS_HASP_LIB.My.MySettings.Default;
      }
    }
  }
}
