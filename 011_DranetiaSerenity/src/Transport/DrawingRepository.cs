using System;
using System.Collections.Generic;
using System.Linq;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Transport;
using Dranetia.Serenity.Utils;
using System.Threading;
using System.Threading.Tasks;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Resources;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Repository of drawings (maps) gathered from every connection in the connection store, one
    /// request per connected system.
    /// </summary>
    class DrawingRepository : ResourceRepository<ISerDrawing>, IDrawingRepository
    {
        public DrawingRepository(SerenityConnectionStore connectionStore) : base(connectionStore)
        { }

        /// <summary>
        /// Query variant that filters by system and forwards queryParams to each server; with
        /// systemId null every connection is queried.
        /// </summary>
        public ObservableResult<ISerDrawing> GetDrawingsAsync(string systemId = null, Dictionary<string, string> queryParams = null)
        {
            // This is a dictionary to keep track of the total number of results per connection
            Dictionary<System.Net.IPEndPoint, int> totalResultsPerConnection = new Dictionary<System.Net.IPEndPoint, int>();

            // Create the subject to return records as they are found, and then wait to continue until all requests are completed
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerDrawing>>();
            IEnumerable<Task<IList<ISerDrawing>>> tasks = ConnectionStore.GetConnections()
                        .Where(connection => systemId == null || systemId == connection.SerSystem.ID)
                        .Select(connection => connection.SerSystem.GetValidDrawingsAsync(null, queryParams)
                        .ContinueWith((task)=>
                            {
                                // Each connection's whole list is sent as a single page, so page
                                // size and total count are both the list length.
                                var pageData = new PageData<ISerDrawing>(task.Result, task.Result.Count, task.Result.Count);
                                PerPageAction(pageData, totalResultsPerConnection, connection, subject);

                                // Reading task.Result rethrows a faulted request here, so that
                                // connection's task faults instead of publishing a page.
                                return task.Result;
                            })
                        );
        
            // The replay subject lets late subscribers still receive pages pushed before they
            // subscribed.
            return new ObservableResult<ISerDrawing>(subject, tasks);
        }

        /// <summary>
        /// Refreshes and returns the drawings observable list from all connections
        /// </summary>
        /// <param name="cancelToken">Cancellation token</param>
        /// <returns>Observable result of drawings</returns>
        public override ObservableResult<ISerDrawing> Refresh(CancellationToken cancelToken)
        {
            // This is a dictionary to keep track of the total number of results per connection
            Dictionary<System.Net.IPEndPoint, int> totalResultsPerConnection = new Dictionary<System.Net.IPEndPoint, int>();

            // Create the subject to return records as they are found, and then wait to continue until all requests are completed
            var subject = new System.Reactive.Subjects.ReplaySubject<PageData<ISerDrawing>>();
            // The page callback returns false once cancellation is requested, which lets the
            // system stop fetching further pages.
            IEnumerable<Task<IList<ISerDrawing>>> tasks = ConnectionStore.GetConnections()
                        .Select(connection => connection.SerSystem.GetDrawingsAsync(new PageCallback<ISerDrawing>(pd => !cancelToken.IsCancellationRequested))
                        .ContinueWith((task) =>
                        {
                            // As with the query variant, the full result for a connection becomes
                            // one page whose size and total equal its count.
                            var pageData = new PageData<ISerDrawing>(task.Result, task.Result.Count, task.Result.Count);
                            PerPageAction(pageData, totalResultsPerConnection, connection, subject);

                            return task.Result;
                        })
                        );


            return new ObservableResult<ISerDrawing>(subject, tasks);
        }

        /// <summary>
        /// Get all drawings that contain the given resource (device, monitor, event, etc.)
        /// </summary>
        /// <param name="resourceId">The id of the resource to look for</param>
        /// <param name="systemId">The system to search, or null for all systems</param>
        /// <returns>The drawings that contain the resource</returns>
        public async Task<List<ISerDrawing>> GetDrawingsWithResource(string resourceId, string systemId = null)
        {
            // Stays empty when the search throws, so callers get an empty list rather than an
            // exception.
            List<ISerDrawing> results = new List<ISerDrawing>();

            try
            {
                Log.Info($"Attempting to find maps that contain resource: {resourceId}");

                // Start out by searching the map's marker_resource_id attribute that we create when 
                // rebuilding the webserver.db3.
                IEnumerable<ISerDrawing> markerResourceResults = await GetDrawingsAsync(systemId, new Dictionary<string, string>
                {
                    {"marker_resource_id", resourceId}
                });

                // Since we're just checking for marker resources below, pre-filter geodatabases
                // out of the results shown by marker_resource_id. This function isn't checking
                // for geodatabases, and marker_resource_id lookup shouldn't be getting anything
                // that would apply to them as store_markers wouldn't be present on a geodatabase.
                markerResourceResults = markerResourceResults.Where(d => d.ImageType != DrawingImageType.Geodatabase);

                // Add map results where we don't have to check any markers
                results.AddRange(markerResourceResults.Where(d => d.ApiVersion >= SerConstants.SERENITY_VERSION_53));

                // Check all versions for the resources we didn't catch with marker_resource_id
                var oldMaps = markerResourceResults.Where(d => d.ApiVersion < SerConstants.SERENITY_VERSION_53);

                // Only older-API maps reach this loop, and each one costs an extra marker request,
                // so its cost grows with the number of old maps.
                foreach (var drawing in oldMaps)
                {
                    // Built per drawing so each marker request gets its own parameter dictionary.
                    var queryParams = new Dictionary<string, string>
                    {
                        {"resource_id", resourceId}
                    };

                    // Get the drawing's markers that have the given resource
                    IList<ISerMarker> markers = await drawing.GetMarkers(null, false, queryParams);

                    // The server filter is re-checked locally because only an exact ResourceRef id
                    // match counts as a hit.
                    foreach (var marker in markers)
                    {
                        // If the marker is indeed on the resource
                        if (marker.ResourceRef?.Id == resourceId)
                        {
                            Log.Info($"Found {marker.Name ?? "marker"} on {drawing.Name}");
                            results.Add(drawing);
                            // One matching marker is enough; stopping here keeps a drawing from
                            // being added twice.
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, including one in a single marker lookup, drops the whole search and
                // returns whatever had been collected up to that point.
                Log.Error("Problem while looking for drawing.", ex);
            }

            return results;
        }
    }
}
