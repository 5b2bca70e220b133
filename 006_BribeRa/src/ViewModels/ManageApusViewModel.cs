namespace BribeRa.ViewModels
{
    /// <summary>
    /// Registered for navigation with ManageApusView; nothing navigates to it and it holds nothing
    /// yet (the APUs are managed in PrimaryView).
    /// </summary>
    internal class ManageApusViewModel : BaseViewModel
    {
    }
}
