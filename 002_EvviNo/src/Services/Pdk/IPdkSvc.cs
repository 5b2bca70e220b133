/*
 * Declares the Pdk service's asynchronous operations: shutting down, fetching VxInfo, setting
 * position info, and showing video for a data source with an optional time.
 */
using IxdeNor.Services.VxSdk.Types;
using EvviNo.Models;
using EvviNo.Services.Pdk.Types;
using System;
using System.Threading.Tasks;

namespace EvviNo.Services.Pdk
{
    internal interface IPdkSvc
    {
        Task Shutdown();
        Task<VxInfo> GetVxInfo();
        Task SetPositionInfo(PositionInfo positionInfo);
        Task ShowVideo(string dataSourceId, string boundingBox64, DateTime? utctime = null);
    }
}
