/*
 * Logon provider choices, numbered implicitly 0 through 4 in declaration order.
 */
namespace Dranetia.Phoenix.Common.Windows
{
    public enum LOGON_LOGON_PROVIDER
    {
        LOGON32_PROVIDER_DEFAULT,
        LOGON32_PROVIDER_WINNT35,
        LOGON32_PROVIDER_WINNT40,
        LOGON32_PROVIDER_WINNT50,
        LOGON32_PROVIDER_VIRTUAL
    }
}
