/*
 * Lets an ItemsControl's group styles be assigned through an attached property: whenever the value
 * changes, the control's own GroupStyle list is cleared and refilled from the new collection.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Dranetia.Phoenix.Common.Components
{
    public class GroupStyleHelper
    {
        public static readonly DependencyProperty GroupStyleProperty =
            DependencyProperty.RegisterAttached("GroupStyle", typeof(ICollection<GroupStyle>),
                typeof(GroupStyleHelper), new PropertyMetadata(null, OnGroupStyleChanged));

        public static ICollection<GroupStyle> GetGroupStyle(ItemsControl obj)
        {
            return (ICollection<GroupStyle>)obj.GetValue(GroupStyleProperty);
        }
        public static void SetGroupStyle(ItemsControl obj, ICollection<GroupStyle> value)
        {
            obj.SetValue(GroupStyleProperty, value);
        }

        private static void OnGroupStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // On anything other than an ItemsControl, the value is stored but has no effect.
            if (!(d is ItemsControl itemsControl))
            {
                return;
            }
            
            RefreshGroupStyle(itemsControl, GetGroupStyle(itemsControl));
        }
        
        /// <summary>
        /// Clearing first means a null value leaves the control with no group styles, and nothing
        /// from an earlier value remains.
        /// </summary>
        private static void RefreshGroupStyle(ItemsControl itemsControl, IEnumerable<GroupStyle> groupStyles)
        {
            itemsControl.GroupStyle.Clear();
            if (groupStyles == null)
            {
                return;
            }
            foreach (var groupStyle in groupStyles)
            {
                itemsControl.GroupStyle.Add(groupStyle);
            }
        }
    }
}
