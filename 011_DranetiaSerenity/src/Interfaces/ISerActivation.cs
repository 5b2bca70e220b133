/*
 * Internal contract holding a settable count and identifier string.
 */
namespace Dranetia.Serenity.Interfaces
{
    internal interface ISerActivation
    {
        #region Public Properties

        int Count { get; set; }

        string Id { get; set; }

        #endregion
    }
}
