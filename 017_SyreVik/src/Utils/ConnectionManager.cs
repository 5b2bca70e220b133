/*
 * Starts the two outgoing service connections and hosts the settings service over net.tcp for
 * other processes. ConnectPelrarix and ConnectVx read their settings from SettingsSvc.Instance and
 * pass them to services that are looked up in the service locator on each access. OpenChannel
 * closes any host already stored on SettingsSvc.Instance. It then builds a new host that serves
 * that same SettingsSvc instance, stores it back in Host, and opens it.
 */
using GalaSoft.MvvmLight.Messaging;

using CommonServiceLocator;

using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;

using DalriMex.Extensions;
using DalriMex.Services.Settings;
using DalriMex.Services.PelrarixApiMgr;
using DalriMex.Services.VxApi;
using DalriMex.Services.VxApi.Types;

namespace SyreVik.Utils
{
    public class ConnectionManager
    {
        /// <summary>
        /// Both properties resolve from the service locator on every access. RegisterTypes
        /// registers both services as container-controlled, so each resolve from that container
        /// returns the same instance.
        /// </summary>
        public static IPelrarixApiMgrSvc PelrarixApiMgr => ServiceLocator.Current.GetInstance<IPelrarixApiMgrSvc>();
        public static IVxApiSvc VxService => ServiceLocator.Current.GetInstance<IVxApiSvc>();

        public static async Task ConnectPelrarix()
        {
            var server = SettingsSvc.Instance.GetPelrarixServer();
            // When no server is configured, the method returns quietly, and the caller sees the
            // same completed task as after a connect.
            if (server == null)
                return;

            await PelrarixApiMgr.ConnectForever(server);
        }

        public static async Task ConnectVx()
        {
            var vxInfo = SettingsSvc.Instance.GetVxSettings();
            var task = Task.Run(async () =>
            {

                // no point if we are not configured
                if (
                    string.IsNullOrEmpty(vxInfo.Host) ||
                    string.IsNullOrEmpty(vxInfo.Username) ||
                    string.IsNullOrEmpty(vxInfo.Password))
                    return;

                // Logging out first ends any earlier session before the forever login begins.
                await VxService.Logout();

                // handles 'forever' connection
                await VxService.LoginForever(vxInfo);

                // The task completes only after IsLoggedIn turns true, or after the ten-second
                // limit passed to WaitForTruth.
                await new Func<bool>(() => VxService.IsLoggedIn)
                .WaitForTruth(TimeSpan.FromSeconds(10));
            });
            // Awaiting the task passes any exception from Logout, LoginForever or the wait on to
            // the caller.
            await Task.WhenAll(task);
        }

        public static async Task OpenChannel()
        {
            // Closing the previous host first frees the port before the new host binds to it. On
            // the first call Host is null, so nothing is closed.
            SettingsSvc.Instance.Host?.Close();
            var ipAddress = IPAddress.Parse("0.0.0.0");
            var port = SettingsSvc.Instance.GetClientPort();
            var uriStr = $"net.tcp://{ipAddress}:{port}/SyreVik";
            var baseAddress = new Uri(uriStr);

            // Create the ServiceHost.
            SettingsSvc.Instance.Host = new ServiceHost(SettingsSvc.Instance, baseAddress);

            // The receive timeout is one day, while open, close and send each get one minute. The
            // listen backlog and concurrent connections are both capped at ten, and the
            // int.MaxValue limits allow buffered messages up to about 2 GB.
            var binding = new NetTcpBinding(SecurityMode.None)
            {
                CloseTimeout = new TimeSpan(0, 1, 0),
                OpenTimeout = new TimeSpan(0, 1, 0),
                ReceiveTimeout = new TimeSpan(1, 0, 0, 0),
                SendTimeout = new TimeSpan(0, 1, 0),
                TransactionFlow = false,
                TransferMode = TransferMode.Buffered,
                TransactionProtocol = TransactionProtocol.OleTransactions,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                ListenBacklog = 10,
                MaxBufferPoolSize = 2147483647,
                MaxBufferSize = int.MaxValue,
                MaxConnections = 10,
                MaxReceivedMessageSize = 2147483647
            };

            // Add a ServiceEndpoint
            var endpoint = SettingsSvc.Instance.Host.AddServiceEndpoint(typeof(ISettingsSvc), binding, string.Empty);
            // The endpoint address is replaced with the same base URI plus a DNS identity of
            // SyreVik.
            var address = new EndpointAddress(baseAddress, EndpointIdentity.CreateDnsIdentity("SyreVik"));
            endpoint.Address = address;


            // Enable metadata publishing.
            var smb = new System.ServiceModel.Description.ServiceMetadataBehavior()
            {
                HttpGetEnabled = false,
                HttpsGetEnabled = false
            };
            smb.MetadataExporter.ExportEndpoint(new System.ServiceModel.Description.ServiceMetadataEndpoint(new EndpointAddress($"{uriStr}/mex")));
            SettingsSvc.Instance.Host.Description.Behaviors.Add(smb);

            
            await Task.Run(() =>
            {
                // Open runs on a thread-pool thread so that the caller is not blocked.
                SettingsSvc.Instance.Host?.Open();
            });
        }
    }
}
