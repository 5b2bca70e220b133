namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// A wrapper for text that should be copied to the clipboard
    /// </summary>
    public class CopyableText
    {
        /// <summary>
        /// Get the text to copy
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Get a value indicating if the text should be copied to the clipboard on click
        /// </summary>
        public bool IsCopyable { get; }

        /// <summary>
        /// Intantiate a new CopyableText element.
        /// </summary>
        /// <param name="text">The text to copy</param>
        /// <param name="isCopyable">A value indicating if the text should be copied to the clipboard on click</param>
        public CopyableText(string text, bool isCopyable = true)
        {
            // Text is kept as given, including null or empty.
            Text = text;
            // Defaults to true, so text is copyable unless the caller opts out.
            IsCopyable = isCopyable;
        }

        /// <summary>
        /// Get the text.
        /// </summary>
        /// <returns>The text</returns>
        public override string ToString()
        {
            // Returns Text unchanged, so text bindings show the raw text and null stays null.
            return Text;
        }
    }
}
