using System;
using ManyConsole;

namespace BackupRegistry
{
    public static class Program
    {
        /// <summary>Runs the command named by the first argument, e.g. BackupCoreAndVxDatabaseRegistry.</summary>
        public static int Main(string[] args)
        {
            return ConsoleCommandDispatcher.DispatchCommand(
                ConsoleCommandDispatcher.FindCommandsInSameAssemblyAs(typeof(BackupRegistry)), args, Console.Out);
        }
    }
}
