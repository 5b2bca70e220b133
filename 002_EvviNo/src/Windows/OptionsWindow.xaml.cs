using System.Windows;
using IxdeNor.Extensions;
using EvviNo.Models;
using EvviNo.Types;

namespace EvviNo.Windows
{
    /// <summary>
    /// Edits a copy of the saved options; OK copies them back, saves them on the server and closes
    /// with true.
    /// </summary>
    internal partial class OptionsWindow
    {
        private readonly SettingsModel _edited;

        public OptionsWindow()
        {
            InitializeComponent();

            var settings = Utils.I.Settings;
            _edited = new SettingsModel
            {
                AutoSelectHigherPriority = settings.AutoSelectHigherPriority,
                SortType = settings.SortType,
                SortDirection = settings.SortDirection
            };

            SortTypes.ItemsSource = new[]
            {
                new ComboItem { Name = "Severity", Tag = SortType.Severity },
                new ComboItem { Name = "Time", Tag = SortType.Time }
            };
            SortDirections.ItemsSource = new[]
            {
                new ComboItem { Name = "Most severe / newest first", Tag = SortDirection.Desc },
                new ComboItem { Name = "Least severe / oldest first", Tag = SortDirection.Asc }
            };

            DataContext = _edited;
        }

        private void OnOk(object sender, RoutedEventArgs e)
        {
            var settings = Utils.I.Settings;
            settings.AutoSelectHigherPriority = _edited.AutoSelectHigherPriority;
            settings.SortType = _edited.SortType;
            settings.SortDirection = _edited.SortDirection;

            Utils.I.SaveSettings().RunAsync();

            DialogResult = true;
        }
    }
}
