// Stand-in for the spread grid's XAML namespace URIs (GrapeCity.WPF.SpreadGrid).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.grapecity.com/windows/spreadgrid/2009", "GrapeCity.Windows.SpreadGrid")]
[assembly: XmlnsDefinition("http://schemas.grapecity.com/windows/spreadgrid/2010", "GrapeCity.Windows.SpreadGrid")]
[assembly: XmlnsDefinition("http://schemas.grapecity.com/windows/spreadgrid/2012", "GrapeCity.Windows.SpreadGrid")]
