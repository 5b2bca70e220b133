using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Dranetia.Serenity.Interfaces.Custom;

namespace Dranetia.Serenity.Resources.Custom
{
    /// <summary>
    /// Lets Json.NET build the concrete filter when deserializing the interface type.
    /// </summary>
    public class SerAddNewTabListFilterConverter : CustomCreationConverter<ISerAddNewTabListFilter>
    {
        public override ISerAddNewTabListFilter Create(Type objectType)
        {
            return new SerAddNewTabListFilter();
        }
    }

    /// <summary>
    /// Filter holding only the search text for the add-new-tab list.
    /// </summary>
    public class SerAddNewTabListFilter : ISerAddNewTabListFilter, ICloneable
    {
        public string FilterText { get; set; }

        #region ICloneable
        /// <summary>
        /// Performs a basic value-type clone (a shallow clone).
        /// </summary>
        /// <returns>Returns a clone of the original type</returns>
        public object Clone()
        {
            return new SerAddNewTabListFilter() { FilterText = this.FilterText };
        }
        #endregion
    }

    /// <summary>
    /// Filter used by Tab List view model do determine what items (and what 
    /// parts) should be visible.
    /// </summary>
    public class SerTabListFilterConverter : CustomCreationConverter<ISerTabListFilter>
    {
        public override ISerTabListFilter Create(Type objectType)
        {
            return new SerTabListFilter();
        }
    }

    /// <summary>
    /// Filter used by Tab List view model do determine what items (and what 
    /// parts) should be visible.
    /// </summary>
    public class SerTabListFilter : ISerTabListFilter, ICloneable
    {
        /// <summary>
        /// Kept as a plain int, so any value round-trips without checks against an enum.
        /// </summary>
        public int CategoryType { get; set; }

        public int TabMode { get; set; }

        public string FilterText { get; set; }

        #region ICloneable
        /// <summary>
        /// Performs a basic value-type clone (a shallow clone).
        /// </summary>
        /// <returns>Returns a clone of the original type</returns>
        public object Clone()
        {
            // Every field is a string or an int, so this shallow copy fully separates the clone.
            return new SerTabListFilter() { FilterText = this.FilterText, CategoryType = this.CategoryType, TabMode = this.TabMode };
        }
        #endregion
    }

    /// <summary>
    /// Lets Json.NET build the concrete workspace filter for the interface.
    /// </summary>
    public class SerWorkspaceListFilterConverter : CustomCreationConverter<ISerWorkspaceListFilter>
    {
        public override ISerWorkspaceListFilter Create(Type objectType)
        {
            return new SerWorkspaceListFilter();
        }
    }

    /// <summary>
    /// Filter used by Workspace view model do determine what items (and what 
    /// parts) should be visible.
    /// </summary>
    public class SerWorkspaceListFilter : ISerWorkspaceListFilter, ICloneable
    {
        public int CategoryType { get; set; }

        public string FilterText { get; set; }

        #region ICloneable
        /// <summary>
        /// Performs a basic value-type clone (a shallow clone).
        /// </summary>
        /// <returns>Returns a clone of the original type</returns>
        public object Clone()
        {
            // Copies both fields; the clone shares no state it could change with the source.
            return new SerWorkspaceListFilter() { FilterText = this.FilterText, CategoryType = this.CategoryType };
        }
        #endregion
    }
}
