namespace Dranetia.Serenity.Interfaces.Custom
{
    /// <summary>
    /// Interface for a DataSourceResource
    /// </summary>
    public interface ISerDataSourceResource : ISerResource
    {
        /// <summary>
        /// Gets or sets the Number.
        /// </summary>
        int? Number { get; set; }
    }
}
