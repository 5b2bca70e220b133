// Stand-in for the gong-wpf-dragdrop package (not served). The using code only names this type
// as a parameter of its drop-target interface (010 IMonitorWallDropTarget) and reads none of its
// members, so none is declared.
namespace GongSolutions.Wpf.DragDrop
{
    public interface IDropInfo
    {
    }
}
