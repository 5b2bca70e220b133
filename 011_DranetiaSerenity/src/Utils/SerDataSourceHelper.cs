/*
 * Exposes a process-wide, nullable callback giving a data source's boolean alarm status.
 */
#nullable enable
using System;

using Dranetia.Serenity.Interfaces;

namespace Dranetia.Serenity.Utils
{
    public static class SerDataSourceHelper
    {
        public static Func<ISerDataSource, bool>?
            CheckAlarmStatusCallback;
    }
}
