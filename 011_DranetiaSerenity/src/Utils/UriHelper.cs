/*
 * Turns a partial address into a UriBuilder, filling in host, scheme and port unless the text
 * already begins with the scheme.
 */
using System;

namespace Dranetia.Serenity.Utils
{
    public class UriHelper
    {
        public static UriBuilder BuildUriFromPartial(string partial, string host, string scheme, int port)
        {
            if (partial.StartsWith(scheme))
            {
                return new UriBuilder(partial);
            }

            var uriBuilder = new UriBuilder
            {
                Host = host,
                Scheme = scheme,
                Port = port,
            };

            // "api/x?a=1" gives path api/x and query a=1; text after a second '?' is dropped.
            var pathAndQuery = partial.Split('?');
            uriBuilder.Path = pathAndQuery[0];
            if (pathAndQuery.Length > 1)
            {
                uriBuilder.Query = pathAndQuery[1];
            }

            return uriBuilder;
        }
    }
}
