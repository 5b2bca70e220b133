/*
 * Contract for a view that can scroll a given item into sight.
 */
namespace EvviNo.Interfaces
{
    internal interface ICanScrollIntoView
    {
        void ScrollIntoView(object item);
    }
}
