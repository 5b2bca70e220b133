using IxdeNor.Extensions;
using IxdeNor.Services.VxSdk.Types;
using IxdeNor.Services.VxSdk.Types.Primitives;
using IxdeNor.Types;
using CPPCli;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using InternalEvent = CPPCli.InternalEvent;

namespace IxdeNor.Services.VxSdk
{
	internal class VxSdkSvc : IVxSdkSvc
	{
		public event EventHandler<IVxEvent>      InternalEvent;
		public event EventHandler<IVxEvent>      PelnoNixVxEvent;

		public VxInfo VxInfo   { get; private set; }
		
		public VxSdkSvc()
		{
			// SDK logging is configured before any VXSystem exists, so it covers the login itself.
			if (Utils.I.DebugLogging())
			{
				VxGlobal.SetLogPath(Utils.I.RootDir());
				VxGlobal.SetLogLevel(CPPCli.LogLevel.Value.Debug);
			}

			_vxSdkSem = new SemaphoreSlim(1, 1);
		}

		#region Public Interface
		/// <summary>
		/// Both fields must be set. Logout clears both, and a failed Login assigns neither.
		/// </summary>
		public bool IsLoggedIn => _system != null && VxInfo != null;

		/// <summary>
		/// Wrapper that ensures thread-safety for all Vx SDK calls
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="func">Function</param>
		/// <param name="force">Ignore checking whether we're logged in. Used for logging in/out</param>
		/// <returns>T</returns>
		internal async Task<T> Run<T>(Func<T> func, bool force = false)
		{
			T returnValue = default(T);

			await Task.Run(async () =>
			{
				try
				{
					await _vxSdkSem.WaitAsync();
				
					if (force || IsLoggedIn)
					{
						returnValue = func();
					}
				}
				catch (Exception e)
				{
					Log.Error(e, "Threw while executing a VXSDK call");
				}
				finally
				{
					_vxSdkSem.Release();
				}
			});

			return returnValue;
		}
		#endregion

		#region Authentication
		/// <summary>
		/// Logins to the VideoXpert system
		/// </summary>
		/// <param name="info">VxInfo that contains the host:port connection string</param>
		/// <returns>True on success</returns>
		public async Task Login(VxInfo info)
		{
			if (info == null) return;
			if (!info.IsValid) return;

			if (IsLoggedIn)
			{
				await Logout();
			}

			try
			{
				var system = new VXSystem(info.Host, (int)info.Port, true,
					"YOUR_VXSDK_LICENSE_KEY"
				);

				Results.Value loginResultValue = Results.Value.Error;
				if (info.AuthToken.IsValid())
				{
					// Login must pass force = true because IsLoggedIn stays false until _system is
					// assigned below. A stored auth token takes precedence over username and
					// password.
					loginResultValue = await Run(() =>
					{
						return system.Login(info.AuthToken);
					}, true);
				}
				else
				{
					loginResultValue = await Run(() =>
					{
						return system.Login(info.Username, info.Password);
					}, true);
				}

				switch (loginResultValue)
				{
					case Results.Value.Ok:
					// An expired password is treated as a successful login, so the session,
					// keep-alive and event handler are still set up.
					case Results.Value.FailedPasswordExpired:

						_keepAliveTokenSource = new CancellationTokenSource();
						// The loop waits 120 s before its first keep-alive, so VxInfo and _system
						// are assigned well before KeepAuthAlive reads them. Until then its
						// IsLoggedIn check just returns.
						_keepAliveTask        = Task.Run(KeepAliveEventLoop);

						VxInfo   = info;
						_system = system;


						// Create VXSDK event handling container
						_system.InternalEvent += System_InternalEvent;

						break;
					default:

						Log.Error($"{loginResultValue}: Unable to login to VideoXpert");
						Log.Error($"user: {info.Username} / host: {info.Host} / port: {info.Port}");

						// A failed login disposes the new connection and leaves any existing state
						// logged out, since Logout already ran above.
						system.Dispose();
						system = null;
						info = null;
						break;
				}
			}
			catch (Exception e)
			{
				Log.Error(e, "Threw while logging in, this shouldn't happen");
			}
		}

