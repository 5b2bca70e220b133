using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Fitting text into a text block of a given width.
    /// </summary>
    public static class TextBlockExtensions
    {
        public const string THREE_DOTS = "...";

        /// <summary>
        /// Shows <paramref name="untrimmedText"/> (with <paramref name="appendText"/> after it) in
        /// the text block; when it is wider than <paramref name="availableWidth"/> and trimming is
        /// on, characters are taken out of the middle and "..." put there until it fits, and the
        /// full text becomes the tooltip. <paramref name="appendTooltip"/> is added to the
        /// tooltip. The end buffer (one or two underscores, by font weight) pads the measurement
        /// always, or only once trimming is needed. Returns the measured text.
        /// </summary>
        public static FormattedText CenterTrimText(this TextBlock textBlock, string untrimmedText, double availableWidth,
            string appendText = null, bool trimText = true, bool addEndBuffer = false, string appendTooltip = null,
            bool addEndBufferIfTrimmed = false)
        {
            var fullText = untrimmedText + appendText;
            var endBuffer = addEndBuffer ? GetEndBuffer(textBlock) : string.Empty;
            var text = fullText;
            var formattedText = textBlock.GetFormattedText(text + endBuffer);
            var isTrimmed = false;

            if (trimText && availableWidth > 0 && !string.IsNullOrEmpty(untrimmedText) && formattedText.Width > availableWidth)
            {
                isTrimmed = true;
                if (addEndBufferIfTrimmed)
                    endBuffer = GetEndBuffer(textBlock);

                var remaining = untrimmedText;
                do
                {
                    var indexToRemove = remaining.Length / 2;
                    if (indexToRemove == 0)
                    {
                        text = string.Empty;
                        formattedText = textBlock.GetFormattedText(text);
                        break;
                    }

                    remaining = remaining.Remove(indexToRemove, 1);
                    text = remaining.Insert(indexToRemove, THREE_DOTS) + appendText;
                    formattedText = textBlock.GetFormattedText(text + endBuffer);
                } while (formattedText.Width > availableWidth);
            }

            textBlock.Text = text;

            var tooltip = isTrimmed ? fullText : null;
            if (!string.IsNullOrEmpty(appendTooltip))
                tooltip = tooltip == null ? appendTooltip : tooltip + Environment.NewLine + appendTooltip;
            textBlock.ToolTip = tooltip;

            return formattedText;
        }

        /// <summary>The text as the text block would draw it: its first typeface, size, weight and brush.</summary>
        public static FormattedText GetFormattedText(this TextBlock textBlock, string text)
        {
            var formattedText = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                textBlock.FontFamily.GetTypefaces().First(), textBlock.FontSize, textBlock.Foreground);
            formattedText.SetFontWeight(textBlock.FontWeight);
            return formattedText;
        }

        private static string GetEndBuffer(TextBlock textBlock)
        {
            return FontWeight.Compare(textBlock.FontWeight, FontWeights.Normal) > 0 ? "__" : "_";
        }
    }
}
