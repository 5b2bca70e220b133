namespace DalriMex.Models
{
	using System.ServiceModel;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using Dranetia.Phoenix.Common.ViewModel;
	using static Const;

	/// <summary>
	/// An object to store Pelrarix event state in
	/// </summary>
	public class PelrarixEventModel : SeObservableObject
	{
		private bool _isEnabled;
		private string _name;
		/// <summary>
		/// The collection starts empty, so EventProperties is never null unless a caller assigns
		/// null.
		/// </summary>
		private ObservableCollection<EventPropertyTypes> _eventProperties = new ObservableCollection<EventPropertyTypes>();
		private string _eventCount;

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
		/// Event Name
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				Set(ref _name, value);
			}
		}

		/// <summary>
		/// All the connected event properties
		/// </summary>
		public ObservableCollection<EventPropertyTypes> EventProperties
		{
			get
			{
				return _eventProperties;
			}
			set
			{
				Set(ref _eventProperties, value);
			}
		}

		/// <summary>
		/// The total count of event properties
		/// </summary>
		public string EventCount
		{
			get
			{
				return _eventCount;
			}
			set
			{
				Set(ref _eventCount, value);
			}
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Event Name</param>
		/// <param name="isEnabled">Is the event enabled </param>
		/// <param name="properties">Event properties </param>
		public PelrarixEventModel(string name, bool isEnabled, List<EventPropertyTypes> properties)
		{			
			Name = name;
			IsEnabled = isEnabled;

			// A null properties list throws here.
			foreach (EventPropertyTypes eventProperty in properties)
			{
				EventProperties.Add(eventProperty);
			}

			// Connection loss/restored and capacity alarm show "N/A" rather than a count. Any
			// other event with three properties shows "3". The count is taken once, so later edits
			// to EventProperties do not update it.
			EventCount = (Name == DalriMex.Const.ConnectionLossRestored || Name == DalriMex.Const.CapacityAlarm) ? "N/A" : EventProperties.Count.ToString();
		}
	}
}
