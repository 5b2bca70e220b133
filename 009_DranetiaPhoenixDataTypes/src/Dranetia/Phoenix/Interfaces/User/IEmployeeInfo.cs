namespace Dranetia.Phoenix.Interfaces.User
{
    /// <summary>
    /// The person behind a user account.
    /// </summary>
    public interface IEmployeeInfo
    {
        string Name { get; }

        string FirstName { get; }

        string LastName { get; }

        /// <summary>
        /// The name to show: first and last name, or else the account name.
        /// </summary>
        string FriendlyName { get; }
    }
}
