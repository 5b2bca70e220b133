/*
 * A framework element that also exposes the data source model it shows.
 */
using Dranetia.Phoenix.Common.Model;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IDataSourceFrameworkElement : IFrameworkElement
    {
        DataSourceModel DataSourceModel { get; }
    }
}
