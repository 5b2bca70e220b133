using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Dranetia.Phoenix.Shared.Util
{
    /// <summary>
    /// Borderless, transparent window that stays centred on the cursor while something is dragged.
    /// </summary>
    class DragDropWindow : Window
    {
        [DllImport("user32.dll")]
        static extern bool GetPhysicalCursorPos(out POINT lpPoint);

        /// <summary>
        /// Fields are X then Y, in the order the Win32 POINT layout expects.
        /// </summary>
        public struct POINT
        {
            public int X;
            public int Y;

            public static implicit operator Point(POINT point)
            {
                return new Point(point.X, point.Y);
            }
        }

        public static Point GetCursorPosition()
        {
            POINT point;
            GetPhysicalCursorPos(out point);
            return point;
        }


        private readonly double _cursorOffsetX;
        private readonly double _cursorOffsetY;

        const double BORDER_THICKNESS = 2;

        public DragDropWindow(FrameworkElement dragElement, double width, double height)
        {
            // WPF only accepts AllowsTransparency with WindowStyle.None, so WindowStyle must be
            // set first.
            WindowStyle = WindowStyle.None;
            AllowsTransparency = true;
            // The drag window itself is never a drop target.
            AllowDrop = false;
            // Make the window's background transparent
            Background = null;

            SizeToContent = SizeToContent.WidthAndHeight;
            // Add border so Camera ContextPanel can be shown without being overlaped by DragCursor 
            BorderBrush = Brushes.White;
            BorderThickness = new Thickness(BORDER_THICKNESS);
            // Setup the content
            Content = new Border() { Width = width, Height = height };

            // remember the offset between the cursor and the drag panel
            // We are making the assumption the panel completely fills the window
            this._cursorOffsetX = width / 2;
            // Centres the window on the cursor, e.g. width 80 and height 60 place it 40 left of
            // and 30 above the cursor.
            this._cursorOffsetY = height / 2;

            // set the initial location
            var cursorPosition = GetCursorPosition();

            Left = cursorPosition.X - this._cursorOffsetX;
            Top = cursorPosition.Y - this._cursorOffsetY;
        }

        /// <summary>
        /// Call on every move so the window keeps the same centring offsets.
        /// </summary>
        public void UpdateWindowLocation()
        {
            var cursorPosition = GetCursorPosition();

            Left = cursorPosition.X - _cursorOffsetX;
            Top = cursorPosition.Y - _cursorOffsetY;
        }
    }

}
