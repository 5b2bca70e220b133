using System.Xml.Serialization;

namespace VxEventServer
{
	/// <summary>
	/// The settings read from config.xml, or from defaultConfig.xml when config.xml is missing.
	/// The Serenity REST API and its notification websocket are reached on VxCoreAddress at
	/// SerenityPort.
	/// </summary>
	[XmlRoot]
	public class VxEventServerSettings
	{
		private bool _changed;

		public string VxCoreAddress { get; set; } = string.Empty;
		public string VxUsername { get; set; } = string.Empty;
		public string VxPassword { get; set; } = string.Empty;
		public int IntegrationPort { get; set; }
		public Util.DebugLevel DebugLevel { get; set; }
		public int SerenityPort { get; set; } = 443;
		public bool SerenitySsl { get; set; } = true;

		public bool IsChanged()
		{
			return _changed;
		}

		public void SetChanged( bool changed )
		{
			_changed = changed;
		}
	}
}
