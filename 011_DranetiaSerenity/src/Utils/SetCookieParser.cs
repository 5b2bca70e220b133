/*
 * Pulls the auth_token and Max-Age values out of a Set-Cookie header string using regular
 * expressions.
 */
using Dranetia.Phoenix.Common.Logging;
using System.Text.RegularExpressions;

namespace Dranetia.Serenity.Utils
{
    public class SetCookieParser
    {
        /// <summary>
        /// The lookbehind keeps the "name=" part out of the match and stops at the next ";", so
        /// "auth_token=abc; Max-Age=3600" yields "abc" and "3600"; matching is case-sensitive and
        /// only the first occurrence is used.
        /// </summary>
        private const string AUTH_TOKEN_REGEX = "(?<=auth_token=)([^;]+)";
        private const string MAX_AGE_REGEX = "(?<=Max-Age=)([^;]+)";

        public string GetAuthTokenFromSetCookieValue(string setCookieValue)
        {
            return GetValueFromSetCookieValue(setCookieValue, AUTH_TOKEN_REGEX);
        }

        public int GetMaxAgeFromSetCookieValue(string setCookieValue, bool logFailure = true)
        {
            var maxAgeStr = GetValueFromSetCookieValue(setCookieValue, MAX_AGE_REGEX);
            if (!int.TryParse(maxAgeStr, out int maxAge))
            {
                // A missing or non-numeric Max-Age gives -1.
                maxAge = -1;
                if (logFailure)
                {
                    Log.Debug("There was an error getting the max age string from the set cookie string.");
                }
            }

            return maxAge;
        }

        private string GetValueFromSetCookieValue(string setCookieValue, string regex)
        {
            var regexObj = new Regex(regex);
            // A null setCookieValue makes Match throw ArgumentNullException.
            var match = regexObj.Match(setCookieValue);
            if (match.Success)
            {
                return match.Groups[0].ToString();
            }
            else
            {
                return "";
            }
        }
    }
}
