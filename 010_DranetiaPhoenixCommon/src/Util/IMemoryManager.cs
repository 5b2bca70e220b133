using System.Threading.Tasks;

namespace Dranetia.Phoenix.Common.Util
{
    /// <summary>
    /// Tracks registered objects and runs memory cleanup; every Register should be paired with an
    /// Unregister under the key it returned.
    /// </summary>
    public interface IMemoryManager
    {
        /// <summary>
        /// Force the system to clean up memory, typically used when transitioning from
        /// one screen to another
        /// </summary>
        /// <returns></returns>
        Task CleanupAsync();

        /// <summary>
        /// Register an object in the memory manager.  The object will remain in the memory manager
        /// until the caller calls Unregister or the object is garbage collected. A well behaved 
        /// client will remove the reference once it has completed using the object and dispossed
        /// the object.
        /// </summary>
        /// <param name="obj">
        /// The object to register
        /// </param>
        /// <returns>
        /// The unique registration key for the object.
        /// </returns>
        string Register(object obj);

        /// <summary>
        /// Unregister an object that was previously registered
        /// </summary>
        /// <param name="registrationKey">
        /// The unique registration key for the object.
        /// </param>
        /// <returns>
        /// True if the object was unregistered.
        /// </returns>
        bool Unregister(string registrationKey);
    }
}
