/*
 * Dialog window variant that selects its own default style and merges the high-visibility theme
 * into its resources. The static constructor points the default style key at this type, ApplyStyle
 * looks up the style keyed by the type, and ApplyMergedDictionaries adds the theme dictionary from
 * the common assembly by pack URI.
 */
using System;
using System.Windows;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public class HighVisibilityDialog : DialogWindowBase
    {
        #region Constructor

        static HighVisibilityDialog()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HighVisibilityDialog), new FrameworkPropertyMetadata(typeof(HighVisibilityDialog)));
        }

        #endregion //Constructor

        #region Overrides

        protected override void ApplyStyle()
        {
            // Returns null when no style is found, leaving Style null.
            Style = TryFindResource(typeof(HighVisibilityDialog)) as Style;
        }
        
        protected override void ApplyMergedDictionaries()
        {
            Resources.MergedDictionaries.Add(new ResourceDictionary { Source = new Uri("pack://application:,,,/Dranetia.Phoenix.Common;component/Themes/UXGApplyHighVisibilityTheme.xaml", UriKind.Absolute) });
        }

        #endregion //Overrides
    }
}
