namespace Dranetia.Phoenix.Common.Util
{
    using Dranetia.Phoenix.Common.Components;

    /// <summary>
    /// A simple and basic masked text component for when a visible UI control isn't needed.
    /// </summary>
    public class SimpleMaskedText : IHaveMaskedText
    {
        private string _maskedText;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleMaskedText"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public SimpleMaskedText(string text)
        {
            // The text is kept as given, null included, and MaskedText returns it unchanged.
            _maskedText = text;
        }

        /// <inheritdoc />
        public string MaskedText
        {
            get { return _maskedText; }
        }

        /// <inheritdoc />
        public IHaveMaskedText ControlToSetFocus { get; set; }

        /// <inheritdoc />
        public IHaveMaskedText ConfirmPasswordProvider => null;

        /// <inheritdoc />
        public bool IsPasswordChanged => true;

        /// <inheritdoc />
        public void SetFocus()
        {
            // Does nothing while ControlToSetFocus is unset.
            ControlToSetFocus?.SetFocus();
        }

        /// <inheritdoc />
        public void Clear()
        {
            // After Clear, MaskedText is an empty string rather than null.
            _maskedText = string.Empty;
        }

        /// <inheritdoc />
        public void UpdateIsWarningMode(bool? isWarningMode = null)
        {
            ////empty method required for IHaveMaskedText interface
        }
    }
}
