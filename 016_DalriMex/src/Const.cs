/*
 * Shared constants for the Pelrarix integration: message property keys and situation type
 * identifiers with their display names. A list gathers the twelve situation types. Two
 * data-contract enums cover log levels and the readable event property names. Situation
 * identifiers and display names sit side by side, but nothing here maps one to the other.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace DalriMex
{
    public static class Const
    {
        public const string VxSdkKey = "YOUR_VXSDK_KEY";

        // stream / event properties
        public const string EventIdKey = "EventId";
        public const string SeverityKey = "Severity";
        public const string NameKey = "Name";

        // event situation types
        public const string SituationTypeDetected = "external/pelrarix/plate_detected";
        /// <summary>
        /// Every situation type shares the "external/pelrarix/" prefix so the alarm categories group
        /// together.
        /// </summary>
        public const string SituationTypeBlacklist = "external/pelrarix/blacklist_alarm";
        /// <summary>
        /// A new alarm type must be added both as a constant here and to PelrarixSituationTypes
        /// below, because that list is written out by hand.
        /// </summary>
        public const string SituationTypeKamikazeAlarm = "external/pelrarix/kamikaze_alarm";
        public const string SituationTypeSpeedAlarm = "external/pelrarix/speed_alarm";
        public const string SituationTypeProwlingAlarm = "external/pelrarix/prowling_alarm";
        public const string SituationTypeTimeInZoneAlarm = "external/pelrarix/time_in_zone_alarm";
        public const string SituationTypeAdrAlarm = "external/pelrarix/adr_alarm";
        public const string SituationTypeCapacityAlarm = "external/pelrarix/capacity_alarm";
        public const string SituationTypeAuthorized = "external/pelrarix/authorized_plate_read";
        public const string SituationTypeNotAuthorized = "external/pelrarix/not_authorized_plate_read";
        /// <summary>
        /// These last two types describe the link to the Pelrarix server itself rather than a plate
        /// read or an alarm.
        /// </summary>
        public const string SituationTypeLost = "external/pelrarix/connection_lost";
        public const string SituationTypeRestored = "external/pelrarix/connection_restored";

        /// <summary>
        /// The display names are static fields rather than constants, so they are read at run time
        /// and can be reassigned.
        /// </summary>
        public static string AuthorizedPlateRead = "Authorized Plate Read";
        public static string NotAuthorizedPlateRead = "Not Authorized Plate Read";
        public static string BlacklistAlarm = "Blacklist Alarm";
        public static string KamikazeAlarm = "Kamikaze Alarm";
        public static string SpeedAlarm = "Speed Alarm";
        public static string ProwlingAlarm = "Prowling Alarm";
        public static string TimeInZoneAlarm = "Time In Zone Alarm";
        public static string AdrAlarm = "ADR (Dangerous Goods) Alarm";
        public static string CapacityAlarm = "Capacity Alarm";
        public static string PlateDetected = "Plate Detected";
        /// <summary>
        /// This one display name covers both connection situations, while the next two name each
        /// situation separately.
        /// </summary>
        public static string ConnectionLossRestored = "Pelrarix Connection Loss/Restored";
        public static string PelrarixConnectionLoss = "Pelrarix Server Connection Lost";
        public static string PelrarixConnectionRestored = "Pelrarix Server Connection Restored";
        public static string PelrarixGeneratorDeviceId = "Pelrarix Middleware";

        /// <summary>
        /// The list holds the twelve situation type constants above, in declaration order. A
        /// membership test against it matches only these values, so a type left off the list would
        /// not be recognised.
        /// </summary>
        public static readonly List<string> PelrarixSituationTypes = new List<string>
        {
            SituationTypeDetected,
            SituationTypeBlacklist,
            SituationTypeKamikazeAlarm,
            SituationTypeSpeedAlarm,
            SituationTypeProwlingAlarm,
            SituationTypeTimeInZoneAlarm,
            SituationTypeAdrAlarm,
            SituationTypeCapacityAlarm,
            SituationTypeAuthorized,
            SituationTypeNotAuthorized,
            SituationTypeLost,
            SituationTypeRestored
        };

        /// <summary>
        /// DataContract and EnumMember let DataContractSerializer write each level by its member
        /// name. Members run from least to most severe with None last, so a numeric comparison puts
        /// None above Fatal.
        /// </summary>
        [DataContract, System.Serializable]
        public enum LogLevels
        {
            [EnumMember]
            Trace,
            [EnumMember]
            Debug,
            [EnumMember]
            Info,
            [EnumMember]
            Warning,
            [EnumMember]
            Error,
            [EnumMember]
            Fatal,
            [EnumMember]
            None
        }

        /// <summary>
        /// Each member's Description gives a spaced label, for example VehicleSpeed reads as
        /// Vehicle Speed. EnumMember keeps the plain member name as the serialized value.
        /// </summary>
        [DataContract, System.Serializable]
        public enum EventPropertyTypes
        {
            [EnumMember,Description("Average Digits Height")]
            AverageDigitsHeight,
            [EnumMember,Description("Confidence")]
            Confidence,
            [EnumMember,Description("Direction")]
            Direction,
            [EnumMember,Description("Id")]
            Id,
            [EnumMember,Description("Multiplate Rate")]
            MultiplateRate,
            [EnumMember,Description("Plate Character Count")]
            PlateCharacterCount,
            [EnumMember,Description("Plate Country")]
            PlateCountry,
            [EnumMember,Description("Plate Number")]
            PlateNumber,
            [EnumMember,Description("Processing Time OCR")]
            ProcessingTimeOCR,
            [EnumMember,Description("Region")]
            Region,
            [EnumMember,Description("Signaled")]
            Signaled,
            [EnumMember,Description("Taken On")]
            TakenOn,
            [EnumMember,Description("Vehicle Class")]
            VehicleClass,
            [EnumMember,Description("Vehicle Color")]
            VehicleColor,
            [EnumMember,Description("Vehicle Maker")]
            VehicleMaker,
            [EnumMember,Description("Vehicle Model")]
            VehicleModel,
            [EnumMember,Description("Vehicle Speed")]
            VehicleSpeed
        }
    }
}
