// Stand-in for the client host program's plug-in API: where the host places the plug-in's panel.
using System;

namespace Dranetia.Phoenix.PluginHostInterfaces
{
    public interface IOCCHostOverlay
    {
        /// <summary>
        /// Docks the panel at a screen edge. The anchor is the plug-in's own anchor enum (InFront,
        /// Left, Top, Right, Bottom), which the host reads by name; the one caller passes 100 as
        /// the share of the edge and its panel width as both widths.
        /// </summary>
        void SetOverlayAnchor(Enum anchor, int edgePercent, int minimumWidth, int maximumWidth);
    }
}
