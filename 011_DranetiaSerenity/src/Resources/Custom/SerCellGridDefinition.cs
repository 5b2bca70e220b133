/*
 * Holds a named grid layout with an ID, its cell definitions and an accessibility flag;
 * SerClientDataObject.NewTab reads its ID and cell count.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    using System.Collections.Generic;
    using Phoenix.Common;
    using Interfaces.Custom;

    public class SerCellGridDefinition : NotifyPropertyChangedBase, ISerCellGridDefinition
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public IList<ISerCellDefinition> Cells { get; set; }
        public bool IsAccessable { get; set; }
    }
}
