namespace Dranetia.Serenity.Utils
{
    /// <summary>
    /// Central location for Serenity information.
    /// Literally storing this core information in SerenityApplicationSettings is a good place since it's imported all over the place.
    /// </summary>
    public static class SerenityApplicationSettings
    {
        /// <summary>
        /// Determines whether we should show the user the data source configuration screens.
        /// </summary>
        public static bool CommissionedDataSourcesOnly { get; private set; }

        /// <summary>
        /// Determines whether we should show the user the data storage configuration screens.
        /// </summary>
        public static bool CommissionedDataStoragesOnly { get; private set; }

        /// <summary>
        /// Determines whether the deprecated PTZ client should be used.
        /// </summary>
        public static bool UseDeprecatedPtzClient { get; private set; }

        /// <summary>
        /// Values stay false until this is called; later calls overwrite them for the whole
        /// process.
        /// </summary>
        public static void Initialize(bool commissionedDataSourcesOnly, bool commissionedDataStoragesOnly, bool useDeprecatedPtzClient)
        {
            CommissionedDataSourcesOnly = commissionedDataSourcesOnly;
            CommissionedDataStoragesOnly = commissionedDataStoragesOnly;
            UseDeprecatedPtzClient = useDeprecatedPtzClient;
        }
    }
}
