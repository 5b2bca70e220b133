namespace BribeRa.ViewModels
{
    /// <summary>
    /// Registered for navigation with ActivityView; nothing navigates to it and it holds nothing yet.
    /// </summary>
    internal class ActivityViewModel : BaseViewModel
    {
    }
}