		public async Task Logout()
		{
			if (IsLoggedIn)
			{
				await Run<bool>(() =>
				{
					_keepAliveTokenSource.Cancel();
					// KeepAuthAlive never goes through Run, so waiting here for the keep-alive
					// loop while this call holds the semaphore cannot deadlock. Cancelling first
					// makes the loop's two-minute delay end early. The loop catches its own
					// exceptions, so Wait returns once it unwinds, and _system is not disposed
					// while a keep-alive may still be using it.
					_keepAliveTask.Wait();

					_system.InternalEvent -= System_InternalEvent;

					_system.Dispose();
					_system = null;
					VxInfo  = null;
					return true;
				});
			}
		}

		/// <summary>
		/// We are required to provide a keep-alive signal at least every 3 minutes, per the VxSDK, so we, in turn,
		/// provide this keep alive at 2 minutes
		/// </summary>
		private async Task KeepAliveEventLoop()
		{
			try
			{
				while (!_keepAliveTokenSource.IsCancellationRequested)
				{
					// 120000 ms is two minutes, the same value as PollIntervalSec. A keep-alive
					// failure is logged and the loop keeps running.
					if (await Task.Delay(120000, _keepAliveTokenSource.Token).RunAsyncTest())
					{
						try
						{
							await KeepAuthAlive();
						}
						catch (Exception e)
						{
							Log.Error(e, "Threw while sending the vxsdk keep-alive");
						}
					}
				}
			}
			catch (Exception e)
			{
				Log.Error(e, "Threw out of the vxsdk keep-alive event loop");
			}
		}

		private async Task KeepAuthAlive()
		{
			if (!IsLoggedIn)
			{
				return;
			}

			// Only token-based sessions are refreshed. Username/password sessions have no cookie
			// to renew, so nothing is sent for them.
			if (!VxInfo.AuthToken.IsValid())
			{
				return;
			}

			using (var client = new System.Net.WebClient())
			{
				//
				// Get the system versions so that we can determine the appropriate version header to use
				//
				var result = await client.DownloadStringTaskAsync($"https://{VxInfo.Host}:{VxInfo.Port}/system/versions");
				if (result.IsValid())
				{
					dynamic resultJson = JsonConvert.DeserializeObject<object>(result);
					string version = resultJson[CurrentVersion];

					// The headers are added only after the versions request, so that first request
					// goes out without the cookie. The returned version selects the Accept header
					// for the /system call that refreshes the token.
					client.Headers.Add(System.Net.HttpRequestHeader.Cookie, "auth_token=" + VxInfo.AuthToken);
					client.Headers.Add(System.Net.HttpRequestHeader.Accept, string.Format(HeaderAcceptFmt, version));

					result = await client.DownloadStringTaskAsync($"https://{VxInfo.Host}:{VxInfo.Port}/system");

					var newItem = client.ResponseHeaders.GetValues(HeaderSetCookie);
					if (newItem != null && newItem.Any())
					{
						var cookie = newItem.FirstOrDefault(v => v.Contains(AuthToken));
						if (cookie.IsValid())
						{
							// Extracts the token value from a header such as "auth_token=abc;
							// Path=/". Splitting on '=' gives "abc; Path=/", and splitting that on
							// ';' gives "abc".
							cookie = cookie.Split('=')[1];
							cookie = cookie.Split(';')[0];

							VxInfo.AuthToken = cookie;
						}
					}
				}
			}
		}

		#endregion

