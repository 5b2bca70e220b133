/*
 * Holds analytic sessions, a permission flag for adding one, and a creation method that yields a
 * string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dranetia.Serenity.Interfaces
{
    using Dranetia.Serenity.Resources;

    public interface ISerAnalyticSessions : ISerResourceBase
    {
        IList<ISerAnalyticSession> AnalyticSessions { get; }

        bool HasAddAnalyticSessionPermission { get; }

        Task<string> CreateNewAnalyticSession(ISerNewAnalyticSession analyticSession);
    }
}
