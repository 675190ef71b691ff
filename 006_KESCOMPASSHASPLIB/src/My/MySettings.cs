namespace K_ESCOMPASS_HASP_LIB.My
{
  /// <summary>
  /// The project's settings; it defines none, and MySettingsProperty hands out the one shared instance.
  /// </summary>
  internal sealed partial class MySettings : global::System.Configuration.ApplicationSettingsBase
  {
    private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

    public static MySettings Default {
      get {
        return defaultInstance;
      }
    }
  }
}
