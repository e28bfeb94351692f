
namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Controls the thread that drives the data analyser: disconnecting, ending the reconnection
    /// loop and shutting the application down.
    /// </summary>
    public interface IDataAnalyserThread
    {
        /// <summary>
        /// This method causes the data analyser to gracefully disconnect from the switch
        /// </summary>
        void Disconnect();

        /// <summary>
        /// This method sets a flag to indicate that reconnection has been exceeded and this is used to break out of the
        /// reconnection loop and actually to shutdown the switch server completely
        /// </summary>
        void SetReconnectExceeded();

        /// <summary>
        /// This method closes down the thread ready to shutdown the entire application
        /// </summary>
        void CleanupApplication();

        /// <summary>
        /// This method returns a flag indicating whether the connector is operating in read-only mode
        /// </summary>
        /// <returns>The return code is true if the connector is operating in read-only mode, false otherwise</returns>
        bool OfflineMode();
    }

    /// <summary>
    /// A smaller contract for the service that hosts the analyser. It offers only cleanup and the
    /// read-only query.
    /// </summary>
    public interface IDataAnalyserService
    {
        void Cleanup();
        bool OfflineMode();
    }
}
