namespace EvviNo.Views
{
    /// <summary>
    /// Root of the panel that the host shows: the Top and Plugin regions.
    /// </summary>
    internal partial class MainView
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