		#region Event Management
		/// <summary>
		/// Finds the pending VX event that matches the given event and returns it
		/// </summary>
		/// <param name="vxEvent">Event</param>
		public async Task<IVxEvent> UpdateEvent(IVxEvent vxEvent)
		{
			IVxEvent eventValue = null;

			if (!IsLoggedIn)
			{
				return eventValue;
			}

			if (vxEvent == null)
			{
				return eventValue;
			}

			var searchEventsResults = await Run(() =>
			{
				// Search for the event using its timestamp, ensures the event is unique
				return _system.SearchEvents(vxEvent.EventType, vxEvent.DateTime, vxEvent.DateTime, 0, 5);
			});

			if (searchEventsResults != null && searchEventsResults.Any())
			{
				var vevent = searchEventsResults.FirstOrDefault(se => 
					se.AckState == Event.AckStates.AckNeeded || 
					se.AckState == Event.AckStates.Silenced);

				if (vevent != null)
				{
					eventValue = new VxEvent(this, vevent);
				}
			}

			return eventValue;
		}
		#endregion

		#region Snapshots
		/// <summary>
		/// Requests snapshots from VX that are bound between 2 given times. If the endTime is null, a 50 second period (at 1 second intervals) will be captured.
		/// </summary>
		/// <param name="dataSourceId">Camera Id that we want snapshots from</param>
		/// <param name="start">Start time of snapshots</param>
		/// <param name="end">End time of snapshots</param>
		/// <returns>An array of byte[] containing the jpeg data captured during the clip</returns>
		public async Task<VxSnapshots> GetSnapshots(string dataSourceId, DateTime start, DateTime? end = null)
		{
			VxSnapshots vxSnapshots = null;

			if (!IsLoggedIn)
			{
				return vxSnapshots;
			}

			if (!dataSourceId.IsValid())
			{
				return vxSnapshots;
			}

			var images = new List<byte[]>();
			// With no end, the window is start + 50 s. For example, start 12:00:00 gives endTime
			// 12:00:50.
			var endTime = end ?? start.AddSeconds(50);

			// Gets information about the specific video source (camera)
			DataSource dataSource = await Run(() =>
			{
				return _system.GetDataSourceById(dataSourceId);
			});
			if (dataSource != null)
			{
				// This is the most inefficient API of all time. They require the entire start/end period, despite
				// me only ever requiring the starting time to fetch a snapshot.
				var clips = await Run(() =>
				{
					return dataSource.GetClipsByTimeRange(start.ToRfc3339(), endTime.ToRfc3339());
				});

				// Get the url to the clip where the event occured
				var firstClip = clips.FirstOrDefault();
				if (firstClip != null)
				{
					var snapshotEndpoint = await Run(() =>
					{
						return firstClip.GetSnapshotEndpoint(new SnapshotFilter
						{
							Width     = 640,
							Offset    = 1,
							StartTime = start,
							EndTime   = endTime
						});
					});

					if (snapshotEndpoint.IsValid())
					{
						try
						{
							using (var client = new System.Net.WebClient())
							{
								// Authenticates the snapshot download with the session cookie when
								// a token exists. Otherwise it sends base64-encoded credentials in
								// the custom user/password headers.
								if (VxInfo.AuthToken.IsValid())
								{
									client.Headers.Add(System.Net.HttpRequestHeader.Cookie, "auth_token=" + VxInfo.AuthToken);
								}
								else
								{
									client.Headers.Add(HeaderVxUser, VxInfo.Username.ToBase64());
									client.Headers.Add(HeaderVxPassword, VxInfo.Password.ToBase64());
								}

								using (var resultStream = await client.OpenReadTaskAsync(snapshotEndpoint))
								using (var parseableJpegs = new StreamContent(resultStream))
								{
									var contentType = client.ResponseHeaders[HeaderContentType];
									// The multipart parser needs the response's Content-Type,
									// which carries the boundary. StreamContent has none of its
									// own, so it is copied from the response.
									parseableJpegs.Headers.Add(HeaderContentType, contentType);

									var readJpegs = await parseableJpegs.ReadAsMultipartAsync();

									double delayMs = 0;

									var lastFrameTime = DateTime.MinValue;

									// Iterate through every jpeg, continuing to read them until we hit our initial starting date. This is
									// necessary since the first jpeg we get back is the jpeg that is /closest/ to the time.
									foreach (var content in readJpegs.Contents)
									{
										var header = content.Headers.FirstOrDefault(h => h.Key == HeaderImageTime);
										if (header.Key.IsValid())
										{
											var contentTime = header.Value.First().FromRfc3339();

											// The frame interval is measured from the first two
											// frames that carry an Image-Time header, before the
											// start/end filter is applied. For example, frames at
											// 10:00:00.000 and 10:00:01.000 give delayMs = 1000.
											// With fewer than two timed frames it stays 0.
											if (delayMs == 0)
											{
												if (lastFrameTime.Equals(DateTime.MinValue))
												{
													lastFrameTime = contentTime;
												}
												else
												{
													delayMs = (contentTime - lastFrameTime).TotalMilliseconds;
												}
											}

											if(contentTime < start) continue;
											// The end bound is applied only when the caller gave
											// one. With the default 50 s window, every frame from
											// start onward is kept.
											if(end != null)
											{
												if (contentTime > end) continue;
											}

											var bytes = await content.ReadAsByteArrayAsync();
											images.Add(bytes);
										}
									}

									vxSnapshots = new VxSnapshots(images, delayMs);
								}
							}
						}
						catch (Exception e)
						{
							Log.Error(e, "Threw while attempting to download clips for the selected event");
						}
					}
					else
					{
						Log.Warn("Unable to get snapshots because the endpoint to the jpegs is empty");
					}
				}
				else
				{
					Log.Warn("Unable to get snapshots because no clips were found at the specified time");
				}
			}
			else
			{
				Log.Warn("Unable to get snapshots because the data source id specified couldn't be found in the system");
			}

			return vxSnapshots;
		}

