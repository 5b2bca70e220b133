/*
 * Shows UntrimmedText plus AppendText in a TextBlock, removing characters from the middle of
 * UntrimmedText and inserting three dots until the measured text fits a chosen width, with the
 * full text as tooltip when trimmed. Loading, its own resize, a text change, an AvailableWidth
 * change and a parent resize all lead to InternalSetText. InternalSetText picks a width and skips
 * the work when text, width and buffer flag match the last run. The first UntrimmedText change
 * also hooks the parent's SizeChanged, so parent resizes feed AvailableWidth.
 */
using EvviNo.Extensions;
using System.Windows;
using System.Windows.Controls;

namespace EvviNo.Controls
{
    /// <summary>
    /// This version of CenterTrimmedTextBlock
    /// </summary>
    internal class CenterTrimmedTextBlockV2 : TextBlock
    {
        #region Constants

        private const string PLACEHOLDER = "";

        #endregion Constants

        public static readonly DependencyProperty UntrimmedTextProperty =
            DependencyProperty.Register("UntrimmedText", typeof(string), typeof(CenterTrimmedTextBlockV2),
            new FrameworkPropertyMetadata(PLACEHOLDER, OnUntrimmedTextChanged));

        public static readonly DependencyProperty AddEndBufferProperty =
            DependencyProperty.Register("AddEndBuffer", typeof(bool), typeof(CenterTrimmedTextBlockV2),
            new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty AppendTextProperty =
            DependencyProperty.Register("AppendText", typeof(string), typeof(CenterTrimmedTextBlockV2),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty AvailableWidthProperty =
            DependencyProperty.Register(nameof(AvailableWidth), typeof(double), typeof(CenterTrimmedTextBlockV2),
            new FrameworkPropertyMetadata(double.NaN, AvailableWidthPropertyChanged));

        #region Fields

        private bool _parentSet = false;
        /// <summary>
        /// Holds the comma-joined key of text, width and AddEndBuffer from the last SetText call,
        /// not a computed hash; InternalSetText compares against it to avoid remeasuring.
        /// </summary>
        private string _lastSetTextHash;

        #endregion Fields

        #region Properties

        public string UntrimmedText
        {
            get { return (string)GetValue(UntrimmedTextProperty); }
            set { SetValue(UntrimmedTextProperty, value); }
        }

        /// <summary>
        /// If true will add an underscore (two for bold text) to the end of the text before calculation to act as a buffer at the end of the string
        /// (does not change the actual text itself, just the calculation)
        /// </summary>
        public bool AddEndBuffer
        {
            get { return (bool)GetValue(AddEndBufferProperty); }
            set { SetValue(AddEndBufferProperty, value); }
        }

        public string AppendText
        {
            get { return (string)GetValue(AppendTextProperty); }
            set { SetValue(AppendTextProperty, value); }
        }

        public double AvailableWidth
        {
            get { return (double)GetValue(AvailableWidthProperty); }
            set { SetValue(AvailableWidthProperty, value); }
        }

        #endregion Properties

        #region Constructors

        public CenterTrimmedTextBlockV2()
        {
            Loaded += (sender, args) =>
            {
                InternalSetText();
            };

            SizeChanged += (sender, args) =>
            {
                InternalSetText();
            };
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The parent hook is tried only once, on the first text change; if Parent is null then,
        /// _parentSet is still set and no later change tries again.
        /// </summary>
        private static void OnUntrimmedTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as CenterTrimmedTextBlockV2;
            control.InternalSetText();
            var parent = control.Parent as FrameworkElement;

            if (!control._parentSet)
            {
                control._parentSet = true;

                if (parent != null)
                {
                    //attach a handler so we can update the text when the parent changes size and that makes
                    //this text block require more space for its text
                    parent.SizeChanged += (sender, args) =>
                    {
                        // When loaded, setting AvailableWidth already reruns InternalSetText
                        // through AvailableWidthPropertyChanged, so the next call finds the same
                        // key and returns; before load, the next call is the one that does the
                        // work.
                        control.AvailableWidth = parent.ActualWidth; //available space is what our parent has available
                        control.InternalSetText();
                    };
                }
            }
        }

        private static void AvailableWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CenterTrimmedTextBlockV2)?.InvalidateText();
        }

        private void InternalSetText()
        {
            // trim the text to fit our available space
            double width;
            // Takes the first positive source in order: AvailableWidth, then Width, then
            // ActualWidth. For example, AvailableWidth NaN, Width NaN and ActualWidth 120 give
            // 120. NaN fails every "> 0" test, and with no positive width the text is left as it
            // is.
            if (!double.IsNaN(AvailableWidth) && AvailableWidth > 0)
                width = AvailableWidth;
            else if (Width > 0)
                width = Width;
            else if (ActualWidth > 0)
                width = ActualWidth;
            else
                return;

            // For example, "Camera 1" at width 120 without buffer gives "Camera 1,120,False";
            // AppendText is not part of the key.
            var key = $"{UntrimmedText},{width},{AddEndBuffer}";
            if (_lastSetTextHash != key)
            {
                SetText(width);
                _lastSetTextHash = key;
            }
        }

        /// <summary>
        /// Derived controls can override this to change how the fitted text is produced;
        /// InternalSetText calls it only when the key changed.
        /// </summary>
        protected virtual void SetText(double availableWidth)
        {
            // Passes autoTooltip as true, so CenterTrimText sets the tooltip to the full text when
            // trimmed and clears it when the text fits.
            this.CenterTrimText(UntrimmedText, availableWidth, AppendText, true, AddEndBuffer);
        }

        private void InvalidateText()
        {
            // Before Loaded, the Loaded handler does the first run, so changes made earlier wait
            // for it.
            if (IsLoaded)
            {
                InternalSetText();
            }
        }

        #endregion Methods
    }
}
