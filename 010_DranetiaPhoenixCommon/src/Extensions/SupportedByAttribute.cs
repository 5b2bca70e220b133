using System;

namespace Dranetia.Phoenix.Common.Extensions
{
    /// <summary>
    /// Marks a class, field or member with the name of the application that supports it.
    /// </summary>
    public class SupportedByAttribute : Attribute
    {
        /// <summary>
        /// The constructor is internal, so only this assembly can apply the attribute.
        /// </summary>
        internal SupportedByAttribute(string appName)
        {
            AppName = appName;
        }

        /// <summary>
        /// The name of the application where the member is supported
        /// </summary>
        public string AppName { get; private set; }
    }
}
