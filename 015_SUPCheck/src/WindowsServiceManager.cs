/*
 * Wraps ServiceController for one Windows service named at construction. It checks whether the
 * service is installed or running and restarts it within a time budget. Errors in the running
 * check and the restart are logged through Logger and returned as false rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using Shared;

namespace SUPCheck
{
    public class WindowsServiceManager
    {
        private readonly Logger _logger;

        public WindowsServiceManager(string serviceName, Logger logger)
        {
            _logger = logger;
            ServiceName = serviceName;
        }

        public string ServiceName
        {
            get;
            set;
        }

        public bool IsServiceInstalled
        {
            get
            {
                // Enumerates every service on the machine on each read; the name match is exact
                // and case-sensitive.
                var service = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName == ServiceName);
                return service != null;
            }
        }

        /// <summary>
        /// Reads the current status once, without waiting; any error, such as the service not
        /// existing, is logged and treated as not running.
        /// </summary>
        public bool CheckIsRunning(TimeSpan timeoutToStart)
        {
            var isRunning = false;
            try
            {
                using (var service = new ServiceController(ServiceName))
                {
                    isRunning = service.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"Unable to check if service '{ServiceName}' is running, reason: {ex.Message}");
            }

            return isRunning;
        }

        public bool Restart(TimeSpan timeout)
        {
            // TimeSpan.MinValue means no delay between stop and start.
            return Restart(timeout, TimeSpan.MinValue);
        }

        public bool Restart(TimeSpan timeout, TimeSpan delayBetweenStopAndStart)
        {
            try
            {
                using (var service = new ServiceController(ServiceName))
                {
                    Stopwatch sw = Stopwatch.StartNew();
                    var beforeStop = Environment.TickCount;
                    // A service that reports it can't stop goes straight to the start;
                    // WaitForStatus throws on timeout, and the catch turns that into false.
                    if (service.CanStop)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    }
                    if (delayBetweenStopAndStart > TimeSpan.MinValue)
                    {
                        Task.Delay(delayBetweenStopAndStart).Wait();
                    }
                    var afterStop = Environment.TickCount;
                    // Time spent stopping and delaying is taken off the start timeout, so the
                    // whole restart shares one budget: with 30 s given and 12 s used, the start
                    // gets 18 s.
                    timeout = TimeSpan.FromMilliseconds(timeout.TotalMilliseconds - (afterStop - beforeStop));

                    service.Start();
                    service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    sw.Stop();
                    _logger.Log($"{ServiceName} restarted successfully in {sw.Elapsed}.");
                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Log($"Caught exception attempting to restart service '{ServiceName}', reason: {ex.Message}");
                return false;
            }
        }
    }
}
