using System;

namespace Dranetia.Phoenix.Common.Services
{
    /// <summary>
    /// A service management interface.
    /// </summary>
    public interface IServiceManager
    {
        /// <summary>
        /// Checks if the service is running and does not return until the
        /// status is confirmed or confirmation has timed out.
        /// </summary>
        /// <param name="serviceName">The name of the service to check.</param>
        /// <param name="timeOutToStart">How long to wait for the service to confirm that it is running.</param>
        /// <returns>True if the service is running, and false if it has timed out
        /// or if the service is not installed.</returns>
        bool CheckIsRunning(string serviceName, TimeSpan timeOutToStart);

        /// <summary>
        /// Attempts to restart the specified service.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="timeout">The total time to wait for service start and stop confirmation.</param>
        /// <returns>True if the restart was successful, and false otherwise.</returns>
        bool Restart(string serviceName, TimeSpan timeout);

        /// <summary>
        /// Attempts to restart the specified service.
        /// </summary>
        /// <param name="serviceName">The name of the service.</param>
        /// <param name="timeout">The total time to wait for service start and stop confirmation.</param>
        /// <param name="delayBetweenStopAndStart">The time to wait between calling service stop and call service start.</param>
        /// <returns>True if the restart was successful, and false otherwise.</returns>
        bool Restart(string serviceName, TimeSpan timeout, TimeSpan delayBetweenStopAndStart);
    }
}
