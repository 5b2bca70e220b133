/*
 * Two states an item can be in: alarmed or normal.
 */
namespace VelbeVio
{
	public enum ESI_State
	{
		Alarmed,
		Normal
	}
}
