using System.Reflection;
using Tests.Start;
using Xunit;

namespace Tests.ClientJobs
{
    // The estimate screen's start: the window's field initializer builds E010_MitsumoriPanel, whose
    // constructor parses the grids' scrolling switch (a WPF constructor, which Mono cannot run).
    [Collection("Start")]
    public class EstimatePanelStartTest
    {
        [Fact]
        public void ThePanelParsesItsGridScrollingSwitch()
        {
            // E010_MitsumoriPanel.4: spread/shitaSpread.IsDeferredScrollingEnabled = bool.Parse(Resource.Values.MITSUMORI_SPREAD_VIRTUAL)
            var text = (string)StartSettingsTest.Client.GetType("K_ESCOMPASS_CLIENT.Resource.Values")
                .GetProperty("MITSUMORI_SPREAD_VIRTUAL", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(bool.Parse(text));
        }
    }
}
