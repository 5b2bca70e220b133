/*
 * Checks against a connected system: whether the collab tab permission applies, and how far the
 * workstation clock is from the server clock.
 */
using Dranetia.Phoenix.Common.Logging;
using Dranetia.Serenity.Interfaces;
using System;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Utils
{
    public static class SerSystemExtensions
    {
        public async static Task<bool> HasCollabTabPermission(this ISerSystemInternal serSystem)
        {
            if (null == serSystem)
            {   return false;                }

            bool hasEventManagerPermission = await serSystem.EventManager.HasAddClientEventPermission();
            bool canManageViews = serSystem.HasManageViewsPermission;

            // Both the event-manager permission and the manage-views permission are required; a
            // null system gives false.
            return (hasEventManagerPermission && canManageViews);
        }

        /// <summary>
        /// A three-second limit kept as a static field rather than a constant, so it can be
        /// reassigned at run time.
        /// </summary>
        public static TimeSpan MAX_TIME_DIFFERENCE = TimeSpan.FromSeconds(3);

        public async static Task<TimeSpan?> GetServerTimeDifferenceFromWorkstationTime(this ISerSystem serSystem)
        {
            try
            {   // we would rather overshoot the time than undershoot it
                DateTimeOffset workstationTime1 = DateTimeOffset.UtcNow;
                var serverTime = await serSystem.GetServerTimeAsync();
                DateTimeOffset workstationTime2 = DateTimeOffset.UtcNow;

                if (serverTime.HasValue)
                {
                    DateTimeOffset serverTimeNonNullable = serverTime.Value;
                    TimeSpan timeDiff1 = workstationTime1 - serverTimeNonNullable;
                    TimeSpan timeDiff2 = workstationTime2 - serverTimeNonNullable;
                    Log.Info("Time sync check: Workstation="+ workstationTime1.ToString("yyyy-MM-dd hh:mm:ss.fff")+", Server="+ serverTimeNonNullable.ToString("yyyy-MM-dd hh:mm:ss.fff")+
                                                 "Workstation="+ workstationTime2.ToString("yyyy-MM-dd hh:mm:ss.fff")+", ");

                    // The server reading falls between the two workstation readings, so the
                    // smaller absolute gap is returned: before 10:00:00.0, after 10:00:00.4 and
                    // server 10:00:02.0 give 2.0 s and 1.6 s, hence 1.6 s. The sign is lost, so
                    // the result tells how far apart the clocks are, not which one is ahead.
                    return (timeDiff1.Duration() <= timeDiff2.Duration()) ? timeDiff1.Duration() : timeDiff2.Duration();                    
                }
            }
            catch (Exception ex)
            {   Log.DebugException(ex);                }

            // A null server time, or any exception (logged at debug level), gives null.
            return null;
        }
    }


}
