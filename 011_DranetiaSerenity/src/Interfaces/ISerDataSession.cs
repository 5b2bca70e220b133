/*
 * A viewing session on one data interface, with settable quality, speed, time and resolution, all
 * nullable. GetJpegFrame yields a WPF BitmapImage. GetUserAsync wraps the user in Option, so an
 * absent user is reported without null.
 */
using Functional.Option;
using System;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerDataSession :
        IModifiableResource
    {
        ISerDataInterface DataInterface { get; }

        string ID { get; }

        int? Quality { get; set; }

        double? Speed { get; set; }

        DateTime? Time { get; set; }

        int? XResolution { get; set; }

        int? YResolution { get; set; }

        Uri DataLink { get; }

        bool IsLive { get; }

        Task<ISerDataSource> GetDataSourceAsync();

        Task<Option<ISerUser>> GetUserAsync();

        Task GoLiveAsync();

        Task<BitmapImage> GetJpegFrame();

        Task Refresh();
    }
}
