/*
 * Builds a fake Serenity client from NSubstitute substitutes, so the rest of the program can run
 * without a server. CreateClientAsync is the entry point. It stubs a client and a system, attaches
 * a mock user and license, and then generates a random list of data sources; each source gets
 * made-up clips and bookmarks when it is created. The system-level queries (GetClipsAsync,
 * GetDataSourceAsync and GetAllDataSourcesAsync) all read that one generated list, so their
 * answers agree with each other for a given client. Counts, clip kinds and times come from new
 * Random instances, so they vary from client to client.
 */
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json.Linq;
using NSubstitute;
using NSubstitute.Core;
using Dranetia.Phoenix.Common.Paging;
using Dranetia.Phoenix.Common.Virtualization;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Interfaces.Custom;
using Dranetia.Serenity.Interfaces.Transport;
using Dranetia.Serenity.Mock;
using Dranetia.Serenity.Properties;
using Dranetia.Serenity.Resources.Custom;
using Dranetia.Serenity.Resources.Custom.Devices;
using Dranetia.Serenity.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Mock
{
    public class MockSerClientFactory : ISerClientFactory
    {
        /// <summary>
        /// Used as the system ID, as each data source's SystemId and as each bookmark's SystemId,
        /// so objects made here can be matched back to the mock system.
        /// </summary>
        private const string MOCK_SYSTEM_ID = "mock-system";

        private static readonly Random random = new Random();

        public Task<ISerenityClient> CreateClientAsync(string address, string username, string password, string clientId, [CallerMemberName] object tag = null)
        {
            // Fills in port 443 and ssl true and forwards to the full overload; the address,
            // credentials and client ID are passed through unchanged.
            return CreateClientAsync(address, username, password, 443, true, clientId, tag: tag);
        }

        public Task<ISerenityClient> CreateClientAsync(string address, string authToken, [CallerMemberName] object tag = null, string ssoTicket = null)
        {
            throw new NotImplementedException();
        }

        public async Task<ISerenityClient> CreateClientAsync(string address, string username, string password, int port, bool ssl, string clientId, string authToken = null, bool sendRequestExceptionMessage = true, [CallerMemberName] object tag = null, System.Collections.Generic.ICollection<System.Version> supportedVersions = null, string ssoTicket = null)
        {
            // The client exposes the given address and credentials as IP, UserName and Password,
            // and reports version 2.0 to match the system's ApiVersion below.
            ISerenityClient mockClient = Substitute.For<ISerenityClient>();

            mockClient.IP.Returns(address);
            mockClient.UserName.Returns(username);
            mockClient.Password.Returns(password);
            mockClient.Version.Returns(new Version(2, 0));

            ISerSystemInternal mockSystem = Substitute.For<ISerSystemInternal>();

            mockSystem.Name.Returns("mockSystem");
            mockSystem.ApiVersion.Returns(new Version(2, 0));
            mockSystem.HasPlaybackPermission.Returns(true);
            mockSystem.IsLicensed.Returns(true);
            mockSystem.SerBaseURI.Returns("mock");
            mockSystem.SerBasePort.Returns(443);
            mockSystem.ID.Returns(MOCK_SYSTEM_ID);

            // The user is awaited before GetUserAsync is stubbed, so the stub hands back an
            // already completed task that holds the same user on every call.
            ISerUser serUser = await CreateMockUser(username);
            mockSystem.GetUserAsync().Returns(Task.FromResult(serUser));

            CreateMockTagList();

            ISerLicense mockLicense = CreateMockLicense();
            mockSystem.GetLicenseAsync().Returns(Task.FromResult(mockLicense));

            // The comparison is case-sensitive. Only the exact pair localadmin/localadmin takes
            // this branch; any other credentials get a working system.
            if (string.Equals(username, "localadmin") && string.Equals(password, "localadmin"))
            {
                // When..Do runs the lambda at call time, so GetSystemAsync throws the
                // SerenityException (NotAcceptable, Unauthenticated) directly rather than
                // returning a faulted task.
                mockClient.When(p => p.GetSystemAsync()).Do(t => { throw new SerenityException(HttpStatusCode.NotAcceptable, SerenityCode.Unauthenticated); });
            }
            else
            {
                mockClient.GetSystemAsync().Returns(Task.FromResult<ISerSystem>(mockSystem));
            }

            // Holds up to 1000 sources (0 to 999, and possibly none). Passing mockSystem also
            // stubs GetDataSourceAsync against this same list.
            var mockDataSources = CreateMockDataSourceAsyncCollection(1000, mockSystem);

            // Gathers clips across the system's sources: argv holds the clip type, the start and
            // end times, and an optional source ID, in that order.
            mockSystem.GetClipsAsync(Arg.Any<ClipType>(), Arg.Any<DateTime>(), Arg.Any<DateTime>(), Arg.Any<string>()).Returns(argv =>
            {
                var clips = new List<ISerClip>();

                string id = (string)argv[3];

                foreach (ISerDataSource dataSource in mockDataSources)
                {
                    if (dataSource != null)
                    {
                        // A null or empty ID selects every source; otherwise only the source whose
                        // ID matches exactly contributes clips. For example, ID "7" returns the
                        // clips of the source named "Camera 7".
                        if (string.IsNullOrEmpty(id) || id.Equals(dataSource.ID))
                        {
                            // Each source's clip stub returns a Task.FromResult value that is
                            // already complete, so reading Result here does not block.
                            IList<ISerClip> sourceClips = dataSource.GetClipsAsync((ClipType)argv[0], (DateTime)argv[1], (DateTime)argv[2]).Result;

                            if (sourceClips != null)
                            {
                                clips.AddRange(sourceClips);
                            }
                        }
                    }
                }

                return Task.FromResult(clips as IList<ISerClip>);
            });

            IList<ISerEvent> mockEvents = new List<ISerEvent>();
            // Only calls whose first two arguments are null match this stub. The list it returns
            // is always empty.
            mockSystem.EventManager.GetEventsAsync(null, null, Arg.Any<int>()).Returns(Task.FromResult(mockEvents));

            List<ISerExport> mockExports = new List<ISerExport>();

            mockSystem.HasAddExportPermission().Returns(Task.FromResult(true));
            // This stub matches only when the exact collection instance above is passed with
            // false; other arguments fall back to the substitute's default result.
            mockSystem.GetExportsAsync(mockDataSources, false).Returns(Task.FromResult(mockExports as IList<ISerExport>));

            // ReturnsForAnyArgs makes this handler answer every call, whatever the flag and
            // callback passed.
            mockSystem.GetAllDataSourcesAsync(Arg.Any<bool>(), Arg.Any<Func<PageData<ISerDataSource>, bool>>())
                .ReturnsForAnyArgs(async callInfo =>
                {
                    // An empty collection gets one LoadAsync call before paging, and the count is
                    // read again afterwards.
                    if (mockDataSources.Count == 0)
                    {
                        await mockDataSources.LoadAsync();
                    }

                    // The page callback is the second argument and may be null; the ?.Invoke below
                    // then skips delivery, but the full list is still returned.
                    var onItems = callInfo.ArgAt<Func<PageData<ISerDataSource>, bool>>(1);

                    int pageSize = 20;

                    // Splits the list into pages of 20. For example, 45 sources give
                    // Math.Ceiling(45 / 20.0) = 3 pages of 20, 20 and 5 items, each marked with
                    // totalRecords 45. An empty list gives no pages, so the callback is never
                    // called.
                    for (int i = 1; i <= Math.Ceiling((double)mockDataSources.Count / pageSize); i++)
                    {
                        var items = mockDataSources.Skip(pageSize * (i - 1)).Take(pageSize).ToList();

                        var pageData = new PageData<ISerDataSource>(
                                      items: items,
                                      recordsPerPage: items.Count,
                                      totalRecords: mockDataSources.Count
                                  );

                        onItems?.Invoke(pageData);
                    }

                    // After all pages are delivered, the whole set is returned as a single list
                    // copy.
                    return mockDataSources.ToList();
                });

            return mockClient;
        }

        private AsyncVirtualizingCollection<ISerMember> CreateMockMemberList()
        {
            // Next(2, 5) excludes its upper bound, so a list has between 2 and 4 members.
            int size = new Random().Next(2, 5);
            List<ISerMember> memberList = new List<ISerMember>();

            for (int i = 0; i < size; i++)
            {
                memberList.Add(CreateMockMember(i));
            }
            return new AsyncVirtualizingCollection<ISerMember>(new ListItemsProvider<ISerMember>(memberList), 100, 5000);
        }

        private ISerMember CreateMockMember(int number)
        {
            ISerMember mockMember = Substitute.For<ISerMember>();
            mockMember.Name.Returns("Member " + number);
            mockMember.Host.Returns("127.0.0.1");
            mockMember.State.Returns(MemberState.Online);
            // The capability is set as a combined flag value: both RTP and RTSP.
            mockMember.RtspCapability.Returns(Phoenix.Interfaces.Streaming.ProtocolType.RTP | Phoenix.Interfaces.Streaming.ProtocolType.RTSP);

            // The name prefix makes member-owned sources distinct, for example ID "Member 2 7" and
            // name "Member 2 Camera 7". Passing null means no GetDataSourceAsync stub is set up
            // for them.
            var dataSources = CreateMockDataSourceAsyncVirtualizingCollection(1000, null, "Member " + number + " ");

            // Works like the system-level clip lookup, except that it walks DataWrapper entries
            // from the virtualizing collection.
            mockMember.GetClipsAsync(Arg.Any<ClipType>(), Arg.Any<DateTime>(), Arg.Any<DateTime>(), Arg.Any<string>()).Returns(argv =>
            {
                var clips = new List<ISerClip>();

                string id = (string)argv[3];

                foreach (DataWrapper<ISerDataSource> dataWrapper in dataSources)
                {
                    // Wrappers that carry no Data object are skipped.
                    if (dataWrapper.Data != null)
                    {
                        if (string.IsNullOrEmpty(id) || id.Equals(dataWrapper.Data.ID))
                        {
                            IList<ISerClip> sourceClips = dataWrapper.Data.GetClipsAsync((ClipType)argv[0], (DateTime)argv[1], (DateTime)argv[2]).Result;

                            if (sourceClips != null)
                            {
                                clips.AddRange(sourceClips);
                            }
                        }
                    }
                }

                return Task.FromResult(clips as IList<ISerClip>);
            });

            return mockMember;
        }

        private AsyncVirtualizingCollection<ISerDataSource> CreateMockDataSourceAsyncVirtualizingCollection(int maxDataSources, ISerSystemInternal mockSystem, string name = "")
        {
            return new AsyncVirtualizingCollection<ISerDataSource>(new ListItemsProvider<ISerDataSource>(CreateMockDataSourceList(maxDataSources, mockSystem, name)), 100, 5000);
        }

        private IAsyncCollection<ISerDataSource> CreateMockDataSourceAsyncCollection(int maxDataSources, ISerSystemInternal mockSystem, string name = "")
        {
            return new LocalAsyncCollection<ISerDataSource>(CreateMockDataSourceList(maxDataSources, mockSystem, name), 1000);
        }

        private List<ISerDataSource> CreateMockDataSourceList(int maxDataSources, ISerSystemInternal mockSystem, string name = "")
        {
            // Next(0, max) gives 0 to max - 1 sources. A zero count gives an empty list, and every
            // lookup then yields null.
            int numDataSources = new Random().Next(0, maxDataSources);
            List<ISerDataSource> dataSources = new List<ISerDataSource>();

            for (int i = 0; i < numDataSources; i++)
            {
                dataSources.Add(CreateMockDataSource(i, name));
            }

            if (mockSystem != null)
            {
                // The lookup compares IDs exactly and returns a completed task. An unknown ID
                // yields a task whose result is null, not an exception.
                mockSystem.GetDataSourceAsync(Arg.Any<string>()).Returns(callInfo =>
                {
                    var dataSourceId = callInfo.Arg<string>();
                    return Task.FromResult(dataSources.FirstOrDefault(p => p.ID.Equals(dataSourceId)));
                });
            }

            return dataSources;
        }

        private ISerDataSource CreateMockDataSource(int number, string name)
        {
            // Common defaults are set first. A later Returns on the same member replaces the
            // earlier one, so the branch values below win for the numbers they match.
            ISerDataSource mockDataSource = Substitute.For<ISerDataSource>();

            mockDataSource.AudioDataSource.Returns(null as ISerDataSource);
            mockDataSource.Name.Returns(name + "Camera " + number);
            mockDataSource.ID.Returns(name + number);
            mockDataSource.Number.Returns(number);
            mockDataSource.IP.Returns("127.0.0.1");
            mockDataSource.Live.Returns(true);
            mockDataSource.IsOnline.Returns(true);
            mockDataSource.Enabled.Returns(true);
            mockDataSource.DeviceInfo.Returns(new DeviceInfo(false, Phoenix.Interfaces.Devices.PipelineType.Interlaced, Phoenix.Interfaces.Devices.StreamingDeviceType.H264, false));
            mockDataSource.DataSourceType.Returns(DataSourceType.Video);
            mockDataSource.SystemId.Returns(MOCK_SYSTEM_ID);
            mockDataSource.Member.Returns(null as ISerMember);
            mockDataSource.IsPixelSearchEnabled.Returns(true);

            // The order of the checks matters: 13 is tested before 5 and 2. So 0, 26 and 65 become
            // audio sources; 10 becomes the offline "zCamera 10"; 4 becomes "HCamera 4"; 7 stays
            // "Camera 7".
            if (number % 13 == 0)
            {
                mockDataSource.DataSourceType.Returns(DataSourceType.Audio);
                mockDataSource.Name.Returns(name + "Audio " + number);
                mockDataSource.State.Returns("Online");
                mockDataSource.IsPTZ.Returns(false);
            }
            else if (number % 5 == 0)
            {
                // Multiples of 5 that are not multiples of 13 are reported offline but still
                // recording and recorded, with an MPEG4_AVC device.
                mockDataSource.Name.Returns(name + "zCamera " + number);
                mockDataSource.State.Returns("Offline");
                mockDataSource.Recording.Returns(true);
                mockDataSource.IsPTZ.Returns(true);
                mockDataSource.IsOnline.Returns(false);
                mockDataSource.DeviceInfo.Returns(new DeviceInfo(false, Phoenix.Interfaces.Devices.PipelineType.Interlaced, Phoenix.Interfaces.Devices.StreamingDeviceType.MPEG4_AVC, false));
                mockDataSource.Recorded.Returns(true);
                mockDataSource.Live.Returns(true);
            }
            else if (number % 2 == 0)
            {
                mockDataSource.Name.Returns(name + "HCamera " + number);
                mockDataSource.State.Returns("Online");
                mockDataSource.Recording.Returns(false);
                mockDataSource.Capturing.Returns(true);
                mockDataSource.IsPTZ.Returns(true);
                mockDataSource.IsOnline.Returns(true);
                mockDataSource.DeviceInfo.Returns(new DeviceInfo(false, Phoenix.Interfaces.Devices.PipelineType.Interlaced, Phoenix.Interfaces.Devices.StreamingDeviceType.H264, false));
                mockDataSource.Recorded.Returns(false);
                mockDataSource.Live.Returns(true);
            }
            else
            {
                // Odd numbers that match neither earlier rule keep the defaults and only gain an
                // online state with no PTZ.
                mockDataSource.State.Returns("Online");
                mockDataSource.IsPTZ.Returns(false);
            }

            var interfaces = CreateMockStreamInterfaces(mockDataSource);
            mockDataSource.DataInterfaces.Returns(interfaces);

            // The clip list is built once per source. GetClipsAsync returns that same list
            // whatever type or time range is asked for.
            IList<ISerClip> clips = CreateMockClips(mockDataSource);

            mockDataSource.GetClipsAsync(Arg.Any<ClipType>(), Arg.Any<DateTime>(), Arg.Any<DateTime>()).Returns(Task.FromResult(clips));

            List<ISerBookmark> bookmarks = new List<ISerBookmark>();

            foreach (var clip in clips)
            {
                bookmarks.AddRange(clip.GetBookmarksAsync().Result);
            }

            return mockDataSource;
        }

        private IList<ISerDataInterface> CreateMockStreamInterfaces(ISerDataSource dataSource)
        {
            IList<ISerDataInterface> interfaces = new List<ISerDataInterface>();

            // Reads MockStreamUris[0] unconditionally, so the setting needs at least one URI.
            ISerDataInterface primaryInterface = new MockDataInterface(Properties.Settings.Default.MockStreamUris[0], StreamOrdinal.Primary);

            interfaces.Add(primaryInterface);

            // A second URI adds a secondary RTSP interface, so each source ends up with two or
            // three interfaces.
            if (Settings.Default.MockStreamUris.Count > 1)
            {
                ISerDataInterface secondaryInterface = new MockDataInterface(Properties.Settings.Default.MockStreamUris[1], StreamOrdinal.Secondary);
                interfaces.Add(secondaryInterface);
            }

            // A substituted MJPEG interface, not transcoded, is always appended last.
            ISerDataInterface mockDataInterface = Substitute.For<ISerDataInterface>();
            mockDataInterface.Protocol.Returns(StreamProtocol.MJPEG);
            mockDataInterface.IsTranscoded.Returns(false);

            interfaces.Add(mockDataInterface);

            return interfaces;
        }

        /// <summary>
        /// Fixed-value RTSP interface: multicast, live and recorded, with no resolution, framerate,
        /// format or bitrate. The setters for those values discard what they are given.
        /// </summary>
        private class MockDataInterface : ISerDataInterface
        {
            public Guid ID { get; }

            public StreamProtocol Protocol => StreamProtocol.RTSP;
            public bool IsMulticast => true;
            public bool IsLive => true;
            public bool IsRecorded => true;
            public string EndPoint { get; }
            public int? XResolution => null;
            public int? YResolution => null;
            public double? Framerate { get => null; set { } }
            public string DataEncodingID => null;
            public StreamFormat? Format { get => null; set { } }
            public int? Bitrate { get => null; set { } }
            public bool IsTranscoded => false;
            public IList<OverlayType> Overlays { get; } = new List<OverlayType>();
            public RenderType RenderType { get; } = RenderType.Standard;
            public StreamOrdinal Ordinal { get; }

            public MockDataInterface(string endPoint, StreamOrdinal ordinal = StreamOrdinal.Primary)
            {
                this.EndPoint = endPoint;
                this.Ordinal = ordinal;
                // Each instance gets a new Guid, so interfaces created from the same URI still
                // have distinct IDs.
                this.ID = Guid.NewGuid();
            }

            public Task<ISerDataSession> CreateMjpegDataSession(ISerNewMjpegDataSession newDataSession)
            {
                throw new NotImplementedException();
            }
        }

        private IAsyncCollection<ISerTag> CreateMockTagList()
        {
            // Produces 0 to 9 tags, and each tag's ID and Name are both "Tag n".
            int tagsNum = new Random().Next(0, 10);
            var tags = new List<ISerTag>();

            for (int i = 0; i < tagsNum; i++)
            {
                tags.Add(CreateMockTag(i));
            }

            return new LocalAsyncCollection<ISerTag>(tags);
        }

        private ISerTag CreateMockTag(int number)
        {
            ISerTag mockTag = Substitute.For<ISerTag>();
            mockTag.ID.Returns("Tag " + number);
            mockTag.Name.Returns("Tag " + number);

            return mockTag;
        }

        private IList<ISerClip> CreateMockClips(ISerDataSource dataSource)
        {
            var clipList = new List<ISerClip>();
            DateTime endTime = System.DateTime.UtcNow;
            var random = new Random();
            // Each source gets 1 to 9 clips.
            int clipCount = random.Next(1, 10);

            for (var i = 0; i < clipCount; i++)
            {
                ISerClip mockClip = Substitute.For<ISerClip>();
                mockClip.DataSourceName.Returns(dataSource.Name);
                mockClip.DataSourceID.Returns(dataSource.ID);
                mockClip.MediaType.Returns("application/vnd.dranetia.clip+json");

                // Next(0, 100) % 6 gives a value from 0 to 5, which is cast to ClipType. Any value
                // that matches none of the listed cases falls to "timed".
                switch ((ClipType)(random.Next(0, 100) % 6))
                {
                    case ClipType.Motion:
                        mockClip.Event.Returns("motion");
                        break;
                    case ClipType.Manual:
                        mockClip.Event.Returns("manual");
                        break;
                    case ClipType.Alarm:
                        mockClip.Event.Returns("alarm");
                        break;
                    case ClipType.Analytic:
                        mockClip.Event.Returns("analytic");
                        break;
                    case ClipType.Event:
                        mockClip.Event.Returns("event");
                        break;
                    default:
                        mockClip.Event.Returns("timed");
                        break;
                }

                // Steps backward from now. Next(0, 1) always returns 0, so the gap before a clip's
                // end is under one hour (at most 58 minutes 58 seconds).
                endTime -= new TimeSpan(random.Next(0, 1), random.Next(0, 59), random.Next(0, 59));
                mockClip.EndTime.Returns(endTime.ToSerenityUTCString());

                // The start lies up to 3 hours 58 minutes 58 seconds before the end. Because
                // endTime keeps moving back, each following clip ends at or before the previous
                // clip's start, so clips never overlap.
                endTime -= new TimeSpan(random.Next(0, 4), random.Next(0, 59), random.Next(0, 59));
                mockClip.StartTime.Returns(endTime.ToSerenityUTCString());

                // Equality compares the clip's fields through MockClipsEquivalent instead of
                // comparing references, so two clips with the same values count as equal.
                mockClip.Equals(Arg.Any<ISerClip>()).Returns(argv => MockClipsEquivalent(mockClip, (ISerClip)argv[0]));

                // The bookmarks fall inside the clip's own start/end range, which is parsed back
                // from the formatted strings.
                IList<ISerBookmark> bookmarks = CreateMockBookmarks(mockClip.StartTime, mockClip.EndTime);

                mockClip.GetBookmarksAsync(Arg.Any<DateTime?>(), Arg.Any<DateTime>()).Returns(Task.FromResult(bookmarks));

                // Clips are created newest first, and inserting each one at index 0 leaves the
                // list in chronological order, oldest first.
                clipList.Insert(0, mockClip);
            }

            return clipList;
        }

        private ISerClip CreateMockContinuousClip(ISerDataSource dataSource)
        {
            // The clip runs from a fixed start of 1 January 2010 up to the current UTC time and is
            // typed "timed".
            var startTime = new DateTime(2010, 1, 1);

            ISerClip mockClip = Substitute.For<ISerClip>();
            mockClip.DataSourceName.Returns(dataSource.Name);
            mockClip.DataSourceID.Returns(dataSource.ID);
            mockClip.MediaType.Returns("application/vnd.dranetia.clip+json");
            mockClip.Event.Returns("timed");
            mockClip.EndTime.Returns(DateTime.UtcNow.ToSerenityUTCString());
            mockClip.StartTime.Returns(startTime.ToSerenityUTCString());

            return mockClip;
        }

        private bool MockClipsEquivalent(ISerClip one, ISerClip two)
        {
            // Two nulls are equal; one null against a non-null clip is not.
            if (one == null)
            {
                return two == null;
            }

            if (two == null)
            {
                return false;
            }

            // Seven string fields are compared with ordinal equality; all of them must match for
            // the clips to be equivalent.
            return string.Equals(one.DataSourceID, two.DataSourceID) &&
                string.Equals(one.DataSourceName, two.DataSourceName) &&
                string.Equals(one.StartTime, two.StartTime) &&
                string.Equals(one.EndTime, two.EndTime) &&
                string.Equals(one.Event, two.Event) &&
                string.Equals(one.Priority, two.Priority) &&
                string.Equals(one.MediaType, two.MediaType);
        }

        private ISerLicense CreateMockLicense()
        {
            ISerLicense license = Substitute.For<ISerLicense>();

            // Assigning the property on a substitute makes later reads of it return the assigned
            // value.
            license.Company_Name = "Dranetia";
            license.System_Type.Returns(SystemType.Enterprise);

            return license;
        }

        private async Task<ISerUser> CreateMockUser(string username)
        {
            ISerUser mockUser = Substitute.For<ISerUser>();
            mockUser.Name.Returns(username);
            mockUser.Domain.Returns("LOCAL");
            // DateTime.MaxValue keeps the password from ever showing as expiring, and
            // CanChangePassword is stubbed to return false.
            mockUser.PasswordExpiration.Returns(DateTime.MaxValue);
            mockUser.CanChangePassword().Returns(false);
            MockDataObject mockDataObject = new MockDataObject();
            // LoadAsync runs to completion before the user is returned, so any failure it raises
            // comes out of CreateClientAsync.
            ISerClientDataObject clientDataObject = await mockDataObject.LoadAsync();

            ISerDataObject mockDataObj = Substitute.For<ISerDataObject>();

            mockDataObj.GetClientDataObject().Returns(clientDataObject);

            return mockUser;
        }

        private IList<ISerBookmark> CreateMockBookmarks(string rangeStart, string rangeEnd)
        {
            var mockBookmarks = new List<ISerBookmark>();

            var start = System.DateTime.Parse(rangeStart);
            var end = System.DateTime.Parse(rangeEnd);
            // The count is 1 to 9. Dividing by count + 1 spaces the bookmarks evenly. For example,
            // a one-hour clip with 3 bookmarks gets a 15-minute step: start, +15 and +30 minutes.
            var bookmarkCount = new Random().Next(1, 10);
            var increment = ((end - start).Ticks / (bookmarkCount + 1));

            for (var i = 0; i < bookmarkCount; i++)
            {
                ISerBookmark mockBookmark = Substitute.For<ISerBookmark>();
                // Bookmark i sits at start + increment * i. The first is at the clip start and the
                // last comes before the end. Id and Description are both the index as a string.
                mockBookmark.Time.Returns(start.AddTicks(increment * i).ToSerenityUTCString());
                mockBookmark.Id.Returns(i.ToString());
                mockBookmark.Description.Returns(i.ToString());
                mockBookmark.SystemId.Returns(MOCK_SYSTEM_ID);

                mockBookmarks.Add(mockBookmark);
            }

            return mockBookmarks;
        }
    }
}
