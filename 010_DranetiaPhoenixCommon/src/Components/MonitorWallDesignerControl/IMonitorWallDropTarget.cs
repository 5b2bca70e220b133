/*
 * Drag-and-drop target on a monitor wall that uses GongSolutions drop info. Drop also receives the
 * translated drop point.
 */
using System.Windows;
using GongSolutions.Wpf.DragDrop;

namespace Dranetia.Phoenix.Common.Components.MonitorWallDesignerControl
{
    public interface IMonitorWallDropTarget
    {
        void DragOver(IDropInfo dropInfo);

        void Drop(IDropInfo dropInfo, Point translatedDropPosition);
    }
}
