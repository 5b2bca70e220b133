using Dranetia.Phoenix.DataTypes.Enum;

namespace Dranetia.Phoenix.Interfaces.Common
{
    /// <summary>
    /// Settings of this workstation, kept in an XML file: where the client is installed, how it
    /// runs, and whether the user shut it down on purpose.
    /// </summary>
    public class WorkstationData
    {
        public string AssemblyPath { get; set; }

        public WorkstationModeOption WorkstationMode { get; set; }

        public bool DidUserInitiateShutdown { get; set; }
    }
}
