using System.Collections.Generic;
using System.Xml.Serialization;

namespace VxEventServer
{
	/// <summary>
	/// A numbered list of monitor and camera actions that a trigger names with "script|N".
	/// </summary>
	public class Script
	{
		public int Number { get; set; }

		[XmlArrayItem( "Action" )]
		public List<ScriptAction> Actions { get; set; } = new List<ScriptAction>();
	}

	/// <summary>
	/// Name is setlayout, displaycamera, disconnectcamera, gotopreset or runpattern; the other
	/// fields are read as that action needs them.
	/// </summary>
	public class ScriptAction
	{
		public string Name { get; set; }
		public string Monitor { get; set; }
		public string Layout { get; set; }
		public string Cell { get; set; }
		public string Camera { get; set; }
		public string PreviousSeconds { get; set; }
		public string Preset { get; set; }
		public string Pattern { get; set; }
	}
}
