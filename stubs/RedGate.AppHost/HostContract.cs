// Stand-in for the host program's shared library (not part of this project), written from the browser
// element's calls: the contract between a host and its out-of-process browser element, the user data the
// host hands over, and a fire-and-forget helper for tasks. Kept beside the AppHost stand-in, whose hosts and
// children are the only users.
using System;
using System.Threading.Tasks;

namespace BriefCamCommon.Serializable
{
    using BriefCamCommon.Serializable.Types;

    /// <summary>The host's side, which the element asks for through IAppHostServices.</summary>
    public interface IServerHost
    {
        /// <summary>The element hands itself over so that the host can drive it.</summary>
        IClientHost ClientHost { get; set; }

        void PublishError(string failedUrl, string errorCode, string errorText);

        void PublishWebPageChanged(string url);
    }

    /// <summary>The element's side, which the host drives.</summary>
    public interface IClientHost
    {
        bool IsLoaded { get; }

        /// <summary>Shows that a page is on its way.</summary>
        void OnLoading();

        /// <summary>Signs the user in to the web application and shows it again.</summary>
        void OnReload(UserInfo userInfo);
    }
}

namespace BriefCamCommon.Serializable.Types
{
    [Serializable]
    public class UserInfo
    {
        public string Language { get; set; }
        public string LastKnownWebUrl { get; set; }
        public Token Token { get; set; }
    }

    /// <summary>The user's session with the web application's server.</summary>
    [Serializable]
    public class Token
    {
        public string Id { get; set; }
        public Credentials Credentials { get; set; }
    }

    [Serializable]
    public class Credentials
    {
        public string Username { get; set; }
        public string Host { get; set; }
    }
}

namespace BriefCamCommon.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>Lets a started task run on without awaiting it; a fault is observed so it is not rethrown later.</summary>
        public static void RunAsync(this Task task)
        {
            task.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
