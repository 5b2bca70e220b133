/*
 * Four verbosity levels; None has value zero and Verbose the highest value, three.
 */
namespace VxEventServer.Util
{
	public enum DebugLevel
	{
		None,
		Info,
		Warning,
		Verbose
	}
}
