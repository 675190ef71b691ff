/*
 * Checks through reflection that UwagakiPrmUtility.GetUwagakiPrms builds the mode 3 preset from
 * four separate BUZAI_UPDATE_MODE3_*_ONOFF settings. Each case turns one setting on and the rest
 * off, and expects only the matching flag to be 1.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Xunit;

namespace Tests.Start
{
    // The program's settings and configuration are read by one test at a time.
    [Collection("Start")]
    public class UwagakiPrmUtilityTest
    {
        // Each overwrite preset takes every on/off value from its own setting.
        [Theory]
        [InlineData("KIJUNTANKA")]
        [InlineData("TANI")]
        [InlineData("MEISHOTEKIYOCODE")]
        public void EachOnOffComesFromItsOwnSetting(string field)
        {
            var fields = new[] { "TEIKA", "KIJUNTANKA", "TANI", "MEISHOTEKIYOCODE" };
            try
            {
                foreach (var f in fields)
                {
                    // Every setting is written on each run, so a value left by an earlier case
                    // cannot leak in; TEIKA stays 0 in all cases.
                    StartSettingsTest.SetSetting("BUZAI_UPDATE_MODE3_" + f + "_ONOFF", f == field ? 1 : 0);
                }
                var utility = StartSettingsTest.Client.GetType("K_ESCOMPASS_CLIENT.Utility.UwagakiPrmUtility");
                // Single throws unless exactly one preset has mode 3; the method is static and
                // takes no parameters, hence the null target and arguments.
                var mode3 = ((IEnumerable<UdtUwagakiSeteiPrm>)utility.GetMethod("GetUwagakiPrms").Invoke(null, null)).Single(p => p.Mode == 3);

                Assert.Equal(field == "TEIKA" ? 1 : 0, mode3.Buzai_update_teika_onoff);
                Assert.Equal(field == "KIJUNTANKA" ? 1 : 0, mode3.Buzai_update_kijuntanka_onoff);
                Assert.Equal(field == "TANI" ? 1 : 0, mode3.Buzai_update_tani_onoff);
                Assert.Equal(field == "MEISHOTEKIYOCODE" ? 1 : 0, mode3.Buzai_update_meishotekiyocode_onoff);
            }
            finally
            {
                // Every flag is reset to 0 afterwards, which leaves the shared settings as the
                // other tests in the collection expect.
                foreach (var f in fields)
                {
                    StartSettingsTest.SetSetting("BUZAI_UPDATE_MODE3_" + f + "_ONOFF", 0);
                }
            }
        }
    }
}
