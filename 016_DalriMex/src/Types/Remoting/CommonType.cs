namespace DalriMex.Types.Remoting
{
	using DalriMex.Models;
	using System;
	using System.ServiceModel;

	/// <summary>
	/// Parent public interface for the Remote services between processes
	/// </summary>
	public interface IParentServices
	{
		/// <summary>
		/// Get and Set the ChildService so that this app can invoking methods in the other
		/// </summary>
		IChildServices ChildServices { get; set; }

		/// <summary>
		/// Method to load the latest drilldown findings
		/// </summary>
		/// <param name="uuid">Device uuid</param>
		/// <param name="time">Stream time in question</param>
		void LoadCamera(string uuid, System.DateTime time);
	}

	/// <summary>
	/// Child public interface for the Remote services between processes
	/// </summary>
	public interface IChildServices
	{
		/// <summary>
		/// Method to open a browser with the VideoXpert UI loaded and to be logged in
		/// </summary>
		/// <param name="url">URL to load</param>
		/// <param name="user">User name of the account to login as</param>
		/// <param name="password">Password of the account to login as</param>
		/// <param name="autoLogin">Whether or not to auto login</param>
		void LoadWebPage(string url, string user, string password, bool autoLogin);
	}
}
