using System.Collections.Generic;

namespace BribeRa.Models
{
    /// <summary>
    /// What the settings file holds: the video system's connection and the APUs.
    /// </summary>
    public class SettingsModel
    {
        public string VideoXpertHost { get; set; }

        public ushort VideoXpertPort { get; set; } = 443;

        public string VideoXpertUser { get; set; }

        public string VideoXpertPassword { get; set; }

        public bool VideoXpertUseSsl { get; set; } = true;

        public List<ApuModel> ApuList { get; set; } = new List<ApuModel>();
    }
}
