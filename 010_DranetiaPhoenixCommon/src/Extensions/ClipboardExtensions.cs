using Dranetia.Phoenix.Common.Components;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Resources;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class ClipboardExtensions
    {
        public static bool CopyObjectToClipboard(object data)
        {
            try
            {
                Clipboard.SetDataObject(data);
                return true;
            }
            catch (Exception e)
            {
                Log.WarnException(e);
            }
            return false;
        }

        /// <summary>
        /// Copy string text to the Clipboard
        /// Call this method instead of using <see cref="Clipboard.SetText(string)"/> directly.
        /// </summary>
        /// <returns>True if text has been copied to the Clipboard.</returns>
        public static bool CopyToClipboard(string text)
        {
            try
            {
                Clipboard.SetText(text);
                return true;
            }
            catch (Exception e)
            {
                Log.WarnException(e);
            }
            return false;
        }

        /// <summary>
        /// Copy element's text to clipboard.
        /// </summary>
        /// <returns>True if element's text has been copied to the Clipboard.</returns>
        public static bool CopyToClipboard(this DependencyObject element)
        {
            try
            {
                string data = GetClipboardText(element);
                if (data.HasValue())
                {
                    Clipboard.SetText(data);
                    return true;
                }
                else
                {
                    Log.Warn("Could not retrieve text to copy to clipboard.");
                }
            }
            catch (Exception e)
            {
                Log.WarnException(e);
            }
            return false;
        }

        /// <summary>
        /// Get element text.
        /// </summary>
        /// <returns>The string from <paramref name="element"/>.</returns>
        public static string GetClipboardText(DependencyObject element)
        {
            if (element == null)
            {
                return null;
            }

            // An attached copyable value takes priority over everything below; a CopyableText
            // marked not copyable returns null at once and does not fall through to the content or
            // text checks.
            var textObject = UXGHelper.GetCopyableText(element);
            if (textObject != null)
            {
                if (textObject is CopyableText ct)
                {
                    // Text from CopyableText and from text blocks is trimmed, but a plain string
                    // is returned as it stands.
                    return ct.IsCopyable ? ct.Text?.Trim() : null;
                }
                else if (textObject is string txt)
                {
                    return txt;
                }
            }

            // Content that is not a DependencyObject, such as a bare string, is skipped here, so
            // that text is not returned for a plain ContentControl.
            var cc = (element as ContentControl)?.Content as DependencyObject;
            if (cc != null)
            {
                if (cc is ContentPresenter presenter)
                {
                    // Only the first visual child of a presenter is examined; a presenter with no
                    // children yet gives no text.
                    return VisualTreeHelper.GetChildrenCount(presenter) > 0
                        ? GetClipboardText(VisualTreeHelper.GetChild(presenter, 0))
                        : null;
                }
                else
                {
                    return GetClipboardText(cc);
                }
            }
            // This must come before the TextBlock check if CenterTrimmedTextBlock derives from
            // TextBlock, because the full untrimmed text is wanted rather than the shortened
            // display text.
            if (element is CenterTrimmedTextBlock ctblk)
            {
                return ctblk.UntrimmedText?.Trim();
            }
            if (element is TextBlock tblk)
            {
                return tblk.Text?.Trim();
            }

            return null;
        }

        /// <summary>
        /// Sets the given <see cref="MenuItem"/>'s header to be a string containing "Copy" followed
        /// by the beginning of the text from <paramref name="element"/> for displaying on a context menu.
        /// </summary>
        /// <param name="menuItem">The instance to set the header.</param>
        /// <param name="element">The source dependency object to get the copyable text.</param>
        /// <returns>True if menu header has been set.</returns>
        public static bool SetMenuItemHeader(this MenuItem menuItem, DependencyObject element)
        {
            if (menuItem != null)
            {
                string copyText = GetClipboardText(element);
                if (copyText.HasValue())
                {
                    // The header text is limited to 32 characters so long content does not widen
                    // the context menu.
                    menuItem.Header = new TextBlock
                    {
                        Text = string.Format(PhoenixStrings.CopyContextMenuItem, copyText.Truncate(32))
                    };

                    return true;
                }
            }
            return false;
        }
    }

    public class CopyableText
    {
        public string Text { get; }
        public bool IsCopyable { get; }
        public CopyableText(string text, bool isCopyable = true)
        {
            Text = text;
            IsCopyable = isCopyable;
        }
        public override string ToString()
        {
            return Text;
        }
    }
}
