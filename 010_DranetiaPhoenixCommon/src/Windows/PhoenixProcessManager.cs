/*
 * Decides whether the Ops Center executable should run on this workstation and hands its launch to
 * a process monitor. Every decision reads the workstation configuration fresh from the repository.
 * StartProcess checks it once to begin monitoring. CanStartPhoenixInstance, passed to the monitor
 * as the start condition, checks it again along with whether the program is already running. The
 * manager owns the monitor and disposes it along with itself.
 */
using Dranetia.Phoenix.Common.Constants;
using Dranetia.Phoenix.Common.Extensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Processes;
using Dranetia.Phoenix.Common.Serialization;
using Dranetia.Phoenix.DataTypes.Enum;
using Dranetia.Phoenix.Interfaces.Common;
using System;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace Dranetia.Phoenix.Common.Windows
{
    public class PhoenixProcessManager : IPhoenixProcessManager, IDisposable
    {
        private readonly IProcessMonitor _processMonitor;
        private readonly IWorkstationDataRepository _workstationDataRepo;

        static readonly string COMMONDATADIR = CommonDirectories.CommonAppDataFolder.IncludeTrailingBackslash();
        static readonly string PHOENIX_FILENAME = "OpsCenter.exe";
        static readonly string PHOENIX_FILENAME_DEBUG = "OpsCenter.vshost.exe";

        public PhoenixProcessManager(IProcessMonitor processMonitor, IWorkstationDataRepository workstationDataRepo)
        {
            if (processMonitor == null)
            {
                throw new ArgumentNullException();
            }
            if (workstationDataRepo == null)
            {
                throw new ArgumentException();
            }
            _processMonitor = processMonitor;
            _workstationDataRepo = workstationDataRepo;
        }

        public bool IsConfigSharedDisplayMode()
        {
            WorkstationData config = GetConfigurationFile();

            if (config == null)
                return false;

            return config.WorkstationMode == WorkstationModeOption.SharedDisplayClient;
        }

        /// <summary>
        /// Returns true once monitoring has been requested, not once the program runs: the
        /// monitor's task is not awaited here, and the actual launch is gated later by
        /// CanStartPhoenixInstance. For an AssemblyPath of C:\Apps, the path checked is
        /// C:\Apps\OpsCenter.exe.
        /// </summary>
        public bool StartProcess()
        {
            var success = false;
            WorkstationData config = GetConfigurationFile();

            if (config == null)
                return success;

            var pathToUse = config.AssemblyPath + "\\" + PHOENIX_FILENAME;

            if (config.WorkstationMode == WorkstationModeOption.SharedDisplayClient && File.Exists(pathToUse))
            {
                _processMonitor.StartOrEnsureProcessIsRunning(pathToUse, CanStartPhoenixInstance);
                success = true;
            }
            else
            {
                Log.Debug("File does not exist or the Ops Center is not configured for Shared Display Mode.");
            }

            return success;
        }

        /// <summary>
        /// Cancellation is checked before and after loading the configuration, so a stop requested
        /// during the load skips the launch. A launch is allowed only in shared display mode, only
        /// when the user has not initiated shutdown (a null flag counts as not), and only when
        /// neither the release executable nor the Visual Studio hosting-process variant is already
        /// running.
        /// </summary>
        bool CanStartPhoenixInstance(CancellationToken token)
        {
            Log.Debug("Attempting to start the Ops Center process.");
            if (token.IsCancellationRequested)
            {
                return false;
            }

            WorkstationData config = GetConfigurationFile();
            if (token.IsCancellationRequested)
            {
                return false;
            }

            return
                config != null && 
                config.WorkstationMode == WorkstationModeOption.SharedDisplayClient &&
                config?.DidUserInitiateShutdown != true &&
                !ProcessMethods.IsExeProcessRunning(PHOENIX_FILENAME) && 
                !ProcessMethods.IsExeProcessRunning(PHOENIX_FILENAME_DEBUG);
        }

        public WorkstationData GetConfigurationFile()
        {
            return _workstationDataRepo.Load();
        }

        public bool IsProcessBeingMonitored()
        {
            return _processMonitor.IsProcessBeingMonitered();
        }

        public bool StopProcess()
        {
            _processMonitor.Stop();
            return true;
        }

        public void Dispose()
        {
            _processMonitor.Dispose();
        }
    }
}
