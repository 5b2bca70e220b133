/*
 * Supplies what a dialog-frame arrow helper needs to place a popup and its arrow: the popup, its
 * target and dialog frame, and a primary placement with offsets. It also gives an optional backup
 * placement with its own offsets, whether to center the popup on the arrow, optional arrow insets
 * and offset tweaks.
 */
using Dranetia.Phoenix.Common.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Dranetia.Phoenix.Common.Components
{
    public interface IDialogFrameArrowHelperSource
    {
        Popup Popup { get; }

        double HorizontalOffset { get; }
        double VerticalOffset { get; }
        PlacementMode PopupPlacement { get; }
        PlacementMode? BackupPopupPlacement { get; }
        double BackupHorizontalOffset { get; }
        double BackupVerticalOffset { get; }

        DialogFrame DialogFrame { get; }

        bool CenterPopupOnArrow { get; }

        double? ArrowVerticalInset { get; }
        double? ArrowHorizontalInset { get; }

        double ArrowOffsetVerticalTweak { get; }
        double ArrowOffsetHorizontalTweak { get; }

        FrameworkElement PopupPlacementTarget { get; }
    }
}
