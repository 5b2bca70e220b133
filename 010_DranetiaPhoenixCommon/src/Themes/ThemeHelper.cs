using System;
using System.Windows;

namespace Dranetia.Phoenix.Common.Themes
{
    /// <summary>
    /// Gives a program's resources the common theme: the brushes, colours and images that the
    /// styles and converters of this library look up in the application's resources.
    /// </summary>
    public static class ThemeHelper
    {
        public static void ImportGlobalResourceDictionaries(ResourceDictionary resources)
        {
            resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/Dranetia.Phoenix.Common;component/Themes/UXGApplyRegularTheme.xaml", UriKind.Absolute)
            });
        }
    }
}
