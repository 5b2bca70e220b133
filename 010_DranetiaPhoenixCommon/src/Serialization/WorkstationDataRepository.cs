using Dranetia.Phoenix.Common.Windows;
using Dranetia.Phoenix.Interfaces.Common;

namespace Dranetia.Phoenix.Common.Serialization
{
    /// <summary>
    /// Repository responsible for storing and retrieving WorkstationData from an xml file.
    /// </summary>
    public class WorkstationDataRepository : XmlFileDataRepository<WorkstationData>, IWorkstationDataRepository
    {
        /// <summary>
        /// Creates a new instance of the WorkstationDataRepository for the WorkstationData.xml file.
        /// </summary>
        public WorkstationDataRepository() : base("WorkstationData.xml") { }

        /// <summary>
        /// The WorkstationData object used by this repository.
        /// </summary>
        public WorkstationData WorkstationData => DataObject;
    }
}
