/*
 * Groups an author with lists of source workspaces, source tabs and destinations; each list stays
 * null until a caller assigns it.
 */
using System.Collections.Generic;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    public class SerViewsToDestinations : ISerViewsToDestinations
    {
        public string Author { get; set; }
        public IList<ISerWorkspace> WorkspaceSourceList { get; set; }
        public IList<ISerTab> TabSourceList { get; set; }
        public IList<ISerDestination> DestinationList { get; set; }
    }
}
