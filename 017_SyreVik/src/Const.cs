namespace SyreVik
{
    /// <summary>
    /// Constants used strictly for SyreVik project
    /// </summary>
    internal static class Const
    {
        /// <summary>
        /// Tooltip texts for the camera map buttons; the Unable variants say which connection,
        /// Pelrarix or VideoXpert, is missing.
        /// </summary>
        public static string AddNewCameraMapText = "Add a new camera map.";
        public static string UnableAddNewCameraMapPelrarixText = "Unable to add a new camera map. Must be connected to one or more Pelrarix servers.";
        public static string UnableAddNewCameraMapVxText = "Unable to add a new camera map. Must be connected to a VideoXpert system.";
        
        /// <summary>
        /// Same split for editing: one text when allowed, one per missing connection.
        /// </summary>
        public static string EditCameraMapText = "Edit the selected camera map.";
        public static string UnableEditCameraMapPelrarixText = "Unable to edit camera maps. Must be connected to one or more Pelrarix servers.";
        public static string UnableEditCameraMapVxText = "Unable to edit camera maps. Must be connected to a VideoXpert system.";
    }
}
