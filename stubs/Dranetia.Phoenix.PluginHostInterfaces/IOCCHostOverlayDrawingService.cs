// Stand-in for the client host program's plug-in API: shapes drawn over the on-screen video.
using System;
using Dranetia.Phoenix.PluginHostInterfaces.Drawing;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IOCCHostOverlayDrawingService
    {
        void ClearOverlays();

        void Draw(Rectangle rectangle);

        /// <summary>
        /// Removes the one shape with this ID; other drawings stay.
        /// </summary>
        void RemoveOverlay(Guid id);
    }
}
