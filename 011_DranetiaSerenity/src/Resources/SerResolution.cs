/*
 * Holds a width and height that serialize as w and h and convert to and from text of the form
 * 1920x1080.
 */
using System;
using System.Windows;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Dranetia.Serenity.Resources
{
    public class SerResolution
    {
        private const char TIMES = 'x';
        public SerResolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        [JsonProperty("w")]
        public int Width { get; set; }

        [JsonProperty("h")]
        public int Height { get; set; }

        /// <summary>
        /// Gives a WPF Point with X as the width and Y as the height.
        /// </summary>
        public Point ToPoint()
        {
            return new Point 
            {
                X = Convert.ToDouble(Width),
                Y = Convert.ToDouble(Height)
            };
        }

        public override String ToString()
        {
            return string.Format("{0}{1}{2}", Width, TIMES, Height );
        }

        public static SerResolution FromStrimg( string maybeResolution )
        {
            if ( !String.IsNullOrWhiteSpace( maybeResolution ) )
            {
                // For 1920x1080 the split gives 1920 and 1080; 1920x1080x2 gives three parts and
                // returns null.
                string[] parts = maybeResolution.Split(TIMES);
                if ( parts != null && parts.Length == 2 )
                {
                    int width, height;
                    if ( Int32.TryParse( parts[0], out width ) && Int32.TryParse( parts[1], out height ) )
                    {
                        return new SerResolution( width, height );
                    }   
                }
            }

            // Blank input, a part count other than two, or a part that is not an integer all end
            // here.
            return null;
        }
    }
}
