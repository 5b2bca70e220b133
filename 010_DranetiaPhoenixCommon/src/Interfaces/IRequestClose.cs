/*
 * Raises RequestClose to ask whoever listens to close it.
 */
using System;

namespace Dranetia.Phoenix.Common.Interfaces
{
    public interface IRequestClose
    {
        event EventHandler RequestClose;
    }
}
