using CPPCli;

namespace IxdeNor.Services.VxSdk.Types.Primitives
{
    public class VxDataSource
    {
        public string Id { get; }
        public string Name { get; }

        internal VxDataSource(DataSource dataSource)
        {
            Id = dataSource.Id;
            Name = dataSource.Name;
        }
    }
}
