// Stand-in for the ManyConsole package (not served): the command base class that a console
// program's commands derive from, built on the served Mono.Options.
using Mono.Options;

namespace ManyConsole
{
    public abstract class ConsoleCommand
    {
        public string Command { get; private set; }

        public string OneLineDescription { get; private set; }

        /// <summary>Options of the command; what they do not take is handed to Run.</summary>
        public OptionSet Options { get; } = new OptionSet();

        public ConsoleCommand IsCommand(string command, string oneLineDescription = "")
        {
            Command = command;
            OneLineDescription = oneLineDescription;
            return this;
        }

        public abstract int Run(string[] remainingArguments);
    }
}
