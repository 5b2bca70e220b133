/*
 * Builds a drag cursor showing a 60 by 60 camera icon with a red badge holding the item count. The
 * inline XAML is parsed, laid out without a window, and passed to CursorHelper with the hotspot at
 * the centre.
 */
using Dranetia.Phoenix.Common.Util;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;
using System.Xml;

namespace Dranetia.Phoenix.Shared.Util
{
    public static class DragCursor
    {
        public static Cursor GetDragCursor(int itemCount)
        {
            // CAMCOUNT is replaced by the count before parsing; the 20 by 20 badge at left 40, top
            // 0 sits in the top-right corner.
            string inputString = @"<UserControl 
                                    xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation""
                                    xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
                                    <Grid x:Name=""root"" Width=""60"" Height=""60"" >
                                    <Image x:Name=""CameraIcon"" Width=""60"" Height=""60"" HorizontalAlignment=""Center"" VerticalAlignment=""Center"" Source=""{StaticResource DragCameraIconGeneral}""/>
                                    <Canvas>
                                        <Ellipse Fill=""#FFEA2323"" Width=""20"" Height=""20"" Canvas.Left=""40"" Canvas.Top=""0""/>
                                        <Label x:Name=""CameraName"" Width=""20"" Height=""20"" Content=""CAMCOUNT"" Foreground=""White"" FontFamily=""Arial"" FontSize=""11"" FontWeight=""Bold"" Canvas.Left=""40"" Canvas.Top=""0"" HorizontalContentAlignment=""Center"" VerticalContentAlignment=""Center"" />
                                    </Canvas>
                                </Grid>
                            </UserControl>".Replace("CAMCOUNT", itemCount.ToString());

            StringReader sr = new StringReader(inputString);
            XmlTextReader xr = new XmlTextReader(sr);
            // If the root is not a FrameworkElement, the cast yields null and the method returns
            // null.
            var rootElement = XamlReader.Load(xr) as FrameworkElement;

            if (rootElement != null)
            {
                // The element never appears in a window, so layout is forced here: measuring with
                // unlimited space gives its natural size, and arranging at that size sets
                // RenderSize.
                rootElement.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                var rootElementSize = rootElement.DesiredSize;
                var rootElementArrangeRect = new Rect(0, 0, rootElementSize.Width, rootElementSize.Height);
                rootElement.Arrange(rootElementArrangeRect);

                // Hotspot at the centre: a 60 by 60 element gives (30, 30).
                int cursorPointX = (int)(rootElement.RenderSize.Width / 2);
                int cursorPointY = (int)(rootElement.RenderSize.Height / 2);
                return CursorHelper.CreateCursor(rootElement, cursorPointX, cursorPointY);
            }
            return null;
        }
    }
}
