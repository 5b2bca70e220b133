namespace DalriMex.Models
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Runtime.Serialization;

	/// <summary>
	/// An object to keep CameraMapModel objects in
	/// </summary>
	[Serializable]
	[DataContract]
	[SettingsSerializeAs(SettingsSerializeAs.Xml)]
	public class CameraMapModelCollection
	{
		/// <summary>
		/// Camera Maps
		/// </summary>
		[DataMember]
		public List<CameraMapModel> CameraMaps { get; set; }

		/// <summary>
		/// Constructor
		/// </summary>
		public CameraMapModelCollection()
		{
			// The list is created up front so that a new collection is empty, never null.
			CameraMaps = new List<CameraMapModel>();
		}

		/// <summary>
		/// Overloaded Constructor
		/// </summary>
		/// <param name="info">Serialized data</param>
		/// <param name="context">Streaming Context</param>
		public CameraMapModelCollection(
			SerializationInfo info,
			StreamingContext context)
		{
			// A missing "CameraMaps" entry makes GetValue throw, so stored data must always carry
			// this key.
			CameraMaps = (List<CameraMapModel>)info.GetValue("CameraMaps", typeof(List<CameraMapModel>));
		}
	}
}