		public async Task InjectEvent(VxNewEvent newEvent)
		{
			if (!IsLoggedIn) return;
			if (newEvent == null) return;

			var vxNewEvent = new NewEvent
			{
				SituationType     = newEvent.SituationType,
				GeneratorDeviceId = newEvent.GeneratorDeviceId,
				SourceDeviceId    = newEvent.SourceDeviceId,
				Properties        = newEvent.Properties,
				Time              = newEvent.Time
			};

			var vxNewEventResult = await Run(() =>
			{
				return _system.InjectEvent(vxNewEvent);
			});

			if (vxNewEventResult != Results.Value.Ok)
			{
				Log.Error($"{vxNewEventResult} Failed to inject a new event into VideoXpert");
			}
		}
		#endregion

		#region PelnoNix Events
		public async Task<IEnumerable<IVxEvent>> GetActivePelnoNixEvents()
		{
			var events = new List<VxEvent>();

			if (!IsLoggedIn)
			{
				return events;
			}

			// Two separate queries gather ack-needed and silenced events. Each is limited to the
			// past year and 500 results.
			string query = "(ack_state eq 'ack_needed')" + // Ack needed
			               "and" +
			               "(situation_type likei 'pelnonix/')"; // and is PelnoNix

			var eventsResult = await Run(() =>
			{
				return _system.GetEvents(DateTime.UtcNow.AddYears(-1), 0, 500,
					false,
					query);
			});

			if (eventsResult != null)
			{
				events.AddRange(eventsResult.Select(e => new VxEvent(this, e)));
			}

			query = "(ack_state eq 'silenced')" + // Silenced
			        "and" +
			        "(situation_type likei 'pelnonix/')"; // and is PelnoNix

			eventsResult = await Run(() =>
			{
				return _system.GetEvents(DateTime.UtcNow.AddYears(-1), 0, 500,
					false,
					query);
			});

			if (eventsResult != null)
			{
				events.AddRange(eventsResult.Select(e => new VxEvent(this, e)));
			}

			return events;
		}
		#endregion

