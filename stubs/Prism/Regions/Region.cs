// Stand-in for Prism's region (Prism is not served): the views a named region holds, one of them
// shown at a time. A ContentControl named as the region in XAML shows the active view.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Regions
{
    internal class Region : IRegion
    {
        private readonly List<object> _views = new List<object>();

        public Region(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public object ActiveView { get; private set; }

        public IEnumerable<object> ActiveViews => ActiveView == null ? Enumerable.Empty<object>() : new[] { ActiveView };

        /// <summary>
        /// Every view navigation has built for this region, kept for reuse.
        /// </summary>
        public IEnumerable<object> Views => _views;

        public event Action<object> ActiveViewChanged;

        public void Activate(object view)
        {
            if (!_views.Contains(view))
            {
                _views.Add(view);
            }

            ActiveView = view;
            ActiveViewChanged?.Invoke(view);
        }
    }
}
