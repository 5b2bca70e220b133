/*
 * Time settings: the current time, a time zone string, a server source enum, and a settable list
 * of external time servers.
 */
using System.Collections.Generic;
using System;
using Dranetia.Serenity.Enums;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerConfigTime : IModifiableResource
    {
        List<string> ExternalTimeServers { get; set; }

        DateTime Time { get; set; }

        TimeServerSource ServerSource { get; set; }

        string TimeZone { get; set; }
    }
}
