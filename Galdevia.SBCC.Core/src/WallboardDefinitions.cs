namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines the class used to provide access to definitions common to dashboards.
    /// </summary>
    public static class WallboardDefinitions
    {
        /// <summary>
        /// The web configuration settings implementation setting name used to store the 
        /// wallboard's full animation mode enabled flag.  If 'true', full animation mode
        /// will be displayed.  Otherwise, a smaller rolling message queue will be shown.
        /// </summary>
        public static string FullAnimationModeEnabledSettingName = @"WallboardFullAnimationModeEnabled";

        /// <summary>
        /// The web configuration settings implementation setting name used to store the 
        /// wallboard's GPU acceleration enabled value.  If 'true', the wallboard will be 
        /// displayed in a fashion that utilizes GPU-based rendering.
        /// </summary>
        public static string GPUAccelerationEnabledSettingName = @"WallboardGPUAccelerationEnabled";

        /// <summary>
        /// The web configuration settings implementation setting name used to store the 
        /// wallboard's browser enabled flag.  If 'true', a version of the viewer optimized
        /// for browser display will be displayed.
        /// </summary>
        public static string BrowserEnabledSettingName = @"WallboardBrowserEnabled";

        /// <summary>
        /// The web configuration settings implementation setting name used to store the 
        /// wallboard's garbage collection mode.
        /// </summary>
        public static string GarbageCollectionModeSettingName = @"WallboardGarbageCollectionMode";
    }
}
