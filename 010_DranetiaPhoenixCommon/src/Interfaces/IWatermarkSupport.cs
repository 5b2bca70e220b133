/*
 * Decides whether to show a watermark, and signals when that should be checked again.
 */
using System;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IWatermarkSupport
    {
        bool ShouldShowWatermark();

        event EventHandler ReevaluateShouldShowWatermark;
    }
}
