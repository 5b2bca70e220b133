/*
 * Something that contains a designer, which can be asked to take focus.
 */
namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IHaveDesigner
    {
        void FocusDesigner();
    }
}
