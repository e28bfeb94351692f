/*
 * Holds process-wide debug and demo switches. The flags are writable static fields that any code
 * may change at run time, while STORAGE_APPLICATION_NAME is a fixed prefix.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class DebugTools
    {
        public const string STORAGE_APPLICATION_NAME = "CCRWallboardApplication_";

        public static bool DEBUG_WINDOW_ENABLED = false;

        public static bool REPORT_BLOCK_VISUAL_EXCEPTION = false;
        public static bool REPORT_DOM_ONLY = true;

        public static bool DEMO_DISCONNECTED_MODE = false;
        public static bool DEMO_REALTIME_DISCONNECTED_MODE = false;
    }
}
