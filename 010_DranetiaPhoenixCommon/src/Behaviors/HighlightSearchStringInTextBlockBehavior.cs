/*
 * Renders Text into the attached TextBlock as Runs, with each case-insensitive occurrence of
 * HighlightText in bold. A change to either dependency property, or attaching the behavior, calls
 * ApplyChanges. ApplyChanges clears the inlines and then either sets plain text or passes Text to
 * DoHighlighting.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Dranetia.Phoenix.Common.Extensions;
using Microsoft.Xaml.Behaviors;

namespace Dranetia.Phoenix.Common.Behaviors
{
    /// <summary>
    /// Shows Text in the TextBlock with every occurrence of HighlightText (ignoring case) in bold.
    /// </summary>
    public class HighlightSearchStringInTextBlockBehavior : Behavior<TextBlock>
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(HighlightSearchStringInTextBlockBehavior),
                new PropertyMetadata(null, OnChanged));

        public static readonly DependencyProperty HighlightTextProperty =
            DependencyProperty.Register("HighlightText", typeof(string), typeof(HighlightSearchStringInTextBlockBehavior),
                new PropertyMetadata(null, OnChanged));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string HighlightText
        {
            get => (string)GetValue(HighlightTextProperty);
            set => SetValue(HighlightTextProperty, value);
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            ApplyChanges();
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((HighlightSearchStringInTextBlockBehavior)d).ApplyChanges();
        }

        protected virtual void ApplyChanges()
        {
            // Property callbacks can fire before the behavior is attached. OnAttached calls
            // ApplyChanges again, so returning here loses nothing.
            if (AssociatedObject == null)
            {
                return;
            }

            // Clearing first stops each change from appending to the previous rendering.
            AssociatedObject.Inlines.Clear();
            if (HighlightText.IsNullOrEmpty())
            {
                AssociatedObject.Text = Text;
            }
            else
            {
                DoHighlighting(Text);
            }
        }

        /// <summary>
        /// Adds the text to the TextBlock's inlines, the parts that match HighlightText in bold.
        /// </summary>
        protected void DoHighlighting(string text)
        {
            if (text.IsNullOrEmpty())
            {
                return;
            }

            var start = 0;
            while (start < text.Length)
            {
                // The search resumes after the last match, so matches never overlap. With no
                // HighlightText, the rest of the text goes in as one plain Run.
                var match = HighlightText.IsNullOrEmpty() ? -1 : text.IndexOf(HighlightText, start, StringComparison.CurrentCultureIgnoreCase);
                if (match < 0)
                {
                    AssociatedObject.Inlines.Add(new Run(text.Substring(start)));
                    break;
                }

                if (match > start)
                {
                    AssociatedObject.Inlines.Add(new Run(text.Substring(start, match - start)));
                }

                // The bold Run copies the text's own casing. For example, Text "abcABC" with
                // HighlightText "bc" gives the Runs "a", bold "bc", "A" and bold "BC", and start
                // ends at 6.
                AssociatedObject.Inlines.Add(new Run(text.Substring(match, HighlightText.Length)) { FontWeight = FontWeights.Bold });
                start = match + HighlightText.Length;
            }
        }
    }
}
