using System.Windows;
using System.Windows.Controls;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Extensions.NumericExtensions;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Use this TextBlock when the first part of the text is important, but the end of the trimmed text is not. In other words, we
    /// might want to know which document we're dealing with, but not necessarily which part of the document. For example, the beginning 
    /// filename is far more important in this dialog than the end of the filename: Font size.24-MediumHigh.png.json vs 
    /// Font size.24-MediumHigh.jsonhigh.png.json
    /// </summary>
    public class CenterTrimmedTextBlock : TextBlock
    {
        private const string PLACEHOLDER = "";

        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty UntrimmedTextProperty = DependencyProperty.Register(
            "UntrimmedText", typeof(string), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata(PLACEHOLDER, OnUntrimmedTextChanged));

        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty AddEndBufferProperty = DependencyProperty.Register(
            "AddEndBuffer", typeof(bool), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata(false));

        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty AddEndBufferIfTrimmedProperty = DependencyProperty.Register(
            "AddEndBufferIfTrimmed", typeof(bool), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata(false));

        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty AppendTextProperty = DependencyProperty.Register(
            "AppendText", typeof(string), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata((string)null));
        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty AppendTooltipProperty = DependencyProperty.Register(
            "AppendTooltip", typeof(string), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata((string)null));

        /// <summary>Dependency Property</summary>
        public static readonly DependencyProperty AvailableWidthProperty = DependencyProperty.Register(
            "AvailableWidth", typeof(double), typeof(CenterTrimmedTextBlock),
            new FrameworkPropertyMetadata(double.NaN, AvailableWidthPropertyChanged));

        /// <summary>
        /// Holds the last key built from the untrimmed text, the chosen width and AddEndBuffer.
        /// Layout passes that produce the same key skip re-trimming.
        /// </summary>
        private string _lastSetTextHash;

        /// <summary>Constructor</summary>
        public CenterTrimmedTextBlock()
        {
            // Trimming needs a width, and ActualWidth is usually zero before load, so the first
            // trim happens here.
            this.Loaded += (sender, args) =>
            {
                InternalSetText();
            };

            // Re-trims when the control is resized, because the same text may now fit or need a
            // different cut.
            this.SizeChanged += (sender, args) =>
            {
                InternalSetText();
            };
        }

        /// <summary>Property changed event handler.</summary>
        /// <param name="e">Event data for the event.</param>
        private static void OnUntrimmedTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Sender could be an instance of a derived TextBlock class
            // cast as CenterTrimmedTextBlock.
            (d as CenterTrimmedTextBlock).InternalSetText();

        }

        /// <summary>The text property.
        /// Note: If this is set by databinding, or otherwise, the value of <see cref="TextBlock.Text"/> will be trimmed. If the
        /// value of <see cref="TextBlock.Text"/> is set directly, the value of this property must be updated externally
        /// <see cref="CenterTrimmedTextBlock.UntrimmedText"/>
        /// </summary>
        public string UntrimmedText
        {
            get { return (string)GetValue(UntrimmedTextProperty); }
            set { SetValue(UntrimmedTextProperty, value); }
        }

        public bool AddEndBuffer
        {
            get { return (bool)GetValue(AddEndBufferProperty); }
            set { SetValue(AddEndBufferProperty, value); }
        }

        public bool AddEndBufferIfTrimmed
        {
            get { return (bool)GetValue(AddEndBufferIfTrimmedProperty); }
            set { SetValue(AddEndBufferIfTrimmedProperty, value); }
        }


        /// <summary>
        /// To be appended. Note that append text counts for the purpose of trimming.
        /// Appended using AddEndBuffer method which ensures appended text is spaced correctly and not hidden in trimmed text.
        /// </summary>
        public string AppendText
        {
            get { return (string)GetValue(AppendTextProperty); }
            set { SetValue(AppendTextProperty, value); }
        }

        /// <summary>
        /// Text to be contatenated with to the end of the tool tip. This is used to add diagnostic information, for example.
        /// </summary>
        public string AppendTooltip
        {
            get { return (string)GetValue(AppendTooltipProperty); }
            set { SetValue(AppendTooltipProperty, value); }
        }

        /// <summary>
        /// Optional precalculated available text width
        /// </summary>
        public double AvailableWidth
        {
            get { return (double)GetValue(AvailableWidthProperty); }
            set { SetValue(AvailableWidthProperty, value); }
        }

        /// <summary>
        /// Routed through InvalidateText, so a width set before load does nothing until the Loaded
        /// handler trims.
        /// </summary>
        private static void AvailableWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((d as CenterTrimmedTextBlock))?.InvalidateText();
        }

        /// <summary>
        /// Picks the trim width in this order: AvailableWidth, then Width, then ActualWidth. A NaN
        /// Width fails the "&gt; 0" test and falls through to the next choice.
        /// </summary>
        private void InternalSetText()
        {
            // the width we use for the final trim determination
            double adjustedWidth;

            if (!AvailableWidth.IsNaN() && AvailableWidth > 0)
            {
                adjustedWidth = AvailableWidth;
            }
            // if width property is set we use that directly
            else if (Width > 0)
            {
                adjustedWidth = Width;
            }
            // if width is zero, we are in NaN (identified as zero in this case) or in auto with no
            // defined width, so we use ActualWidth as a last resort
            else if (ActualWidth > 0)
            {
                adjustedWidth = ActualWidth;
            }
            else
            {
                // No positive width is known yet, so Text is left as it is. Loaded or SizeChanged
                // will call again once a width exists.
                return;
            }

            // Example key: "report.png,120,False". AppendText, AppendTooltip and
            // AddEndBufferIfTrimmed are not part of the key.
            var str = string.Format("{0},{1},{2}", UntrimmedText, adjustedWidth, AddEndBuffer);
            // Also re-trims when Text is blank, even if the key is unchanged, so cleared text is
            // rebuilt.
            if (_lastSetTextHash.IsDifferent(str) || Text.IsNullOrWhitespace())
            {
                SetText(adjustedWidth);
                // The key is recorded only after SetText returns.
                _lastSetTextHash = str;
            }
        }

        /// <summary>
        /// Virtual, so derived blocks can change how the text is cut. trimText is always true here,
        /// so text never runs past the right edge.
        /// </summary>
        protected virtual void SetText(double availableWidth)
        {
            // Make sure we trim (do not let text hover over the right side)
            this.CenterTrimText(UntrimmedText, availableWidth, AppendText,
                trimText: true, addEndBuffer: AddEndBuffer, appendTooltip: AppendTooltip, addEndBufferIfTrimmed: AddEndBufferIfTrimmed);
        }

        /// <summary>
        /// Before load, nothing is done because the Loaded handler will trim with the current
        /// values.
        /// </summary>
        private void InvalidateText()
        {
            if (IsLoaded) InternalSetText();
        }
    }
}
