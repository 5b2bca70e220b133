/*
 * Wraps a Screen so that wrappers compare equal by the wrapped screen's hash code rather than by
 * reference.
 */
using System;
using System.Windows.Forms;

namespace Dranetia.Phoenix.Common.Windows
{
    // System.Windows.Forms.Screen hash codes do not match when retreived from different Screen.AllScreens collections
    public class ScreenWrapper
    {
        public ScreenWrapper()
        {
        }

        public ScreenWrapper(Screen screen)
        {
            Screen = screen;
        }

        public Screen Screen { get; private set; }

        #region Equality Operators

        /// <summary>
        /// Another wrapper reports its screen's hash, so two wrappers of matching screens are
        /// equal, and a raw Screen also matches. Without a wrapped screen, reference equality
        /// applies.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (Screen != null && obj != null)
            {
                return Screen.GetHashCode().Equals(obj.GetHashCode());
            }
            return base.Equals(obj);
        }

        public override Int32 GetHashCode()
        {
            return Screen?.GetHashCode() ?? base.GetHashCode();
        }

        #endregion
    }
}
