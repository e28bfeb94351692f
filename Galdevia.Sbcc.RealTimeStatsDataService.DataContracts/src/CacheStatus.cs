namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Not marked DataContract, so it is serialized through its field in RealTimeCacheInfo.
    /// </summary>
    public enum CacheStatus
    {        
	        BootStrap = 0, // Normally this shouldnt happend.
            NoDataConnection = 1, // There isnt data path available
	        NoDataAvailable = 2, //No data available before switch retrieval
	        DataAvailable = 3, //Some data available before switch retrieval and right after
	        CacheInitiated = 4, //There is a cache available with data
            Ready = CacheInitiated, // the cache is loaded and takes requests
            NoOperationActive = BootStrap, // no engine behind the service
            NotInitialised = BootStrap,
            Initialising = DataAvailable,
            AllCachesInitialised = CacheInitiated,
            CacheFull = CacheInitiated,
    }



}
