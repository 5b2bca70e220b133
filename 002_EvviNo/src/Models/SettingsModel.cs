using EvviNo.Services.Pdk.Types;
using EvviNo.Types;

namespace EvviNo.Models
{
    /// <summary>
    /// This class will be serialized and stored in a file to save the settings between application sessions
    /// </summary>
    internal class SettingsModel
    {
        #region Properties

        /// <summary>
        /// Saved plugin anchor/width settings
        /// </summary>
        public PositionInfo PluginPositionInfo { get; set; }

        /// <summary>
        /// Option to show/hide the preview video
        /// </summary>
        public bool ShowPreivew { get; set; }

        /// <summary>
        /// Option to auto select the highest priority object/incident
        /// </summary>
        public bool AutoSelectHigherPriority { get; set; }

        /// <summary>
        /// The Sort Type as chosen by the user
        /// </summary>
        public SortType SortType { get; set; }

        /// <summary>
        /// The Sort Direction as chosen by the user
        /// </summary>
        public SortDirection SortDirection { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The position starts from its defaults, so a newly created settings object never has a
        /// null position. The other options start at false or the first enum value.
        /// </summary>
        public SettingsModel()
        {
            PluginPositionInfo = new PositionInfo();
        }

        #endregion Constructors
    }
}
