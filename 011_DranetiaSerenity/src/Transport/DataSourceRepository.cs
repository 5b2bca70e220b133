using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Transport
{
    /// <summary>
    /// Repository to retrieve information about data sources from all systems.
    /// </summary>
    internal class DataSourceRepository : ResourceRepository<ISerDataSource>, IDataSourceRepository
    {
        private readonly ITagRepository _tagRepo;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionStore">A store which contains the list of systems we are connected to</param>
        /// <param name="tagRepo">The repository holding the tags of all systems</param>
        public DataSourceRepository(SerenityConnectionStore connectionStore, ITagRepository tagRepo)
            : base(connectionStore)
        {
            _tagRepo = tagRepo;
        }

        /// <summary>
        /// Retrieves information about all the data sources in all connected systems.
        /// </summary>
        public override ObservableResult<ISerDataSource> Refresh(CancellationToken cancelToken)
        {
            // Page counts are tracked per endpoint, so each connection's paging is counted on its
            // own within this refresh.
            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            // A ReplaySubject lets a subscriber that attaches after some pages have already
            // arrived still receive every page from the start.
            var subject = new ReplaySubject<PageData<ISerDataSource>>();

            var retrieveTasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetAllDataSourcesAsync(
                    true, 
                    pageData => PerPageAction(pageData, totalResultsPerConnection, connection, subject)));

            var dataSourceRequestResult = new ObservableResult<ISerDataSource>(subject, retrieveTasks);
            // The result is stored before any task finishes, so GetAllDataSourcesAsync hands back
            // this same in-flight request instead of starting another.
            RequestResult = dataSourceRequestResult;

            //Updates the dataSources resource list
            dataSourceRequestResult.Task.ContinueWith(t => UpdateResources(t.Result, dataSourceRequestResult));
            // Associated audio and metadata links are resolved over the whole combined result,
            // because a camera's audio or metadata source may be on another page or connection.
            dataSourceRequestResult.Task.ContinueWith(t => UpdateAssociatedDataSources(t.Result));

            return dataSourceRequestResult;
        }

        /// <summary>
        /// Gets a list of all the data sources on all systems.
        /// </summary>
        public ObservableResult<ISerDataSource> GetAllDataSourcesAsync()
        {
            // Only the first call starts a refresh; later calls reuse the cached request even if
            // it is still running or has failed.
            return (RequestResult != null) ?
                RequestResult : Refresh(CancellationToken.None);
        }

        /// <summary>
        /// Gets a list of all the data sources which are assigned to tags from all systems.
        /// </summary>
        public ObservableResult<ISerDataSource> GetDataSourcesByTagAsync(IList<string> tags, bool videoOnly)
        {
            if (tags == null)
            {
                throw new ArgumentNullException("tags");
            }

            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            var subject = new ReplaySubject<PageData<ISerDataSource>>();
            // Each connection receives a snapshot of the tag list taken when its query starts, not
            // a live view.
            var tasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetDataSourcesByTagAsync(
                    tags, _tagRepo.Resources.ToList(),
                    videoOnly,
                    pageData => PerPageAction(pageData, totalResultsPerConnection, connection, subject, CancellationToken.None)));

            var requestResult = new ObservableResult<ISerDataSource>(subject, tasks);
            // A video-only result has no audio or metadata sources to link against, so the
            // association step is skipped.
            if (!videoOnly)
            {
                requestResult.Task.ContinueWith(t => UpdateAssociatedDataSources(t.Result));
            }

            return requestResult;
        }

        /// <summary>
        /// Gets a list of all the data sources which are video from all systems.
        /// </summary>
        public ObservableResult<ISerDataSource> GetVideoDataSourcesAsync(bool refresh = false)
        {
            IDictionary<IPEndPoint, int> totalResultsPerConnection = new Dictionary<IPEndPoint, int>();
            var subject = new ReplaySubject<PageData<ISerDataSource>>();
            // This result is not stored in RequestResult, so it never replaces the cached list
            // used by the lookup methods.
            var tasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetAllDataSourcesAsync(  type: "video", 
                                                                                            pageCallback: pageData => PerPageAction(pageData, totalResultsPerConnection, connection, subject, CancellationToken.None),
                                                                                            refresh: refresh
                                                                                        )
                );

            return new ObservableResult<ISerDataSource>(subject, tasks);
        }

        public async Task<ISerDataSource> GetDataSourceAsync(string dataSourceId, string systemId, bool forceRefresh)
        {
            if (String.IsNullOrWhiteSpace(dataSourceId))
            {
                throw new ArgumentException("A non-empty data source ID is required.");
            }

            if (String.IsNullOrWhiteSpace(systemId))
            {
                throw new ArgumentException("A non-empty system ID is required.");
            }

            if (!forceRefresh)
            {
                // The cache match is on ID alone, so a source with the same ID on another system
                // can be returned here.
                var ds = Resources?.FirstOrDefault(cds => string.Equals(dataSourceId, cds.ID));
                if (ds != null)
                {
                    return ds;
                }
            }

            ISerSystemInternal system = GetSystemFromId(systemId);
            if (system == null)
            {
                Log.Debug($"Failed to locate system {systemId} while fetching DataSource {dataSourceId}");
                return null;
            }

            // A forced fetch also asks the system to bypass its own cache.
            var ret = await (system?.GetDataSourceAsync(dataSourceId, forceRefresh));
            // Only video sources with audio or metadata need linking; other sources are returned
            // as fetched.
            if (ret != null && DoesVideoDataSourceHaveAssociatedDataSources(ret))
            {
                await UpdateAssociatedDataSources(new ISerDataSource[] { ret });
            }

            return ret;
        }

        public async Task<ISerDataSource> GetDataSourceAsync(string id, bool forceRefresh)
        {
            if (String.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException("A non-empty ID is required.");
            }

            if (!forceRefresh)
            {
                var ds = Resources?.FirstOrDefault(cds => string.Equals(id, cds.ID));
                if(ds != null)
                {
                    return ds;
                }
            }

            //MSDN suggests it is bad to return a null value so we filter out the errors and exceptions form WhenAll()
            //Because we can reach different systems from different network interfaces (In this case we will have dups) or it may not be there
            IEnumerable<Task<ISerDataSource>> datasourceTasks = ConnectionStore.GetConnections().Select(
                    connection => connection.SerSystem.GetDataSourceAsync(id, forceRefresh)).ToList();

            IEnumerable<ISerDataSource> datasources = Enumerable.Empty<ISerDataSource>();
            try
            {
               // If any connection faults, WhenAll throws, so the results from the connections
               // that succeeded are gathered from their tasks instead.
               datasources = await Task.WhenAll(datasourceTasks);
            }
            catch(Exception ex)
            {
                Log.DebugException(ex);
                datasources = datasourceTasks.Where(t => t.Status == TaskStatus.RanToCompletion).Select(t => t.Result).ToList();
            }

            // Connections that don't have the source return null, so the first non-null answer
            // wins; with duplicate systems, which one wins depends on connection order.
            return datasources.FirstOrDefault(ds => ds != null);
        }

        public async Task<ISerDataSource> GetDataSourceByIpAsync(string ip, bool forceRefresh = false)
        {
            if (String.IsNullOrWhiteSpace(ip))
            {
                throw new ArgumentException("A non-empty IP is required.");
            }

            if (!forceRefresh)
            {
                // IP matching is an exact, case-sensitive string comparison.
                var ds = Resources?.FirstOrDefault(cds => string.Equals(ip, cds.IP));
                if (ds != null)
                {
                    return ds;
                }
            }

            //MSDN suggests it is bad to return a null value so we filter out the errors and exceptions form WhenAll()
            //Because we can reach different systems from different network interfaces (In this case we will have dups) or it may not be there
            IEnumerable<Task<ISerDataSource>> datasourceTasks = ConnectionStore.GetConnections().Select(
                connection => connection.SerSystem.GetDataSourceByIpAsync(ip, forceRefresh)).ToList();

            IEnumerable<ISerDataSource> datasources = Enumerable.Empty<ISerDataSource>();
            try
            {
                datasources = await Task.WhenAll(datasourceTasks);
            }
            catch (Exception ex)
            {
                Log.DebugException(ex);
                datasources = datasourceTasks.Where(t => t.Status == TaskStatus.RanToCompletion).Select(t => t.Result).ToList();
            }

            return datasources.FirstOrDefault(ds => ds != null);
        }

        public ISerDataSource FindNextDataSource(int currentDataSourceId, int skip)
        {
            // Sources numbered zero or below are unnumbered and are excluded from stepping.
            IList<ISerDataSource> datasources = Resources.Where(ds => ds.Number > 0).ToList();
            if (datasources.Count == 0)
            {
                return null;
            }

            var orderedQuery = datasources.Where(ds => ds.Number > currentDataSourceId)
                                          .OrderBy(ds => ds.Number);
            IList<ISerDataSource> orderedResult = orderedQuery.ToList();

            // Wraps around past the highest number. Example: with numbers 1, 2, 5, current 2 and
            // skip 2, the candidates after 2 are [5], so this recurses with (0, 1) and returns 2.
            // A large skip keeps wrapping, so recursion depth grows with skip divided by the
            // camera count.
            if (skip >= orderedResult.Count)
            {
                // Restarting from 0 includes every numbered source, so this call always finds at
                // least one candidate.
                return FindNextDataSource(0, skip - orderedResult.Count);
            }

            return orderedResult[skip];
        }

        public ISerDataSource FindPreviousDataSource(int currentDataSourceId, int skip)
        {
            // A current value of 0 means no camera is selected, so the search starts from the top
            // of the list.
            if (currentDataSourceId == 0)
            {
                currentDataSourceId = Int32.MaxValue;
            }

            IList<ISerDataSource> datasources = Resources.Where(ds => ds.Number > 0).ToList();
            if (datasources.Count == 0)
            {
                return null;
            }

            var orderedQuery = datasources.Where(ds => ds.Number < currentDataSourceId && ds.Number != 0)
                                          .OrderByDescending(ds => ds.Number);
            IList<ISerDataSource> orderedResult = orderedQuery.ToList();

            if (skip >= orderedResult.Count)
            {
                // Wraps below the lowest number back to the highest. Example: with numbers 1, 2,
                // 5, current 2 and skip 1, the candidates are [1], so this recurses with
                // (MaxValue, 0) and returns 5.
                return FindPreviousDataSource(Int32.MaxValue, skip - orderedResult.Count);
            }

            return orderedResult[skip];
        }

        private async Task UpdateAssociatedDataSources(IEnumerable<ISerDataSource> dataSources)
        {
            // Update the Audio DataSource/Metadata DataSource at the time of requesting the video datasources.
            IEnumerable<ISerDataSource> videoDataSources = dataSources.Where(ds => DoesVideoDataSourceHaveAssociatedDataSources(ds));

            foreach (ISerDataSource videoDataSource in videoDataSources)
            {
                if (videoDataSource.HasAudio)
                {
                    // The full batch is passed in so the audio source can be matched among sources
                    // fetched alongside the camera.
                    await videoDataSource.GetAudioDataSourceAsync(dataSources);
                }

                if (videoDataSource.HasMetadata)
                {
                    ISerDataSource metadataDataSource = null;

                    // loop through all the metadata associated datasource if the PTZ capabilities are assigned to datasource from multiple connection type.(ONVIF & Proprietory)
                    foreach (string ptzVendorType in videoDataSource.GetMetadataDataSourceIds)
                    {
                        // Each candidate is looked up by ID on the camera's own system and may
                        // come from the cache.
                        metadataDataSource = await GetDataSourceAsync(ptzVendorType, videoDataSource.SystemId, forceRefresh: false);
                        // The first online candidate is preferred, but if none is online, the last
                        // one found (possibly offline or null) is kept.
                        if (metadataDataSource != null && metadataDataSource.IsOnline)
                        {
                            break;
                        }
                    }

                    // The link is always overwritten, so a previous link is cleared when no
                    // candidate resolves.
                    videoDataSource.MetadataDataSource = metadataDataSource;
                }
            }
        }

        private bool DoesVideoDataSourceHaveAssociatedDataSources(ISerDataSource dataSource)
        {
            return (dataSource.DataSourceType == DataSourceType.Video) && (dataSource.HasMetadata || dataSource.HasAudio);
        }
    }
}
