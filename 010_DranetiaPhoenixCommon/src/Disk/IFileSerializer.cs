/*
 * Reads objects from files and writes them to files. Serialize creates the directory by default.
 */
namespace Dranetia.Phoenix.Common.Disk
{
    public interface IFileSerializer
    {
        T Deserialize<T>(string filename);

        void Serialize<T>(string filename, T obj, bool createDirectory = true);
    }
}
