using System;

namespace Dranetia.Serenity.Utils
{
    public class UriHelper
    {
        public static UriBuilder BuildUriFromPartial(string partial, string host, string scheme, int port)
        {
            // A partial that already starts with the scheme is taken as a full URI, and host and
            // port are ignored.
            if (partial.StartsWith(scheme))
            {
                return new UriBuilder(partial);
            }

            var uriBuiler = new UriBuilder
            {
                Host = host,
                Scheme = scheme,
                Port = port,
            };

            // Only the text after the first '?' becomes the query; anything after a second '?' is
            // dropped.
            var pathAndQuary = partial.Split('?');
            uriBuiler.Path = pathAndQuary[0];
            if (pathAndQuary.Length > 1)
            {
                uriBuiler.Query = pathAndQuary[1];
            }

            return uriBuiler;
        }
    }
}
