namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Abstracts a password-style input so callers never touch the raw control.
    /// ConfirmPasswordProvider points to the paired confirmation field.
    /// </summary>
    public interface IHaveMaskedText
    {
        string MaskedText { get; }
        void SetFocus();
        void Clear();
        IHaveMaskedText ConfirmPasswordProvider { get; }

        /// <summary>
        /// Determines if the password has been changed
        /// </summary>
        bool IsPasswordChanged { get; }

        /// <summary>
        /// Passing null leaves the warning state to the implementation.
        /// </summary>
        void UpdateIsWarningMode(bool? isWarningMode = null);
    }
}