		#region User Management
		public async Task<VxUser> GetUser()
		{
			VxUser user = null;

			if (!IsLoggedIn)
			{
				return user;
			}

			var foundUser = await Run(() =>
			{
				return _system.Currentuser;
			});

			if (foundUser != null)
			{
				user = new VxUser(foundUser);
			}

			return user;
		}
		#endregion

		#region Camera Management
		public async Task<List<VxCamera>> GetCameras()
		{
			var cameras = new List<VxCamera>();

			if (!IsLoggedIn)
			{
				return cameras;
			}

			foreach (var dataSource in await Run(() => _system.GetDataSourcesByType(DataSource.Types.Video)))
			{
				cameras.Add(new VxCamera(dataSource));
			}

			return cameras;
		}

		public async Task<VxCamera> GetCamera(string id)
		{
			VxCamera camera = null;

			if (!IsLoggedIn)
			{
				return camera;
			}

			var foundDataSource = await Run(() =>
			{
				return _system.GetDataSourceById(id);
			});

			if(foundDataSource != null)
			{
				camera = new VxCamera(foundDataSource);
			}

			return camera;
		}
		#endregion

		#region Custom Configs
		public async Task SaveData<T>(string id, T data)
		{
			if (!IsLoggedIn) return;
			if (data == null) return;

			var json = JsonConvert.SerializeObject(data);
			if (!json.IsValid()) return;

			var dataObject = await GetDataObject(id);
			if (dataObject == null)
			{
				// A new object is stored as private, so GetDataObject finds it only for the same
				// user.
				var newDataObject = new NewDataObject()
				{
					ClientType = id, // Set the id that was passed in
					Data       = json,
					IsPrivate  = true
				};

				await Run(() =>
				{
					return _system.AddDataObject(newDataObject);
				});
			}
			else
			{
				dataObject.Data = json;
			}
		}

		public async Task<T> GetData<T>(string id)
		{
			T data = default(T);

			if (!IsLoggedIn)
			{
				return data;
			}

			var foundDataObject = await GetDataObject(id);

			if (foundDataObject != null)
			{
				data = JsonConvert.DeserializeObject<T>(foundDataObject.Data);
			}

			return data;
		}

		private async Task<DataObject> GetDataObject(string id)
		{
			var user = await GetUser();
			// Only private objects owned by the current user with a matching ClientType are
			// considered. The first match wins when several exist.
			return (await Run(() => _system.GetDataObjects())).FirstOrDefault(obj => obj.ClientType == id && obj.OwnerName.IsValid() && obj.OwnerName == user.Name);
		}

		#endregion

		#region Miscellaneous Functions
		/// <summary>
		/// Gets the VxVersion of the first device in the Vx database that isn't a recorder
		/// </summary>
		/// <returns>string</returns>
		public async Task<string> GetVersion()
		{
			var version = string.Empty;

			if (!IsLoggedIn)
			{
				return version;
			}

			Func<string, Task<IEnumerable<VxDevice>>> getHardware = async (string type) =>
			{
				return (await Run(() => _system.GetDevices(new Dictionary<Filters.Value, string>
				{
				    // Filter by type of device
				    [Filters.Value.Type]      = type, // Show devices of this type
				    [Filters.Value.Available] = true.ToString().ToLowerInvariant(), // and we can see them on the system
				    [Filters.Value.Address]   = VxInfo.Host // and ensure that we only see devices on this system
				}))).Select(hd => new VxDevice(hd));
			};

			// The "core" device is preferred, falling back to "all_in_one". The Address filter
			// limits the lookup to the host this session is logged into.
			var vxDevices = await getHardware.Invoke(VxEntType);
			if (!vxDevices.Any())
			{
				vxDevices = await getHardware.Invoke(VxProType);
			}

			if (vxDevices.Any())
			{
				var firstVxDevice = vxDevices.First();
				version = firstVxDevice.Version;
			}
			else
			{
				Log.Warn("Unable to get the VX version, unable to find the device");
			}

			return version;
		}

