using System;
namespace Dranetia.Serenity.Exceptions
{
    /// <summary>
    /// This exception should be used when a request is made to execute an operation against an object, but that
    /// object has not yet been retrieved via a GetState call.
    /// </summary>

    public class MissingRequiredLinkException : Exception
    {
        /// <summary>
        /// Gets the missing link.
        /// </summary>
        public string Link { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MissingRequiredLinkException"/> class.
        /// </summary>
        /// <param name="link">Link.</param>
        public MissingRequiredLinkException(string link)
        {
            // The link is stored as passed, so callers can tell which link was missing.
            Link = link;
        }
    }
}
