/*
 * Carries an HTTP status code and a SerenityCode for a failed Serenity request. The first four
 * constructors chain down to the fourth, filling in SerenityCode.None and a message like
 * "HttpCode=Forbidden, SerenityCode=AuthExpired" when those arguments are missing. The fifth
 * constructor takes an ISerError, uses its Message and copies its Code. GetDescription picks a
 * PhoenixStrings message from the status and code, and ToString lists all stored fields.
 */
using System;
using System.Net;
using Dranetia.Phoenix.Common.Resources;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Exceptions
{
    public class SerenityException : Exception
    {
        public SerenityException(HttpStatusCode httpCode)
            : this(httpCode, SerenityCode.None)
        {
        }

        public SerenityException(HttpStatusCode httpCode, SerenityCode code)
            : this(httpCode, code, string.Format("HttpCode={0}, SerenityCode={1}", httpCode, code))
        {
        }

        public SerenityException(HttpStatusCode httpCode, SerenityCode code, string message)
            : this(httpCode, code, message, null)
        {
        }

        /// <summary>
        /// Every code-based constructor ends here, so SerenityError stays null on this path.
        /// </summary>
        public SerenityException(HttpStatusCode httpCode, SerenityCode code, string message, Exception innerException)
            : base(message, innerException)
        {
            HttpCode = httpCode;
            Code = code;
        }

        /// <summary>
        /// With a null error the base receives a null message, and Code stays at its default, None.
        /// </summary>
        public SerenityException(HttpStatusCode httpCode, ISerError serenityError)
            : base(serenityError?.Message)
        {
            HttpCode = httpCode;
            SerenityError = serenityError;
            if (serenityError != null)
            {
                Code = serenityError.Code;
            }
        }

        public SerenityCode Code { get; private set; }

        public HttpStatusCode HttpCode { get; private set; }

        public ISerError SerenityError { get; private set; }

        /// <summary>
        /// True only for the pair 403 Forbidden and AuthExpired; for example, 401 with AuthExpired
        /// gives false.
        /// </summary>
        public bool IsPasswordExpired => (HttpCode == HttpStatusCode.Forbidden && Code == SerenityCode.AuthExpired);

        public string GetDescription()
        {
            switch (HttpCode)
            {
                // For 403 the text depends on Code, and any code not listed falls back to the
                // generic Serenity communication message.
                case HttpStatusCode.Forbidden:
                    switch (Code)
                    {
                        case SerenityCode.AuthExpired:
                            // A Forbidden/AuthExpired exception built from the code-only
                            // constructors has no SerenityError, so it gets the
                            // expired-password message.
                            return (SerenityError?.CanChangePassword ?? true) ? PhoenixStrings.SerenityExpiredPasswordErrorMessage : PhoenixStrings.NoPermissonToChangePasswordDescription;
                        case SerenityCode.LdapUnavailable:
                            return PhoenixStrings.LdapUnavailableMessage;
                        case SerenityCode.LicenseRequired:
                            return PhoenixStrings.SerenityLicenseRequiredErrorMessage;
                        default:
                            return PhoenixStrings.SerenityCommunicationErrorMessage;
                    }

                // 501 Not Implemented gives the unsupported API version message, whatever the Code
                // is.
                case HttpStatusCode.NotImplemented:
                    return PhoenixStrings.SerenityAPIVersionNotSupportedErrorMessage;

                // Every other status, 500 or 404 for example, gets the generic HTTP communication
                // message.
                default:
                    return PhoenixStrings.HttpCommunicationErrorMessage;

            }
        }

        public override string ToString()
        {
            return string.Format("HttpCode={0}; SerenityCode={1}; Message={2}; SerenityError={3}; InnerException={4};",
                                 HttpCode, Code, Message, SerenityError, InnerException);
        }
    }
}
