using System.Collections.Generic;

namespace BribeRa
{
    /// <summary>
    /// Holds the string keys shared between views and services, so each key must match on both the
    /// sending and receiving side of a navigation.
    /// </summary>
    internal class Const
    {
        /// <summary>
        /// Parameter keys that can be passed via NavigationParameters
        /// from one view to another.
        /// </summary>
        #region Nav parameter keys
        public const string ParamKeyApuAdded = "apu_added";
        /// <summary>
        /// Carries a List of ApuModel holding only the discovered units the operator checked for
        /// adding.
        /// </summary>
        public const string ParamKeyApusDiscovered = "apus_discovered";
        public const string ParamKeyApuEdited = "apu_edited";
        public const string ParamKeySelectedApu = "selected_apu";

        #endregion Nav parameter keys

        /// <summary>
        /// Region keys used for constant regions used within the view.
        /// </summary>
        #region Region
        public const string RegionBodyName = "BodyRegion";
        #endregion Region

        /// <summary>
        /// GalneVel is not explained here; the strings below must stay byte-for-byte identical to
        /// the types the video system expects.
        /// </summary>
        public const string Hyperzone = "hyperzone";

        /*
         * List of GalneVel situation types
         */
        public const string SituationTypeIntrusion = "external/fiber_sensys/intrusion";
        public const string SituationTypeConnectionLost = "external/fiber_sensys/connection_lost";
        public const string SituationTypeConnectionRestored = "external/fiber_sensys/connection_restored";
        public const string SituationTypeTamperOn = "external/fiber_sensys/tamper_on";
        public const string SituationTypeTamperOff = "external/fiber_sensys/tamper_off";
        public const string SituationTypeFaultOn = "external/fiber_sensys/fault_on";
        public const string SituationTypeFaultOff = "external/fiber_sensys/fault_off";

        /// <summary>
        /// Collects every situation type above; a new type added as a constant also has to be added
        /// here.
        /// </summary>
        public static readonly List<string> GalneVelSituationTypes = new List<string>
        {
            SituationTypeIntrusion,
            SituationTypeConnectionLost,
            SituationTypeConnectionRestored,
            SituationTypeTamperOn,
            SituationTypeTamperOff,
            SituationTypeFaultOn,
            SituationTypeFaultOff
        };
    }

}