		public async Task<string> GetModel()
		{
			var model = string.Empty;

			if (!IsLoggedIn)
			{
				return model;
			}

			Func<string, Task<IEnumerable<VxDevice>>> getHardware = async (string type) =>
			{
				return (await Run(() => _system.GetDevices(new Dictionary<Filters.Value, string>
				{
				    // Filter by type of device
				    [Filters.Value.Type]      = type, // Show devices of this type
				    [Filters.Value.Available] = true.ToString().ToLowerInvariant(), // and we can see them on the system
				    [Filters.Value.Address]   = VxInfo.Host // and ensure that we only see devices on this system
				}))).Select(hd => new VxDevice(hd));
			};

			var vxDevices = await getHardware.Invoke(VxEntType);
			if (!vxDevices.Any())
			{
				vxDevices = await getHardware.Invoke(VxProType);
			}

			if (vxDevices.Any())
			{
				var firstVxDevice = vxDevices.First();
				model = firstVxDevice.Model;
			}
			else
			{
				Log.Warn("Unable to get the VX model, unable to find the device");
			}


			return model;
		}

		public async Task<IEnumerable<VxDevice>> GetVxHardware()
		{
			var vxHardware = new List<VxDevice>();

			if (!IsLoggedIn)
			{
				return vxHardware;
			}

			Func<string, Task<IEnumerable<VxDevice>>> getHardware = async (string type) =>
			{
				// Unlike GetVersion and GetModel, this lookup has no Address filter, so it lists
				// available devices of each type across the whole system.
				return (await Run(() => _system.GetDevices(new Dictionary<Filters.Value, string>
				{
				    // Filter by type of device
				    [Filters.Value.Type]      = type, // Show devices of this type
				    [Filters.Value.Available] = true.ToString().ToLowerInvariant() // and we can see them on the system
				}))).Select(hd => new VxDevice(hd));
			};

			// Add all ERD's (all-in-one devices) first
			var hardware = await getHardware.Invoke(VxProType);
			vxHardware.AddRange(hardware);

			// Add all VxCore devices
			hardware = await getHardware.Invoke(VxEntType);
			vxHardware.AddRange(hardware);

			// Add all Recorders
			hardware = await getHardware.Invoke(VxRecorderType);
			vxHardware.AddRange(hardware);

			// Add all Media Gateways
			hardware = await getHardware.Invoke(VxMediaGatewayType);
			vxHardware.AddRange(hardware);

			return vxHardware;
		}

		public async Task<VxDataSource> GetDataSource(string dataSourceId)
		{
			VxDataSource dataSource = null;

			if(!IsLoggedIn) return dataSource;
			if (!dataSourceId.IsValid()) return dataSource;

			var foundDataSource = await Run(() =>
			{
				return _system.GetDataSourceById(dataSourceId);
			});

			if(foundDataSource != null)
			{
				dataSource = new VxDataSource(foundDataSource);
			}


			return dataSource;
		}
		#endregion

		#region Situation Management
		/// <summary>
		/// Subscribe to all situations that are specifically needed for PelnoNix events
		/// </summary>
		public async Task SubscribeToPelnoNixVxEvents()
		{
			if (!IsLoggedIn) return;

			var situations = await GetPelnoNixSituations();

			//
			// This is being submitted to the SDK to be managed by them as of
			// version 1.3.25.2. Subscribing the vxForwarder until they
			// announce to us that it's working, and remind them that
			// the wrapper doesn't work as documented
			//
			situations  = new List<Situation>();

			var subscribeResult = await Run(() =>
			{
				return _system.SubscribeToEventsByType(OnEvent, situations, true);
			});

			if (subscribeResult != Results.Value.Ok)
			{
				Log.Warn($"{subscribeResult}: Unable to subscribe to the Situations required by PelnoNix.");
			}
		}

