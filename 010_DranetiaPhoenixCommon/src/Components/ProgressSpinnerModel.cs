/*
 * Derives two darker shades from one base colour for a progress spinner and raises change
 * notifications for all three. Setting BaseColor to a new value stores it, notifies, then
 * recomputes Color2 and Color3. The constructor computes them once from the default white, so a
 * bound view sees shades before any colour is assigned.
 */
using Dranetia.Phoenix.Common.ViewModel;
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Components
{
    public class ProgressSpinnerModel : SeObservableObject
    {
        #region Members

        private Color _baseColor = Colors.White;

        /// <summary>
        /// Each channel of the base colour is multiplied by these factors and truncated to a byte,
        /// so Color2 keeps roughly half the brightness and Color3 roughly a fifth.
        /// </summary>
        private const float COLOR2_MULTIPLIER = .498039216f;
        private const float COLOR3_MULTIPLIER = .196078431f;

        #endregion Members

        public ProgressSpinnerModel()
        {
            CalculateColors();
        }

        #region Public Props

        public Color BaseColor
        {
            get => _baseColor;
            set
            {
                if(_baseColor != value)
                {
                    _baseColor = value;
                    NotifyPropertyChanged("BaseColor");

                    CalculateColors();
                }
            }
        }

        private void CalculateColors()
        {
            // Color.FromRgb gives an opaque colour, so any transparency in the base colour is not
            // carried into the shades. A base channel of 255 comes out near 127 here, and a
            // channel of 0 stays 0.
            Color2 = Color.FromRgb((byte)(_baseColor.R * COLOR2_MULTIPLIER), (byte)(_baseColor.G * COLOR2_MULTIPLIER), (byte)(_baseColor.B * COLOR2_MULTIPLIER));
            Color3 = Color.FromRgb((byte)(_baseColor.R * COLOR3_MULTIPLIER), (byte)(_baseColor.G * COLOR3_MULTIPLIER), (byte)(_baseColor.B * COLOR3_MULTIPLIER));
        }

        #region Color2

        private Color _color2;

        public Color Color2
        {
            get => _color2;
            private set
            {
                _color2 = value;
                NotifyPropertyChanged("Color2");
            }
        }

        #endregion Color2

        #region Color3

        private Color _color3;

        public Color Color3
        {
            get => _color3;
            private set
            {
                _color3 = value;
                NotifyPropertyChanged("Color3");
            }
        }

        #endregion Color3

        #endregion Public Props
    }
}
