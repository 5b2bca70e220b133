// Stand-in for Prism's Prism.Regions.IRegion (Prism is not served): a named place of the screen
// that navigation fills with one view at a time.
using System.Collections.Generic;

namespace Prism.Regions
{
    public interface IRegion
    {
        string Name { get; }

        /// <summary>
        /// The view shown now; empty before the first navigation.
        /// </summary>
        IEnumerable<object> ActiveViews { get; }
    }
}
