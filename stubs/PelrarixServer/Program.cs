// Stand-in for the Pelrarix plate-recognition server: starts PlateServer on 127.0.0.1 with the port and
// data file named in App.config, until Enter is pressed.
using System;
using System.Configuration;
using System.IO;

namespace PelrarixServer
{
    public static class Program
    {
        public static void Main()
        {
            var port = int.Parse(ConfigurationManager.AppSettings["Port"]);
            var dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"]);

            using (var server = new PlateServer(port, dataFile))
            {
                server.Start();
                Console.WriteLine($"Pelrarix server stand-in on http://127.0.0.1:{port} (data: {dataFile}); Enter stops it.");
                Console.ReadLine();
            }
        }
    }
}
