using System.Collections.Generic;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// A store of the per-user session values that SessionStateManager forwards to (ASP.NET session,
    /// application cache or client cookie).
    /// </summary>
    public interface ISessionStateProvider
    {
        void Set(string key, object value);

        object Get(string key);

        void Clear(string key);

        bool IsAvailable { get; }

        bool SupportsNonSerializable { get; }

        string SessionId { get; }

        void EndSession();

        ICollection<string> SessionContents { get; }

        int TimeoutMins { get; set; }
    }
}
