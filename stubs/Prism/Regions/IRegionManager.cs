// Stand-in for Prism's Prism.Regions.IRegionManager (Prism is not served).
using System.Collections.Generic;

namespace Prism.Regions
{
    public interface IRegionManager
    {
        IEnumerable<IRegion> Regions { get; }

        /// <summary>
        /// Shows the view registered under the name source in the named region.
        /// </summary>
        void RequestNavigate(string regionName, string source);

        void RequestNavigate(string regionName, string source, NavigationParameters navigationParameters);
    }
}
