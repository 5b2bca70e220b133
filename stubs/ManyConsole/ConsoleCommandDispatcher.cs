// Stand-in for the ManyConsole package (not served): finds the commands of an assembly and runs
// the one named by the first argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ManyConsole
{
    public static class ConsoleCommandDispatcher
    {
        public static IEnumerable<ConsoleCommand> FindCommandsInSameAssemblyAs(Type typeInSameAssembly)
        {
            return typeInSameAssembly.Assembly.GetTypes()
                .Where(t => typeof(ConsoleCommand).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (ConsoleCommand)Activator.CreateInstance(t))
                .ToList();
        }

        /// <summary>Runs the named command and returns its result; prints the usage and returns -1 when no command is named or the name is unknown.</summary>
        public static int DispatchCommand(IEnumerable<ConsoleCommand> commands, string[] arguments, TextWriter consoleOut)
        {
            var command = arguments.Length == 0 ? null
                : commands.FirstOrDefault(c => string.Equals(c.Command, arguments[0], StringComparison.OrdinalIgnoreCase));
            if (command == null)
            {
                if (arguments.Length > 0)
                    consoleOut.WriteLine("Unknown command: " + arguments[0]);
                consoleOut.WriteLine("Available commands are:");
                foreach (var c in commands)
                    consoleOut.WriteLine("    " + c.Command + "  - " + c.OneLineDescription);
                return -1;
            }
            var remaining = command.Options.Parse(arguments.Skip(1));
            return command.Run(remaining.ToArray());
        }
    }
}
