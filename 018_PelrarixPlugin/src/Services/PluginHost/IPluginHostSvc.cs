/*
 * Host operations the view models call: closing, and fetching video-system connection details.
 */
using System.Threading.Tasks;
using DalriMex.Services.VxApi.Types;

namespace PelrarixPlugin.Services.PluginHost
{
    internal interface IPluginHostSvc
    {
        Task RequestClose();
        Task<VxInfo> GetVxInfo();
    }
}
