namespace DalriMex.Models
{
	using System.ServiceModel;
	using Dranetia.Phoenix.Common.ViewModel;
	using static Const;

	/// <summary>
	/// An object to store Pelrarix event property state in
	/// </summary>
	public class PropertyModel : SeObservableObject
	{
		/// <summary>
		/// Setting either field through Set lets bound views see the change.
		/// </summary>
		private EventPropertyTypes _key;
		private bool _isEnabled;

		/// <summary>
		/// Property Key
		/// </summary>
		public EventPropertyTypes Key
		{
			get
			{
				return _key;
			}
			set
			{
				Set(ref _key, value);
			}
		}

		/// <summary>
		/// Is the Property enabled
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				return _isEnabled;
			}
			set
			{
				Set(ref _isEnabled, value);
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="key">Property key</param>
		/// <param name="isEnabled">Is the property enabled</param>
		public PropertyModel(EventPropertyTypes key, bool isEnabled)
		{
			Key = key;
			// Key and IsEnabled are both set through their setters, so change notification fires
			// during construction as well.
			IsEnabled = isEnabled;
		}
	}
}
