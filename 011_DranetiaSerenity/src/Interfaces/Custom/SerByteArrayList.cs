using System.Collections.Generic;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// A class for holding a collection of <see cref="ISerByteArray"/> objects.
    /// </summary>
    public class SerByteArrayList : List<ISerByteArray>
    {
        /// <summary>
        /// An empty list. It exists so the collection has a named type.
        /// </summary>
        public SerByteArrayList()
        {
        }
    }
}
