namespace DalriMex.Models
{
	using System;
	using System.Configuration;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	using Newtonsoft.Json;
	using Dranetia.Phoenix.Common.ViewModel;

	/// <summary>
	/// Class to represent information about the Pelrarix info to use to connect to it
	/// </summary>
	[Serializable]
	[DataContract]
	[SettingsSerializeAs(SettingsSerializeAs.Xml)]
	public class PelrarixServerModel : SeObservableObject
	{
		/// <summary>
		/// Only Address and ApiKey are persisted. The connection flags and the web client are
		/// runtime state, kept out of XML serialization.
		/// </summary>
		private bool _hasConnected;
		private bool _isConnected;
		private string _host;
		private string _apiKey;

		/// <summary>
		/// Has the Pelrarix connection ever existed or only been attempted
		/// </summary>
		[XmlIgnore]
		public bool HasConnected
		{
			get
			{
				return _hasConnected;
			}
			set
			{
				Set(ref _hasConnected, value);
			}
		}

		/// <summary>
		/// Is the Pelrarix connected or not
		/// </summary>
		[XmlIgnore]
		public bool IsConnected
		{
			get
			{
				return _isConnected;
			}
			set
			{
				Set(ref _isConnected, value);
			}
		}

		/// <summary>
		/// The Pelrarix web client
		/// </summary>
		[XmlIgnore]
		public WsClient WebClient { get; set; }

		/// <summary>
		/// Pelrarix Host Address
		/// </summary>
		[DataMember]
		public string Address
		{
			get
			{
				return _host;
			}
			set
			{
				Set(ref _host, value);
			}
		}

		/// <summary>
		/// Pelrarix Api Key
		/// </summary>
		[DataMember]
		public string ApiKey
		{
			get
			{
				return _apiKey;
			}
			set
			{
				Set(ref _apiKey, value);
			}
		}
		#region Constructors

		/// <summary>
		/// Overloaded constructor
		/// </summary>
		public PelrarixServerModel()
		{
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other">Copy source</param>
		public PelrarixServerModel(PelrarixServerModel other)
		{
			Address = other.Address;
			ApiKey = other.ApiKey;
			// The copy carries the connection flags but not WebClient, so a copy has no client
			// until one is assigned.
			HasConnected = other.HasConnected;
			IsConnected = other.IsConnected;
		}

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="address">Pelrarix Address</param>
		/// <param name="apiKey">Pelrarix Api Key</param>
		/// <param name="isConnected">Is the Pelrarix connection connected</param>
		public PelrarixServerModel(string address, string apiKey, bool isConnected)
		{
			Address = address;
			ApiKey = apiKey;
			// HasConnected stays false here even when isConnected is true.
			IsConnected = isConnected;
		}

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="info">Serialized data</param>
		/// <param name="context">Streaming Context</param>
		protected PelrarixServerModel(SerializationInfo info, StreamingContext context)
		{
			// Only the address and key come back from stored data, so a loaded server always
			// starts not connected and never connected.
			Address = info.GetString("Address");
			ApiKey = info.GetString("ApiKey");
		}
		#endregion Constructors
	}
}
