/*
 * Newtonsoft.Json model of one plate read. Each property is bound to a camelCase JSON key by
 * JsonProperty; a key missing from the JSON leaves its property at the CLR default. The two nested
 * enums type the Status and Direction fields. TakenOnDate is the one member worked out in code: it
 * re-parses the TakenOn text each time it is read.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace DalriMex.Services.PelrarixApiMgr.Models
{
    public class PlateModel
    {

        /// <summary>
        /// Members have no explicit values, so their integer values follow declaration order: OK is
        /// 0, Pending is 1, and so on up to SanctionPending at 7. Reordering or inserting a member
        /// changes the number of every member after it.
        /// </summary>
        public enum StatusTypes
        {
            [JsonProperty("OK")]
            OK,

            [JsonProperty("Pending")]
            Pending,

            [JsonProperty("Confirmed")]
            Confirmed,

            [JsonProperty("Cancelled")]
            Cancelled,

            [JsonProperty("Exported")]
            Exported,

            [JsonProperty("Prescribed")]
            Prescribed,

            [JsonProperty("NoAuth")]
            NoAuth,

            [JsonProperty("SanctionPending")]
            SanctionPending,

        }
        /// <summary>
        /// The same order rule applies here: Unknown is 0, GettingCloser is 1 and GettingFarther is
        /// 2. A Direction missing from the JSON therefore reads as Unknown.
        /// </summary>
        public enum Directions
        {
            [JsonProperty("unknown")]
            Unknown,

            [JsonProperty("gettingCloser")]
            GettingCloser,

            [JsonProperty("gettingFarther")]
            GettingFarther,
        }


        /// <summary>
        /// Parsed again on every read with DateTime.Parse under the current thread culture, so the
        /// same text can yield a different date on a machine with different regional settings. A
        /// null TakenOn throws ArgumentNullException, and text Parse cannot read throws
        /// FormatException. The property has no setter, so deserialization only ever fills TakenOn.
        /// </summary>
        public DateTime TakenOnDate => DateTime.Parse(TakenOn);


        [JsonProperty("cameraId")]
        public int CameraId { get; set; }

        [JsonProperty("zoneId")]
        public int ZoneId { get; set; }

        [JsonProperty("cameraName")]
        public string CameraName { get; set; }

        [JsonProperty("plateNumber")]
        public string PlateNumber { get; set; }

        [JsonProperty("originalPlateNumber")]
        public string OriginalPlateNumber { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("originalCountry")]
        public string OriginalCountry { get; set; }

        /// <summary>
        /// The raw text behind TakenOnDate, stored exactly as it arrived.
        /// </summary>
        [JsonProperty("takenOn")]
        public string TakenOn { get; set; }

        [JsonProperty("status")]
        public StatusTypes Status { get; set; }

        [JsonProperty("direction")]
        public Directions Direction { get; set; }

        [JsonProperty("speed")]
        public double Speed { get; set; }

        [JsonProperty("confidence")]
        public int Confidence { get; set; }

        /// <summary>
        /// Null, not empty, when the key is absent from the JSON, so code that loops over it must
        /// check for null first.
        /// </summary>
        [JsonProperty("envImageIds")]
        public List<int> EnvImageIds { get; set; }

        [JsonProperty("ocrImageId")]
        public int OcrImageId { get; set; }

        [JsonProperty("signaled")]
        public bool Signaled { get; set; }

        [JsonProperty("avgDigitsHeight")]
        public double AvgDigitsHeight { get; set; }

        [JsonProperty("multiplateRate")]
        public int MultiplateRate { get; set; }

        [JsonProperty("processingTimeOCR")]
        public double ProcessingTimeOCR { get; set; }

        [JsonProperty("isAlarm")]
        public bool IsAlarm { get; set; }

        [JsonProperty("kamikazeAlarm")]
        public bool KamikazeAlarm { get; set; }

        [JsonProperty("timeInZoneAlarm")]
        public bool TimeInZoneAlarm { get; set; }

        [JsonProperty("blacklistAlarm")]
        public bool BlacklistAlarm { get; set; }

        /// <summary>
        /// Like EnvImageIds, this stays null when the JSON has no such key.
        /// </summary>
        [JsonProperty("alarmListIds")]
        public List<int> AlarmListIds { get; set; }

        [JsonProperty("speedAlarm")]
        public bool SpeedAlarm { get; set; }

        [JsonProperty("prowlingAlarm")]
        public bool ProwlingAlarm { get; set; }

        [JsonProperty("adrAlarm")]
        public bool AdrAlarm { get; set; }

        [JsonProperty("vehicleMaker")]
        public string VehicleMaker { get; set; }

        [JsonProperty("vehicleModel")]
        public string VehicleModel { get; set; }

        [JsonProperty("vehicleColor")]
        public string VehicleColor { get; set; }

        [JsonProperty("crosstime")]
        public double Crosstime { get; set; }

        [JsonProperty("hasExit")]
        public bool HasExit { get; set; }

        [JsonProperty("signalId")]
        public string SignalId { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("vehicleClass")]
        public string VehicleClass { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("id")]
        public int Id { get; set; }
    }
}