		public Task UnsubscribeFromPelnoNixVxEvents()
		{
			if (IsLoggedIn)
			{
				// Does nothing when logged out, because _system is null then.
				_system.SystemEvent -= OnEvent;
			}

			//
			// I don't have a SDK API for this, since unsubscribing is synonymous to logging out,
			// it's whatever. The SDK documentation bizarrely does this when the Login succeeds,
			// but doesn't do this automatically during teardown so whatever. I can't very well
			// keep the login alive when PelnoNix isn't running
			//

			return Task.CompletedTask;
		}

		private void System_InternalEvent(InternalEvent sdkEvent)
		{
			var vxEvent = new VxInternalEvent(sdkEvent);
			this.InternalEvent?.Invoke(this, vxEvent );
		}
		private void OnEvent(Event evt)
		{
			var vxEvent = new VxEvent(this, evt);

			// Only fire our VxEvent handler if it's an PelnoNix event
			if (Types.Const.PelnoNixSituationTypes.Any(kv => kv.Value == vxEvent.EventType))
			{
				this.PelnoNixVxEvent?.Invoke(this, vxEvent);
			}
		}

		private async Task<List<Situation>> GetPelnoNixSituations()
		{
			var situationTypes = Types.Const.PelnoNixSituationTypes.Select(kv => kv.Value);

			var situations  = new List<Situation>();

			foreach (var situationType in situationTypes)
			{
				var situation = await Run(() => _system.GetSituationByType(situationType));

				if (situation == null)
				{
					// Missing situations are created silently: no acknowledgement needed, no
					// audible or general notification, but logged and shown as an expanded popup
					// banner.
					var newSituation = new NewSituation()
					{
						Type                = situationType,
						IsAckNeeded         = false,
						AudibleLoopDelay    = 0,
						ShouldAudiblyNotify  = false,
						AudiblePlayCount    = 1,
						AutoAcknowledge     = -1,
						ShouldExpandBanner  = true,
						ShouldLog           = true,
						Name                = situationType,
						ShouldNotify        = false,
						ShouldPopupBanner   = true,
						Severity            = 5,
						SnoozeIntervals     = new List<int> { 60, 300, 600 },
						SourceDeviceId      = null
					};

					var addSituationResult = await Run(() => _system.AddSituation(newSituation));

					//
					// For some reason, this succeeds and yet the situation is not
					// added to the collection and never returned afterwards. It takes
					// a full restart of the VxForwarder or VideoXpert API in order to be
					// able to retrieve that situation and subsequently subscribe to it.
					//
					if (addSituationResult == Results.Value.Ok)
					{
						// Fetch the situation again after it has been added
						situation = await Run(() => _system.GetSituationByType(situationType));
					}
					else
					{
						Log.Error($"{addSituationResult} Failed to add a Situation ({situationType}) that could not be found in the Vx system.");
					}
				}

				if (situation != null)
				{
					situations.Add(situation);
				}
				else
				{
					Log.Error($"Unable to get '{situationType}' from VX, even after attempting to add it as a new Situation");
				}
			}

			return situations;
		}
		#endregion

		#region Private Properties

		private const ushort             PollIntervalSec            = 120;
		private const string             CookieAuthKey              = "auth_token";
		private const string             HeaderImageTime            = "Image-Time";
		private const string             HeaderContentType          = "Content-Type";
		private const string             CurrentVersion             = "current_version";
		private const string             HeaderSetCookie            = "Set-Cookie";
		private const string             HeaderAcceptFmt            = "application/vnd.dranetia.resource+json; version={0}";
		private const string             HeaderVxUser               = "X-Serenity-User";
		private const string             HeaderVxPassword           = "X-Serenity-Password";
		private const string             VxProType                  = "all_in_one";
		private const string             AuthToken                  = "auth_token";
		private const string             VxEntType                  = "core";
		private const string             VxRecorderType             = "recorder";
		private const string             VxMediaGatewayType         = "mg";
		private        CancellationTokenSource  _keepAliveTokenSource;
		private        Task                     _keepAliveTask;

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		private static SemaphoreSlim _vxSdkSem;

		private CPPCli.VXSystem     _system;
		#endregion
	}
}
