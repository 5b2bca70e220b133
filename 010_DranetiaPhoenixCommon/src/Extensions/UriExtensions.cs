/*
 * Returns an absolute URI's escaped AbsoluteUri form, otherwise its ToString form; a null Uri
 * yields null.
 */
using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class UriExtensions
    {
        public static string ToUncorruptedString(this Uri uri)
        {
            if (uri?.IsAbsoluteUri == true)
            {
                return uri?.AbsoluteUri;
            }
            else
            {
                return uri?.ToString();
            }
        }
    }
}
