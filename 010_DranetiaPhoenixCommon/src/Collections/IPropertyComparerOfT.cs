using System.Collections.Generic;

namespace Dranetia.Phoenix.Common.Collections
{
    /// <summary>The typed form of <see cref="IPropertyComparer"/>.</summary>
    public interface IPropertyComparer<T> : IPropertyComparer, IComparer<T>, IEqualityComparer<T>
    {
    }
}
