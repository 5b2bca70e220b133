namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// Represents the status of the last login attempt.
    /// </summary>
    public enum LoginStatus
    {
        /// <summary>
        /// The last login attempt failed due to an unauthenticated user.
        /// </summary>
        Unauthenticated,

        /// <summary>
        /// The last login attempt failed due to connection issues.
        /// </summary>
        ConnectionFailed,

        /// <summary>
        /// The last login attempt failed due to an unauthenticated user and
        /// connection issues.
        /// </summary>
        UnauthenticatedAndConnectionFailed,

        /// <summary>
        /// The last login attempt was successful but the systems are empty.
        /// </summary>
        SystemsEmpty,

        /// <summary>
        /// The last login attempt was successful and the systems are not empty.
        /// </summary>
        Connected
    }
}
