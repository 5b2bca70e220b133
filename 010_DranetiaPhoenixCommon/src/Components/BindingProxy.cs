using System.Windows;

namespace Dranetia.Phoenix.Common.Components
{
    /// <summary>
    /// Provides bindings support through DataTemplates
    /// </summary>
    /// <remarks>
    /// https://stackoverflow.com/questions/7689614/wpf-data-binding-into-a-data-template
    /// https://msdn.microsoft.com/library/ms752914.aspx#non_
    /// </remarks>
    /// <example>
    /// Usage:
    /// <code language="XML">
    /// <![CDATA[
    ///   <Page.Resources>
    ///     <local:BindingProxy x:Key="proxy" Data="{Binding}"/>
    ///   </Page.Resources>
    /// ]]>
    /// </code>
    ///
    /// In any child DataTemplate:
    /// <code language="XML">
    /// <![CDATA[
    ///     <CheckBox IsChecked="{Binding Data.IsSelected, Mode=TwoWay, Source={StaticResource proxy}}"
    ///               Tag="{Binding DataContext, Source={RelativeSource AncestorType={x:Type Grid}}}" />
    /// ]]>
    /// </code>
    /// </example>
    public class BindingProxy : Freezable
    {
        /// <summary>
        /// Freezable requires this factory. It returns an empty instance that WPF uses when
        /// cloning.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        /// <summary>
        /// As a Freezable placed in Resources, the proxy picks up an inheritance context. That lets
        /// Data bind to the DataContext and be read from templates that cannot reach it.
        /// </summary>
        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
