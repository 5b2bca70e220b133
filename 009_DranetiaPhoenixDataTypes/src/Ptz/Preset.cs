using System;
using System.Threading.Tasks;
using Dranetia.Phoenix.Interfaces.Ptz;

namespace Dranetia.Phoenix.DataTypes.Ptz
{
    /// <summary>
    /// A camera preset or pattern with the actions the server allows on it. A null Delete or
    /// Reposition means that action is not allowed.
    /// </summary>
    public class Preset : IPreset
    {
        public Preset(string name, string description, Func<Task> trigger, Func<Task<bool>> delete = null, Func<Task<bool>> reposition = null)
        {
            Name = name;
            Description = description;
            Trigger = trigger;
            Delete = delete;
            Reposition = reposition;
        }

        public string Name { get; }

        public string Description { get; }

        public Func<Task> Trigger { get; }

        public Func<Task<bool>> Delete { get; }

        public Func<Task<bool>> Reposition { get; }
    }
}
