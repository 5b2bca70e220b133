namespace DalriMex.Models
{
	using System;
	using System.Configuration;
	using System.Runtime.Serialization;
	using Dranetia.Phoenix.Common.ViewModel;

	/// <summary>
	/// A class to represent an association between a pelrarix camera and a videoxpert camera
	/// </summary>
	[Serializable]
	[DataContract]
	[SettingsSerializeAs(SettingsSerializeAs.Xml)]
	public class CameraMapModel : SeObservableObject
	{
		/// <summary>
		/// The pairing is keyed by Pelrarix camera id plus plate reader id on one side and a
		/// VideoXpert data source id on the other; all three are needed to route a plate event.
		/// </summary>
		private int _pelrarixCameraId;
		private int _pelrarixPlateReaderId;
		private string _vxDataSourceId;
		private string _vxDataSourceDisplayName;
		private string _pelrarixCameraDisplayName;

		/// <summary>
		/// The camera name on the VideoXpert side
		/// </summary>
		[DataMember]
		public string VxDataSourceDisplayName
		{
			get
			{
				return _vxDataSourceDisplayName;
			}
			set
			{
				Set(ref _vxDataSourceDisplayName, value);
			}
		}

		/// <summary>
		/// The camera name on the Pelrarix side
		/// </summary>
		[DataMember]
		public string PelrarixCameraDisplayName
		{
			get
			{
				return _pelrarixCameraDisplayName;
			}
			set
			{
				Set(ref _pelrarixCameraDisplayName, value);
			}
		}

		/// <summary>
		/// The VideoXpert Camera
		/// </summary>
		[DataMember]
		public string VxDataSourceId
		{
			get
			{
				return _vxDataSourceId;
			}
			set
			{
				Set(ref _vxDataSourceId, value);
			}
		}

		/// <summary>
		/// The Pelrarix Camera
		/// </summary>
		[DataMember]
		public int PelrarixCameraId
		{
			get
			{
				return _pelrarixCameraId;
			}
			set
			{
				Set(ref _pelrarixCameraId, value);
			}
		}

		/// <summary>
		/// The PelrarixPlateReaderId
		/// </summary>
		[DataMember]
		public int PelrarixPlateReaderId
		{
			get
			{
				return _pelrarixPlateReaderId;
			}
			set
			{
				Set(ref _pelrarixPlateReaderId, value);
			}
		}

		/// <summary>
		/// An Unique Identifier
		/// </summary>
		[DataMember]
		public string Uuid
		{
			get
			{
				return _uuid;
			}
			set
			{
				Set(ref _uuid, value);
			}
		}

		/// <summary>
		/// Every new instance gets a fresh 32-hex-digit id with no dashes, because of the "N"
		/// format; the copy and serialization constructors then overwrite it with the stored value,
		/// so an id survives save and copy.
		/// </summary>
		private string _uuid = Guid.NewGuid().ToString("N");
		#region Constructors

		/// <summary>
		/// Overloaded constructor
		/// </summary>
		public CameraMapModel()
		{
		}

		/// <summary>
		/// Copy Constructor
		/// </summary>
		/// <param name="other">Copy source</param>
		public CameraMapModel(CameraMapModel other)
		{
			PelrarixCameraId = other.PelrarixCameraId;
            PelrarixPlateReaderId = other.PelrarixPlateReaderId;
			VxDataSourceId = other.VxDataSourceId;
			PelrarixCameraDisplayName = other.PelrarixCameraDisplayName;
			VxDataSourceDisplayName = other.VxDataSourceDisplayName;
			// Copying the Uuid keeps the copy identified as the same pairing rather than a new
			// one.
			Uuid = other.Uuid;
		}

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="pelrarixCameraId">Pelrarix Camera Id</param>
		/// <param name="pelrarixPlateReaderId">Pelrarix Plate Reader Id</param>
		/// <param name="vxDataSourceId">VideoXpert Data Source Id</param>
		public CameraMapModel(int pelrarixCameraId, int pelrarixPlateReaderId, string vxDataSourceId)
		{
			PelrarixCameraId = pelrarixCameraId;
            PelrarixPlateReaderId = pelrarixPlateReaderId;
			// With reader 2 and camera 5 the default Pelrarix name is "Reader 2 - Camera 5".
			PelrarixCameraDisplayName = string.Format("Reader {0} - Camera {1}", pelrarixPlateReaderId, pelrarixCameraId);
			// Until a real name is known, the VideoXpert display name is the raw data source id.
			VxDataSourceDisplayName = vxDataSourceId;
			VxDataSourceId = vxDataSourceId;
		}

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="info">Serialized data</param>
		/// <param name="context">Streaming Context</param>
		protected CameraMapModel(
			SerializationInfo info,
			StreamingContext context)
		{
			// These keys must match the property names; renaming a property without changing its
			// key here breaks loading of stored data.
			PelrarixCameraId = info.GetInt32("PelrarixCameraId");
            PelrarixPlateReaderId = info.GetInt32("PelrarixPlateReaderId");
			VxDataSourceId = info.GetString("VxDataSourceId");
			PelrarixCameraDisplayName = info.GetString("PelrarixCameraDisplayName");
			VxDataSourceDisplayName = info.GetString("VxDataSourceDisplayName");
			Uuid = info.GetString("Uuid");
		}
		#endregion Constructors
	}
}
