using Xunit;

namespace Tests.Build
{
    public class BuildTest
    {
        [Fact]
        public void TheSpreadGridDesignerAssemblyCarriesTheNameTheXamlUses()
        {
            Assert.Equal("GrapeCity.WPF.SpreadGrid", typeof(GrapeCity.Windows.SpreadGrid.Design.GlobalCommands).Assembly.GetName().Name);
        }
    }
}
