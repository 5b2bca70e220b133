/*
 * Describes a window's position, size, z-order, state, dock position and tabs, with equality based
 * only on Id and a Clone that copies the tab list too. The two converters let Json.NET create
 * SerWindow and SerTab where JSON data is typed as ISerWindow or ISerTab.
 */
namespace Dranetia.Serenity.Resources.Custom
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Phoenix.Common.Constants;
    using Dranetia.Phoenix.DataTypes.Enum;
    using Interfaces.Custom;
    using Newtonsoft.Json.Converters;

    public class SerWindow : SerResourceBase, ISerWindow, ICloneable, IEquatable<ISerWindow>
    {
        public Guid Id { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public double Top { get; set; }
        public double Left { get; set; }
        public double ZIndex { get; set; }
        public WindowState WindowState { get; set; }
        public WindowType WindowType { get; set; }
        public PrimeDockPosition DockPosition { get; set; }
        public int SelectedTabIndex { get; set; }
        public bool IsFullScreenTabMode { get; set; }

        /// <summary>
        /// Json.NET serializes public fields by default; NonSerialized keeps this field out, so the
        /// tabs are written only once, through Tabs.
        /// </summary>
        [NonSerialized]
        public IList<ISerTab> _tabs;

        public IList<ISerTab> Tabs
        {
            get
            {
                // The list is created lazily, so reading Tabs never yields null, even after null
                // was assigned.
                return _tabs ?? (_tabs = new List<ISerTab>());
            }

            set
            {
                _tabs = value;
            }
        }

        /// <summary>
        /// Hashing and equality use only Id, so two windows with the same Id but different sizes,
        /// states or tabs count as equal and collide as keys in sets or dictionaries.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public override bool Equals(object other)
        {
            return Equals(other as ISerWindow);
        }

        public bool Equals(ISerWindow other)
        {
            if (other == null)
            {
                return false;
            }

            return Id.Equals(other.Id);
        }

        public object Clone()
        {
            return new SerWindow
            {
                Id = Id,
                Left = Left,
                Top = Top,
                Type = Type,
                Width = Width,
                Height = Height,
                WindowState = WindowState,
                WindowType = WindowType,
                DockPosition = DockPosition,
                ZIndex = ZIndex,
                SelectedTabIndex = SelectedTabIndex,
                IsFullScreenTabMode = IsFullScreenTabMode,
                Tabs = Tabs.Select(tab => (ISerTab)tab.Clone()).ToList()
            };
        }
    }

    /// <summary>
    /// CustomCreationConverter only supplies the empty instance, and Json.NET then fills in its
    /// properties from the JSON.
    /// </summary>
    class SerWindowConverter : CustomCreationConverter<ISerWindow>
    {
        public override ISerWindow Create(Type objectType)
        {
            return new SerWindow();
        }
    }

    class SerTabConverter : CustomCreationConverter<ISerTab>
    {
        public override ISerTab Create(Type objectType)
        {
            return new SerTab();
        }
    }
}
