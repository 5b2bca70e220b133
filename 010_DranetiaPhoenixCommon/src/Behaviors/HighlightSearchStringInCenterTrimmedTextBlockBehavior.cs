using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Extensions;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// A class that allows highlighting sections of text that match specified search 
    /// text in a CenterTrimmedTextBlock.
    /// </summary>
    public class HighlightSearchStringInCenterTrimmedTextBlockBehavior : HighlightSearchStringInTextBlockBehavior
    {
        protected override void ApplyChanges()
        {
            CenterTrimmedTextBlock textBlock;
            // Does nothing unless the associated TextBlock is a CenterTrimmedTextBlock.
            if (null != AssociatedObject && null != (textBlock = AssociatedObject
                as CenterTrimmedTextBlock))
            {
                ClearText();

                if (HighlightText.IsNullOrEmpty())
                {
                    // HighlightText is empty, then display all the text normally.
                    textBlock.UntrimmedText = Text;
                }
                else
                {
                    // Set UntrimmedText to empty to force an update with the correct text.
                    textBlock.UntrimmedText = string.Empty;
                    textBlock.UntrimmedText = Text;

                    // HighlightText is not empty, highlight the displayed text
                    string textToHighlight = textBlock.Text.IsNullOrWhitespace() ? 
                        textBlock.UntrimmedText : textBlock.Text;

                    // Trimming refills the Inlines, so they are cleared again before the
                    // highlighted runs are added.
                    ClearText();

                    DoHighlighting(textToHighlight);
                }
            }
        }

        private void ClearText()
        {
            // The highlighted text is added to the end of the Inlines collection. Setting a 
            // TextBlock's Text property can do this when it parses a string and finds + and - 
            // formating markers. We must clear the Inlines collection before adding 
            // new text to it otherwise the new text will be added to the end.
            AssociatedObject.Inlines.Clear();
            // Inlines are cleared before Text is reset, matching the reason given above.
            AssociatedObject.Text = string.Empty;
        }
    }
}
