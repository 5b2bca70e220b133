/*
 * Combinable flags; SENDCHANGE and SENDWININICHANGE share the value 0x02.
 */
using System;

namespace Dranetia.Phoenix.Common.Windows
{
    [Flags]
    public enum SPIF
    {
        None = 0x00,
        UPDATEINIFILE = 0x01,
        SENDCHANGE = 0x02,
        SENDWININICHANGE = 0x02,
    }
}
