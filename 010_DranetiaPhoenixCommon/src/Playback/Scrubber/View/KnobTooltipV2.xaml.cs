using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Playback.Scrubber.View
{
    /// <summary>
    /// Interaction logic for KnobTooltipV2.xaml
    /// </summary>
    public partial class KnobTooltipV2 : UserControl
    {
        /// <summary>
        /// Markup-defined tooltip; has no logic of its own.
        /// </summary>
        public KnobTooltipV2()
        {
            InitializeComponent();
        }
    }
}
