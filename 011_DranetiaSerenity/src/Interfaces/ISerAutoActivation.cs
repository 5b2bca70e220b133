/*
 * Public counterpart of ISerActivation's count and id, with a license server URI added.
 */
using System;

namespace Dranetia.Serenity.Interfaces
{
    public interface ISerAutoActivation
    {
        #region Public Properties

        int Count { get; set; }

        string Id { get; set; }

        Uri LicenseServer { get; set; }

        #endregion
    }
}
