using Dranetia.Phoenix.Common.ViewModel;

namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// The data source an analytic behavior is associated with
    /// (<see cref="Analytics.AnalyticBehaviorModel"/>); the callers only pass it on.
    /// </summary>
    public class DataSourceModel : SeObservableObject
    {
    }
}
