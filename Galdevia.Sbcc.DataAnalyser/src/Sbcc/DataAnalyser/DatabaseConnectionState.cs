namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Values of DataAnalyserThread.DatabaseConnectionState: whether the data pump is connected to
    /// the real-time service.
    /// </summary>
    public static class DatabaseConnectionState
    {
        public const int Disconnected = 0;
        public const int Connected = 1;
    }
}
