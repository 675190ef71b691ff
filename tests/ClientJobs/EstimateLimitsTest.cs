using Tests.Start;
using Xunit;

namespace Tests.ClientJobs
{
    // The estimate screen's limits, as its checks read them from the settings (the checks,
    // Command/E010_010_KaisoIdo and E010_010_InputMitsumori.AddBukenPanel, are built but name WPF types,
    // which Mono cannot load).
    [Collection("Start")]
    public class EstimateLimitsTest
    {
        [Fact]
        public void OneLevelStepAndOneBuildingOpenAreAllowedAndOnePastTheLimitIsRefused()
        {
            int maxKaiso = (int)StartSettingsTest.Setting("MAX_KAISO_UCHIWAKE");
            int maxOpen = (int)StartSettingsTest.Setting("MAX_BUKEN_OPEN_COUNT");

            // KaisoIdo DOWN refuses a node at TREE_LEVEL >= MAX_KAISO_UCHIWAKE - 1: of the 16 levels
            // (0-15) of the C-NET/COMPASS files, a step down from 14 goes and one from 15 does not.
            Assert.False(14 >= maxKaiso - 1);
            Assert.True(15 >= maxKaiso - 1);

            // AddSelectedBukenPanel refuses when the open panels reach MAX_BUKEN_OPEN_COUNT: a fifth
            // building opens beside four, a sixth is refused.
            Assert.False(4 >= maxOpen);
            Assert.True(5 >= maxOpen);
        }
    }
}
