/*
 * Places a popup next to its target using settings read from an IDialogFrameArrowHelperSource, and
 * keeps the dialog frame's arrow in line with it. Initialize wires everything: it hooks the
 * popup's Opened event and its child's SizeChanged event. Unless the source asks for Custom
 * placement, it also switches the popup to Custom placement driven by CalculatePopupPlacement.
 * That callback turns each candidate mode into a CustomPopupPlacement from offsets,
 * arrow-centering insets and target or popup size. Both events end in PositionArrow, which hands
 * the source to the dialog frame only when its arrow is enabled.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using Dranetia.Phoenix.Common.Instrumentation.Dispatcher;

namespace Dranetia.Phoenix.Common.Components
{
    public class DialogFrameArrowHelper
    {
        /// <summary>
        /// Read again on every placement and arrow update and never cached, so changed offsets or
        /// modes on the source apply at the next popup layout.
        /// </summary>
        private readonly IDialogFrameArrowHelperSource _source;
        /// <summary>
        /// Set once at the end of Initialize and never reset, so one helper wires its popup exactly
        /// once.
        /// </summary>
        private bool _initialized;

        public DialogFrameArrowHelper(IDialogFrameArrowHelperSource source)
        {
            _source = source;
        }

        public void Initialize()
        {
            // A second call throws before any handler is attached, so handlers are never doubled.
            if (_initialized)
            {
                throw new Exception("Already initialized");
            }

            _source.Popup.Opened += Popup_Opened;

            // A Custom mode on the source leaves the popup untouched. Any other mode reaching the
            // callback must be Left, Right, Top or Bottom, because Opposite and
            // CalculatePopupPrimaryAxis throw for everything else.
            if (_source.PopupPlacement != PlacementMode.Custom)
            {
                _source.Popup.CustomPopupPlacementCallback = CalculatePopupPlacement;
                _source.Popup.Placement = PlacementMode.Custom;
            }

            // Only the child present at this moment gets the SizeChanged handler.
            if (_source.Popup.Child is FrameworkElement popupChildElement)
            {
                popupChildElement.SizeChanged += Popup_SizeChanged;
            }

            _initialized = true;
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            PositionArrow();
        }

        /// <summary>
        /// A missing dialog frame makes the null-conditional comparison false, so nothing happens
        /// then or when the arrow is disabled.
        /// </summary>
        private void PositionArrow()
        {
            if (_source.DialogFrame?.IsArrowEnabled == true)
            {
                _source.DialogFrame.PositionArrow(_source);
            }
        }

        /// <summary>
        /// The dispatch uses the placement target's dispatcher, so that target must be set by the
        /// time the child resizes.
        /// </summary>
        private void Popup_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // dispatch at Render priority for SizeChanged to ensure that the popup 
            // has been re-sized and re-placed before updating the arrow.
            DispatcherWrapper.InvokeAsync(PositionArrow, _source.PopupPlacementTarget.Dispatcher, System.Windows.Threading.DispatcherPriority.Render);
        }
        
        /// <summary>
        /// WPF calls this with the popup and target sizes and tries the returned placements in
        /// array order, using the first that fits on screen. Example: Bottom with offsets (5, 8)
        /// and no backup yields a Bottom candidate and then a Top candidate built from (5, -8).
        /// </summary>
        protected virtual CustomPopupPlacement[] CalculatePopupPlacement(Size popupSize, Size targetSize, Point offset)
        {
            var callback = CalculatePopupPlacement(popupSize, targetSize, _source.HorizontalOffset, _source.VerticalOffset, _source.PopupPlacement);

            CustomPopupPlacement? callbackBackupPlacement = null; 
            if (_source.BackupPopupPlacement != null)
            {
                callbackBackupPlacement = CalculatePopupPlacement(popupSize, targetSize, _source.BackupHorizontalOffset, _source.BackupVerticalOffset, _source.BackupPopupPlacement.Value);
            }

            var opposite = Opposite(_source.PopupPlacement);
            // Only the offset on the flipped axis is negated, so the gap to the target is kept on
            // the other side and the sideways shift stays.
            var oppositeOffset = Opposite(new Point(_source.HorizontalOffset, _source.VerticalOffset), opposite);
            var callbackOpposite = CalculatePopupPlacement(popupSize, targetSize, oppositeOffset.X, oppositeOffset.Y, opposite);

            return callbackBackupPlacement != null
                ? new[] { callback, callbackBackupPlacement.Value, callbackOpposite }
                : new[] { callback, callbackOpposite };
        }

        /// <summary>
        /// Builds one candidate: both per-axis offsets, measured from the target's top-left corner
        /// as WPF expects for custom placement, plus the axis for that mode.
        /// </summary>
        private CustomPopupPlacement CalculatePopupPlacement(Size popupSize, Size targetSize, double horizontalOffset, double verticalOffset, PlacementMode placementMode)
        {
            var verticalOffsetFinal = CalculatePopupPlacementVerticalOffset(placementMode, popupSize.Height, targetSize.Height, verticalOffset);
            var horizontalOffsetFinal = CalculatePopupPlacementHorizontalOffset(placementMode, popupSize.Width, targetSize.Width, horizontalOffset);

            var point = new Point(horizontalOffsetFinal, verticalOffsetFinal);

            var primaryAxis = CalculatePopupPrimaryAxis(placementMode);

            return new CustomPopupPlacement(point, primaryAxis);
        }

        /// <summary>
        /// Right adds the target width so the popup starts at the target's right edge. Left
        /// subtracts the popup width so it ends at the target's left edge. Example: target width
        /// 100, popup width 200, offset 4 gives 104 for Right and -196 for Left.
        /// </summary>
        private double CalculatePopupPlacementHorizontalOffset(PlacementMode placementMode, double popupWidth, double targetWidth, double horizontalOffset)
        {
            var offsetHeightToCenterArrow = CalculatePlacementHorizontalOffsetToCenterArrow(placementMode);

            var finalHorizontalOffset = horizontalOffset + offsetHeightToCenterArrow;

            switch (placementMode)
            {
                case PlacementMode.Bottom:
                case PlacementMode.Top:
                    break;
                case PlacementMode.Right:
                    finalHorizontalOffset += targetWidth;
                    break;
                case PlacementMode.Left:
                    finalHorizontalOffset += -popupWidth;
                    break;
            }

            return finalHorizontalOffset;
        }
        
        /// <summary>
        /// Used only for the fallback candidate; it throws for any mode other than the four sides.
        /// </summary>
        private PlacementMode Opposite(PlacementMode placementMode)
        {
            switch (placementMode)
            {
                case PlacementMode.Left:
                    return PlacementMode.Right;
                case PlacementMode.Right:
                    return PlacementMode.Left;
                case PlacementMode.Top:
                    return PlacementMode.Bottom;
                case PlacementMode.Bottom:
                    return PlacementMode.Top;
            }

            throw new ArgumentException("PlacementMode not supported");
        }

        /// <summary>
        /// Top and Bottom map to Vertical and Left and Right to Horizontal, matching the side of
        /// the target the popup sits on.
        /// </summary>
        private PopupPrimaryAxis CalculatePopupPrimaryAxis(PlacementMode placementMode)
        {
            switch (placementMode)
            {
                case PlacementMode.Bottom:
                case PlacementMode.Top:
                    return PopupPrimaryAxis.Vertical;
                case PlacementMode.Left:
                case PlacementMode.Right:
                    return PopupPrimaryAxis.Horizontal;
            }

            throw new ArgumentException("PlacementMode not supported");
        }
        
        /// <summary>
        /// With CenterPopupOnArrow, Top and Bottom shift the popup left by ArrowHorizontalInset;
        /// inset 20 turns offset 0 into -20. A null inset yields 0 because negating null stays null
        /// before ?? applies. Other modes throw only while centering is on.
        /// </summary>
        private double CalculatePlacementHorizontalOffsetToCenterArrow(PlacementMode placementMode)
        {
            if (_source.CenterPopupOnArrow)
            {
                switch (placementMode)
                {
                    case PlacementMode.Bottom:
                    case PlacementMode.Top:
                        return -_source.ArrowHorizontalInset ?? 0;
                    case PlacementMode.Right:
                    case PlacementMode.Left:
                        return 0;
                    default:
                        throw new ArgumentException("PlacementMode not supported");
                }
            }

            return 0;
        }

        /// <summary>
        /// Bottom adds the target height so the popup starts below the target. Top subtracts the
        /// popup height so it ends above it. Example: target height 30, popup height 80, offset 8
        /// gives 38 for Bottom and -72 for Top, and the mirrored Top candidate built from -8 gives
        /// -88.
        /// </summary>
        private double CalculatePopupPlacementVerticalOffset(PlacementMode placementMode, double popupHeight, double targetHeight, double verticalOffset)
        {
            var offsetHeightToCenterArrow = CalculatePlacementVerticalOffsetToCenterArrow(placementMode);
            var finalVerticalOffset = verticalOffset + offsetHeightToCenterArrow;

            switch (placementMode)
            {
                case PlacementMode.Bottom:
                    finalVerticalOffset += targetHeight;
                    break;
                case PlacementMode.Top:
                    finalVerticalOffset += -popupHeight;
                    break;
                case PlacementMode.Left:
                case PlacementMode.Right:
                    break;
            }

            return finalVerticalOffset;
        }

        /// <summary>
        /// Negates the offset on the axis the placement points along and keeps the other component.
        /// </summary>
        private Point Opposite(Point p, PlacementMode placementMode)
        {
            switch (placementMode)
            {
                case PlacementMode.Left:
                case PlacementMode.Right:
                    return new Point(-p.X, p.Y);
                case PlacementMode.Bottom:
                case PlacementMode.Top:
                    return new Point(p.X, -p.Y);
            }

            throw new ArgumentException("PlacementMode not supported");
        }

        /// <summary>
        /// Mirrors the horizontal version: while centering is on, Left and Right shift the popup up
        /// by ArrowVerticalInset, with null giving 0.
        /// </summary>
        private double CalculatePlacementVerticalOffsetToCenterArrow(PlacementMode placementMode)
        {
            if (_source.CenterPopupOnArrow)
            {
                switch (placementMode)
                {
                    case PlacementMode.Right:
                    case PlacementMode.Left:
                        return -_source.ArrowVerticalInset ?? 0;
                    case PlacementMode.Bottom:
                    case PlacementMode.Top:
                        return 0;
                    default:
                        throw new ArgumentException("PlacementMode not supported");
                }
            }

            return 0;
        }
    }
}
