/*
 * Public static string fields that name configuration settings for web client invocation, its
 * interval and URL, running when logged off, and an account password.
 */
using System;

namespace Galdevia.SBCC.Services
{
    public static class PrinterDiscoveryDefinitions
    {
        public static String WebClientInvokeThreadEnabledSettingName = "WebClientInvokeThreadEnabled";
        public static String WebClientInvokeThreadIntervalMsSettingName = "WebClientInvokeThreadIntervalMs";
        public static String WebClientInvokeURLSettingName = "WebClientInvokeURL";
        public static String ScheduleRunIfLoggedOffSettingName = "ScheduleRunIfLoggedOff";
        public static String AccountPasswordSettingName = "AccountPassword";
	}
}
