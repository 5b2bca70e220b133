// Stand-in for Prism's XAML namespace (Prism is not served): xmlns:prism="http://prismlibrary.com/"
// reaches PrismApplication and RegionManager.RegionName.
using System.Windows.Markup;

[assembly: XmlnsPrefix("http://prismlibrary.com/", "prism")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Regions")]
[assembly: XmlnsDefinition("http://prismlibrary.com/", "Prism.Unity")]
