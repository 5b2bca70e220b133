/*
 * Something that can be closed and exposes a nullable dialog result, as a window does.
 */
namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface ICloseable
    {
        void Close();
        bool? DialogResult { get; set; }
    }
}
