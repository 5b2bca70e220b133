// Stand-in for Prism's record of navigation targets (Prism is not served): navigation name -> view
// type and view model type, for every container of the process, as the names are class names.
using System;
using System.Collections.Concurrent;

namespace Prism.Regions
{
    internal static class NavigationRegistrations
    {
        private static readonly ConcurrentDictionary<string, Tuple<Type, Type>> Targets = new ConcurrentDictionary<string, Tuple<Type, Type>>();

        public static void Add(string name, Type viewType, Type viewModelType)
        {
            Targets[name] = Tuple.Create(viewType, viewModelType);
        }

        /// <summary>
        /// False for a name that was never registered.
        /// </summary>
        public static bool TryGet(string name, out Type viewType, out Type viewModelType)
        {
            var found = Targets.TryGetValue(name, out var target);
            viewType = target?.Item1;
            viewModelType = target?.Item2;
            return found;
        }
    }
}
