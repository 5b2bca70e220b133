/*
 * Gathers device lists from the connected systems and publishes them as an ObservableResult. Each
 * system's list comes back as one whole list and is wrapped as a single page. That page goes
 * through PerPageAction into a ReplaySubject shared by every connection in the call. The subject
 * and the per-connection tasks together make up the returned result.
 */
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Threading;

namespace Dranetia.Serenity.Transport
{
    internal class DeviceRepository : ResourceRepository<ISerDevice>, IDeviceRepository
    {
        public DeviceRepository(SerenityConnectionStore connectionStore) : base(connectionStore) { }

        public ObservableResult<ISerDevice> GetUiAndMonitorDevicesAsync(string workstationIp = null, string systemId = null)
        {
            // A fresh dictionary and subject are made on every call, so results from separate
            // requests never mix.
            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            var subject = new ReplaySubject<PageData<ISerDevice>>();

            // A null systemId queries every connection; otherwise only connections whose system ID
            // matches exactly are used.
            var tasks = ConnectionStore
                .GetConnections()
                .Where(connection => systemId == null || systemId == connection.SerSystem.ID)
                .Select(
                    connection => connection.SerSystem.GetUIAndMonitorDevicesAsync(workstationIp).ContinueWith(task =>
                    {
                        // The whole list becomes one page whose count and total both equal its
                        // size, e.g. 12 devices gives PageData(list, 12, 12).
                        var pageData = new PageData<ISerDevice>(task.Result, task.Result.Count, task.Result.Count);
                        this.PerPageAction(pageData, totalResultsPerConnection, connection, subject);
                        return task.Result;
                    }
                ));

            return new ObservableResult<ISerDevice>(subject, tasks);
        }

        public override ObservableResult<ISerDevice> Refresh(CancellationToken cancelToken)
        {
            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            var subject = new ReplaySubject<PageData<ISerDevice>>();

            // The page callback returns false once cancellation has been requested.
            var tasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetDevicesAsync(
                    null,
                    null,
                    embedOptions: DeviceEmbedOptions.None,
                    pageCallback: pd => !cancelToken.IsCancellationRequested)
                    .ContinueWith(task =>
                    {
                        var pageData = new PageData<ISerDevice>(task.Result, task.Result.Count, task.Result.Count);
                        this.PerPageAction(pageData, totalResultsPerConnection, connection, subject, cancelToken);
                        return task.Result;
                    }
                ));

            return new ObservableResult<ISerDevice>(subject, tasks);
        }
    }
}
