using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Dranetia.Serenity.Enums;
using Dranetia.Serenity.Exceptions;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Resources;
using Dranetia.Serenity.Resources.Transport;
using Dranetia.Serenity.Utils;
using Xunit;

namespace Dranetia.Serenity.Tests
{
    /// <summary>
    /// The jobs of the client, through SerClientFactory, ISerenityClient and SerSystem as the
    /// programs join them, against the video-server stand-in.
    /// </summary>
    [Collection("server")]
    public class SerenityClientTests
    {
        /// <summary>
        /// One server instance is shared by every test in the "server" collection, so state changed
        /// here is seen by the other tests.
        /// </summary>
        private readonly ServerFixture _server;

        public SerenityClientTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public async Task LoginReadsTheSystemAndKeepsTheSessionToken()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = await client.GetSystemAsync(true);

                Assert.Equal("sys-1", system.ID);
                Assert.Equal("Stand-in system", system.Name);
                Assert.False(string.IsNullOrEmpty(client.AuthToken));
                // The server runs with its default accepted versions here, so the client is
                // expected to settle on the preferred version.
                Assert.Equal(SerHttpClient.PREFERRED_API_VERSION, client.Version);
            }
        }

        [Fact]
        public async Task LoginWithAWrongPasswordIsRefused()
        {
            var ex = await Assert.ThrowsAsync<SerenityException>(() => _server.LoginAsync(ServerFixture.User, "wrong"));

            Assert.Equal(HttpStatusCode.Unauthorized, ex.HttpCode);
            // Both the HTTP status and the Serenity error code carried by the exception are
            // checked.
            Assert.Equal(SerenityCode.Unauthenticated, ex.Code);
        }

        [Fact]
        public async Task LoginFallsBackToAnOlderApiVersionTheCallerAllows()
        {
            var factory = (Dranetia.Serenity.Transport.SerClientFactory)_server.NewFactory();
            // This changes the shared server, and the finally block below must put it back.
            _server.Server.AcceptedVersions = new[] { "4.9" };
            try
            {
                // The last argument lists the versions the caller allows. The server accepts only
                // 4.9, so the client is expected to end up on 4.9 rather than 5.2.
                using (var client = await factory.CreateClientAsync("127.0.0.1", ServerFixture.User, ServerFixture.Password, _server.Port, false, "tests", null, true, "test", new[] { "5.2", "4.9" }))
                {
                    Assert.Equal(new Version(4, 9), client.Version);
                }
            }
            finally
            {
                // Resetting to null restores the server's default versions, so later tests can
                // still log in with the preferred version.
                _server.Server.AcceptedVersions = null;
            }
        }

        [Fact]
        public async Task TheLicenceIsReadAsTheServerHasIt()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = await client.GetSystemAsync();
                var licence = await system.GetLicenseAsync();

                Assert.True(system.IsLicensed);
                // The expected licence values are the ones held in the server's seed data file.
                Assert.Equal(Enums.SystemType.Enterprise, licence.System_Type);
                Assert.Equal("Stand-in company", licence.Company_Name);
                Assert.Equal(16, licence.Features.Single().Count);
            }
        }

        [Fact]
        public async Task DataSourcesArePagedToTheEnd()
        {
            using (var client = await _server.LoginAsync())
            {
                // The cast reaches the paging call, BookmarkManager and EventManager, which this
                // test and the ones below use.
                var system = (ISerSystemInternal)await client.GetSystemAsync();
                var pages = new List<PageData<ISerDataSource>>();

                // The callback records each page and returns true, which lets paging continue
                // until every item is read.
                var dataSources = await system.GetAllDataSourcesAsync(true, page => { pages.Add(page); return true; });

                Assert.Equal(12, dataSources.Count);
                // ItemsRetrieved is a running total: pages of five give 5, then 10, then 12 when
                // the last page holds the remaining two of the 12.
                Assert.Equal(new[] { 5, 10, 12 }, pages.Select(p => p.ItemsRetrieved));
                Assert.All(pages, p => Assert.Equal(12, p.TotalItems));
                // Distinct IDs show that no item was fetched twice across page boundaries.
                Assert.Equal(12, dataSources.Select(ds => ds.ID).Distinct().Count());
            }
        }

        [Fact]
        public async Task PagingStopsWhenTheCallbackSaysSo()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = (ISerSystemInternal)await client.GetSystemAsync();

                // Returning false after the first page stops paging, so only that page's five
                // items come back.
                var dataSources = await system.GetAllDataSourcesAsync(true, page => false);

                Assert.Equal(5, dataSources.Count);
            }
        }

        [Fact]
        public async Task TheUserComesWithItsRoles()
        {
            using (var client = await _server.LoginAsync())
            {
                var user = await (await client.GetSystemAsync()).GetUserAsync();

                Assert.Equal("admin", user.Name);
                Assert.True(user.HasAdministratorRole);
                // Sorting the role names makes the comparison independent of the order the server
                // returns them in.
                Assert.Equal(new[] { "administrator", "viewer" }, (await user.GetRolesAsync()).Select(r => r.Name).OrderBy(n => n));
            }
        }

        [Fact]
        public async Task AnAddedBookmarkIsReadBack()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = (ISerSystemInternal)await client.GetSystemAsync();
                var time = new DateTime(2024, 2, 3, 4, 5, 0, DateTimeKind.Utc);
                // A unique name lets Assert.Single find this bookmark among those that other tests
                // or earlier runs left on the shared server.
                var name = "Test " + Guid.NewGuid();
                // The list is read once before the add, so the read after it checks that a fresh
                // read includes the new bookmark.
                await system.BookmarkManager.GetBookmarksAsync("ds-2", null, null);

                var result = await system.BookmarkManager.AddBookmark("ds-2", name, "added by a test", null, time, false, null, null);
                var bookmarks = await system.BookmarkManager.GetBookmarksAsync("ds-2", null, null);

                Assert.Equal(SaveBookmarkResultType.SUCCESS, result);
                var bookmark = Assert.Single(bookmarks, b => b.Name == name);
                Assert.Equal("ds-2", bookmark.DataSourceID);
            }
        }

        [Fact]
        public async Task AnEventIsAcknowledged()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = (ISerSystemInternal)await client.GetSystemAsync();
                var events = await system.EventManager.GetEventsAsync(null, null, 10);
                // Acknowledging changes e-1 on the shared server for the rest of the run.
                var waiting = events.Single(e => e.ID == "e-1");

                var result = await waiting.AcknowledgeAsync();
                // Querying again checks the server's stored state, not just the object that
                // AcknowledgeAsync returned.
                var queried = (await system.EventManager.GetEventsAsync(null, null, 10)).Single(e => e.ID == "e-1");

                Assert.True(result.Success);
                Assert.Equal("acked", result.UpdatedEvent.Ack_State);
                Assert.False(result.UpdatedEvent.Acknowledgeable());
                Assert.Equal("acked", queried.Ack_State);
            }
        }

        [Fact]
        public async Task AClientEventIsCreatedAndFound()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = (ISerSystemInternal)await client.GetSystemAsync();
                // A unique source user name picks out this event among every other event the
                // server holds.
                var user = "test " + Guid.NewGuid();

                var added = await system.EventManager.AddClientEvent(new SerNewEvent { SituationType = "external/door_forced", SourceUserName = user, Time = DateTime.UtcNow });
                var events = await system.EventManager.GetEventsAsync(null, null, 100);

                Assert.True(added);
                Assert.Equal("external/door_forced", Assert.Single(events, e => e.Source_User_Name == user).Situation_Type);
            }
        }

        [Fact]
        public async Task AClipGivesOneSnapshotPerOffsetOfItsWindow()
        {
            using (var client = await _server.LoginAsync())
            {
                var system = await client.GetSystemAsync();
                var start = new DateTime(2024, 1, 1, 10, 0, 0, DateTimeKind.Utc);
                var clip = (await system.GetClipsAsync(ClipType.All, start, start.AddMinutes(1), "ds-1")).Single();

                // The window runs five seconds from the clip's start. With a step of 2 this gives
                // offsets 0, 2 and 4, hence the three snapshots expected.
                var snapshots = await clip.GetSnapShotsAsync(start, start.AddSeconds(5), 2, 320);

                Assert.Equal(3, snapshots.Count);
            }
        }

        [Fact]
        public async Task LoginTesterChecksTheCredentialsOverHttps()
        {
            var tester = new LoginTester(new TestCertificateHttpClientFactory(), new SerenitySerializer());

            // headOnly is false, so the response body is read; the assertion below looks for the
            // system id in it.
            var good = await tester.TestLogin("127.0.0.1", _server.TlsPort, ServerFixture.User, ServerFixture.Password, headOnly: false);
            var bad = await tester.TestLogin("127.0.0.1", _server.TlsPort, ServerFixture.User, "wrong");

            // The response content is passed as the failure message, so a failed login shows what
            // the server answered.
            Assert.True(good.Success, good.Content);
            Assert.Contains("sys-1", good.Content);
            Assert.False(bad.Success);
        }
    }
}
