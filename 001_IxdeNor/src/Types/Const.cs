/*
 * Named-pipe constants; a server name of "." refers to the local machine.
 */
namespace IxdeNor.Types
{
    public class Const
    {
        public const string PipeServerName = @".";

        public const string PipeName = @"PelnoNixMiddlewarePipe";
    }
}
