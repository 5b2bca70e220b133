/*
 * A shape that draws a tab outline as a trapezoid filling whatever space it is given. The bottom
 * corners sit at the full width and the top corners are inset 12 units on each side, with an
 * optional closing edge along the bottom.
 */
namespace Dranetia.Phoenix.Common.Components.CustomTabControl
{
    using System.Globalization;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public class CustomTabTrapezoid : Shape
    {
        #region Constructors

        public CustomTabTrapezoid()
        {

        }

        #endregion // Constructors

        #region Overrides

        protected override Geometry DefiningGeometry
        {
            get
            {
                return GetGeometry();
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            var width = constraint.Width;
            var height = constraint.Height;

            // Infinite constraints become double.MaxValue, so the shape always asks for all of the
            // offered space.
            if (double.IsInfinity(width)) { width = double.MaxValue; }
            if (double.IsInfinity(height)) { height = double.MaxValue; }

            return new Size(width, height);
        }

        #endregion // Overrides

        Geometry GetGeometry()
        {
            // The geometry is rebuilt from the current actual size each time DefiningGeometry is
            // read, with sizes truncated to whole units.
            int width = (int)ActualWidth;
            int height = (int)ActualHeight;
            double leftPad = 12;
            // Places the top edge StrokeThickness below the top of the element.
            double topPad = StrokeThickness;

            // Example: width 100, height 30 and StrokeThickness 1 give "M 0,30 12,1 88,1 100,30",
            // an open path that goes up, across and down.
            var pathDescription4 = string.Format("M {0} {1} {2} {3}", string.Format("{0},{1}", 0, height),
                                                  string.Format(CultureInfo.InvariantCulture, "{0},{1}", leftPad, topPad),  // trapezoid pad
                                                  string.Format(CultureInfo.InvariantCulture, "{0},{1}", width - leftPad, topPad),
                                                  string.Format("{0},{1}", width, height));

            if (IsClosed)
            {
                // Z adds the bottom edge back to the starting point.
                pathDescription4 += " Z";
            }

            return Geometry.Parse(pathDescription4);
        }
        #region Public Dependency Properties

        public bool IsClosed
        {
            get { return (bool)GetValue(IsClosedProperty); }
            set { SetValue(IsClosedProperty, value); }
        }

        /// <summary>
        /// Defaults to true, and AffectsRender means toggling it redraws the shape.
        /// </summary>
        public static readonly DependencyProperty IsClosedProperty =
           DependencyProperty.Register("IsClosed", typeof(bool), typeof(CustomTabTrapezoid),
           new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion // Public Dependency Properties

    }
}
