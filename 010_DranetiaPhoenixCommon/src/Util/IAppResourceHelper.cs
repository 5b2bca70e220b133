/*
 * Declares lookup of a WPF ImageSource by a resource key string.
 */
using System.Windows.Media;

namespace Dranetia.Phoenix.Common.Util
{
    public interface IAppResourceHelper
    {
        ImageSource GetImage(string resourceKey);
    }
}
