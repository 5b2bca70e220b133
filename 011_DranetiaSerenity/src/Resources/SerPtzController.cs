using Functional.Option;
using Newtonsoft.Json;
using static Dranetia.Phoenix.Common.Extensions.CollectionExtensions;
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Phoenix.Common.Units;
using Dranetia.Serenity.Interfaces;
using Dranetia.Serenity.Utils;
using System;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Resources
{
    /// <summary>
    /// Drives one pan-tilt-zoom camera through the links the server returns, and raises PtzStarted
    /// and PtzStopped when the pan, tilt or zoom velocity changes between zero and non-zero.
    /// </summary>
    internal class SerPtzController : SerResourceBase, ISerPtzController
    {
        static internal class LinkKeys
        {
            public const string LINKED_PTZ_POINT = "/dranetia/rel/linked_ptz_point";
            public const string VIEW_OBJECT = "/dranetia/rel/view_object";
            public const string VIEW_BOX = "/dranetia/rel/view_box";
            public const string LOCK = "/dranetia/rel/ptzlock";
            public const string REFRESH = "/dranetia/rel/refresh";
            public const string PATTERNS = "/dranetia/rel/patterns";
            public const string PRESETS = "/dranetia/rel/presets";
        }

        #region Private data

        /// <summary>
        /// Guards against overlapping click-to-center posts. It is a plain field, so it only stops
        /// re-entry when calls do not race on separate threads.
        /// </summary>
        private bool ClickToCenterRequestInProgress;

        private const string NEW_PTZ_PRESET_LIMITS_KEY = "NewPtzPreset";
        private const string INDEX_LIMITS_KEY = "index";
        /// <summary>
        /// Used as the preset index range when the presets header carries no "index" limit for new
        /// presets, so callers always get a range after GetPtzPresetsAsync.
        /// </summary>
        private const int DEFAULT_MIN_INDEX = 1;
        private const int DEFAULT_MAX_INDEX = 255;

        private ISerUser _ptzUser;
        /// <summary>
        /// Last motion state reported through the events. It starts false, so the first non-zero
        /// velocity raises PtzStarted.
        /// </summary>
        private bool _isPtzInMotion;

        #endregion

        #region ISerPtzController properties

        /// <summary>
        /// Shares the "_limits" JSON name with the base class Limits dictionary but has a different
        /// type, and hides that member.
        /// </summary>
        [JsonProperty(PropertyName = "_limits")]
        public Dranetia.Serenity.Resources.Custom.Ptz.PtzLimits Limits { get; internal set; }

        [JsonProperty(PropertyName = "locked")]
        public bool Locked { get; set; }

        /// <summary>
        /// These lowercase names mirror the JSON field names sent in the PTZ patch bodies.
        /// </summary>
        public int? vx { get; set; }
        public int? vy { get; set; }
        public int? vz { get; set; }
        public int? x { get; set; }
        public int? y { get; set; }
        public int? z { get; set; }
        public int? focus { get; set; }
        public int? vfocus { get; set; }
        public int? iris { get; set; }
        public int? viris { get; set; }

        [JsonIgnore]
        public bool IsClickToCenterAvailable => HasLink(LinkKeys.VIEW_OBJECT);

        [JsonIgnore]
        public bool IsZoomToBoxAvailable => HasLink(LinkKeys.VIEW_BOX);

        [JsonIgnore]
        public bool IsRefreshPresetsAndPatternsAvailable => HasLink(LinkKeys.REFRESH);

        [JsonIgnore]
        public bool CanLock => HasLink(LinkKeys.LOCK);

        [JsonIgnore]
        public bool CanSendLinkedPtzPoint => HasLink(LinkKeys.LINKED_PTZ_POINT);

        /// <summary>
        /// Stays null until GetPtzPresetsAsync has run with a presets link present.
        /// </summary>
        [JsonIgnore]
        public Limit PresetIndexRange { get; private set; }

        #endregion

        #region ISerPtzController events

        public event EventHandler<PtzEventArgs> PtzStarted;
        public event EventHandler<PtzEventArgs> PtzStopped;

        #endregion

        #region ISerPtzController methods

        /// <summary>
        /// Applies velocity and/or absolute coordinates
        /// </summary>
        /// <param name="velocityX">Pan velocity: values are between -127 (left) and 127 (right).</param>
        /// <param name="velocityY">Tilt velocity: values are between -127 (down) and 127 (up).</param>
        /// <param name="velocityZ">Zoom velocity: values are between -127 (out) and 127 (in).</param>
        /// <param name="absoluteX">Absolute pan: values are between -32768 (left) and 32767 (right).</param>
        /// <param name="absoluteY">Absolute tilt: values are between -32768 (down) and 32767 (up).</param>
        /// <param name="absoluteZ">Absolute zoo: values are between -32768 (out) and 32767 (in).</param>
        /// <returns></returns>
        public Task PTZ(int? velocityX, int? velocityY, int? velocityZ, int? absoluteX, int? absoluteY, int? absoluteZ)
        {
            return this.PTZ(velocityX, velocityY, velocityZ, absoluteX, absoluteY, absoluteZ, null, null, null, null);
        }

        /// <summary>
        /// Applies velocity and/or absolute coordinates
        /// </summary>
        /// <param name="velocityX">Pan velocity: values are between -127 (left) and 127 (right).</param>
        /// <param name="velocityY">Tilt velocity: values are between -127 (down) and 127 (up).</param>
        /// <param name="velocityZ">Zoom velocity: values are between -127 (out) and 127 (in).</param>
        /// <param name="absoluteX">Absolute pan: values are between -32768 (left) and 32767 (right).</param>
        /// <param name="absoluteY">Absolute tilt: values are between -32768 (down) and 32767 (up).</param>
        /// <param name="absoluteZ">Absolute zoom: values are between -32768 (out) and 32767 (in).</param>
        /// <param name="focusAbsolute"></param>
        /// <param name="focusVelocity"></param>
        /// <param name="irisAbsolute"></param>
        /// <param name="irisVelocity"></param>
        /// <returns></returns>
        public Task PTZ(int? velocityX, int? velocityY, int? velocityZ, int? absoluteX, int? absoluteY, int? absoluteZ,
            int? focusAbsolute, int? focusVelocity, int? irisAbsolute, int? irisVelocity)
        {
            // Taken before the request is sent, so the start and stop events carry the time of the
            // command, not the time of the reply.
            var eventTime = DateTime.Now;
            // With no edit link this completes without sending anything and without raising
            // events. If the send throws, the error is logged by the helper and no event is
            // raised.
            return this.ActOnOptionalLinkAsync("edit", async link =>
                {
                    await this.SendPtzRequest(new
                    {
                        vx = velocityX,
                        vy = velocityY,
                        vz = velocityZ,
                        x = absoluteX,
                        y = absoluteY,
                        z = absoluteZ,
                        focus = focusAbsolute,
                        vfocus = focusVelocity,
                        iris = irisAbsolute,
                        viris = irisVelocity
                    });
                    // Runs only after the patch has been awaited, so the motion events follow a
                    // sent request.
                    CheckPtzStartStop(velocityX, velocityY, velocityZ, eventTime);
                });
        }

        /// <summary>
        ///     Refreshes the presets and patterns on the camera
        /// </summary>
        /// <returns></returns>
        public Task RefreshPresetsAndPatterns()
        {
            return this.ActOnOptionalLinkAsync(LinkKeys.REFRESH, async link =>
            {
                // The body is empty because the link alone names the action.
                var response = await this.Client.PostSerenityResourceAsync<string>(link, string.Empty, true);
                LogPotentialResponseError(response);
            });
        }

        /// <summary>
        /// Moves the PTZ to the specificied x y z coordinates within the frame
        /// </summary>
        /// <param name="xPercent">0-100. 0 is at the left edge of the image. 100 is at the right edge of the image</param>
        /// <param name="yPercent">0-100. 0 is at the top edge of the image. 100 is at the bottom edge of the image</param>
        /// <param name="zPercent">0-100. The height of the magnifying box, relative to the height of the image.
        /// The magnifying box's aspect ratio will be maintained.
        /// The zoom level is inversely proportional to the height of the magnifying box.
        /// If thsi value is 0, only the panning operation will be performed.
        /// </param>
        /// <returns></returns>
        public async Task ClickToCenter(int xPercent, int yPercent, int zPercent)
        {
            // Unlike the other commands, a missing link throws here instead of being skipped.
            var linkOption = this.GetLink(LinkKeys.VIEW_OBJECT);
            if (!linkOption.HasValue)
            {
                throw new InvalidOperationException("ClickToCenter Link: " + LinkKeys.VIEW_OBJECT + " was not found");
            }

            // A second click while the first post is pending is dropped, not queued.
            if (this.ClickToCenterRequestInProgress)
            {
                Log.Debug("Did not send ClickToCenter request already in progress.");
                return;
            }

            try
            {
                this.ClickToCenterRequestInProgress = true;
                var centerRequest = new SerPtzViewObject(xPercent, yPercent, zPercent);
                var response = await this.Client.PostSerenityResourceAsync(linkOption.Value, centerRequest, true);
                LogPotentialResponseError(response);
            }
            finally
            {
                // Cleared in finally so a failed post does not block all later clicks.
                this.ClickToCenterRequestInProgress = false;
            }
        }

        /// <summary>
        /// Moves the PTZ to the specificied x y z coordinates to place the box in center if frame
        /// </summary>
        /// <param name="x">Box coordinate (PTZ pan)</param>
        /// <param name="y">Box coordinate (PTZ tilt)</param>
        /// <param name="z">Box coordinate (PTZ zoom)</param>
        /// <returns></returns>
        public Task ZoomToBox(int x, int y, int z)
        {
            return this.ActOnOptionalLinkAsync(LinkKeys.VIEW_BOX, async link =>
            {
                // The box coordinates are sent as the same PtzViewObject body that click-to-center
                // uses.
                var viewObject = new SerPtzViewObject(x, y, z);
                var response = await this.Client.PostSerenityResourceAsync(link, viewObject, true);
                LogPotentialResponseError(response);
            });
        }

        /// <summary>
        /// Zooms the camera absolutly.
        /// </summary>
        /// <param name="absoluteZ">Absolute zoom: values are between -32768 (out) and 32767 (in).</param>
        /// <returns></returns>
        public Task ZoomAbsolute(int absoluteZ)
        {
            return this.ActOnOptionalLinkAsync("edit", async link =>
            {
                var zoom = new
                {
                    z = absoluteZ
                };
                // Only z is sent, and the camera position is not patched through SendPtzRequest,
                // so no motion events are raised.
                var response = await this.Client.PatchSerenityResourceIgnoreNullsAsync(link, zoom);
                LogPotentialResponseError(response);
            });
        }

        /// <summary>
        ///     Gets the PTZ lock state and details.
        /// </summary>
        /// <returns></returns>
        public async Task<SerPtzLockState> GetPtzLock()
        {
            // Returns null when the lock link is missing or the request fails.
            return (await this.ActOnOptionalLinkAsync(LinkKeys.LOCK,
                    async link => { return await this.Client.GetSerenityResourceAsync<SerPtzLockState>(link); })
                ).ValueOrDefault;
        }

        /// <summary>
        ///     Sets the PTZ lock state and details.
        /// /// </summary>
        /// <param name="lockState">The PTZ Lock state and details.</param>
        /// <returns></returns>
        public async Task SetPtzLock(SerPtzLockState lockState)
        {
            await this.ActOnOptionalLinkAsync(LinkKeys.LOCK, async link =>
            {
                var response = await this.Client.PatchSerenityResourceIgnoreNullsAsync(link, lockState);
                LogPotentialResponseError(response);
            });
        }

        /// <summary>
        ///     Gets the camera presets
        /// </summary>
        /// <returns>Camera presets collection</returns>
        public async Task<SerPtzPresets> GetPtzPresetsAsync()
        {
            return (await this.ActOnOptionalLinkAsync(LinkKeys.PRESETS, async link =>
            {
                var presets = await this.Client.GetSerenityResourceAsync<SerPtzPresets>(link);

                // Looks up the "index" limit of the new-preset schema in the collection header.
                // For example, a Min of 1, a Max of 64 and a default of 1 give Limit(1, 64, 1).
                var limitsDic = presets.CollectionHeader?.GetLimits(NEW_PTZ_PRESET_LIMITS_KEY);
                if (limitsDic != null && limitsDic.ContainsKey(INDEX_LIMITS_KEY))
                {
                    var limits = limitsDic[INDEX_LIMITS_KEY];
                    PresetIndexRange = new Limit(limits.Min, limits.Max, limits.DefaultValue);
                }
                else
                {
                    PresetIndexRange = new Limit(DEFAULT_MIN_INDEX, DEFAULT_MAX_INDEX);
                }

                // Passes the client on so that the preset collection can make its own requests.
                presets.SetClient(this.Client);
                return presets;
            })).ValueOrDefault;
        }

        public async Task<SerPtzPatterns> GetPtzPatternsAsync()
        {
            return (await ActOnOptionalLinkAsync(LinkKeys.PATTERNS, async link =>
            {
                var response = await Client.GetSerenityResourceAsync<SerPtzPatterns>(link);
                // The null check keeps a missing body from faulting the task.
                response?.SetClient(this.Client);
                return response;
            })).ValueOrDefault;
        }

        /// <summary>
        ///     Sets the camera focus
        /// </summary>
        /// <param name="focusAbsolute"></param>
        /// <param name="focusVelocity"></param>
        /// <returns></returns>
        public Task Focus(int? focusAbsolute, int? focusVelocity)
        {
            // The nulls leave pan, tilt, zoom and iris unchanged. Because all velocities are null,
            // the motion check leaves the motion state as it is.
            return this.PTZ(null, null, null, null, null, null, focusAbsolute, focusVelocity, null, null);
        }

        /// <summary>
        ///     Sets the camera Iris level
        /// </summary>
        /// <param name="irisAbsolute"></param>
        /// <param name="irisVelocity"></param>
        /// <returns></returns>
        public Task Iris(int? irisAbsolute, int? irisVelocity)
        {
            return this.PTZ(null, null, null, null, null, null, null, null, irisAbsolute, irisVelocity);
        }

        /// <summary>
        /// Stops all PTZ commands
        /// </summary>
        /// <returns></returns>
        public async Task StopAll()
        {
            var eventTime = DateTime.Now;
            // this does not take velocity control out to zero velocities
            // this literally sends stop to all ptz commands
            var stop = new
            {
                vx = 0,
                vy = 0,
                vz = 0,
                vfocus = 0,
                viris = 0
            };

            await this.SendPtzRequest(stop);
            CheckPtzStartStop(0, 0, 0, eventTime);
        }

        public async Task<ISerUser> GetPtzUser()
        {
            // Fetched once and then cached for the life of this controller. Concurrent first calls
            // may each fetch the user.
            return this._ptzUser ?? (this._ptzUser = await this._client.CachedSystem.GetUserAsync());
        }

        public Task SendLinkedPtzPoint(SerOpteraPtzPoint request)
        {
            return this.ActOnOptionalLinkAsync(LinkKeys.LINKED_PTZ_POINT, async link =>
                {
                    Log.Debug($"X[{request.Center.Pan}] Y[{request.Center.Tilt}]");
                    var response = await this.Client.PostSerenityResourceAsync(link, request, true);
                    if (response == null || !response.IsSuccessStatusCode)
                    {
                        Log.Warn("SendLinkedPtzPoint Failed: " + response?.ReasonPhrase);
                    }
                }
            );
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Throws when there is no edit link. Callers going through PTZ only reach this after that
        /// link has been found.
        /// </summary>
        private async Task<HttpResponseMessage> SendPtzRequest(object patchObject)
        {
            var option = this.GetLink("edit");

            if (!option.HasValue)
            {
                Log.Info("Could not patch ptz controller. No edit link.");
                throw new InvalidOperationException("No edit link found for PTZ controller");
            }

            if (SerenityApplicationSettings.UseDeprecatedPtzClient)
            {
                // The TCP path gives back no HTTP response, so a synthetic 200 is returned for
                // callers.
                await this.Client.PatchPtzResourceWithTcpClientAsync(option.Value, patchObject).ConfigureAwait(false);
                return new HttpResponseMessage(HttpStatusCode.OK);
            }

            var response = await Client.PatchSerenityResourceAsync(option.Value, patchObject
                , logSendAndResponse: Properties.Settings.Default.LogPtzCalls, tryEnableByteSwap: true)
                .ConfigureAwait(false);

            return response;
        }
        
        /// <summary>
        /// CallerMemberName fills in the calling method name for the log line. Only 200 and 204
        /// count as success.
        /// </summary>
        private static void LogPotentialResponseError(HttpResponseMessage response, [CallerMemberName] string action = "")
        {
            if (response == null)
            {
                Log.DebugFormat("ERROR! {0} failed: the response was null.", action);
            }
            else if (response.StatusCode != HttpStatusCode.OK && response.StatusCode != HttpStatusCode.NoContent)
            {
                Log.DebugFormat("ERROR! {0} failed: {1}", action, response.ReasonPhrase);
            }
        }

        private void CheckPtzStartStop(int? vx, int? vy, int? vz, DateTime eventTime)
        {
            // When no pan, tilt or zoom velocity was sent, the motion state is left as it is.
            if (vx == null && vy == null && vz == null)
            {
                return;
            }

            // A null velocity counts as moving, because null != 0 is true for int?. Only explicit
            // zeros on all three axes mean stopped.
            bool isInMotion = vx != 0 || vy != 0 || vz != 0;
            // Events fire only on a change of state, so repeated move commands raise a single
            // PtzStarted.
            if (this._isPtzInMotion != isInMotion)
            {
                if (this._isPtzInMotion)
                {
                    this.PtzStopped?.Invoke(this, new PtzEventArgs(eventTime));
                }
                else
                {
                    this.PtzStarted?.Invoke(this, new PtzEventArgs(eventTime));
                }

                this._isPtzInMotion = isInMotion;
            }
        }
        #endregion
    }
}
