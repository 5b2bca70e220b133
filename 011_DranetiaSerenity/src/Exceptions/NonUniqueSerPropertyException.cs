using System;
namespace Dranetia.Serenity.Exceptions
{

    /// <summary>
    /// Exception thrown when attempting to send a PATCH with non-unique property.
    /// </summary>
    public class NonUniqueSerPropertyException : Exception
    {
        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        public string PropertyName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="NonUniqueSerPropertyException"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        public NonUniqueSerPropertyException(string propertyName)
        {
            // Names the property that made the PATCH body non-unique; the value is not checked.
            PropertyName = propertyName;
        }
    }
}
