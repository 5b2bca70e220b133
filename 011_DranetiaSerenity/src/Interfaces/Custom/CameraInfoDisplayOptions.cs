namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Options available for camera information display (cell information, inspection panel/source tile, etc).
    /// </summary>
    /// <seealso cref="Dranetia.Serenity.Interfaces.Custom.ISerUserPreferences.CameraInfoDisplay"/>
    public enum CameraInfoDisplayOptions
    {
        /// <summary>
        /// Display only camera name.
        /// </summary>
        Name,

        /// <summary>
        /// Display only camera number.
        /// </summary>
        Number,

        /// <summary>
        /// Display camera name / camera number.
        /// </summary>
        NameSlashNumber,

        /// <summary>
        /// Display camera number / camera name.
        /// </summary>
        NumberSlashName
    }
}
