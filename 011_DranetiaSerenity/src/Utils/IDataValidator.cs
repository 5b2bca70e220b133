using System.Collections.Generic;

namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Checks data against a schema; ErrorMessages tells why the last check failed.
    /// </summary>
    public interface IDataValidator
    {
        object Data { get; set; }

        IList<string> ErrorMessages { get; }

        bool Validate();
    }
}
