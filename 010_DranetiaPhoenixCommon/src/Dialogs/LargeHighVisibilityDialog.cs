/*
 * Larger high-visibility dialog with its own style key and style. It starts centered on the screen
 * and, once loaded, moves itself back onto the screen through MoveWindowHelper.
 */
using System.Windows;

namespace Dranetia.Phoenix.Common.Dialogs
{
    public class LargeHighVisibilityDialog : HighVisibilityDialog
    {
        #region Constructor

        // Override the default style key property for this control/derived class
        static LargeHighVisibilityDialog()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LargeHighVisibilityDialog), new FrameworkPropertyMetadata(typeof(LargeHighVisibilityDialog)));
        }

        public LargeHighVisibilityDialog() : base()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Runs after DialogWindowBase's Loaded handler, which the base constructor added
            // first.
            Loaded += LargeHighVisibilityDialog_Loaded;
        }

        private void LargeHighVisibilityDialog_Loaded(object sender, RoutedEventArgs e)
        {
            new Windows.MoveWindowHelper(this, false).EnsureWindowOnScreen();
        }


        #endregion //Constructor

        #region Overrides

        protected override void ApplyStyle()
        {
            Style = TryFindResource(typeof(LargeHighVisibilityDialog)) as Style;
        }

        #endregion //Overrides
    }
}
