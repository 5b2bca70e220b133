using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Dranetia.Phoenix.Common.Extensions.NumericExtensions;
using Dranetia.Phoenix.Common.Logging;

namespace Dranetia.Phoenix.Common.Converters
{
    public class ColorStepHelper
    {   // Two collections: one for colors in full steps and one for colors in partial (half) steps.
        // The collections are equivalent.
        // The keys are the color codes we look up.
        // The keys for partial steps are converted through PARTIAL_STEP_KEY_CONVERSIONS to match up
        // one list to the other.
        // i.e. d3m ==> d4
        static readonly ReadOnlyCollection<SolidColorBrush> WHOLE_STEP_BRUSHES = new ReadOnlyCollection<SolidColorBrush>(new List<SolidColorBrush>
        {   // Must be kept in order of darkest to lightest for correct stepping to work.
            Application.Current.FindResource("ColorD0Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorD1Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorD2Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorD3Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorD4Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorD5Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorC1Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorC2Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorC3Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorC4Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorB1Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorB2Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorB3Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorB4Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorB5Brush") as SolidColorBrush,
            Application.Current.FindResource("ColorABrush") as SolidColorBrush
        });
        /// <summary>
        /// Keys are the brushes' colour strings, so lookups match by colour value, not by resource
        /// name; two resources with the same colour share one key.
        /// </summary>
        static readonly ReadOnlyCollection<string> WHOLE_STEP_KEYS = new ReadOnlyCollection<string>(WHOLE_STEP_BRUSHES.Select(b => GetKey(b)).ToList());

        // Brush names in dark to light order
        static readonly ReadOnlyCollection<string> PARTIAL_BRUSH_NAMES = new ReadOnlyCollection<string>(new List<string>
        {   // Must be kept in order of darkest to lightest for correct stepping to work.
            "ColorD0Brush",
            "ColorD1Brush",
            "ColorD1MBrush",
            "ColorD2Brush",
            "ColorD2MBrush",
            "ColorD3Brush",
            "ColorD3MBrush",
            "ColorD4Brush",
            "ColorD5Brush",
            "ColorC1Brush",
            "ColorC2Brush",
            "ColorC3Brush",
            "ColorC4Brush",
            "ColorB1Brush",
            "ColorB2Brush",
            "ColorB3Brush",
            "ColorB4Brush",
            "ColorB5Brush",
            "ColorABrush"
        });
        static readonly ReadOnlyCollection<string> HUE_BRUSH_NAMES = new ReadOnlyCollection<string>(new List<string>
        {
            "ColorActiveABrush",
            "ColorActiveB1Brush",
            "ColorActiveB2Brush",
            "ColorActiveB3Brush",
            "ColorActiveC1Brush",
            "ColorActiveC2Brush",
            "ColorStatusABrush",
            "ColorStatusB1Brush",
            "ColorAlertABrush",
            "ColorAlertB1Brush",
            "ColorAlertC1Brush",
            "ColorMode3ABrush",
            "ColorMode3B1Brush",
            "ColorWarnABrush",
            "ColorWarnB1Brush",
            "ColorActstatABrush",
            "ColorActstatB1Brush",
            "ColorMode1ABrush",
            "ColorMode1B1Brush",
            "ColorMode2ABrush",
            "ColorMode2B1Brush",
            "ColorMode4ABrush",
            "ColorMode4B1Brush",
            "ColorAudioABrush",
            "ColorAudioB1Brush",
            "ColorTooltipABrush",
            "ColorLevelB1Brush",
            "ColorHiliteABrush"
        });

        /// <summary>
        /// Same darkest-to-lightest order as PARTIAL_BRUSH_NAMES; indexes into this list line up
        /// with PARTIAL_STEP_KEYS.
        /// </summary>
        internal static readonly ReadOnlyCollection<SolidColorBrush> PARTIAL_STEP_BRUSHES = new ReadOnlyCollection<SolidColorBrush>(PARTIAL_BRUSH_NAMES.Select(brushName => Application.Current.FindResource(brushName) as SolidColorBrush).ToList());
        // ToList() converts the _Enumerable<string>_ returned from Select into a _List<string>_
        static readonly ReadOnlyCollection<string> PARTIAL_STEP_KEYS = new ReadOnlyCollection<string>(PARTIAL_STEP_BRUSHES.Select(b => GetKey(b)).ToList());

