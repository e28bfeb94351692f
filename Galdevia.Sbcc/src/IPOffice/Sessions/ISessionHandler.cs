using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.IPOffice.Sessions
{
    /// <summary>
    ///   Interface definition for a session with a switch.
    /// </summary>
    public interface ISessionHandler
    {
        /// <summary>
        ///   Retrieve the current configuration settings handler.
        /// </summary>
        IConfigurationSettings CurrentSettings { get; }

        /// <summary>
        ///   Populate the initial information for the session.
        /// </summary>
        /// <param name="merge"></param>
        /// <returns></returns>
        bool PopulateInitialInformation(bool merge);
    }
}
