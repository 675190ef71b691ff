using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// The learning-master registration (E120_010_GakushuMasterTorokuSelectKaisha) reads the last source kind it saved.
    /// </summary>
    public class GakushuMasterSettingTest
    {
        [Fact]
        public void SourceKindIsUnsetUntilARegistrationSavesOne()
        {
            // setGaibuHeader: lastKbn == null selects the first source kind (1), not a kind 0 that the list lacks
            Assert.Null(StartSettingsTest.Setting("LAST_TOROKUSURU_GAKUSHU_MOTOTEI_KBN"));
        }
    }
}
