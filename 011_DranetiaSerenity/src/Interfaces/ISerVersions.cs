/*
 * A current version and a list of supported versions, both settable.
 */
using System;
using System.Collections.Generic;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerVersions:ISerResourceBase
    {
        Version CurrentVersion { get; set; }
        List<Version> SupportedVersions { get; set; }
    }
}
