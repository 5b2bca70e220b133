/*
 * Sets Text to UnwrappedText broken into lines no wider than WrapWidth, measured with the
 * control's own text formatting. A change to either property, Loaded and SizeChanged all call
 * InternalSetText. That method handles empty text and unusable widths directly, and otherwise
 * rewraps only when the text or width differs from the last wrap. WrapText fills lines greedily
 * word by word; both it and SetText can be overridden.
 */
using Dranetia.Phoenix.Common.Extensions;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Wrapper around the WPF control TextBlock, which will wrap the text in the block
    /// to a specified width (WrapWidth).
    /// </summary>
    public class AutoWrapTextBlock : TextBlock
    {
        /// <summary>
        /// The only separator WrapText splits on, so tabs and line breaks stay inside words.
        /// </summary>
        private const string SPACE = " ";

        #region Dependency Properties

        public static readonly DependencyProperty UnwrappedTextProperty = DependencyProperty.Register("UnwrappedText",
                                                                                                    typeof(string),
                                                                                                    typeof(AutoWrapTextBlock),
                                                                                                    new FrameworkPropertyMetadata(OnDependencyPropertyChanged));

        public static readonly DependencyProperty WrapWidthProperty = DependencyProperty.Register("WrapWidth",
                                                                                                  typeof(double),
                                                                                                  typeof(AutoWrapTextBlock),
                                                                                                  new FrameworkPropertyMetadata(OnDependencyPropertyChanged));

        public string UnwrappedText
        {
            get { return (string)GetValue(UnwrappedTextProperty); }
            set { SetValue(UnwrappedTextProperty, value); }
        }

        public double WrapWidth
        {
            get { return (double)GetValue(WrapWidthProperty); }
            set { SetValue(WrapWidthProperty, value); }
        }

        #endregion Dependency Properties

        #region Constructor

        public AutoWrapTextBlock()
        {
            Loaded += (object sender, RoutedEventArgs args) => InternalSetText();
            SizeChanged += (object sender, SizeChangedEventArgs args) => InternalSetText();
        }

        #endregion Constructor

        #region Event Handling

        /// <summary>
        /// Shared change callback for both properties; it rewraps the instance whose property
        /// changed.
        /// </summary>
        private static void OnDependencyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as AutoWrapTextBlock).InternalSetText();
        }

        /// <summary>
        /// Empty text clears Text, and a zero, negative or infinite width shows the text unwrapped.
        /// Both cases reset the cached key, so the next valid wrap always runs.
        /// </summary>
        private void InternalSetText()
        {
            if (!UnwrappedText.HasValue())
            {
                Text = string.Empty;
                _lastSetTextHash = null;
                return;
            }

            if (WrapWidth <= 0 || double.IsInfinity(WrapWidth))
            {
                Text = UnwrappedText;
                _lastSetTextHash = null;
                return;
            }

            // Key made from the text and the width, for example "Hello world,120"; it is compared
            // with the last key so that unchanged text and width do not trigger a rewrap on every
            // SizeChanged.
            string textHash = string.Format("{0},{1}", UnwrappedText, WrapWidth);
            if (_lastSetTextHash.IsDifferent(textHash))
            {
                SetText(WrapWidth);
                _lastSetTextHash = textHash;
            }
        }

        private string _lastSetTextHash;

        protected virtual void SetText(double wrapWidth)
        {
            Text = WrapText(UnwrappedText, wrapWidth);
        }

        /// <summary>
        /// Greedy wrap. Example with wrapWidth 100, a space 5 wide and words 40, 50 and 30 wide:
        /// the first word starts a line at 40, the second brings it to 40+5+50=95 and stays, and
        /// the third would make 130, so it starts a new line at 30, giving two lines.
        /// </summary>
        protected virtual string WrapText(string text, double wrapWidth)
        {
            string originalDataTrimmed = text.Trim();
            FormattedText trimmedFormattedText = this.GetFormattedText(originalDataTrimmed);

            // Text that fits on one line is returned trimmed, without splitting.
            if (trimmedFormattedText.Width <= wrapWidth)
                return originalDataTrimmed;

            double spaceWidth = this.GetFormattedText(AutoWrapTextBlock.SPACE).WidthIncludingTrailingWhitespace;

            // StringSplitOptions.None keeps the empty entries produced by runs of spaces, so
            // repeated spaces survive inside a line.
            string[] wordsInString = originalDataTrimmed.Split(new string[] { AutoWrapTextBlock.SPACE }, StringSplitOptions.None);

            var lineBuilder = new System.Text.StringBuilder();

            var lineList = new System.Text.StringBuilder();
            double lineLength = 0.0;

            foreach (string word in wordsInString)
            {
                double wordWidth = this.GetFormattedText(word).WidthIncludingTrailingWhitespace;

                bool lineHasWords = lineBuilder.Length > 0;
                lineLength += wordWidth + (lineHasWords ? spaceWidth : 0.0);

                // A word on an empty line is always taken, so a word wider than wrapWidth gets a
                // line of its own instead of being dropped.
                if ((lineBuilder.Length == 0) || (lineLength <= wrapWidth))
                {
                    lineBuilder.Append((lineHasWords ? AutoWrapTextBlock.SPACE : string.Empty) + word);
                }
                else
                {
                    lineList.AppendLine(lineBuilder.ToString());
                    lineBuilder.Clear();
                    lineBuilder.Append(word);
                    lineLength = wordWidth;
                }
            }

            // Add remainder of text to end of list:
            if (lineBuilder.Length > 0)
                lineList.AppendLine(lineBuilder.ToString());

            // AppendLine leaves a trailing line break, which this Trim removes.
            return lineList.ToString().Trim();
        }

        #endregion Event Handling
    }
}
