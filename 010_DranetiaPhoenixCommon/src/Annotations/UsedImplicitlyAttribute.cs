using System;

namespace Dranetia.Phoenix.Common.Annotations
{
    /// <summary>
    /// Marks a member that is used without a visible caller (for example by XAML or reflection),
    /// so code inspection does not report it as unused.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
