/*
 * A ThemedWindow variant keyed to its own default style. It resolves that style by type and merges
 * the regular theme dictionary into its resources.
 */
using Dranetia.Phoenix.Common.Components;

using System;
using System.Windows;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public class RegularWindow : ThemedWindow
    {
        static RegularWindow()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(RegularWindow),
                new FrameworkPropertyMetadata(typeof(RegularWindow)));
        }

        protected override void ApplyStyle()
        {
            Style = TryFindResource(typeof(RegularWindow)) as Style;
        }

        protected override void ApplyMergedDictionaries()
        {
            // The pack URI is absolute and names the Dranetia.Phoenix.Common assembly, so the
            // theme file must be built into that assembly.
            this.Resources.MergedDictionaries.Add(new ResourceDictionary()
            {
                Source = new Uri(@"pack://application:,,,/Dranetia.Phoenix.Common;component/" +
                @"Themes/UXGApplyRegularTheme.xaml", UriKind.Absolute)
            });
        }
    }
}
