using CPPCli;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    /// <summary>
    /// A video data source of the server.
    /// </summary>
    public class VxCamera
    {
        public string Id { get; }
        public string Name { get; }

        internal VxCamera(DataSource dataSource)
        {
            Id = dataSource.Id;
            Name = dataSource.Name;
        }
    }
}