        /// <summary>
        /// Maps a partial-step colour to the whole-step colour it stands in for, so a base colour
        /// found only in the partial list can still be located in WHOLE_STEP_KEYS.
        /// </summary>
        static readonly Dictionary<string, string> PARTIAL_STEP_KEY_CONVERSIONS = new Dictionary<string, string>
        {
            { GetKey(Application.Current.FindResource("ColorD2MBrush") as SolidColorBrush), GetKey(Application.Current.FindResource("ColorD3Brush") as SolidColorBrush) },
            { GetKey(Application.Current.FindResource("ColorD3MBrush") as SolidColorBrush), GetKey(Application.Current.FindResource("ColorD4Brush") as SolidColorBrush) }
        };

        /// <summary>
        /// Keyed by colour string; ToDictionary throws if two listed brushes share a colour, which
        /// would fail the type's static initialisation.
        /// </summary>
        static readonly Dictionary<string, string> REVERSE_BRUSH_LOOKUP = PARTIAL_BRUSH_NAMES.Concat(HUE_BRUSH_NAMES).ToDictionary(brushName => ((Application.Current.FindResource(brushName)) as SolidColorBrush).ToString(), brushName => brushName);

        static string GetKey(SolidColorBrush brush)
        {
            return brush.ToString();
        }

        /// <summary>
        /// Returns a brush that is the color of the provided brush plus half the number of steps specified.
        /// </summary>
        /// <param name="steps">The number of half steps (e.g. one wholestep is 2).</param>
        /// <param name="baseColor">The base brush to extend.</param>
        public Brush StepColor(double steps, SolidColorBrush baseColor)
        {
            SolidColorBrush resultColor = null;

            try
            {
                ReadOnlyCollection<string> keys = WHOLE_STEP_KEYS;
                ReadOnlyCollection<SolidColorBrush> brushes = WHOLE_STEP_BRUSHES;

                // Only the choice of list depends on the fraction; the step count itself is
                // rounded below.
                if (!steps.IsWholeNumber())
                {
                    keys = PARTIAL_STEP_KEYS;
                    brushes = PARTIAL_STEP_BRUSHES;
                }

                // Rounds half away from zero, so 1.5 gives 2 and -1.5 gives -2; a negative count
                // steps darker.
                int stepsAbs = Convert.ToInt32(Math.Round(steps, MidpointRounding.AwayFromZero));

                if (baseColor != null)
                {
                    // An unknown base colour is returned unchanged rather than null.
                    resultColor = baseColor;
                    string baseColorKey = GetKey(baseColor);

                    //  Convert any steps to the appropriate values, here the partial step color are linked in a way
                    //  owner_draw_preview cares about
                    if (PARTIAL_STEP_KEY_CONVERSIONS.ContainsKey(baseColorKey))
                    {
                        // Applied whatever list is in use, so a converted key is then looked up in
                        // the partial list too.
                        baseColorKey = PARTIAL_STEP_KEY_CONVERSIONS[baseColorKey];
                    }
                    
                    int valueIndex = keys.IndexOf(baseColorKey);

                    if (valueIndex >= 0)
                    {
                        int newIndex = valueIndex + stepsAbs;

                        // check index isn't out of scope
                        if (newIndex < 0)
                        {
                            newIndex = 0;
                        }
                        else if (newIndex > brushes.Count - 1)
                        {
                            newIndex = brushes.Count - 1;
                        }

                        resultColor = brushes[newIndex];
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and the result so far is returned: the base colour, or
                // null if none was given.
                Log.DebugException(ex);
            }

            return resultColor;
        }

        /// <summary>
        /// Get a Brush Key for the provided brush
        /// </summary>
        /// <param name="brush">the brush to be matched to a key</param>
        /// <returns>the matching brush key or null</returns>
        internal string GetBrushKey(SolidColorBrush brush)
        {
            // Throws on a null brush; the lookup is by colour string, so an unlisted colour
            // returns null.
            string brushKey = brush.ToString();

            if (REVERSE_BRUSH_LOOKUP.ContainsKey(brushKey))
            {
                return REVERSE_BRUSH_LOOKUP[brushKey];
            }
            
            return null;
        }

        /// <summary>
        /// Converts a brush key to the brush color code
        /// </summary>
        /// <param name="brushKey">Brush Key</param>
        /// <returns>Brush Color Code</returns>
        internal string ExtractColorCode(string brushKey)
        {
            string codeResult = brushKey;
            // Strips the "Color" prefix and "Brush" suffix only when present, e.g. "ColorD3Brush"
            // gives "D3".
            if (codeResult.StartsWith("Color"))
            {
                codeResult = codeResult.Remove(0, "Color".Length);
            }

            if (codeResult.EndsWith("Brush"))
            {
                codeResult = codeResult.Remove(codeResult.Length - "Brush".Length, "Brush".Length);
            }

            return codeResult;
        }
    }
}
