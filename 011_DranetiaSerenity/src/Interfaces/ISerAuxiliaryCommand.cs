/*
 * Describes an auxiliary command by type and vendor command string; it can be triggered and asked
 * for its device.
 */
using Dranetia.Serenity.Enums;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAuxiliaryCommand
    {
        #region Public Properties

        AuxiliaryCommandType Type { get; set; }

        string VendorCommand { get; set; }

        #endregion

        #region Public Methods

        Task Trigger();

        Task<ISerDevice> GetDevice();

        #endregion
    }
}
