using Dranetia.Phoenix.Common.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Dranetia.Phoenix.Common.Extensions
{
    public static class MonitorPositionModelsExtensions
    {
        /// <summary>
        /// Find the closest <see cref="MonitorPositionModel"/> to a <see cref="Point"/>.
        /// </summary>
        /// <param name="monitorPositionModels">The <see cref="IEnumerable{T}"/> of <see cref="MonitorPositionModel"/>
        /// objects to search for a matching center.</param>
        /// <param name="point">A <see cref="Point"/> to compare against the <paramref name="monitorPositionModels"/>.</param>
        /// <returns>A <see cref="MonitorPositionModel"/> within a <see cref="MonitorModel"/>
        /// with a center closest to <paramref name="point"/>.</returns>
        public static MonitorPositionModel FindClosestMonitorCenter(this IEnumerable<MonitorPositionModel> monitorPositionModels, Point point)
        {
            MonitorPositionModel closestMonitorPosition = null;
            // The origin point (0,0) counts as no point here as well. An empty collection yields
            // null.
            if (monitorPositionModels == null || point == default(Point))
                return closestMonitorPosition;

            // When distances are equal, OrderBy is stable, so the earlier monitor position wins.
            closestMonitorPosition = monitorPositionModels.OrderBy(mp => point.SquaredDistanceTo(mp.FindCenter())).FirstOrDefault();

            return closestMonitorPosition;
        }
    }
}
