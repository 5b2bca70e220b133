using System.Windows;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Attached properties that styles and helpers read from any element: whether it shows its
    /// warning look, whether the mouse is pressed on it, and the text that copying it gives
    /// (a string or a <see cref="Extensions.CopyableText"/>).
    /// </summary>
    public static class UXGHelper
    {
        public static readonly DependencyProperty IsWarningModeProperty = DependencyProperty.RegisterAttached(
            "IsWarningMode", typeof(bool), typeof(UXGHelper), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));

        public static readonly DependencyProperty IsMouseDownProperty = DependencyProperty.RegisterAttached(
            "IsMouseDown", typeof(bool), typeof(UXGHelper), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty CopyableTextProperty = DependencyProperty.RegisterAttached(
            "CopyableText", typeof(object), typeof(UXGHelper), new FrameworkPropertyMetadata(null));

        public static bool GetIsWarningMode(DependencyObject element) => (bool)element.GetValue(IsWarningModeProperty);

        public static void SetIsWarningMode(DependencyObject element, bool value) => element.SetValue(IsWarningModeProperty, value);

        public static bool GetIsMouseDown(DependencyObject element) => (bool)element.GetValue(IsMouseDownProperty);

        public static void SetIsMouseDown(DependencyObject element, bool value) => element.SetValue(IsMouseDownProperty, value);

        public static object GetCopyableText(DependencyObject element) => element.GetValue(CopyableTextProperty);

        public static void SetCopyableText(DependencyObject element, object value) => element.SetValue(CopyableTextProperty, value);
    }
}
