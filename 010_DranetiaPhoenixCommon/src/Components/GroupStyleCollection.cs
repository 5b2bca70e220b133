/*
 * Non-generic, default-constructible collection type that holds GroupStyle items.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class GroupStyleCollection : Collection<GroupStyle>
    {
        public GroupStyleCollection()
        {
            
        }
    }
}
