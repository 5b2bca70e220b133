/*
 * Ruler view contract that converts between times and pixel positions on its canvas, and exposes
 * its scope and readiness.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.UI.Playback.Scrubber.View
{
    public interface IRulerView
    {
        double DateTimeToPixel(DateTime dateTime);

        double ScopeInMinutes { get; }

        bool IsReady { get; }

        Canvas RulerCanvas { get; }

        DateTime PixelToDateTime(double pixel);
    }    
}
