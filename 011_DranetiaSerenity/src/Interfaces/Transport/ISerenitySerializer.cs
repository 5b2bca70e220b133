using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces.Transport
{
    /// <summary>
    /// Turns resources into the server's JSON and back.
    /// </summary>
    public interface ISerenitySerializer
    {
        string Serialize(object value, bool ignoreNulls = false);

        Task<string> SerializeAsync(object value, bool ignoreNulls = false);

        T Deserialize<T>(string json);

        /// <summary>
        /// Reads a resource of the server; with logFailures false a body that cannot be read is
        /// not logged before the exception is thrown.
        /// </summary>
        T DeserializeSerenityObject<T>(string json, bool logFailures = true);
    }
}
