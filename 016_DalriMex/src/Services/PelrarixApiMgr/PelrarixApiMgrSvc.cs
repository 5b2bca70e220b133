namespace DalriMex.Services.PelrarixApiMgr
{
	using System;
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;
	using Newtonsoft.Json;
	using NLog;
	using Models;
	using Types;
	using DalriMex.Extensions;
	using DalriMex.Models;

	/// <summary>
	/// Client of the Pelrarix plate-recognition server: REST calls carry the api key in a header,
	/// and the push channel is the server's SignalR 1.5 endpoint (negotiate over REST, then the web
	/// socket of WsClient, then start).
	/// </summary>
	public class PelrarixApiMgrSvc : IPelrarixApiMgrSvc
	{
		private const string ApiKeyHeader = "X-Api-Key";
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		private static readonly HttpClient Http = new HttpClient();
		private PelrarixServerModel _server;
		private CancellationTokenSource _connectForeverCts;

		public event EventHandler<PelrarixServerModel> ConnectionChanged;
		public event EventHandler<PlateModel> PlateRead;
		public event EventHandler<ListItemModel> ListItemChanged;
		public event EventHandler<AlertModel> AlertReceived;
		public event EventHandler<AforoModel> AforoChanged;

		/// <summary>
		/// Cameras of the server last handed to ConnectForever; empty when it cannot be asked.
		/// </summary>
		public async Task<List<PelrarixCameraModel>> GetCameras()
		{
			return await Get<List<PelrarixCameraModel>>(_server?.Address, _server?.ApiKey, "api/cameras") ?? new List<PelrarixCameraModel>();
		}

		/// <summary>
		/// Null when the plate is unknown or the server cannot be asked.
		/// </summary>
		public Task<PlateModel> GetPlateById(int plateId)
		{
			return Get<PlateModel>(_server?.Address, _server?.ApiKey, $"api/plates/{plateId}");
		}

		/// <summary>
		/// True when the server answers an api-key call at this address.
		/// </summary>
		public async Task<bool> TestConnection(string address, string apiKey)
		{
			return await Get<List<PelrarixCameraModel>>(address, apiKey, "api/cameras") != null;
		}

		/// <summary>
		/// Starts a background loop that connects the push channel, retrying every 10 seconds, and
		/// returns at once; only one loop runs at a time. A lost connection is reported through
		/// ConnectionChanged and is not retried until ConnectForever is called again.
		/// </summary>
		public Task ConnectForever(PelrarixServerModel server)
		{
			if (server == null || !server.Address.IsValid())
			{
				Log.Warn("Unable to ConnectForever, server is not valid");
				return Task.CompletedTask;
			}

			if (_connectForeverCts != null || server.IsConnected)
			{
				Log.Debug("Unable to ConnectForever, already connected or trying");
				return Task.CompletedTask;
			}

			_server = server;
			var cts = _connectForeverCts = new CancellationTokenSource();
			Task.Run(async () =>
			{
				while (!server.IsConnected && !cts.IsCancellationRequested)
				{
					await Connect(server);
					if (!server.IsConnected && !cts.IsCancellationRequested)
						await Task.Delay(TimeSpan.FromSeconds(10), cts.Token).ContinueWith(t => { });
				}

				if (_connectForeverCts == cts)
					_connectForeverCts = null;
			});
			return Task.CompletedTask;
		}

		/// <summary>
		/// Stops the connect loop and closes the push channel of the given server, or of the
		/// current one when the given model has no channel.
		/// </summary>
		public void Disconnect(PelrarixServerModel server)
		{
			_connectForeverCts?.Cancel();
			_connectForeverCts = null;

			var target = server?.WebClient != null ? server : _server;
			var client = target?.WebClient;
			if (client == null)
				return;

			target.WebClient = null;
			// Not waited for: the close raises ConnectionChanged, whose handlers may dispatch to the
			// UI thread that calls here.
			Task.Run(() => client.DisconnectAsync());
		}

		private async Task Connect(PelrarixServerModel server)
		{
			try
			{
				var info = await Get<ConnectionInfo>(server.Address, server.ApiKey, "signalR/negotiate?clientProtocol=1.5");
				if (info == null)
					return;

				if (server.WebClient == null)
				{
					server.WebClient = new WsClient(server.ApiKey);
					server.WebClient.ConnectionChanged += (sender, model) => ConnectionChanged?.Invoke(this, model);
					server.WebClient.ReceivedEvent += WebClientOnReceivedEvent;
				}

				var token = Uri.EscapeDataString(info.ConnectionToken);
				await server.WebClient.ConnectAsync(server, token);
				if (server.IsConnected)
					await Get<object>(server.Address, server.ApiKey, $"signalR/start?transport=webSockets&clientProtocol=1.5&connectionToken={token}");
			}
			catch (Exception e)
			{
				Log.Warn(e, $"Unable to connect to Pelrarix server {server.Address}");
			}
		}

		private void WebClientOnReceivedEvent(object sender, PelrarixEvent pelrarixEvent)
		{
			foreach (var message in pelrarixEvent?.Messages ?? new List<EventMessage>())
			{
				switch (message.Body)
				{
					case PlateEvent plate:
						PlateRead?.Invoke(this, plate.Resource);
						break;
					case AlertEvent alert:
						AlertReceived?.Invoke(this, alert.Resource);
						break;
					case AforoEvent aforo:
						AforoChanged?.Invoke(this, aforo.Resource);
						break;
					case ListItemEvent listItem:
						ListItemChanged?.Invoke(this, listItem.Resource);
						break;
				}
			}
		}

		/// <summary>
		/// GET of a path below the server address, read as JSON; null on any failure.
		/// </summary>
		private static async Task<T> Get<T>(string address, string apiKey, string path)
			where T : class
		{
			if (!address.IsValid())
				return null;

			try
			{
				using (var request = new HttpRequestMessage(HttpMethod.Get, address.TrimEnd('/') + "/" + path))
				{
					request.Headers.Add(ApiKeyHeader, apiKey ?? string.Empty);
					using (var response = await Http.SendAsync(request))
					{
						if (!response.IsSuccessStatusCode)
						{
							Log.Warn($"{(int)response.StatusCode}: GET {path} failed");
							return null;
						}

						return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
					}
				}
			}
			catch (Exception e)
			{
				Log.Error(e, $"Threw while GET {path}");
				return null;
			}
		}
	}
}
