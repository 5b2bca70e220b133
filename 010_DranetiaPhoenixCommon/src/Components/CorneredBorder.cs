using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Dranetia.Phoenix.Common.Logging;
using System.Windows.Documents;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Extension of the border that provides corners to a border
    /// </summary>
    public class CorneredBorder : Border
    {
        #region Properties

        /// <summary>
        /// Control visibility of the corner
        /// </summary>
        public Visibility CornerVisibility
        {
            // Collapsed by default, so corners stay hidden until this is set to Visible.
            get => (Visibility)GetValue(CornerVisibilityProperty);
            set => SetValue(CornerVisibilityProperty, value);
        }
        /// <summary>
        /// Property used for setting CornerVisibility
        /// </summary>
        public static readonly DependencyProperty CornerVisibilityProperty =
            DependencyProperty.Register("CornerVisibility", typeof(Visibility), typeof(CorneredBorder),
                new FrameworkPropertyMetadata(
                    Visibility.Collapsed,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnCornerChanged));

        #endregion

        #region Corner Properties

        /// <summary>
        /// Brush used to draw the corner
        /// </summary>
        public Brush CornerBrush
        {
            get
            {
                return (Brush)GetValue(CornerBrushProperty);
            }
            set
            {
                SetValue(CornerBrushProperty, value);
            }
        }
        /// <summary>
        /// Property used for setting CornerBrush
        /// </summary>
        public static readonly DependencyProperty CornerBrushProperty =
            DependencyProperty.Register("CornerBrush", typeof(Brush), typeof(CorneredBorder),
                new FrameworkPropertyMetadata(
                    Brushes.Transparent,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnCornerChanged));

        /// <summary>
        /// Height of the corner to be drawn
        /// </summary>
        public double CornerHeight
        {
            get
            {
                return (double)GetValue(CornerHeightProperty);
            }
            set
            {
                SetValue(CornerHeightProperty, value);
            }
        }
        /// <summary>
        /// Property used for setting CornerHeight
        /// </summary>
        public static readonly DependencyProperty CornerHeightProperty =
            DependencyProperty.Register("CornerHeight", typeof(double), typeof(CorneredBorder),
                new FrameworkPropertyMetadata(
                    DEFAULT_CORNER_SIZE,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnCornerChanged));

        /// <summary>
        /// Wdith of the corner to be drawn
        /// </summary>
        public double CornerWidth
        {
            get
            {
                return (double)GetValue(CornerWidthProperty);
            }
            set
            {
                SetValue(CornerWidthProperty, value);
            }
        }
        /// <summary>
        /// Property used for setting CornerWidth
        /// </summary>
        public static readonly DependencyProperty CornerWidthProperty =
            DependencyProperty.Register("CornerWidth", typeof(double), typeof(CorneredBorder),
                new FrameworkPropertyMetadata(
                    DEFAULT_CORNER_SIZE,
                    FrameworkPropertyMetadataOptions.AffectsRender,
                    OnCornerChanged));

        #endregion

        /// <summary>
        /// 36 pixel default arm length, the same value CornerAdorner uses.
        /// </summary>
        private const double DEFAULT_CORNER_SIZE = 36;

        /// <summary>
        /// Created on Loaded and set to null on Unloaded; null means no adorner is attached right
        /// now.
        /// </summary>
        private CornerAdorner _cornerAdorner;

        /// <summary>
        /// Cornered border constructor.
        /// </summary>
        public CorneredBorder()
        {
            // Loaded and Unloaded can each fire more than once, for example when the element is
            // re-parented, so the adorner is created and removed each time.
            Loaded += CorneredBorder_Loaded;
            Unloaded += CorneredBorder_Unloaded;
            SizeChanged += CorneredBorder_SizeChanged;
        }

        /// <summary>
        /// Even function called when one of the properties changes
        /// </summary>
        /// <param name="d">Dependency object (if not a corner border like we wished it is a no-op)</param>
        /// <param name="e">Event arguments</param>
        private static void OnCornerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CorneredBorder)?.UpdateCornerAdorner();
        }

        /// <summary>
        /// Update the correct properties on the corner adorner
        /// </summary>
        private void UpdateCornerAdorner()
        {
            // Property changes made before Loaded are stored only in the dependency properties and
            // are applied once the adorner exists.
            if (_cornerAdorner != null)
            {
                _cornerAdorner.Visibility = CornerVisibility;
                _cornerAdorner.Brush = CornerBrush;
                _cornerAdorner.Height = CornerHeight;
                _cornerAdorner.Width = CornerWidth;
                // The pen is twice the left border width, and AdornedBorderThickness matches it,
                // which puts the corner lines over the border; only the left side is read, so
                // uneven borders use that value.
                _cornerAdorner.Thickness = 2 * BorderThickness.Left;
                _cornerAdorner.AdornedBorderThickness = BorderThickness.Left;
                // Forces a redraw, because the adorner's plain properties do not invalidate
                // rendering on their own.
                _cornerAdorner.InvalidateVisual();

                // Runs on every property and size change, so it can log often.
                Log.Debug($"Visibility={CornerVisibility} Brush={CornerBrush}");
            }
        }

        /// <summary>
        /// Event when view loaded - try to get the adorned layer to add ourselves to
        /// </summary>
        /// <param name="sender">Sender who fired the event.</param>
        /// <param name="e">Routed event arguments.</param>
        private void CorneredBorder_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The layer can be null when there is no AdornerDecorator above this element; the
                // adorner is then built but never shown.
                var layer = AdornerLayer.GetAdornerLayer(this);
                // A new adorner is made on every load, which relies on Unloaded having cleared the
                // previous one.
                _cornerAdorner = new CornerAdorner(this);
                // Copies the current property values across before the adorner is added to the
                // layer.
                UpdateCornerAdorner();

                if (layer != null)
                {
                    layer.Add(_cornerAdorner);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a border without corners still loads.
                Log.DebugException(ex);
            }
        }

        /// <summary>
        /// Event when view unloaded
        /// </summary>
        /// <param name="sender">Sender who fired the event.</param>
        /// <param name="e">Routed event arguments.</param>
        private void CorneredBorder_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_cornerAdorner != null)
                {
                    var layer = AdornerLayer.GetAdornerLayer(this);
                    // The layer may be gone by now; the reference is dropped anyway so the next
                    // load starts fresh.
                    layer?.Remove(_cornerAdorner);
                    _cornerAdorner = null;
                }
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
            }
        }

        /// <summary>
        /// Event when size changed
        /// </summary>
        /// <param name="sender">Sender who fired the event.</param>
        /// <param name="e">Size changed arguments.</param>
        private void CorneredBorder_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Redraws so the corners follow the new size, since their positions come from
            // RenderSize.
            UpdateCornerAdorner();
        }
    }
}
