using IxdeNor.Extensions;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace EvviNo.Extensions
{
    /// <summary>
    /// Static extension methods for UI controls and elements shared by multiple views.
    /// </summary>
    internal static class ViewExtensions
    {
        public const string THREE_DOTS = "...";
        private const string END_BUFFER = "_";

        /// <summary>
        /// Fits text into availableWidth by removing characters from the middle and putting "..."
        /// there, keeping appendText at the end. It sets textBlock.Text and returns the measured
        /// text.
        /// </summary>
        public static FormattedText CenterTrimText(this TextBlock textBlock, string untrimmedText,
            double availableWidth, string appendText = null, bool autoTooltip = false, bool addEndBuffer = false)
        {
            FormattedText retVal;
            string tooltip = untrimmedText + appendText;

            string endBuffer = string.Empty;

            if (addEndBuffer)
            {
                // The buffer only pads the measurement and is never shown. It is one underscore,
                // or two when the weight is heavier than Normal, since wider glyphs need more
                // room.
                endBuffer += "_";

                if(System.Windows.FontWeight.Compare(textBlock.FontWeight, FontWeights.Normal) > 0)
                {
                    endBuffer += "_";
                }
            }

            string text;

            if (availableWidth > 0 && untrimmedText.IsValid())
            {
                text = tooltip;
                // first load the text w/o any trimming please!
                retVal = textBlock.GetFormattedText(text + endBuffer);

                // fingers crossed for no trimming, but checking first
                if (!untrimmedText.IsValid() || untrimmedText.Length < 5 || retVal.Width <= availableWidth)
                {
                    // Text that already fits, or text under 5 characters, is shown whole with no
                    // tooltip.
                    SetTextAndHandleTooltip(textBlock, text, autoTooltip, null);
                    return retVal;
                }

                // no dice on the first, heavy guns come out
                string temp = untrimmedText;

                // Each pass removes the middle character of what is left and inserts "..." there.
                // For example "abcdef" becomes "abc...ef", then "ab...ef".
                do
                {
                    // this will take the text apart bit by bit until the formatted text fits within the available space
                    int indexToRemove = temp.Length / 2; // remove center char

                    // Once one character is left nothing more can be removed, so the text is
                    // emptied instead of looping forever.
                    if (indexToRemove == 0)
                    {
                        text = "";
                        retVal = textBlock.GetFormattedText(text);
                        break;
                    }

                    temp = temp.Remove(indexToRemove, 1);
                    text = temp.Insert(indexToRemove, THREE_DOTS) + appendText;//trims from center of string

                    retVal = textBlock.GetFormattedText(text + endBuffer);
                } while (retVal.Width > availableWidth);

                // Trimmed text gets the full text plus appendText as its tooltip when autoTooltip
                // is set.
                SetTextAndHandleTooltip(textBlock, text, autoTooltip, tooltip);
                return retVal;
            }

            //else - something went terribly wrong! or we don't have any availableWidth yet
            text = "";
            // With no width yet, or no text, the block is left empty.
            retVal = GetFormattedText(textBlock, text);
            SetTextAndHandleTooltip(textBlock, text, autoTooltip, tooltip);
            return retVal;
        }

        /// <summary>
        /// Gets a FormattedText that matches the styled attributes of the textBlock.
        /// Every bit of this is required.
        /// </summary>
        /// <param name="textBlock"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static FormattedText GetFormattedText(this System.Windows.Controls.TextBlock textBlock, string text)
        {
            // Measures with the block's first typeface, size and weight. A measurement that
            // differs from rendering would trim too much or too little.
            var formattedText = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture,
                                        System.Windows.FlowDirection.LeftToRight,
                                        textBlock.FontFamily.GetTypefaces().First(),
                                        textBlock.FontSize, textBlock.Foreground);
            formattedText.SetFontWeight(textBlock.FontWeight);

            return formattedText;
        }

        private static void SetTextAndHandleTooltip(System.Windows.Controls.TextBlock textBlock, string text, bool autoTooltip, string tooltip)
        {
            textBlock.Text = text;

            if (autoTooltip)
            {
                textBlock.ToolTip = tooltip;
            }
        }
    }
}
