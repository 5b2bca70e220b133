/*
 * Maps a day between the short lowercase codes used in JSON and System.DayOfWeek. Constructors
 * accept a code, another instance or a DayOfWeek, and GetDayOfWeek and the explicit cast convert
 * back. Every conversion back lands on a defined day: anything unmatched, including null, becomes
 * Sunday.
 */
using System;
using Newtonsoft.Json;
using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Resources
{
    public class SerDayOfWeek : ISerDayOfWeek
    {
        public string Day { get; set; }

        /// <summary>
        /// Codes are matched exactly and case-sensitively by GetDayOfWeek, so "Mon" is not read as
        /// Monday.
        /// </summary>
        public const string Monday = "mon";

        public const string Tuesday = "tue";

        public const string Wednesday = "wed";

        public const string Thursday = "thu";

        public const string Friday = "fri";

        public const string Saturday = "sat";

        public const string Sunday = "sun";

        public SerDayOfWeek()
        { }

        public SerDayOfWeek(string day)
        {
            this.Day = day;
        }

        public SerDayOfWeek(SerDayOfWeek other)
        {
            // A null source leaves Day null, which reads as Sunday.
            if (other == null)
            {
                return; 
            }

            this.Day = other.Day;
        }

        public SerDayOfWeek(DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Monday: this.Day = Monday;
                    break;
                case DayOfWeek.Tuesday: this.Day = Tuesday;
                    break;
                case DayOfWeek.Wednesday: this.Day = Wednesday;
                    break;
                case DayOfWeek.Thursday: this.Day = Thursday;
                    break;
                case DayOfWeek.Friday: this.Day = Friday;
                    break;
                case DayOfWeek.Saturday: this.Day = Saturday;
                    break;
                // Covers Sunday and any value outside the enum's named members; for example
                // (DayOfWeek)9 becomes "sun".
                default: 
                    this.Day = Sunday;
                    break;
            }
        }

        public static DayOfWeek GetDayOfWeek(string serDayStr)
        {
            switch (serDayStr)
            {
                case Monday: return DayOfWeek.Monday;
                case Tuesday: return DayOfWeek.Tuesday;
                case Wednesday: return DayOfWeek.Wednesday;
                case Thursday: return DayOfWeek.Thursday;
                case Friday: return DayOfWeek.Friday;
                case Saturday: return DayOfWeek.Saturday;
                // Catches null, empty and unknown codes; for example "Mon" or "xyz" both return
                // Sunday.
                default: return DayOfWeek.Sunday;
            }
        }

        public DayOfWeek GetDayOfWeek()
        {
            return GetDayOfWeek(this.Day);
        }

        public static explicit operator DayOfWeek(SerDayOfWeek dayOfWeek)
        {
            // A null instance casts to Sunday instead of throwing.
            return dayOfWeek?.GetDayOfWeek() ?? DayOfWeek.Sunday;
        }

        public override string ToString()
        {
            // Keeps ToString non-null when Day is unset.
            return Day ?? "";
        }
    }
}
